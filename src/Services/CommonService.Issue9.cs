using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using SqlServer;

namespace Veldazo
{
	public partial class CommonService
	{
		/// <summary>
		/// The rows of a query run on another company's database (a name from DatabaseManager.OtherDatabaseNames:
		/// a database file, found beside ours when the path is relative); the table takes the name of the query's first table.
		/// </summary>
		public DataTable GetDataTableFromSqlInOtherDatabase(string sql, string databaseName)
		{
			DataAccess other = GetOtherDatabaseDataAccess(databaseName);
			try
			{
				DataTable table = other.GetDataTable(sql);
				Match from = Regex.Match(sql, @"\bFROM\s+\[?(\w+)", RegexOptions.IgnoreCase);
				if (from.Success)
					table.TableName = from.Groups[1].Value;
				return table;
			}
			finally
			{
				other.Connection.Close();
			}
		}

		public DataAccess GetOtherDatabaseDataAccess(string databaseName)
		{
			string path = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(dataAccess.DatabasePath)), databaseName ?? "");
			if (string.IsNullOrEmpty(databaseName) || !File.Exists(path))
				throw new Exception("Other database " + databaseName + " not found");
			return new DataAccess(new SqlServerConnection(path));
		}
	}
}
