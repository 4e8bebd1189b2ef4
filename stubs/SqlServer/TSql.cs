// Stand-in for SQL Server's T-SQL dialect: turns the T-SQL that the middle tier sends (and the
// SQL Server DDL of db/schema.sql) into SQLite statements, so that the given SQL runs unchanged.
// It adapts only the idioms that the given SQL uses: ISNULL, GETDATE, GETUTCDATE, CONVERT, CAST,
// DATEADD, DATEDIFF, DATEPART, DATENAME(month), YEAR, LEN, SCOPE_IDENTITY, TOP, DELETE without FROM,
// UPDATE ... FROM with a join, qualified names in an INSERT's column list, `+` joining strings,
// a string compared with a CONVERT/CAST to datetime (converted to a datetime as SQL Server does),
// `select @x = ...` into variables, batches without semicolons, and in DDL identity columns (other
// seeds and steps than (1,1) numbered by a trigger),
// (max) sizes, CREATE INDEX on another schema and SQL Server's case-insensitive text comparison.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace System.Data.SqlClient
{
	internal sealed class TSqlStatement
	{
		public string Sql;
		public bool IsQuery;
		public List<string> Assigns;        // select @x = ...: the variable each result column goes to
		public string[] ColumnTypes;        // the type CONVERT/CAST gives a select-list column, else null
		public List<string> Variables = new List<string>();   // the @names the statement reads
		public bool Compound;               // a UNION / EXCEPT / INTERSECT: its rows have no key
	}

	internal static class TSql
	{
		sealed class Node
		{
			public string Text;
			public List<Node> Kids;         // a parenthesised group when not null
			public string Word { get { return Kids == null ? Text.ToLowerInvariant() : null; } }
		}

		const string DateFormat = "'%Y-%m-%d %H:%M:%f'";
		// A datetime converts to and from a number as SQL Server's day number: days since 1900-01-01
		// (this Julian day); text converts from ISO dates and from us_english mm/dd/yyyy ones.
		const string Day0 = "2415020.5";

		// The table that the batch's last INSERT went into (for SCOPE_IDENTITY), and the statements
		// that a CREATE TABLE adds after itself.
		[ThreadStatic] static string inserted;
		[ThreadStatic] static List<string> added;

		public static List<TSqlStatement> Translate(string sql)
		{
			int i = 0;
			List<Node> top = Parse(Tokens(sql), ref i);
			var result = new List<TSqlStatement>();
			inserted = null;
			foreach (List<Node> s in Split(top))
			{
				added = new List<string>();
				if (s[0].Word == "insert")
					inserted = TableName(s, s.Count > 1 && s[1].Word == "into" ? 2 : 1);
				result.Add(Statement(s));
				foreach (string x in added)
					result.Add(new TSqlStatement { Sql = x });
			}
			return result;
		}

		// The table named at s[at], with its schema ("p_base.t") when it has one.
		static string TableName(List<Node> s, int at)
		{
			if (at >= s.Count || s[at].Kids != null)
				return null;
			string name = s[at].Text.Trim('[', ']');
			return at + 2 < s.Count && s[at + 1].Text == "." && s[at + 2].Kids == null ? name + "." + s[at + 2].Text.Trim('[', ']') : name;
		}

		static string SchemaOf(string table)
		{
			return table.Contains(".") ? table.Substring(0, table.IndexOf('.')) : "main";
		}

		static string BareName(string table)
		{
			return table.Substring(table.IndexOf('.') + 1);
		}

		static List<string> Tokens(string sql)
		{
			var list = new List<string>();
			int i = 0, n = sql.Length;
			while (i < n)
			{
				char c = sql[i];
				int start = i;
				if (char.IsWhiteSpace(c)) { i++; continue; }
				if (c == '-' && i + 1 < n && sql[i + 1] == '-')
				{
					while (i < n && sql[i] != '\n') i++;
					continue;
				}
				if (c == '/' && i + 1 < n && sql[i + 1] == '*')
				{
					int end = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
					i = end < 0 ? n : end + 2;
					continue;
				}
				if (c == '\'' || c == '"' || c == '[')
				{
					char close = c == '[' ? ']' : c;
					i++;
					while (i < n && (sql[i] != close || (i + 1 < n && sql[i + 1] == close && close != ']')))
						i += sql[i] == close ? 2 : 1;
					i++;
				}
				else if (char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$')
				{
					bool number = char.IsDigit(c);
					while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '@' || sql[i] == '#' || sql[i] == '$' || (number && sql[i] == '.')))
						i++;
				}
				else if (i + 1 < n && new[] { "<>", "<=", ">=", "!=", "||" }.Contains(sql.Substring(i, 2)))
					i += 2;
				else
					i++;
				list.Add(sql.Substring(start, Math.Min(i, n) - start));
			}
			return list;
		}

		static List<Node> Parse(List<string> tokens, ref int i)
		{
			var seq = new List<Node>();
			while (i < tokens.Count)
			{
				string t = tokens[i++];
				if (t == "(")
					seq.Add(new Node { Text = "(", Kids = Parse(tokens, ref i) });
				else if (t == ")")
					return seq;
				else
					seq.Add(new Node { Text = t });
			}
			return seq;
		}

		// T-SQL needs no semicolons: a batch such as "insert ... values(...) select @id=SCOPE_IDENTITY()"
		// is split where a new statement starts at the top level.
		static IEnumerable<List<Node>> Split(List<Node> top)
		{
			var cur = new List<Node>();
			bool insertNeedsSource = false;
			foreach (Node n in top)
			{
				string w = n.Word;
				if (w == ";" || w == "go")
				{
					if (cur.Count > 0) yield return cur;
					cur = new List<Node>();
					continue;
				}
				bool starts = w == "select" || w == "insert" || w == "update" || w == "delete" || w == "create" || w == "drop";
				if (cur.Count > 0 && starts)
				{
					string prev = cur[cur.Count - 1].Word;
					bool split = w != "select" || !(insertNeedsSource || prev == "union" || prev == "all" || prev == "except" || prev == "intersect");
					if (split)
					{
						yield return cur;
						cur = new List<Node>();
					}
				}
				if (cur.Count == 0)
					insertNeedsSource = w == "insert";
				else if (w == "values" || w == "select")
					insertNeedsSource = false;
				cur.Add(n);
			}
			if (cur.Count > 0) yield return cur;
		}

		static TSqlStatement Statement(List<Node> s)
		{
			var st = new TSqlStatement();
			string first = s[0].Word;
			if (first == "delete" && (s.Count < 2 || s[1].Word != "from"))
				s.Insert(1, new Node { Text = "from" });
			if (first == "create")
				Ddl(s);
			int g = s.FindIndex(n => n.Kids != null);
			if (first == "insert" && g > 0 && g <= 5 && s.Take(g).All(n => n.Word != "values" && n.Word != "select"))
				for (int k = s[g].Kids.Count - 2; k >= 0; k--)
					if (s[g].Kids[k + 1].Text == ".")
						s[g].Kids.RemoveRange(k, 2);
			if (first == "update")
				UpdateFrom(s);
			if (first == "select")
			{
				st.IsQuery = true;
				st.Compound = s.Any(n => n.Word == "union" || n.Word == "except" || n.Word == "intersect");
				List<List<Node>> items = SelectList(s);
				if (items.Count > 0 && items[0].Count > 1 && items[0][0].Text.StartsWith("@") && items[0][1].Text == "=")
				{
					st.Assigns = new List<string>();
					foreach (List<Node> item in items)
					{
						st.Assigns.Add(item[0].Text);
						s.Remove(item[0]);
						s.Remove(item[1]);
					}
				}
				else if (!items.Any(it => it.Count > 0 && it[it.Count - 1].Text == "*"))
					st.ColumnTypes = items.Select(ConvertedType).ToArray();
				OrderBySelected(s, items);
			}
			st.Sql = Render(s, st.Variables);
			return st;
		}

		// update T set ... from T A inner join U B on C where W
		//   -> update T as A set ... from U B where (C) and (W)   (SQLite's FROM must not repeat T)
		static void UpdateFrom(List<Node> s)
		{
			int from = s.FindIndex(n => n.Word == "from");
			int join = s.FindIndex(n => n.Word == "join");
			if (from < 0 || join < 0 || from + 2 >= s.Count || s[from + 1].Word != s[1].Word || join + 3 >= s.Count || s[join + 3].Word != "on")
				return;
			int where = s.FindIndex(n => n.Word == "where");
			int end = where < 0 ? s.Count : where;
			var result = new List<Node> { s[0], s[1], new Node { Text = "as" }, s[from + 2] };
			result.AddRange(s.GetRange(2, from - 2));
			result.AddRange(new[] { s[from], s[join + 1], s[join + 2], new Node { Text = "where" }, new Node { Text = "(", Kids = s.GetRange(join + 4, end - join - 4) } });
			if (where >= 0)
			{
				result.Add(new Node { Text = "and" });
				result.Add(new Node { Text = "(", Kids = s.GetRange(where + 1, s.Count - where - 1) });
			}
			s.Clear();
			s.AddRange(result);
		}

		// ORDER BY name means the select-list column of that name (a.name) under SQL Server; SQLite
		// finds the name ambiguous when several joined tables have it, so it is qualified as listed.
		static void OrderBySelected(List<Node> s, List<List<Node>> items)
		{
			int order = s.FindIndex(n => n.Word == "order");
			if (order < 0 || s.Any(n => n.Word == "union"))
				return;
			for (int k = s.Count - 1; k > order + 1; k--)
			{
				if (s[k].Kids != null || s[k - 1].Text == "." || (k + 1 < s.Count && s[k + 1].Text == "."))
					continue;
				List<Node> item = items.FirstOrDefault(it => it.Count == 3 && it[1].Text == "." && string.Equals(it[2].Text, s[k].Text, StringComparison.OrdinalIgnoreCase));
				if (item != null)
					s.InsertRange(k, new[] { item[0], item[1] });
			}
		}

		// The top-level items of a SELECT's list, up to FROM.
		static List<List<Node>> SelectList(List<Node> s)
		{
			var items = new List<List<Node>>();
			int i = 1;
			while (i < s.Count && (s[i].Word == "distinct" || s[i].Word == "all"))
				i++;
			if (i < s.Count && s[i].Word == "top")
				i += 2;
			var item = new List<Node>();
			for (; i < s.Count; i++)
			{
				string w = s[i].Word;
				if (w == "from" || w == "where" || w == "order" || w == "group" || w == "union")
					break;
				if (w == ",")
				{
					items.Add(item);
					item = new List<Node>();
				}
				else
					item.Add(s[i]);
			}
			items.Add(item);
			return items;
		}

		static string ConvertedType(List<Node> item)
		{
			if (item.Count < 2 || item[1].Kids == null)
				return null;
			if (item[0].Word == "convert" && item[1].Kids.Count > 0)
				return item[1].Kids[0].Word;
			if (item[0].Word == "cast")
			{
				int at = item[1].Kids.FindLastIndex(k => k.Word == "as");
				return at >= 0 && at + 1 < item[1].Kids.Count ? item[1].Kids[at + 1].Word : null;
			}
			return null;
		}

		// CREATE TABLE with SQL Server types: an identity column becomes SQLite's
		// INTEGER PRIMARY KEY AUTOINCREMENT (its declared key turns into a unique constraint), (max)
		// sizes go, and text columns compare case-insensitively as under SQL Server's default
		// collation. CREATE INDEX ix ON p_base.t(...) is written as SQLite wants it.
		static void Ddl(List<Node> s)
		{
			int on = s.FindIndex(n => n.Word == "on");
			if (s.Any(n => n.Word == "index") && on > 0 && on + 2 < s.Count && s[on + 2].Text == ".")
			{
				List<Node> schema = s.GetRange(on + 1, 2);
				s.RemoveRange(on + 1, 2);
				s.InsertRange(on - 1, schema);
			}
			Node body = s.FirstOrDefault(n => n.Kids != null);
			if (s.Count < 2 || s[1].Word != "table" || body == null)
				return;
			// Each schema keeps the last value of its identity columns that count from another seed
			// or by another step than (1,1) (SCOPE_IDENTITY reads it).
			string table = TableName(s, 2);
			added.Add("create table if not exists " + SchemaOf(table) + ".sqlserver_identity(table_name text primary key, seed integer, increment integer, last integer)");
			List<Node> cols = body.Kids;
			bool identity = cols.Any(n => n.Word == "identity");
			var result = new List<Node>();
			foreach (List<Node> def in SplitArgs(cols))
			{
				if (result.Count > 0)
					result.Add(new Node { Text = "," });
				string w = def[0].Word;
				bool constraint = w == "constraint" || w == "primary" || w == "unique" || w == "foreign" || w == "check";
				var d = def.Where(n => n.Word != "clustered" && n.Word != "nonclustered").ToList();
				for (int k = 0; k < d.Count; k++)
					if (d[k].Kids != null && d[k].Kids.Count == 1 && d[k].Kids[0].Word == "max")
						d.RemoveAt(k--);
				if (!constraint && d.Any(n => n.Word == "identity"))
				{
					int at = d.FindIndex(n => n.Word == "identity");
					string spec = at + 1 < d.Count && d[at + 1].Kids != null ? string.Concat(d[at + 1].Kids.Select(k => k.Text)) : "1,1";
					d.RemoveRange(at, at + 1 < d.Count && d[at + 1].Kids != null ? 2 : 1);
					d.RemoveAll(n => n.Word == "primary" || n.Word == "key");
					d[1] = new Node { Text = spec == "1,1" ? "INTEGER PRIMARY KEY AUTOINCREMENT" : "INTEGER UNIQUE" };
					while (d.Count > 2 && d[2].Kids != null)
						d.RemoveAt(2);
					if (spec != "1,1")
						Identity(TableName(s, 2), d[0].Text, spec.Split(','));
				}
				else if (identity)
					for (int k = 0; k + 1 < d.Count; k++)
						if (d[k].Word == "primary" && d[k + 1].Word == "key")
						{
							d[k] = new Node { Text = "unique" };
							d.RemoveAt(k + 1);
						}
				if (!constraint && d.Count > 1 && new[] { "char", "nchar", "varchar", "nvarchar", "text", "ntext", "uniqueidentifier" }.Contains(d[1].Word))
					d.Insert(d.Count > 2 && d[2].Kids != null ? 3 : 2, new Node { Text = "COLLATE NOCASE" });
				result.AddRange(d);
			}
			body.Kids = result;
		}

		// identity(seed, increment) other than (1,1): a trigger numbers each row inserted without a
		// value from the schema's sqlserver_identity counter (rowids only count up from 1).
		static void Identity(string table, string column, string[] spec)
		{
			string bare = BareName(table);
			added.Add("insert into " + SchemaOf(table) + ".sqlserver_identity(table_name, seed, increment) values('" + bare + "', " + spec[0] + ", " + spec[1] + ")");
			added.Add("create trigger " + SchemaOf(table) + "." + bare + "_identity after insert on " + bare + " when new." + column + " is null begin " +
				"update sqlserver_identity set last = ifnull(last + increment, seed) where table_name = '" + bare + "'; " +
				"update " + bare + " set " + column + " = (select last from sqlserver_identity where table_name = '" + bare + "') where rowid = new.rowid; end");
		}

		static List<List<Node>> SplitArgs(List<Node> seq)
		{
			var args = new List<List<Node>> { new List<Node>() };
			foreach (Node n in seq)
				if (n.Text == ",")
					args.Add(new List<Node>());
				else
					args[args.Count - 1].Add(n);
			return args;
		}

		static string Render(List<Node> seq, List<string> variables)
		{
			var sb = new StringBuilder();
			string limit = null;
			for (int i = 0; i < seq.Count; i++)
			{
				Node n = seq[i];
				string w = n.Word;
				string text;
				if (w == "top" && i > 0 && i + 1 < seq.Count && (seq[i - 1].Word == "select" || seq[i - 1].Word == "distinct"))
				{
					Node arg = seq[++i];
					limit = arg.Kids != null ? Render(arg.Kids, variables) : arg.Text;
					continue;
				}
				if (n.Kids == null && i + 1 < seq.Count && seq[i + 1].Kids != null && IsName(n.Text))
				{
					text = Call(w, n.Text, seq[i + 1].Kids, variables);
					i++;
					// GETDATE() - 2: a number added to a datetime counts days.
					if ((w == "getdate" || w == "getutcdate") && i + 2 < seq.Count && (seq[i + 1].Text == "-" || seq[i + 1].Text == "+") && seq[i + 2].Kids == null && char.IsDigit(seq[i + 2].Text[0]))
					{
						text = "(strftime(" + DateFormat + ", " + text + ", '" + seq[i + 1].Text + seq[i + 2].Text + " days'))";
						i += 2;
					}
				}
				else if (n.Kids != null)
					text = "(" + Render(n.Kids, variables) + ")";
				else if (n.Text == "+" && (IsString(seq, i - 1) || IsString(seq, i + 1)))
					text = "||";
				else if (n.Text.StartsWith("'") && (IsDateCall(seq, i - 3) && IsComparison(seq, i - 1) || IsDateCall(seq, i + 2) && IsComparison(seq, i + 1)))
					text = Cast(n.Text, "datetime");    // a string compared with a datetime converts to one
				else
				{
					text = n.Text;
					if (text.StartsWith("@") && !text.StartsWith("@@") && !variables.Contains(text, StringComparer.OrdinalIgnoreCase))
						variables.Add(text);
				}
				if (sb.Length > 0 && text != "." && sb[sb.Length - 1] != '.')
					sb.Append(' ');
				sb.Append(text);
			}
			if (limit != null)
				sb.Append(" LIMIT ").Append(limit);
			return sb.ToString();
		}

		static bool IsName(string t)
		{
			return char.IsLetter(t[0]) || t[0] == '_' || t[0] == '[';
		}

		// A `+` joins strings when a side is a string literal or a call that gives a string.
		static bool IsString(List<Node> seq, int i)
		{
			if (i < 0 || i >= seq.Count)
				return false;
			Node n = seq[i];
			if (n.Kids == null)
				return n.Text.StartsWith("'") || (i + 1 < seq.Count && seq[i + 1].Kids != null && IsStringCall(n.Word, seq[i + 1].Kids));
			return i > 0 && seq[i - 1].Kids == null && IsStringCall(seq[i - 1].Word, n.Kids);
		}

		// seq[at] and seq[at + 1]: a CONVERT or CAST to a datetime type.
		static bool IsDateCall(List<Node> seq, int at)
		{
			return at >= 0 && at + 1 < seq.Count && seq[at].Kids == null && new[] { "datetime", "date", "smalldatetime", "datetime2" }.Contains(ConvertedType(seq.GetRange(at, 2)));
		}

		static bool IsComparison(List<Node> seq, int at)
		{
			return at >= 0 && at < seq.Count && new[] { "=", "<", ">", "<=", ">=", "<>", "!=" }.Contains(seq[at].Text);
		}

		static bool IsStringCall(string name, List<Node> args)
		{
			var a = SplitArgs(args);
			switch (name)
			{
				case "convert": return a[0].Count > 0 && a[0][0].Word.Contains("char");
				case "cast": return args.Count > 0 && args[args.Count - 1].Kids == null ? args[args.Count - 1].Word.Contains("char") : args.Count > 1 && args[args.Count - 2].Word.Contains("char");
				case "isnull": return a.Count > 1 && a[1].Count > 0 && a[1][0].Text.StartsWith("'");
				case "ltrim": case "rtrim": case "substring": case "datename": case "upper": case "lower": return true;
			}
			return false;
		}

		static string Call(string name, string original, List<Node> args, List<string> variables)
		{
			List<List<Node>> parts = SplitArgs(args);
			Func<int, string> arg = k => Render(parts[k], variables);
			string part = parts[0].Count > 0 ? parts[0][0].Word : "";
			switch (name)
			{
				case "isnull":
					return "ifnull(" + arg(0) + ", " + arg(1) + ")";
				case "getdate":
					return "(strftime(" + DateFormat + ", 'now', 'localtime'))";
				case "getutcdate":
					return "(strftime(" + DateFormat + ", 'now'))";
				case "scope_identity":
					if (inserted == null)
						return "nullif(last_insert_rowid(),0)";   // NULL when nothing was inserted, as SQL Server gives
					return "ifnull((select last from " + SchemaOf(inserted) + ".sqlserver_identity where table_name = '" + BareName(inserted) + "'), nullif(last_insert_rowid(),0))";
				case "len":
					return "length(rtrim(" + arg(0) + "))";
				case "convert":
					return Cast(arg(1), part);
				case "cast":
					int at = args.FindLastIndex(n => n.Word == "as");
					if (at < 0) break;
					return Cast(Render(args.GetRange(0, at), variables), args[at + 1].Word);
				case "dateadd":
					string unit = Unit(part);
					return "(strftime(" + DateFormat + ", " + arg(2) + ", ((" + arg(1) + ") * " + (part.StartsWith("w") ? "7" : "1") + ") || ' " + unit + "'))";
				case "datediff":
					return DateDiff(Unit(part), arg(1), arg(2));
				case "datepart":
					return "CAST(strftime('" + Field(Unit(part)) + "', " + arg(1) + ") AS INTEGER)";
				case "year": case "month": case "day":
					return "CAST(strftime('" + Field(name + "s") + "', " + arg(0) + ") AS INTEGER)";
				case "datename":
					return "trim(substr('January  February March    April    May      June     July     August   SeptemberOctober  November December ', strftime('%m', " + arg(1) + ") * 9 - 8, 9))";
			}
			return original + "(" + Render(args, variables) + ")";
		}

		static string Cast(string x, string type)
		{
			switch (type)
			{
				case "int": case "smallint": case "bigint": case "tinyint": case "bit":
					return "(CASE WHEN typeof(" + x + ")='text' AND (" + x + ") GLOB '[0-9][0-9][0-9][0-9]-[0-9][0-9]-[0-9][0-9]*' THEN CAST(round(julianday(" + x + ")-" + Day0 + ") AS INTEGER) ELSE CAST(" + x + " AS INTEGER) END)";
				case "decimal": case "numeric": case "money": case "float": case "real":
					return "CAST(" + x + " AS REAL)";
				case "nvarchar": case "varchar": case "char": case "nchar": case "text": case "ntext":
					return "CAST(" + x + " AS TEXT)";
				case "datetime": case "date": case "smalldatetime": case "datetime2":
					return "(strftime(" + DateFormat + ", CASE WHEN typeof(" + x + ") IN ('integer','real') THEN " + Day0 + "+(" + x + ")"
						+ " WHEN (" + x + ") GLOB '[0-9][0-9]/[0-9][0-9]/[0-9][0-9][0-9][0-9]*' THEN substr(" + x + ",7,4)||'-'||substr(" + x + ",1,2)||'-'||substr(" + x + ",4,2)||substr(" + x + ",11) ELSE " + x + " END))";
			}
			return x;
		}

		static string Unit(string part)
		{
			switch (part)
			{
				case "year": case "yy": case "yyyy": return "years";
				case "month": case "mm": case "m": return "months";
				case "hour": case "hh": return "hours";
				case "minute": case "mi": case "n": return "minutes";
				case "second": case "ss": case "s": return "seconds";
			}
			return "days";
		}

		static string Field(string unit)
		{
			switch (unit)
			{
				case "years": return "%Y";
				case "months": return "%m";
				case "hours": return "%H";
				case "minutes": return "%M";
				case "seconds": return "%S";
			}
			return "%d";
		}

		// DATEDIFF counts the unit boundaries crossed between a and b.
		static string DateDiff(string unit, string a, string b)
		{
			if (unit == "years" || unit == "months")
			{
				string months = unit == "months" ? " * 12 + strftime('%m', {0})" : "";
				return "((strftime('%Y', " + b + ")" + string.Format(months, b) + ") - (strftime('%Y', " + a + ")" + string.Format(months, a) + "))";
			}
			string trunc = unit == "days" ? "%Y-%m-%d" : unit == "hours" ? "%Y-%m-%d %H:00:00" : unit == "minutes" ? "%Y-%m-%d %H:%M:00" : "%Y-%m-%d %H:%M:%S";
			int per = unit == "days" ? 1 : unit == "hours" ? 24 : unit == "minutes" ? 1440 : 86400;
			return "CAST(round((julianday(strftime('" + trunc + "', " + b + ")) - julianday(strftime('" + trunc + "', " + a + "))) * " + per + ") AS INTEGER)";
		}
	}
}
