// Placeholders for service methods owned by issues 3, 4, 5, 6 and 7 (removed when their code is merged).
using System;
using System.Collections.Generic;
using System.Data;

namespace Veldazo
{
	/// <summary>New rows' empty numbers and switches become zero, as the not-null columns need.</summary>
	internal static class Issue9Placeholder
	{
		public static void ZeroNulls(DataTable table)
		{
			foreach (DataRow row in table.Rows)
				foreach (DataColumn column in table.Columns)
					if (row.RowState == DataRowState.Added && row[column] is DBNull && column.ColumnName != "Oid" && (column.DataType == typeof(decimal) || column.DataType == typeof(int) || column.DataType == typeof(bool)))
						row[column] = Convert.ChangeType(0, column.DataType);
		}
	}

	public partial class AccountService
	{
		/// <summary>The account of that code with its type's default tax as table V7Tax; null when there is none.</summary>
		public DataSet GetAccountDataSet(string code)
		{
			object oid = dataAccess.ExecuteScalar("SELECT Oid FROM Account WHERE Code = @Code", "@Code", code);
			if (oid == null)
				return null;
			DataSet dataSet = GetAccountDataSet(Convert.ToInt32(oid));
			dataAccess.FillTable(dataSet, "V7Tax", "SELECT * FROM Tax WHERE Oid = (SELECT DefaultTax FROM AccountType WHERE Oid = (SELECT AccountType FROM Account WHERE Oid = @Oid))", "@Oid", oid);
			return dataSet;
		}

		public DataSet GetAccountDataSet(int accountOid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "Account", "SELECT * FROM Account WHERE Oid = @Oid", "@Oid", accountOid);
			dataAccess.FillTable(dataSet, "AccountType", "SELECT * FROM AccountType WHERE Oid = (SELECT AccountType FROM Account WHERE Oid = @Oid)", "@Oid", accountOid);
			return dataSet;
		}
	}

	public partial class CommonService
	{
		public DataSet GetTaxDataSet(bool forUpdate, int taxOid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "Tax", "SELECT * FROM Tax WHERE Oid = @Oid", "@Oid", taxOid);
			return dataSet;
		}

		public decimal GetCurrencyExchangeRate(int currencyOid, DateTime date)
		{
			return 1;
		}
	}

	public partial class PayableService
	{
		public DataSet SetPayableInvoiceDataSet(int staffOid, DataSet dataSet, object purchaseOrder, decimal exchangeRate, bool approve, string ourReference, string yourReference,
			string description, DateTime dueDate, int bankAccount, string notes)
		{
			dataAccess.BeginTransaction();
			try
			{
				DataTable lines = dataSet.Tables["PayableInvoiceLine"];
				foreach (DataRow line in lines.Rows)
				{
					PayableInvoiceLineDR lineDR = new PayableInvoiceLineDR(line);
					lineDR.Quantity = lineDR.Quantity;
				}
				dataSet.Tables["PayableInvoice"].Rows[0]["Oid"] = -1;
				Issue9Placeholder.ZeroNulls(dataSet.Tables["PayableInvoice"]);
				Issue9Placeholder.ZeroNulls(lines);
				dataSet.Tables["PayableInvoice"].Rows[0]["YourReference"] = yourReference;
				Dictionary<int, int> oids = dataAccess.SaveTable(dataSet.Tables["PayableInvoice"], "PayableInvoice");
				foreach (DataRow line in lines.Rows)
				{
					line["Oid"] = -1;
					line["PayableInvoice"] = oids[-1];
				}
				dataAccess.SaveTable(lines, "PayableInvoiceLine");
				dataAccess.Commit();
				return dataSet;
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
			dataAccess.FillTable(dataSet, ReceivableManagerDR.TableName, "SELECT * FROM ReceivableManager");
			return new ReceivableManagerDR(dataSet);
		}

		public DataSet GetReceivableAccountDataSet(bool forUpdate, int receivableAccountOid, bool withContracts, bool withEntity)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "ReceivableAccount", "SELECT * FROM ReceivableAccount WHERE Oid = @Oid", "@Oid", receivableAccountOid);
			dataAccess.FillTable(dataSet, "Account", "SELECT * FROM Account WHERE Oid = @Oid", "@Oid", receivableAccountOid);
			return dataSet;
		}

		public DataSet GetSalesOrderDataSet(bool forUpdate, int salesOrderOid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "SalesOrder", "SELECT * FROM SalesOrder WHERE Oid = @Oid", "@Oid", salesOrderOid);
			dataAccess.FillTable(dataSet, "SalesOrderLine", "SELECT * FROM SalesOrderLine WHERE SalesOrder = @Oid ORDER BY SortOrder", "@Oid", salesOrderOid);
			return dataSet;
		}

		public string SalesOrderGetNewCode()
		{
			return (HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT MAX(Oid) FROM SalesOrder")) + 1).ToString("000000");
		}

		public DataSet SetSalesOrderDataSet(DataSet dataSet)
		{
			dataAccess.BeginTransaction();
			try
			{
				Issue9Placeholder.ZeroNulls(dataSet.Tables["SalesOrderLine"]);
				Dictionary<int, int> oids = dataAccess.SaveTable(dataSet.Tables["SalesOrder"], "SalesOrder");
				DataAccess.CarryNewOids(dataSet.Tables["SalesOrderLine"], "SalesOrder", oids);
				dataAccess.SaveTable(dataSet.Tables["SalesOrderLine"], "SalesOrderLine");
				dataAccess.Commit();
				return dataSet;
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
		}

		/// <summary>Packs each line's quantity delivered today on a new packing slip.</summary>
		public void SalesOrderCreatePackingSlipsIfRequired(DataSet dataSet, bool deliveredToday)
		{
			SalesOrderDR order = new SalesOrderDR(dataSet);
			int slipNo = HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT MAX(PackingSlipNo) FROM PackingSlip WHERE SalesOrder = @Oid", "@Oid", order.Oid)) + 1;
			int slip = 0;
			foreach (DataRow line in dataSet.Tables["SalesOrderLine"].Rows)
			{
				decimal quantity = HelperObject.ObjectToDecimal(line["DeliveredToday"]);
				if (quantity == 0)
					continue;
				if (slip == 0)
					slip = HelperObject.ObjectToInt(dataAccess.ExecuteScalar("INSERT INTO PackingSlip (SalesOrder, PackingSlipNo, Staff, DispatchedDateTime) VALUES (@Order, @No, @Staff, @Now); SELECT SCOPE_IDENTITY()",
						"@Order", order.Oid, "@No", slipNo, "@Staff", ClientApplicationManager.Instance.StaffOid, "@Now", DateTime.Now));
				dataAccess.ExecuteNonQuery("INSERT INTO PackingSlipLine (PackingSlip, SalesOrderLine, Stock, Quantity) VALUES (@Slip, @Line, @Stock, @Quantity); UPDATE SalesOrderLine SET DeliveredToday = 0, SuppliedQuantity = SuppliedQuantity + @Quantity WHERE Oid = @Line",
					"@Slip", slip, "@Line", line["Oid"], "@Stock", line["Stock"], "@Quantity", quantity);
			}
		}

		public void ReceivableAccountFindDiscountRateAndPrice(int receivableAccountOid, DateTime date, int stockOid, decimal quantity, out decimal price, out decimal discountPercent,
			out string pricingReference, out string overrideSalesGeneralLedgerAccount)
		{
			price = HelperObject.ObjectToDecimal(dataAccess.ExecuteScalar("SELECT SellingPrice FROM Stock WHERE Oid = @Oid", "@Oid", stockOid));
			discountPercent = 0;
			pricingReference = "LIST";
			overrideSalesGeneralLedgerAccount = "";
		}

		public void MarkInvoicesAsSent(List<int> receivableInvoiceOids)
		{
			foreach (int oid in receivableInvoiceOids)
				dataAccess.ExecuteNonQuery("UPDATE ReceivableInvoice SET InvoiceDeliveredDateTime = @Now WHERE Oid = @Oid", "@Now", DateTime.Now, "@Oid", oid);
		}

		public void SendInvoicesAndMarkAsSent(int contactPointOid, List<int> receivableInvoiceOids, string watermarkText)
		{
			Veldazo.Report.ReceivableInvoiceReport report = new Veldazo.Report.ReceivableInvoiceReport();
			report.Init(receivableInvoiceOids, false, watermarkText);
			report.CreateDocument();
			DataRow email = dataAccess.GetDataTable("SELECT * FROM EmailManager").Rows[0];
			string address = HelperObject.ObjectToString(dataAccess.ExecuteScalar("SELECT DeliveryAddress FROM ContactPoint WHERE Oid = @Oid", "@Oid", contactPointOid));
			using (System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient(HelperObject.ObjectToString(email["SMTPHost"]), HelperObject.ObjectToInt(email["SMTPPort"])))
				client.Send(HelperObject.ObjectToString(email["DefaultEmailAddress"]), address, "Invoices", report.DocumentText);
			MarkInvoicesAsSent(receivableInvoiceOids);
		}
	}

	public partial class StockService
	{

		public DataSet GetStockDataSet(string code)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "Stock", "SELECT * FROM Stock WHERE Code = @Code", "@Code", code);
			if (dataSet.Tables[0].Rows.Count == 0)
				throw new Exception("Stock " + code + " not found");
			return dataSet;
		}

	}
}
