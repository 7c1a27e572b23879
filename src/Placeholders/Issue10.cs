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
		public DataSet GetCommunicationDataSet(bool includeSecurityCrud, int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, CommunicationDR.TableName, "SELECT * FROM Communication WHERE Oid = @Oid", "@Oid", oid);
			if (dataSet.Tables[0].Rows.Count == 0)
				throw new Exception("Communication " + oid + " no longer exists");
			return dataSet;
		}

		public DataSet SetCommunicationDataSet(DataSet dataSet)
		{
			dataAccess.SaveTable(dataSet.Tables[CommunicationDR.TableName], CommunicationDR.TableName);
			DataSet saved = GetCommunicationDataSet(false, new CommunicationDR(dataSet).Oid);
			DataTable table = dataSet.Tables[CommunicationDR.TableName];
			foreach (DataColumn column in table.Columns)
				if (!saved.Tables[0].Columns.Contains(column.ColumnName))
					saved.Tables[0].Columns.Add(column.ColumnName, column.DataType);
			VeldazoDR.CopyFromOneRowToAnotherRow(table.Rows[0], saved.Tables[0].Rows[0]);
			saved.AcceptChanges();
			return saved;
		}

		public CommunicationManagerDR GetCommunicationManagerDR()
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, CommunicationManagerDR.TableName, "SELECT * FROM CommunicationManager");
			return new CommunicationManagerDR(dataSet);
		}

		public DataSet GetCommunicationTypeDataSet(int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, CommunicationTypeDR.TableName, "SELECT * FROM CommunicationType WHERE Oid = @Oid", "@Oid", oid);
			return dataSet;
		}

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
		public ReceivableManagerDR GetReceivableManagerDR()
		{
			DataSet dataSet = new DataSet();
			factory.DataAccess.FillTable(dataSet, ReceivableManagerDR.TableName, "SELECT * FROM ReceivableManager");
			return new ReceivableManagerDR(dataSet);
		}
	}

	public partial class AccountService
	{
		public DataSet GetAccountDataSet(int oid)
		{
			DataSet dataSet = new DataSet();
			factory.DataAccess.FillTable(dataSet, AccountDR.TableName, "SELECT * FROM Account WHERE Oid = @Oid", "@Oid", oid);
			return dataSet.Tables[0].Rows.Count == 0 ? null : dataSet;
		}
	}

	public partial class CommunicationDR
	{
		public string Description { get { return GetString("Description"); } set { SetValue("Description", value); } }
		public DateTime TransportDateTime { get { return GetDateTime("TransportDateTime"); } set { SetValue("TransportDateTime", value); } }
		public enumCommunicationTransportMethod TransportMethod { get { return (enumCommunicationTransportMethod)GetInt("TransportMethod"); } set { SetValue("TransportMethod", value); } }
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
		public int BackOfficeAdministratorSecurityRole { get { return GetInt("BackOfficeAdministratorSecurityRole"); } }
	}

	public partial class ReceivableManagerDR
	{
		public int OverdueManagementSecurityRole { get { return GetInt("OverdueManagementSecurityRole"); } }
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

	/// <summary>Edits one communication's description, email address, transport method and body; returns the saved row.</summary>
	public class CommunicationEdit : BaseEditForm
	{
		public DataSet DataSet;
		private TextBox textBox_Description = new TextBox();
		private TextBox textBox_EmailAddress = new TextBox();
		private TextBox textBox_Body = new TextBox();
		private BaseCombo baseCombo_TransportMethod = new BaseCombo();
		private BindingSource bindingSource1 = new BindingSource();

		public CommunicationEdit()
		{
			Text = "Communication Edit";
			textBox_Description.SetBounds(12, 12, 500, 20);
			textBox_EmailAddress.SetBounds(12, 40, 500, 20);
			baseCombo_TransportMethod.SetBounds(530, 40, 150, 21);
			baseCombo_TransportMethod.InitialiseComboUsingEnum(typeof(enumCommunicationTransportMethod), enumCommunicationTransportMethod.None);
			textBox_Body.SetBounds(12, 68, 760, 340);
			textBox_Body.Multiline = true;
			Controls.AddRange(new Control[] { textBox_Description, textBox_EmailAddress, baseCombo_TransportMethod, textBox_Body });
			Load += delegate
			{
				bindingSource1.DataSource = DataSet.Tables[CommunicationDR.TableName];
				textBox_Description.DataBindings.Add("Text", bindingSource1, "Description", true);
				textBox_EmailAddress.DataBindings.Add("Text", bindingSource1, "EmailAddress", true);
				baseCombo_TransportMethod.DataBindings.Add("SelectedValue", bindingSource1, "TransportMethod", true);
				textBox_Body.DataBindings.Add("Text", bindingSource1, "BodyNotes", true);
			};
		}

		public override bool HandleAccept()
		{
			try
			{
				bindingSource1.EndEdit();
				DataSet = ClientApplicationManager.Instance.Factory.GetCommonService().SetCommunicationDataSet(DataSet);
				if (AcceptHandler != null)
					AcceptHandler(DataSet.Tables[CommunicationDR.TableName].Rows[0]);
				return true;
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
				return false;
			}
		}
	}
}
