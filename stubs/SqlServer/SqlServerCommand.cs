// Stand-in for SQL Server's command (System.Data.SqlClient.SqlCommand): translates its T-SQL with
// TSqlTranslator, runs each statement on SQLite and gives the results with the .NET types SQL Server
// gives (BIT bool, INT int, DECIMAL decimal, DATETIME DateTime ...), read whole into DataTables.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServer
{
	public class SqlServerCommand : DbCommand
	{
		private readonly SqliteCommand parameterHolder = new SqliteCommand();

		public override string CommandText { get; set; }
		/// <summary>
		/// Stored but never read; SqlCommand defaults to 30 seconds and enforces it.
		/// </summary>
		public override int CommandTimeout { get; set; }
		/// <summary>
		/// Run ignores this, so StoredProcedure runs CommandText as T-SQL text, and the property
		/// starts at 0 here rather than Text as in SqlCommand.
		/// </summary>
		public override CommandType CommandType { get; set; }
		public override bool DesignTimeVisible { get; set; }
		public override UpdateRowSource UpdatedRowSource { get; set; }
		protected override DbConnection DbConnection { get; set; }
		protected override DbTransaction DbTransaction { get; set; }

		protected override DbParameterCollection DbParameterCollection
		{
			get { return parameterHolder.Parameters; }
		}

		/// <summary>
		/// Does nothing, where SqlCommand.Cancel tries to stop a running command.
		/// </summary>
		public override void Cancel()
		{
		}

		public override void Prepare()
		{
		}

		protected override DbParameter CreateDbParameter()
		{
			return new SqliteParameter();
		}

		/// <summary>
		/// Batches that change no rows return 0 here; SqlCommand returns -1 for them.
		/// </summary>
		public override int ExecuteNonQuery()
		{
			int affected;
			Run(out affected);
			return affected;
		}

		public override object ExecuteScalar()
		{
			int affected;
			List<DataTable> tables = Run(out affected);
			return tables.Count > 0 && tables[0].Rows.Count > 0 ? tables[0].Rows[0][0] : null;
		}

		/// <summary>
		/// behavior is ignored, and every row is read into memory first, where SqlDataReader
		/// streams.
		/// </summary>
		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			int affected;
			List<DataTable> tables = Run(out affected);
			return new DataTableReader(tables.Count > 0 ? tables.ToArray() : new[] { new DataTable() });
		}

		/// <summary>Runs the statements of the batch in order; each one that returns rows gives a table.</summary>
		private List<DataTable> Run(out int affected)
		{
			SqlServerConnection connection = (SqlServerConnection)Connection;
			Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
			foreach (DbParameter parameter in Parameters)
				values[(parameter.ParameterName.StartsWith("@") ? "" : "@") + parameter.ParameterName] = parameter.Value;
			List<DataTable> tables = new List<DataTable>();
			affected = 0;
			foreach (string sql in new TSqlTranslator(connection.ColumnTypes).TranslateBatch(CommandText, values))
			{
				// The target file is deleted first, where SQL Server's default NOINIT appends a
				// backup set to it.
				if (sql.StartsWith("VACUUM INTO "))
					File.Delete(sql[12] == '@' ? (string)values[sql.Substring(12)] : sql.Substring(13, sql.Length - 14).Replace("''", "'"));
				using (SqliteCommand command = new SqliteCommand(sql, connection.Inner))
				{
					foreach (KeyValuePair<string, object> value in values)
						if (Regex.IsMatch(sql, Regex.Escape(value.Key) + @"(?![\w@#$])", RegexOptions.IgnoreCase))
							command.Parameters.AddWithValue(value.Key, ToSqlite(value.Value));
					try
					{
						using (SqliteDataReader reader = command.ExecuteReader())
							if (reader.FieldCount > 0)
								tables.Add(ReadTable(reader));
							else
								affected += Math.Max(0, reader.RecordsAffected);
					}
					catch (SqliteException exception)
					{
						// SqlCommand throws SqlException rather than DataException.
						throw new DataException(exception.Message.Replace("SQLite error", "").Trim() + " in the SQLite statement: " + sql, exception);
					}
				}
				if (Regex.IsMatch(sql, @"^(CREATE|ALTER|DROP)\b", RegexOptions.IgnoreCase))
					connection.SchemaChanged();
			}
			return tables;
		}

		/// <summary>Dates go in as text in the stored format, bools as 0/1, decimals as REAL.</summary>
		private static object ToSqlite(object value)
		{
			if (value == null)
				return DBNull.Value;
			if (value is DateTime)
				return ((DateTime)value).ToString(TSqlFunction.DateFormat, CultureInfo.InvariantCulture);
			if (value is bool)
				return (bool)value ? 1L : 0L;
			if (value is decimal)
				return (double)(decimal)value;
			if (value is Enum)
				return System.Convert.ToInt64(value);
			return value is Guid ? value.ToString() : value;
		}

		private static DataTable ReadTable(SqliteDataReader reader)
		{
			List<object[]> rows = new List<object[]>();
			while (reader.Read())
			{
				object[] row = new object[reader.FieldCount];
				reader.GetValues(row);
				rows.Add(row);
			}
			DataTable table = new DataTable();
			for (int i = 0; i < reader.FieldCount; i++)
			{
				string name = reader.GetName(i), unique = name;
				for (int n = 1; table.Columns.Contains(unique); n++)
					unique = name + n;
				table.Columns.Add(unique, DeclaredType(reader.GetDataTypeName(i)) ?? ValueType(rows, i));
			}
			foreach (object[] row in rows)
			{
				for (int i = 0; i < row.Length; i++)
					row[i] = ToType(row[i], table.Columns[i].DataType);
				table.Rows.Add(row);
			}
			table.AcceptChanges();
			return table;
		}

		/// <summary>The type SQL Server gives a column of that declared type; null for an expression.</summary>
		private static Type DeclaredType(string declared)
		{
			string type = Regex.Match(declared ?? "", @"^\w*").Value.ToUpperInvariant();
			switch (type)
			{
				case "": return null;
				case "BIT": case "BOOLEAN": return typeof(bool);
				// SqlClient gives short for SMALLINT, byte for TINYINT and float for REAL; this
				// gives int and double.
				case "INT": case "INTEGER": case "SMALLINT": case "TINYINT": return typeof(int);
				case "BIGINT": return typeof(long);
				case "DECIMAL": case "NUMERIC": case "MONEY": case "SMALLMONEY": return typeof(decimal);
				case "FLOAT": case "REAL": case "DOUBLE": return typeof(double);
				case "DATETIME": case "DATE": case "SMALLDATETIME": case "DATETIME2": return typeof(DateTime);
				case "BLOB": case "VARBINARY": case "IMAGE": return typeof(byte[]);
			}
			return typeof(string);
		}

		/// <summary>An expression column's type from all its values: whole numbers int, any fraction decimal, stored dates DateTime.</summary>
		private static Type ValueType(List<object[]> rows, int column)
		{
			bool text = false, dates = true, real = false, integer = false, wide = false;
			foreach (object[] row in rows)
			{
				object value = row[column];
				if (value is string)
					dates &= TSqlFunction.IsStoredDate((string)value);
				text |= value is string;
				real |= value is double;
				integer |= value is long;
				wide |= value is long && ((long)value > int.MaxValue || (long)value < int.MinValue);
				if (value is byte[])
					return typeof(byte[]);
			}
			if (text)
				return dates && !real && !integer ? typeof(DateTime) : typeof(string);
			return real ? typeof(decimal) : integer ? (wide ? typeof(long) : typeof(int)) : typeof(object);
		}

		private static object ToType(object value, Type type)
		{
			DateTime date;
			if (value == null || value is DBNull)
				return DBNull.Value;
			if (type == typeof(object) || type.IsInstanceOfType(value))
				return value;
			if (type == typeof(DateTime))
				return TSqlFunction.TryDate(value, out date) ? (object)date : DBNull.Value;
			if (type == typeof(bool))
				return value is string ? (string)value == "1" || ((string)value).Equals("true", StringComparison.OrdinalIgnoreCase) : System.Convert.ToDouble(value) != 0;
			return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}
	}
}
