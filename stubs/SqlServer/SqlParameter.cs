// Stand-in for System.Data.SqlClient.SqlParameter and SqlParameterCollection (SQL Server): a named,
// typed value of a command. As SqlClient does, values are sent as their SqlDbType (SqlTypes values
// such as SqlInt32 or SqlString included), strings are cut to Size, and OUTPUT values come back as
// the CLR type of their SqlDbType.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Globalization;

namespace System.Data.SqlClient
{
	public sealed class SqlParameter : DbParameter
	{
		public SqlParameter()
		{
			// A parameter made this way stays NVarChar, so its value goes to SQLite as text,
			// whereas SqlClient infers the type from Value until a type is set.
			SqlDbType = SqlDbType.NVarChar;
			Direction = ParameterDirection.Input;
		}

		internal SqlParameter(string name, SqlDbType type, int size) : this()
		{
			ParameterName = name;
			SqlDbType = type;
			Size = size;
		}

		/// <summary>
		/// Internal here, so outside code can set the type only through the collection's Add or
		/// through DbType, whereas SqlClient's SqlDbType is public.
		/// </summary>
		internal SqlDbType SqlDbType { get; set; }

		public override string ParameterName { get; set; }
		public override ParameterDirection Direction { get; set; }
		public override int Size { get; set; }
		public override byte Precision { get; set; }
		public override byte Scale { get; set; }
		public override object Value { get; set; }
		public override bool IsNullable { get; set; }
		public override string SourceColumn { get; set; }
		public override bool SourceColumnNullMapping { get; set; }
		public override DataRowVersion SourceVersion { get; set; }

		public override DbType DbType
		{
			get
			{
				switch (SqlDbType)
				{
					case SqlDbType.Int: return DbType.Int32;
					case SqlDbType.SmallInt: return DbType.Int16;
					case SqlDbType.BigInt: return DbType.Int64;
					case SqlDbType.Bit: return DbType.Boolean;
					case SqlDbType.Decimal: return DbType.Decimal;
					case SqlDbType.Float: return DbType.Double;
					case SqlDbType.DateTime: return DbType.DateTime;
					case SqlDbType.UniqueIdentifier: return DbType.Guid;
					case SqlDbType.VarBinary: return DbType.Binary;
				}
				// Only the nine types above map to their DbType, and any other, such as TinyInt,
				// Money or Real, reports String here, whereas SqlClient gives Byte, Currency and
				// Single.
				return DbType.String;
			}
			set
			{
				switch (value)
				{
					case DbType.Int32: SqlDbType = SqlDbType.Int; break;
					case DbType.Int16: SqlDbType = SqlDbType.SmallInt; break;
					case DbType.Int64: SqlDbType = SqlDbType.BigInt; break;
					case DbType.Boolean: SqlDbType = SqlDbType.Bit; break;
					case DbType.Decimal: SqlDbType = SqlDbType.Decimal; break;
					case DbType.Double: SqlDbType = SqlDbType.Float; break;
					case DbType.DateTime: SqlDbType = SqlDbType.DateTime; break;
					case DbType.Guid: SqlDbType = SqlDbType.UniqueIdentifier; break;
					case DbType.Binary: SqlDbType = SqlDbType.VarBinary; break;
					// Any other DbType, such as Byte or Single, becomes NVarChar here, whereas
					// SqlClient sets the matching TinyInt or Real.
					default: SqlDbType = SqlDbType.NVarChar; break;
				}
			}
		}

		public override void ResetDbType()
		{
			SqlDbType = SqlDbType.NVarChar;
		}

		// The value as SQLite stores it: integers, reals, text (dates as yyyy-MM-dd HH:mm:ss.fff,
		// GUIDs as text) or bytes.
		internal object DbValue
		{
			get
			{
				object v = ClrValue;
				if (v is DBNull)
					return v;
				SqlDbType type = SqlDbType;
				if (type == SqlDbType.Variant)
					type = v is DateTime ? SqlDbType.DateTime : v is Guid ? SqlDbType.UniqueIdentifier : v is byte[] ? SqlDbType.VarBinary
						: v is string ? SqlDbType.NVarChar : v is decimal || v is double || v is float ? SqlDbType.Decimal : SqlDbType.Int;
				switch (type)
				{
					case SqlDbType.Int: case SqlDbType.SmallInt: case SqlDbType.TinyInt: case SqlDbType.BigInt: case SqlDbType.Bit:
						return Convert.ToInt64(v, CultureInfo.InvariantCulture);
					case SqlDbType.Decimal: case SqlDbType.Money: case SqlDbType.Float: case SqlDbType.Real:
						decimal d = Convert.ToDecimal(v, CultureInfo.InvariantCulture);
						return d == decimal.Truncate(d) && Math.Abs(d) < long.MaxValue ? (object)(long)d : (double)d;
					case SqlDbType.DateTime:
						return (v is DateTime ? (DateTime)v : DateTime.Parse(v.ToString(), CultureInfo.InvariantCulture)).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
					case SqlDbType.UniqueIdentifier:
						return (v is Guid ? (Guid)v : new Guid(v.ToString())).ToString();
					case SqlDbType.VarBinary:
						return v;
				}
				return Truncate(Convert.ToString(v, CultureInfo.InvariantCulture));
			}
		}

		// The value with a SqlTypes value unwrapped; DBNull for NULL.
		internal object ClrValue
		{
			get
			{
				object v = Value;
				if (v is INullable)
					v = ((INullable)v).IsNull ? null : v.GetType().GetProperty("Value").GetValue(v, null);
				return v ?? DBNull.Value;
			}
		}

		// Sets Value from a value SQLite gave, as the CLR type of the SqlDbType.
		internal void SetFromDb(object v)
		{
			if (v == null || v is DBNull)
			{
				Value = DBNull.Value;
				return;
			}
			switch (SqlDbType)
			{
				case SqlDbType.Variant: Value = v; break;
				case SqlDbType.Int: Value = Convert.ToInt32(v, CultureInfo.InvariantCulture); break;
				case SqlDbType.SmallInt: Value = Convert.ToInt16(v, CultureInfo.InvariantCulture); break;
				case SqlDbType.TinyInt: Value = Convert.ToByte(v, CultureInfo.InvariantCulture); break;
				case SqlDbType.BigInt: Value = Convert.ToInt64(v, CultureInfo.InvariantCulture); break;
				case SqlDbType.Bit: Value = Convert.ToBoolean(v, CultureInfo.InvariantCulture); break;
				case SqlDbType.Decimal: case SqlDbType.Money: Value = Convert.ToDecimal(v, CultureInfo.InvariantCulture); break;
				case SqlDbType.Float: Value = Convert.ToDouble(v, CultureInfo.InvariantCulture); break;
				case SqlDbType.DateTime: Value = v is DateTime ? v : DateTime.Parse(v.ToString(), CultureInfo.InvariantCulture); break;
				case SqlDbType.UniqueIdentifier: Value = v is Guid ? v : new Guid(v.ToString()); break;
				case SqlDbType.VarBinary: Value = v; break;
				default: Value = Truncate(Convert.ToString(v, CultureInfo.InvariantCulture)); break;
			}
		}

		private string Truncate(string s)
		{
			return Size > 0 && s.Length > Size ? s.Substring(0, Size) : s;
		}
	}

	public sealed class SqlParameterCollection : DbParameterCollection
	{
		private readonly List<SqlParameter> items = new List<SqlParameter>();

		public new SqlParameter this[string parameterName]
		{
			get { return (SqlParameter)GetParameter(parameterName); }
			set { SetParameter(parameterName, value); }
		}

		public SqlParameter Add(string parameterName, SqlDbType sqlDbType)
		{
			return Add(parameterName, sqlDbType, 0);
		}

		public SqlParameter Add(string parameterName, SqlDbType sqlDbType, int size)
		{
			var p = new SqlParameter(parameterName, sqlDbType, size);
			items.Add(p);
			return p;
		}

		public SqlParameter AddWithValue(string parameterName, object value)
		{
			var p = new SqlParameter { ParameterName = parameterName, Value = value };
			// Only these types are inferred here, so a long, double, float or byte value leaves
			// the parameter NVarChar, whereas SqlClient picks BigInt, Float, Real or TinyInt.
			if (value is int || value is SqlInt32) p.SqlDbType = SqlDbType.Int;
			else if (value is short || value is SqlInt16) p.SqlDbType = SqlDbType.SmallInt;
			else if (value is decimal || value is SqlDecimal) p.SqlDbType = SqlDbType.Decimal;
			else if (value is DateTime) p.SqlDbType = SqlDbType.DateTime;
			else if (value is Guid || value is SqlGuid) p.SqlDbType = SqlDbType.UniqueIdentifier;
			else if (value is bool) p.SqlDbType = SqlDbType.Bit;
			else if (value is byte[]) p.SqlDbType = SqlDbType.VarBinary;
			items.Add(p);
			return p;
		}

		public void Remove(SqlParameter value)
		{
			items.Remove(value);
		}

		internal IEnumerable<SqlParameter> All { get { return items; } }

		public override int Count { get { return items.Count; } }
		public override object SyncRoot { get { return items; } }

		/// <summary>
		/// There are no checks here, whereas SqlClient throws for a null parameter or for one
		/// already in another collection.
		/// </summary>
		public override int Add(object value)
		{
			items.Add((SqlParameter)value);
			return items.Count - 1;
		}

		public override void AddRange(Array values)
		{
			foreach (object v in values)
				Add(v);
		}

		public override void Clear() { items.Clear(); }
		public override bool Contains(object value) { return items.Contains(value as SqlParameter); }
		public override bool Contains(string value) { return IndexOf(value) >= 0; }
		public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
		public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
		public override int IndexOf(object value) { return items.IndexOf(value as SqlParameter); }

		public override int IndexOf(string parameterName)
		{
			return items.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase));
		}

		public override void Insert(int index, object value) { items.Insert(index, (SqlParameter)value); }
		public override void Remove(object value) { items.Remove(value as SqlParameter); }
		public override void RemoveAt(int index) { items.RemoveAt(index); }
		public override void RemoveAt(string parameterName) { items.RemoveAt(Index(parameterName)); }
		protected override DbParameter GetParameter(int index) { return items[index]; }
		protected override DbParameter GetParameter(string parameterName) { return items[Index(parameterName)]; }
		protected override void SetParameter(int index, DbParameter value) { items[index] = (SqlParameter)value; }
		protected override void SetParameter(string parameterName, DbParameter value) { items[Index(parameterName)] = (SqlParameter)value; }

		private int Index(string parameterName)
		{
			int i = IndexOf(parameterName);
			if (i < 0)
				throw new IndexOutOfRangeException("An SqlParameter with ParameterName '" + parameterName + "' is not contained by this SqlParameterCollection.");
			return i;
		}
	}
}
