// Placeholders for members other issues own (3, 4, 5, 6, 8, 9), so issues 10 and 11 build and run before
// those land; the lead deletes this folder when the owners' code is merged.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	public partial class CommonService
	{

		public DataSet GetStaffDataSet(bool includeSecurityCrud, int oid, bool a, bool b, bool c)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, StaffDR.TableName, "SELECT * FROM Staff WHERE Oid = @Oid", "@Oid", oid);
			dataAccess.FillTable(dataSet, PayStandardDR.TableName, "SELECT * FROM PayStandard WHERE Staff = @Oid", "@Oid", oid);
			return dataSet;
		}

		public DataSet GetEntityDataSet(bool includeSecurityCrud, int oid, bool a, bool b, bool c, bool d, bool e, bool f, bool g, bool h)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, EntityDR.TableName, "SELECT * FROM Entity WHERE Oid = @Oid", "@Oid", oid);
			return dataSet;
		}

		public EmailManagerDR GetEmailManagerDR()
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, EmailManagerDR.TableName, "SELECT * FROM EmailManager");
			return new EmailManagerDR(dataSet);
		}

		/// <summary>Points every column named after the table from the deleted row to the kept one, then deletes the row.</summary>
		public void ConsolidateDataTableRow(string tableName, int deleteOid, int keepOid, ProgressDelegate progress)
		{
			if (deleteOid <= 0 || keepOid <= 0 || deleteOid == keepOid)
				throw new Exception("Two different records must be chosen");
			dataAccess.BeginTransaction();
			try
			{
				foreach (DataRow table in dataAccess.GetDataTable("SELECT name FROM sqlite_master WHERE type = 'table'").Rows)
					if (dataAccess.GetColumnNames((string)table[0]).Exists(x => x.Equals(tableName, StringComparison.OrdinalIgnoreCase)))
					{
						progress("Updating " + table[0]);
						dataAccess.ExecuteNonQuery("UPDATE [" + table[0] + "] SET [" + tableName + "] = @Keep WHERE [" + tableName + "] = @Delete", "@Keep", keepOid, "@Delete", deleteOid);
					}
				dataAccess.ExecuteNonQuery("DELETE FROM [" + tableName + "] WHERE Oid = @Oid", "@Oid", deleteOid);
				dataAccess.Commit();
				progress("Consolidated " + tableName + " " + deleteOid + " into " + keepOid);
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
		}
	}

	public partial class ReceivableService
	{
	}

	public partial class AccountService
	{
	}

	public partial class CommunicationDR
	{
	}

	public partial class StaffDR
	{
		public string Description { get { return GetString("Description"); } }
	}

	public partial class AccountDR
	{
		public int MainEntity { get { return GetInt("MainEntity"); } }
	}

	public partial class DatabaseManagerDR
	{
		public int DatabaseMaintenanceSecurityRole { get { return GetInt("DatabaseMaintenanceSecurityRole"); } }
	}

	public partial class ReceivableManagerDR
	{
	}

	public partial class EmailManagerDR
	{
		public string DefaultEmailAddress { get { return GetString("DefaultEmailAddress"); } }
	}

	public partial class ClientApplicationManager
	{
		public bool IsAdvertisingSystemActive
		{
			get { return false; }
		}
	}

}
