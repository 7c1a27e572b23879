// Placeholders for members that issues 3, 4, 5, 6 and 7 own, written so that the payables screens build and run
// until the owners' code is merged; the lead deletes this file then.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Net.Mail;
using System.Windows.Forms;

namespace Veldazo
{
	public partial class ClientApplicationManager
	{
	}

	public partial class AccountDR
	{
	}

	public partial class AccountTypeDR
	{
	}

	public partial class CommunicationDR
	{
	}

	public partial class CommunicationManagerDR
	{
	}

	public partial class DatabaseManagerDR
	{
	}

	public partial class EntityDR
	{
	}

	public partial class PayableManagerDR
	{
	}

	public partial class PayableContractDR
	{

	}

	public partial class PayableStockDR
	{
	}

	public partial class PayableInvoiceDR
	{
	}

	public partial class PayableInvoiceLineDR
	{

	}

	public partial class PurchaseOrderDR
	{
	}

	public partial class PurchaseOrderLineDR
	{

		public void SetStock(DataSet stockDataSet, int payableAccountOid)
		{
			StockDR stockDR = new StockDR(stockDataSet);
			SetValue("Stock", stockDR.Oid);
			SetValue("StockCode", HelperObject.ObjectToString(stockDR.Row["Code"]));
			SetValue("Description", HelperObject.ObjectToString(stockDR.Row["Description"]));
			SetValue("StockFullDescription", HelperObject.ObjectToString(stockDR.Row["FullDescription"]));
		}

		private void Calculate()
		{
			decimal excluding = Math.Round(Quantity * Price * (1 - DiscountPercent / 100m), 2, MidpointRounding.AwayFromZero);
			SetValue("ExcludingTaxAmount", excluding);
			SetValue("IncludingTaxAmount", excluding + Math.Round(excluding * GetDecimal("TaxRate") / 100m, 2, MidpointRounding.AwayFromZero));
		}
	}

	public partial class StockDR
	{
	}

	public partial class TaxDR
	{
	}

	public partial class AccountService
	{
		/// <summary>The account of that code with its type and the type's default tax (V7Tax); null when there is none.</summary>
		public DataSet GetAccountDataSet(string code)
		{
			object oid = dataAccess.ExecuteScalar("SELECT Oid FROM Account WHERE Code = @Code", "@Code", code);
			return oid == null ? null : GetAccountDataSet(Convert.ToInt32(oid));
		}

		public DataSet GetAccountDataSet(int accountOid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "Account", "SELECT * FROM Account WHERE Oid = @Oid", "@Oid", accountOid);
			if (dataSet.Tables["Account"].Rows.Count == 0)
				throw new Exception("Account " + accountOid + " does not exist");
			AccountDR accountDR = new AccountDR(dataSet);
			dataAccess.FillTable(dataSet, "AccountType", "SELECT * FROM AccountType WHERE Oid = @Oid", "@Oid", accountDR.AccountType);
			dataAccess.FillTable(dataSet, "V7Tax", "SELECT * FROM Tax WHERE Oid = @Oid", "@Oid", dataSet.Tables["AccountType"].Rows.Count == 0 ? 0 : dataSet.Tables["AccountType"].Rows[0]["DefaultTax"]);
			return dataSet;
		}

	}

	public partial class CommonService
	{
		private DataSet GetTable(string table, int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, table, "SELECT * FROM [" + table + "] WHERE Oid = @Oid", "@Oid", oid);
			if (dataSet.Tables[table].Rows.Count == 0)
				throw new Exception(table + " " + oid + " does not exist");
			return dataSet;
		}

		public DataSet GetBranchDataSet(bool includeCrud, int oid) { return GetTable("Branch", oid); }

		/// <summary>Sends the communication to its email address by the SMTP server of the EmailManager settings.</summary>
		public void EmailCommunication(int communicationOid, string fromAddress, string fromName)
		{
			DataRow communication = GetTable("Communication", communicationOid).Tables[0].Rows[0];
			DataRow settings = dataAccess.GetDataTable("SELECT * FROM EmailManager").Rows[0];
			if (string.IsNullOrEmpty(fromAddress))
			{
				fromAddress = HelperObject.ObjectToString(settings["DefaultEmailAddress"]);
				fromName = HelperObject.ObjectToString(settings["DefaultEmailSenderName"]);
			}
			using (MailMessage message = new MailMessage(new MailAddress(fromAddress, fromName), new MailAddress(HelperObject.ObjectToString(communication["EmailAddress"]))))
			using (SmtpClient client = new SmtpClient(HelperObject.ObjectToString(settings["SMTPHost"]), HelperObject.ObjectToInt(settings["SMTPPort"]) == 0 ? 25 : HelperObject.ObjectToInt(settings["SMTPPort"])))
			{
				message.Subject = HelperObject.ObjectToString(communication["Subject"]);
				message.Body = HelperObject.ObjectToString(communication["Body"]);
				client.EnableSsl = HelperObject.ObjectToBool(settings["SMTPEnableSSL"]);
				client.Send(message);
			}
		}
	}

	public partial class ReceivableService
	{
	}

	public partial class StockService
	{
	}

	public partial class PayableService
	{

		public DataSet GetPayableAccountDataSet(bool includeCrud, int accountOid)
		{
			DataSet dataSet = factory.GetAccountService().GetAccountDataSet(accountOid);
			dataAccess.FillTable(dataSet, "PayableAccount", "SELECT * FROM PayableAccount WHERE Oid = @Oid", "@Oid", accountOid);
			if (dataSet.Tables["PayableAccount"].Rows.Count == 0)
				throw new Exception("Account " + accountOid + " is not a payable account");
			dataSet.Tables.Add(SecurityCrudDR.ConstructTable(true, ""));
			dataSet.AcceptChanges();
			return dataSet;
		}

		public DataSet GetNewPurchaseOrderDataSet()
		{
			DataSet dataSet = PurchaseOrderDR.ConstructDataSet();
			dataSet.Tables.Add(VeldazoDR.GetColumnDefinitions("PurchaseOrderLine").Clone());
			dataSet.Tables["PurchaseOrderLine"].Columns.Add("StockCode", typeof(string));
			dataSet.Tables["PurchaseOrderLine"].Columns.Add("TaxRate", typeof(decimal));
			foreach (DataColumn column in dataSet.Tables["PurchaseOrderLine"].Columns)
				if (column.DataType == typeof(decimal))
					column.DefaultValue = 0m;
			dataSet.Tables["PurchaseOrderLine"].Columns["Oid"].AutoIncrement = true;
			dataSet.Tables["PurchaseOrderLine"].Columns["Oid"].AutoIncrementSeed = -1;
			dataSet.Tables["PurchaseOrderLine"].Columns["Oid"].AutoIncrementStep = -1;
			dataSet.Tables.Add(SecurityCrudDR.ConstructTable(true, ""));
			dataSet.AcceptChanges();
			return dataSet;
		}

	}

}

namespace Veldazo.Report
{
}
