using System;
using System.Data;

namespace Veldazo
{
	public partial class CommonService
	{
		/// <summary>The Branch table with the branch of that code, or null when there is none.</summary>
		public DataSet GetBranchDataSet(string code)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "Branch", "SELECT * FROM Branch WHERE Code = @Code", "@Code", code ?? "");
			return dataSet.Tables["Branch"].Rows.Count == 0 ? null : dataSet;
		}

		/// <summary>The User table with the user of that Oid (and the SecurityCrud table when asked).</summary>
		public DataSet GetUserDataSet(bool includeSecurityCrud, int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "User", "SELECT * FROM [User] WHERE Oid = @Oid", "@Oid", oid);
			if (dataSet.Tables["User"].Rows.Count == 0)
				throw new Exception("User " + oid + " no longer exists");
			if (includeSecurityCrud)
				dataSet.Tables.Add(SecurityCrudDR.ConstructTable(ClientApplicationManager.Instance.IsUserAdmin, "Only administrators may change users"));
			return dataSet;
		}

		/// <summary>
		/// Merges one row of the table into another: every column of every table that refers to the table (named
		/// as the table, or ending in its name) is moved from the deleted row's Oid to the kept row's, then the row
		/// is deleted.
		/// </summary>
		public void ConsolidateDataTableRow(string tableName, int deleteOid, int keepOid, ProgressDelegate progress)
		{
			if (deleteOid <= 0 || keepOid <= 0)
				throw new Exception("Both the " + tableName + " to delete and the one to keep must be entered");
			if (deleteOid == keepOid)
				throw new Exception("The " + tableName + " to delete and the one to keep must differ");
			DataTable tables = dataAccess.GetDataTable("SELECT name FROM sqlite_master WHERE type = 'table'");
			dataAccess.BeginTransaction();
			try
			{
				foreach (DataRow table in tables.Rows)
				{
					string name = (string)table["name"];
					foreach (string column in dataAccess.GetColumnNames(name))
					{
						if (!column.EndsWith(tableName, StringComparison.OrdinalIgnoreCase)
							|| (column.Length > tableName.Length && tables.Select("name = '" + column.Replace("'", "''") + "'").Length > 0))
							continue;
						int moved = dataAccess.ExecuteNonQuery("UPDATE [" + name + "] SET [" + column + "] = @Keep WHERE [" + column + "] = @Delete",
							"@Keep", keepOid, "@Delete", deleteOid);
						if (moved > 0 && progress != null)
							progress(name + "." + column + ": " + moved + " moved");
					}
				}
				dataAccess.ExecuteNonQuery("DELETE FROM [" + tableName + "] WHERE Oid = @Oid", "@Oid", deleteOid);
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
			if (progress != null)
				progress(tableName + " " + deleteOid + " merged into " + keepOid);
		}
	}
}
