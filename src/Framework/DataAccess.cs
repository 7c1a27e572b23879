using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using SqlServer;

namespace Veldazo
{
	/// <summary>
	/// The program's only class that runs SQL: T-SQL with "@Name", value parameter pairs, on one open
	/// connection, in the open transaction if there is one.
	/// </summary>
	public class DataAccess
	{
		private readonly Dictionary<string, List<string>> columnNames = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
		private DbTransaction transaction;
		private int transactionDepth;

		public DataAccess(DbConnection connection)
		{
			Connection = connection;
			if (connection.State != ConnectionState.Open)
				connection.Open();
		}

		/// <summary>Opens the database file, first creating it from the schema and seed scripts (a null seed: none) when it does not exist.</summary>
		public static DataAccess OpenDatabase(string databasePath, string schemaSqlPath, string seedSqlPath)
		{
			bool create = !File.Exists(databasePath);
			if (create)
				Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(databasePath)));
			DataAccess dataAccess = new DataAccess(new SqlServerConnection(databasePath));
			if (create)
			{
				try
				{
					dataAccess.BeginTransaction();
					dataAccess.ExecuteNonQuery(File.ReadAllText(schemaSqlPath));
					if (seedSqlPath != null)
						dataAccess.ExecuteNonQuery(File.ReadAllText(seedSqlPath));
					dataAccess.Commit();
				}
				catch
				{
					dataAccess.Rollback();
					dataAccess.Connection.Close();
					File.Delete(databasePath);
					throw;
				}
			}
			return dataAccess;
		}

		public DbConnection Connection { get; private set; }

		public string DatabasePath
		{
			get { return Connection.DataSource; }
		}

		/// <summary>Every result set of the batch, as tables named Table, Table1, ...</summary>
		public DataSet GetDataSet(string sql, params object[] nameValuePairs)
		{
			DataSet dataSet = new DataSet();
			using (DbCommand command = CreateCommand(sql, nameValuePairs))
			using (DbDataReader reader = command.ExecuteReader())
				while (!reader.IsClosed)
				{
					DataTable table = new DataTable(dataSet.Tables.Count == 0 ? "Table" : "Table" + dataSet.Tables.Count);
					table.Load(reader);
					if (table.Columns.Count > 0)
						dataSet.Tables.Add(table);
				}
			return dataSet;
		}

		public DataTable GetDataTable(string sql, params object[] nameValuePairs)
		{
			DataSet dataSet = GetDataSet(sql, nameValuePairs);
			if (dataSet.Tables.Count == 0)
				return new DataTable("Table");
			DataTable table = dataSet.Tables[0];
			dataSet.Tables.Remove(table);
			return table;
		}

		/// <summary>Adds the first result set to the DataSet under that name, replacing a table of that name.</summary>
		public void FillTable(DataSet dataSet, string tableName, string sql, params object[] nameValuePairs)
		{
			DataTable table = GetDataTable(sql, nameValuePairs);
			table.TableName = tableName;
			if (dataSet.Tables.Contains(tableName))
				dataSet.Tables.Remove(tableName);
			dataSet.Tables.Add(table);
		}

		/// <summary>Fills the table of that name with its row of that Oid; a row that is gone is an error naming the description.</summary>
		public DataTable FillRow(DataSet dataSet, string tableName, int oid, string description)
		{
			FillTable(dataSet, tableName, "SELECT * FROM [" + tableName + "] WHERE Oid = @Oid", "@Oid", oid);
			if (dataSet.Tables[tableName].Rows.Count == 0)
				throw new Exception(description + " " + oid + " no longer exists");
			return dataSet.Tables[tableName];
		}

		public int ExecuteNonQuery(string sql, params object[] nameValuePairs)
		{
			using (DbCommand command = CreateCommand(sql, nameValuePairs))
				return command.ExecuteNonQuery();
		}

		public object ExecuteScalar(string sql, params object[] nameValuePairs)
		{
			using (DbCommand command = CreateCommand(sql, nameValuePairs))
				return command.ExecuteScalar();
		}

		/// <summary>
		/// Writes the table's changes: added rows are inserted (a row whose Oid is zero or below gets a new
		/// Oid, written back into the row), modified rows update their changed columns, deleted rows are
		/// deleted; only the columns the database table has are written. Returns old Oid to new Oid.
		/// </summary>
		public Dictionary<int, int> SaveTable(DataTable table, string databaseTableName)
		{
			Dictionary<int, int> newOids = new Dictionary<int, int>();
			List<string> columns = GetColumnNames(databaseTableName).FindAll(x => table.Columns.Contains(x));
			foreach (DataRow row in table.Select("", "", DataViewRowState.CurrentRows | DataViewRowState.Deleted))
			{
				List<object> pairs = new List<object>();
				List<string> names = new List<string>();
				if (row.RowState == DataRowState.Deleted)
				{
					ExecuteNonQuery("DELETE FROM [" + databaseTableName + "] WHERE Oid = @Oid", "@Oid", row["Oid", DataRowVersion.Original]);
					continue;
				}
				int oldOid = row["Oid"] is DBNull ? 0 : Convert.ToInt32(row["Oid"]);
				// A row is new when it was added or when its Oid is not yet a saved one (zero or below).
				bool insert = row.RowState == DataRowState.Added || oldOid <= 0;
				if (!insert && row.RowState == DataRowState.Unchanged)
					continue;
				// A new row leaves out its empty columns, so that the table's defaults apply.
				foreach (string column in columns)
					if (insert ? (oldOid > 0 || !column.Equals("Oid", StringComparison.OrdinalIgnoreCase)) && !(row[column] is DBNull)
						: !column.Equals("Oid", StringComparison.OrdinalIgnoreCase) && !Equals(row[column, DataRowVersion.Original], row[column]))
					{
						names.Add(column);
						pairs.Add("@p" + pairs.Count / 2);
						pairs.Add(row[column]);
					}
				if (!insert)
				{
					if (names.Count > 0)
						ExecuteNonQuery("UPDATE [" + databaseTableName + "] SET " + string.Join(", ", names.ConvertAll(x => "[" + x + "] = @p" + names.IndexOf(x)))
							+ " WHERE Oid = @Oid", pairs.Concat(new object[] { "@Oid", row["Oid", DataRowVersion.Original] }).ToArray());
					continue;
				}
				object newOid = ExecuteScalar("INSERT INTO [" + databaseTableName + "] " + (names.Count == 0 ? "DEFAULT VALUES" : "([" + string.Join("], [", names)
					+ "]) VALUES (" + string.Join(", ", names.ConvertAll(x => "@p" + names.IndexOf(x))) + ")") + "; SELECT SCOPE_IDENTITY()", pairs.ToArray());
				if (oldOid <= 0)
				{
					row["Oid"] = Convert.ToInt32(newOid);
					newOids[oldOid] = Convert.ToInt32(newOid);
				}
			}
			table.AcceptChanges();
			return newOids;
		}

		/// <summary>" AND expression LIKE @WordN" for each word of the keywords, each word's value added to the parameters.</summary>
		public static string KeywordConditions(string expression, string keywords, List<object> parameters)
		{
			string sql = "";
			keywords = keywords.Trim();
			for (int i = 0; keywords.Length > 0 && i < HelperString.FieldCount(keywords, ' '); i++)
			{
				sql += " AND " + expression + " LIKE @Word" + i;
				parameters.AddRange(new object[] { "@Word" + i, "%" + HelperString.Field(keywords, i, ' ') + "%" });
			}
			return sql;
		}

		/// <summary>Replaces the unsaved Oids (zero or below) in a child table's column with the Oids SaveTable gave.</summary>
		public static void CarryNewOids(DataTable childTable, string columnName, IDictionary<int, int> newOids)
		{
			int newOid;
			foreach (DataRow row in childTable.Rows)
				if (row.RowState != DataRowState.Deleted && !(row[columnName] is DBNull) && Convert.ToInt32(row[columnName]) <= 0
					&& newOids.TryGetValue(Convert.ToInt32(row[columnName]), out newOid))
					row[columnName] = newOid;
		}

		/// <summary>Nests: only the outermost Commit commits; Rollback rolls back the whole transaction.</summary>
		public void BeginTransaction()
		{
			if (transactionDepth++ == 0)
				transaction = Connection.BeginTransaction();
		}

		public void Commit()
		{
			if (transactionDepth > 0 && --transactionDepth == 0)
			{
				transaction.Commit();
				transaction = null;
			}
		}

		public void Rollback()
		{
			if (transactionDepth == 0)
				return;
			transactionDepth = 0;
			transaction.Rollback();
			transaction = null;
		}

		public List<string> GetColumnNames(string databaseTableName)
		{
			List<string> names;
			if (!columnNames.TryGetValue(databaseTableName, out names))
			{
				names = new List<string>();
				foreach (DataRow row in GetDataTable("SELECT name FROM pragma_table_info(@Table)", "@Table", databaseTableName).Rows)
					names.Add((string)row[0]);
				columnNames[databaseTableName] = names;
			}
			return names;
		}

		private DbCommand CreateCommand(string sql, object[] nameValuePairs)
		{
			DbCommand command = Connection.CreateCommand();
			command.CommandText = sql;
			command.Transaction = transaction;
			for (int i = 0; i + 1 < nameValuePairs.Length; i += 2)
			{
				DbParameter parameter = command.CreateParameter();
				parameter.ParameterName = (string)nameValuePairs[i];
				parameter.Value = nameValuePairs[i + 1] ?? DBNull.Value;
				command.Parameters.Add(parameter);
			}
			return command;
		}
	}
}
