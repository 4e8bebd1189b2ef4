// Stand-in for System.Data.SqlClient.SqlDataReader (SQL Server): reads the rows of a SQLite query,
// or the result sets of a batch or stored procedure, giving each column the CLR type SqlClient would:
// an integer that is not a declared bigint is an int, a computed real is a decimal, and a column made
// by CONVERT/CAST has the type converted to.
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Globalization;

namespace System.Data.SqlClient
{
	public sealed class SqlDataReader : DbDataReader
	{
		private readonly DbDataReader inner;
		private readonly string[] converted;
		private readonly IDisposable owner;
		private Type[] types;
		private bool closed;

		// The rows of a UNION and the like: SQL Server gives them no key columns (SQLite reports the
		// first SELECT's), so that filling a DataSet keeps rows that share an id.
		internal bool Compound { get; set; }

		internal SqlDataReader(DbDataReader inner, string[] converted, IDisposable owner)
		{
			this.inner = inner;
			this.converted = converted;
			this.owner = owner;
		}

		internal static SqlDataReader Over(List<DataTable> tables)
		{
			return new SqlDataReader(tables.Count == 0 ? null : new DataTableReader(tables.ToArray()), null, null);
		}

		private Type FieldType(int i)
		{
			if (types == null)
			{
				types = new Type[inner.FieldCount];
				for (int k = 0; k < types.Length; k++)
					types[k] = inner is SQLiteDataReader ? SqlType(k) : inner.GetFieldType(k);
			}
			return types[i];
		}

		private Type SqlType(int i)
		{
			switch (converted != null && i < converted.Length ? converted[i] : null)
			{
				case "int": return typeof(int);
				case "smallint": return typeof(short);
				case "bigint": return typeof(long);
				case "bit": return typeof(bool);
				case "decimal": case "numeric": case "money": return typeof(decimal);
				case "float": return typeof(double);
				case "nvarchar": case "varchar": case "char": case "nchar": return typeof(string);
				case "datetime": case "date": case "smalldatetime": return typeof(DateTime);
			}
			Type t = inner.GetFieldType(i);
			string declared = inner.GetDataTypeName(i).ToLowerInvariant();
			if (t == typeof(long) && !declared.StartsWith("bigint"))
				return typeof(int);
			if (t == typeof(double) && declared == "")
				return typeof(decimal);
			return t;
		}

		public override object GetValue(int ordinal)
		{
			object v = inner.GetValue(ordinal);
			Type t = FieldType(ordinal);
			if (v is DBNull || v.GetType() == t || t == typeof(object))
				return v;
			if (t == typeof(Guid))
				return new Guid(v.ToString());
			return Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
		}

		public override int GetValues(object[] values)
		{
			int n = Math.Min(values.Length, FieldCount);
			for (int i = 0; i < n; i++)
				values[i] = GetValue(i);
			return n;
		}

		public override DataTable GetSchemaTable()
		{
			if (inner == null)
				return null;
			DataTable schema = inner.GetSchemaTable();
			if (schema != null && inner is SQLiteDataReader)
			{
				schema.Columns["DataType"].ReadOnly = false;
				schema.Columns["AllowDBNull"].ReadOnly = false;
				schema.Columns["IsKey"].ReadOnly = false;
				schema.Columns["IsUnique"].ReadOnly = false;
				// A join may outer-join a table: SQL Server then reports every column nullable.
				bool join = schema.Rows.Cast<DataRow>().Select(r => r["BaseTableName"].ToString()).Where(t => t.Length > 0).Distinct().Count() > 1;
				foreach (DataRow row in schema.Rows)
				{
					row["DataType"] = FieldType(Convert.ToInt32(row["ColumnOrdinal"]));
					if (join)
						row["AllowDBNull"] = true;
					if (Compound)
						row["IsKey"] = row["IsUnique"] = false;
				}
			}
			return schema;
		}

		public override Type GetFieldType(int ordinal) { return FieldType(ordinal); }
		public override object this[int ordinal] { get { return GetValue(ordinal); } }
		public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
		public override int FieldCount { get { return inner == null ? 0 : inner.FieldCount; } }
		public override int VisibleFieldCount { get { return inner == null ? 0 : inner.VisibleFieldCount; } }
		public override bool HasRows { get { return inner != null && inner.HasRows; } }
		public override bool IsClosed { get { return closed; } }
		/// <summary>
		/// Always -1 in this stub, even after a batch that changed rows, whereas SqlClient gives
		/// the rows changed by the batch's INSERT, UPDATE and DELETE statements.
		/// </summary>
		public override int RecordsAffected { get { return -1; } }
		public override int Depth { get { return 0; } }
		public override string GetName(int ordinal) { return inner.GetName(ordinal); }
		public override int GetOrdinal(string name) { return inner.GetOrdinal(name); }
		public override string GetDataTypeName(int ordinal) { return inner.GetDataTypeName(ordinal); }
		public override bool IsDBNull(int ordinal) { return GetValue(ordinal) is DBNull; }
		public override bool GetBoolean(int ordinal) { return (bool)GetValue(ordinal); }
		public override byte GetByte(int ordinal) { return (byte)GetValue(ordinal); }
		/// <summary>
		/// SqlClient's GetChar throws NotSupportedException, whereas here the value is unboxed as a
		/// char, which throws InvalidCastException unless the value is already a char.
		/// </summary>
		public override char GetChar(int ordinal) { return (char)GetValue(ordinal); }
		public override DateTime GetDateTime(int ordinal) { return (DateTime)GetValue(ordinal); }
		public override decimal GetDecimal(int ordinal) { return (decimal)GetValue(ordinal); }
		public override double GetDouble(int ordinal) { return (double)GetValue(ordinal); }
		public override float GetFloat(int ordinal) { return (float)GetValue(ordinal); }
		public override Guid GetGuid(int ordinal) { return (Guid)GetValue(ordinal); }
		public override short GetInt16(int ordinal) { return (short)GetValue(ordinal); }
		public override int GetInt32(int ordinal) { return (int)GetValue(ordinal); }
		public override long GetInt64(int ordinal) { return (long)GetValue(ordinal); }
		public override string GetString(int ordinal) { return (string)GetValue(ordinal); }
		public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }

		public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
		{
			return Copy((byte[])GetValue(ordinal), dataOffset, buffer, bufferOffset, length);
		}

		public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
		{
			return Copy(GetString(ordinal).ToCharArray(), dataOffset, buffer, bufferOffset, length);
		}

		private static long Copy<T>(T[] data, long dataOffset, T[] buffer, int bufferOffset, int length)
		{
			if (buffer == null)
				return data.Length;
			int n = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
			Array.Copy(data, dataOffset, buffer, bufferOffset, n);
			return n;
		}

		public override bool Read()
		{
			try
			{
				return inner != null && inner.Read();
			}
			catch (SQLiteException e)
			{
				throw SqlException.From(e);
			}
		}

		public override bool NextResult()
		{
			types = null;
			return inner != null && inner.NextResult();
		}

		public override void Close()
		{
			if (closed)
				return;
			closed = true;
			if (inner != null)
				inner.Close();
			if (owner != null)
				owner.Dispose();
		}
	}
}
