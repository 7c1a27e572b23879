// Stand-in for SQL Server's connection (System.Data.SqlClient.SqlConnection): the database is a SQLite
// file opened through Mono.Data.Sqlite; its commands (SqlServerCommand) translate the program's T-SQL.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace SqlServer
{
	public class SqlServerConnection : DbConnection
	{
		private readonly Dictionary<string, IDictionary<string, string>> columnTypes = new Dictionary<string, IDictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
		private string connectionString, path;

		static SqlServerConnection()
		{
			SqliteFunction.RegisterFunction(typeof(TSqlFunction));
		}

		/// <summary>The path of the SQLite file, or "Data Source=path".</summary>
		public SqlServerConnection(string connectionString)
		{
			ConnectionString = connectionString;
		}

		internal SqliteConnection Inner { get; private set; }

		public override string ConnectionString
		{
			get { return connectionString; }
			set
			{
				connectionString = value;
				DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
				if (value.Contains("="))
					builder.ConnectionString = value;
				path = value.Contains("=") ? (string)(builder.ContainsKey("Data Source") ? builder["Data Source"] : builder["DataSource"]) : value;
			}
		}

		/// <summary>
		/// Gives the file name, where SqlConnection gives the database name from Initial Catalog.
		/// </summary>
		public override string Database
		{
			get { return System.IO.Path.GetFileNameWithoutExtension(path); }
		}

		public override string DataSource
		{
			get { return path; }
		}

		public override string ServerVersion
		{
			// Gives an empty string while closed, where SqlConnection throws
			// InvalidOperationException.
			get { return Inner == null ? "" : Inner.ServerVersion; }
		}

		public override ConnectionState State
		{
			get { return Inner == null ? ConnectionState.Closed : Inner.State; }
		}

		/// <summary>
		/// Makes a new SqliteConnection on every call, where SqlConnection.Open throws if the
		/// connection is already open.
		/// </summary>
		public override void Open()
		{
			Inner = new SqliteConnection("Data Source=" + path);
			Inner.Open();
		}

		public override void Close()
		{
			if (Inner != null)
				Inner.Close();
		}

		public override void ChangeDatabase(string databaseName)
		{
			throw new NotSupportedException("One SQLite file is one database");
		}

		/// <summary>
		/// isolationLevel is ignored; SqlConnection applies it.
		/// </summary>
		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			return Inner.BeginTransaction();
		}

		protected override DbCommand CreateDbCommand()
		{
			return new SqlServerCommand { Connection = this };
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Close();
			base.Dispose(disposing);
		}

		/// <summary>The declared types of a table's columns by name, or null when there is no such table.</summary>
		internal IDictionary<string, string> ColumnTypes(string table)
		{
			IDictionary<string, string> types;
			if (!columnTypes.TryGetValue(table, out types))
			{
				using (SqliteCommand command = new SqliteCommand("SELECT name, type FROM pragma_table_info(@Table)", Inner))
				{
					command.Parameters.AddWithValue("@Table", table);
					using (SqliteDataReader reader = command.ExecuteReader())
						while (reader.Read())
							(types = types ?? new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase))[reader.GetString(0)] = reader.GetString(1);
				}
				columnTypes[table] = types;
			}
			return types;
		}

		internal void SchemaChanged()
		{
			columnTypes.Clear();
		}
	}
}
