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

	}

	public partial class CommonService
	{

	}

	public partial class PayableService
	{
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
