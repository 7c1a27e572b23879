// Placeholder for members owned by issues 3, 4, 5 and 7 that the sales order screens use:
// minimal working services, data-row methods and forms, to be replaced by the owners' code.
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	public partial class ClientApplicationManager
	{
		public void LoginNationalStock()
		{
			if (NationalStockFactory == null)
				NationalStockFactory = Factory;
		}
	}

	public partial class AccountService
	{
		/// <summary>Tables Account and V7Tax (the account's tax).</summary>
		public DataSet GetAccountDataSet(int oid)
		{
			DataSet dataSet = oid == 0 ? AccountDR.ConstructDataSet() : new DataSet();
			if (oid != 0)
				dataAccess.FillTable(dataSet, "Account", "SELECT * FROM Account WHERE Oid = @Oid", "@Oid", oid);
			if (dataSet.Tables["Account"].Rows.Count == 0)
				throw new Exception("Account " + oid + " no longer exists");
			dataAccess.FillTable(dataSet, "V7Tax", "SELECT T.* FROM Tax T INNER JOIN Account A ON A.Tax = T.Oid WHERE A.Oid = @Oid", "@Oid", oid);
			dataAccess.FillTable(dataSet, "AccountType", "SELECT T.* FROM AccountType T INNER JOIN Account A ON A.AccountType = T.Oid WHERE A.Oid = @Oid", "@Oid", oid);
			dataAccess.FillTable(dataSet, "AccountTypeGroup", "SELECT G.* FROM AccountTypeGroup G INNER JOIN AccountType T ON T.AccountTypeGroup = G.Oid INNER JOIN Account A ON A.AccountType = T.Oid WHERE A.Oid = @Oid", "@Oid", oid);
			return dataSet;
		}
	}

	public partial class CommonService
	{
		private DataSet GetOneRowDataSet(string table, int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, table, "SELECT * FROM [" + table + "] WHERE Oid = @Oid", "@Oid", oid);
			return dataSet;
		}

		public DataSet GetBranchDataSet(bool withCrud, int oid) { return GetOneRowDataSet("Branch", oid); }
		public DataSet GetTaxDataSet(bool withCrud, int oid) { return GetOneRowDataSet("Tax", oid); }
		public DataSet GetCommunicationDataSet(bool withCrud, int oid) { return GetOneRowDataSet("Communication", oid); }

		public CommunicationManagerDR GetCommunicationManagerDR()
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "CommunicationManager", "SELECT * FROM CommunicationManager");
			return new CommunicationManagerDR(dataSet);
		}

		/// <summary>Tables Entity and, when asked, ContactPoint.</summary>
		public DataSet GetEntityDataSet(bool withCrud, int oid, bool contactPoints, bool b3, bool b4, bool b5, bool b6, bool b7, bool b8, bool b9)
		{
			DataSet dataSet = GetOneRowDataSet("Entity", oid);
			dataAccess.FillTable(dataSet, "ContactPoint", "SELECT * FROM ContactPoint WHERE Entity = @Oid", "@Oid", oid);
			return dataSet;
		}
	}

	public partial class StockService
	{
		public DataSet GetStockDataSet(bool withCrud, int oid, bool b1, bool b2, bool b3, bool b4, bool b5, bool b6, bool b7, bool b8)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "Stock", "SELECT * FROM Stock WHERE Oid = @Oid", "@Oid", oid);
			if (dataSet.Tables["Stock"].Rows.Count == 0)
				throw new Exception("Stock " + oid + " no longer exists");
			dataAccess.FillTable(dataSet, "StockComponent", "SELECT * FROM StockComponent WHERE Stock = @Oid", "@Oid", oid);
			return dataSet;
		}

		public StockManagerDR GetStockManagerDR()
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "StockManager", "SELECT * FROM StockManager");
			return new StockManagerDR(dataSet);
		}
	}

	public partial class PayableService
	{
		public DataSet GetNewPurchaseOrderDataSet()
		{
			DataSet dataSet = PurchaseOrderDR.ConstructDataSet();
			PurchaseOrderDR purchaseOrderDR = new PurchaseOrderDR(dataSet);
			purchaseOrderDR.Oid = -1;
			purchaseOrderDR.Row["OrderDate"] = DateTime.Today;
			purchaseOrderDR.Row["Staff"] = ClientApplicationManager.Instance.StaffOid;
			purchaseOrderDR.Branch = ClientApplicationManager.Instance.StaffBranchOid;
			dataSet.Tables.Add(PurchaseOrderLineDR.ConstructDataTable());
			dataSet.Tables.Add(PurchaseOrderLineAllocationDR.ConstructDataSet().Tables[0].Clone());
			return dataSet;
		}
	}

	public partial class ReceivableService
	{
		public DataSet GetReceivableAccountDataSet(bool withCrud, int oid, bool b1, bool b2)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "ReceivableAccount", "SELECT * FROM ReceivableAccount WHERE Oid = @Oid", "@Oid", oid);
			if (dataSet.Tables["ReceivableAccount"].Rows.Count == 0)
				throw new Exception("Receivable account " + oid + " no longer exists");
			dataAccess.FillTable(dataSet, "Account", "SELECT * FROM Account WHERE Oid = @Oid", "@Oid", oid);
			dataAccess.FillTable(dataSet, "ReceivableAccountType", "SELECT T.* FROM ReceivableAccountType T INNER JOIN ReceivableAccount RA ON RA.ReceivableAccountType = T.Oid WHERE RA.Oid = @Oid", "@Oid", oid);
			return dataSet;
		}

		public ReceivableManagerDR GetReceivableManagerDR()
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "ReceivableManager", "SELECT * FROM ReceivableManager");
			return new ReceivableManagerDR(dataSet);
		}

		public string SalesOrderGetNewCode()
		{
			int last = HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT MAX(CAST(Code AS INT)) FROM SalesOrder"));
			return (Math.Max(last, 1000) + 1).ToString();
		}

		/// <summary>Tables SalesOrder, SalesOrderLine (with the stock's columns), PackingSlip and SecurityCrud.</summary>
		public DataSet GetSalesOrderDataSet(bool withCrud, int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "SalesOrder", "SELECT * FROM SalesOrder WHERE Oid = @Oid", "@Oid", oid);
			if (dataSet.Tables["SalesOrder"].Rows.Count == 0)
				throw new Exception("Sales order " + oid + " no longer exists");
			dataAccess.FillTable(dataSet, "SalesOrderLine", "SELECT * FROM SalesOrderLine WHERE SalesOrder = @Oid ORDER BY SortOrder", "@Oid", oid);
			dataAccess.FillTable(dataSet, "PackingSlip", "SELECT * FROM PackingSlip WHERE SalesOrder = @Oid ORDER BY PackingSlipNo", "@Oid", oid);
			SalesOrderDR.AddNonDBColumnsToTable(dataSet.Tables["SalesOrder"]);
			SalesOrderLineDR.AddNonDBColumnsToTable(dataSet.Tables["SalesOrderLine"]);
			foreach (DataRow row in dataSet.Tables["SalesOrderLine"].Rows)
				new SalesOrderLineDR(row).SetStockColumns();
			if (withCrud)
				dataSet.Tables.Add(SecurityCrudDR.ConstructTable(true, ""));
			dataSet.AcceptChanges();
			return dataSet;
		}

		public void MarkInvoicesAsSent(IEnumerable invoiceOids)
		{
			foreach (object oid in invoiceOids)
				dataAccess.ExecuteNonQuery("UPDATE ReceivableInvoice SET InvoiceDeliveredDateTime = @Now WHERE Oid = @Oid", "@Now", DateTime.Now, "@Oid", oid);
		}

		public void SendInvoicesAndMarkAsSent(int contactPointOid, IEnumerable invoiceOids, string message)
		{
			SendInvoices(contactPointOid, invoiceOids, message);
			MarkInvoicesAsSent(invoiceOids);
		}

		/// <summary>Emails the packing slips, as one report, to that address.</summary>
		public void SalesOrderEmailPackingSlip(IEnumerable packingSlipOids, bool hidePricing, string message, bool hideBackOrders, bool hideTotals,
			string fromAddress, string fromDescription, string toAddress, string toDescription, string subject)
		{
			Veldazo.Report.PackingSlipReport report = new Veldazo.Report.PackingSlipReport();
			report.Init(packingSlipOids, hidePricing, message, hideBackOrders, hideTotals);
			string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "PackingSlip_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".pdf");
			HelperIO.WriteBytesToFile(path, report.GetPDF());
			factory.GetCommonService().SendEmail(fromAddress, fromDescription, toAddress, toDescription, subject, message, path, null, null);
		}

		/// <summary>
		/// Invoices the order's packing slips that have no invoice yet: one invoice whose lines carry the
		/// slips' lines with tax, posted as an account transaction. Returns the new invoice Oids.
		/// </summary>
		public ArrayList SalesOrderInvoiceOutstandingPackingSlips(int salesOrderOid, string description, decimal rounding, DateTime invoiceDate)
		{
			ArrayList invoiceOids = new ArrayList();
			DataTable slips = dataAccess.GetDataTable("SELECT Oid FROM PackingSlip WHERE SalesOrder = @Oid AND ISNULL(ReceivableInvoice, 0) = 0", "@Oid", salesOrderOid);
			if (slips.Rows.Count == 0)
				return invoiceOids;
			SalesOrderDR orderDR = new SalesOrderDR(dataAccess.GetDataTable("SELECT * FROM SalesOrder WHERE Oid = @Oid", "@Oid", salesOrderOid));
			int billTo = orderDR.OverrideBillToReceivableAccount != 0 ? orderDR.OverrideBillToReceivableAccount : orderDR.ReceivableAccount;
			dataAccess.BeginTransaction();
			try
			{
				dataAccess.ExecuteNonQuery("INSERT INTO ReceivableInvoice (ReceivableAccount, BillToReceivableAccount, SalesOrder, Description, Rounding) VALUES (@A, @B, @S, @D, @R)",
					"@A", orderDR.ReceivableAccount, "@B", billTo, "@S", salesOrderOid, "@D", description ?? "", "@R", rounding);
				int invoiceOid = HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT MAX(Oid) FROM ReceivableInvoice"));
				decimal excluding = 0, tax = 0;
				System.Collections.Generic.Dictionary<int, decimal> excludingByTax = new System.Collections.Generic.Dictionary<int, decimal>();
				foreach (DataRow slip in slips.Rows)
				{
					int slipOid = HelperObject.ObjectToInt(slip["Oid"]);
					foreach (DataRow line in dataAccess.GetDataTable("SELECT PL.*, S.Code, S.Description AS StockDescription, S.UnitDescription FROM PackingSlipLine PL LEFT OUTER JOIN Stock S ON S.Oid = PL.Stock WHERE PL.PackingSlip = @Oid", "@Oid", slipOid).Rows)
					{
						decimal lineTax = HelperObject.ObjectToDecimal(line["TaxAmount1"]) + HelperObject.ObjectToDecimal(line["TaxAmount2"]) + HelperObject.ObjectToDecimal(line["TaxAmount3"]);
						decimal lineExcluding = HelperObject.ObjectToDecimal(line["ExcludingTaxAmount"]);
						dataAccess.ExecuteNonQuery("INSERT INTO ReceivableInvoiceLine (ReceivableInvoice, Stock, Description, Unit, Quantity, Price, DiscountPercent, DiscountedPrice, ExcludingTaxAmount, PackingSlipLine, SalesOrderLine, Tax, TaxAmount, IncludingTaxAmount) " +
							"VALUES (@I, @St, @De, @U, @Q, @P, @Dp, @Dpr, @E, @Pl, @Sl, @T, @Ta, @Inc)",
							"@I", invoiceOid, "@St", line["Stock"], "@De", HelperObject.ObjectToString(line["Code"]) + " " + HelperObject.ObjectToString(line["StockDescription"]), "@U", line["UnitDescription"],
							"@Q", line["Quantity"], "@P", line["Price"], "@Dp", line["DiscountPercent"], "@Dpr", line["DiscountedPrice"], "@E", lineExcluding,
							"@Pl", line["Oid"], "@Sl", line["SalesOrderLine"], "@T", line["Tax"], "@Ta", lineTax, "@Inc", lineExcluding + lineTax);
						excluding += lineExcluding;
						int taxOid = HelperObject.ObjectToInt(line["Tax"]);
						excludingByTax[taxOid] = (excludingByTax.ContainsKey(taxOid) ? excludingByTax[taxOid] : 0) + lineExcluding;
					}
					dataAccess.ExecuteNonQuery("UPDATE PackingSlip SET ReceivableInvoice = @I WHERE Oid = @Oid", "@I", invoiceOid, "@Oid", slipOid);
				}
				// Tax is worked on each tax's total, so the lines' rounding differences do not add up.
				foreach (System.Collections.Generic.KeyValuePair<int, decimal> byTax in excludingByTax)
				{
					DataTable taxTable = dataAccess.GetDataTable("SELECT * FROM Tax WHERE Oid = @Oid", "@Oid", byTax.Key);
					decimal tax1 = 0, tax2 = 0, tax3 = 0;
					if (taxTable.Rows.Count == 1)
						new TaxDR(taxTable.Rows[0]).CalculateTax(byTax.Value, ref tax1, ref tax2, ref tax3);
					tax += tax1 + tax2 + tax3;
				}
				decimal including = excluding + tax + rounding;
				dataAccess.ExecuteNonQuery("INSERT INTO AccountTransaction (Account, TransactionDate, Reference, OurReference, Amount) VALUES (@A, @D, @R, @R, @Amt)",
					"@A", billTo, "@D", invoiceDate, "@R", "INV" + invoiceOid, "@Amt", including);
				int transactionOid = HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT MAX(Oid) FROM AccountTransaction"));
				dataAccess.ExecuteNonQuery("UPDATE ReceivableInvoice SET Code = @C, AccountTransaction = @T, TotalExcludingTax = @E, TaxAmount = @Tx, TotalIncludingTax = @Inc WHERE Oid = @Oid",
					"@C", "INV" + invoiceOid, "@T", transactionOid, "@E", excluding, "@Tx", tax, "@Inc", including, "@Oid", invoiceOid);
				dataAccess.ExecuteNonQuery("UPDATE Account SET Balance = Balance + @Amt WHERE Oid = @A", "@Amt", including, "@A", billTo);
				dataAccess.Commit();
				invoiceOids.Add(invoiceOid);
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
			SetSalesOrderStatusFromDatabase(salesOrderOid);
			return invoiceOids;
		}
	}

	public partial class SalesOrderLineDR
	{
		public void SetTax(TaxDR taxDR)
		{
			Tax = taxDR == null ? 0 : taxDR.Oid;
			SetAmounts();
		}

		/// <summary>The stock's columns of the line, from the stock data set (or the national stock).</summary>
		public void SetStock(DataSet stockDS, int receivableAccountOid, NationalStockDR nationalStockDR, bool setPrice)
		{
			if (stockDS != null)
			{
				StockDR stockDR = new StockDR(stockDS);
				Stock = stockDR.Oid;
				if (setPrice)
					Price = stockDR.SellingPrice;
			}
			SetStockColumns();
			SetAmounts();
		}

		public void SetMargin()
		{
			SetAmounts();
			Margin = DiscountedPrice == 0 ? 0 : decimal.Round((DiscountedPrice - CostPriceMarginReport) * 100 / DiscountedPrice, 2);
		}
	}

	public partial class PurchaseOrderLineDR
	{
		public void SetStock(DataSet stockDS, int payableAccountOid)
		{
			StockDR stockDR = new StockDR(stockDS);
			Stock = stockDR.Oid;
			StockStockControl = stockDR.StockControl;
			Row["StockCode"] = stockDR.Row["Code"];
		}

		public void SetTax(TaxDR taxDR)
		{
			Row["Tax"] = taxDR == null ? 0 : taxDR.Oid;
		}
	}

	public partial class StockDR
	{
		public string FullDescription { get { return GetString("FullDescription") != "" ? GetString("FullDescription") : (GetString("Code") + " " + GetString("Description")).Trim(); } }

		public decimal GetExpectedBestBuyPriceExcludingContracts()
		{
			return GetDecimal("CostPrice");
		}
	}

	public class TransportSalesOrderEdit : SalesOrderEdit
	{
	}

	public class NationalStockBrowse : BaseBrowseForm
	{
	}

	public class StockEdit : BaseEditForm
	{
		public DataSet DataSet;
	}

	public class PurchaseOrderEdit : BaseEditForm
	{
		public DataSet DataSet;

		public override bool HandleAccept()
		{
			DataSet = ClientApplicationManager.Instance.Factory.GetPayableService().SetPurchaseOrderDataSet(DataSet);
			if (AcceptHandler != null)
				AcceptHandler(DataSet);
			return true;
		}
	}
}

namespace Veldazo.Report
{
	public class ReceivableInvoiceReport : DevExpress.XtraReports.UI.XtraReport
	{
		public void Init(IEnumerable invoiceOids, bool copy, string message)
		{
			DataAccess dataAccess = ClientApplicationManager.Instance.Factory.DataAccess;
			DataTable table = new DataTable();
			foreach (object oid in invoiceOids)
			{
				DataTable lines = dataAccess.GetDataTable("SELECT I.Code, IL.Description, IL.Quantity, IL.DiscountedPrice, IL.ExcludingTaxAmount, IL.TaxAmount, IL.IncludingTaxAmount FROM ReceivableInvoice I INNER JOIN ReceivableInvoiceLine IL ON IL.ReceivableInvoice = I.Oid WHERE I.Oid = @Oid", "@Oid", oid);
				table.Merge(lines);
			}
			TableReportLayout.Build(this, "Tax Invoice " + message, table, "Code", "Description", "Quantity", "DiscountedPrice", "ExcludingTaxAmount", "TaxAmount", "IncludingTaxAmount");
		}
	}
}
