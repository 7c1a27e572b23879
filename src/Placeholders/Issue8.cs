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
		public bool IsAdvertisingSystemActive { get { return HelperObject.ObjectToBool(DatabaseManagerDR.Row["IsAdvertisingSystemActive"]); } }
		public int QuantityDecimalPlaces { get { return 2; } }
	}

	public partial class AccountDR
	{
		public string Code { get { return GetString("Code"); } set { SetValue("Code", value); } }
		public int Currency { get { return GetInt("Currency"); } set { SetValue("Currency", value); } }
		public int MainEntity { get { return GetInt("MainEntity"); } set { SetValue("MainEntity", value); } }
		public int Company { get { return GetInt("Company"); } }
		public int Department { get { return GetInt("Department"); } }
	}

	public partial class AccountTypeDR
	{
		public int DefaultTax { get { return GetInt("DefaultTax"); } }
	}

	public partial class CommunicationDR
	{
		public DateTime TransportDateTime { get { return GetDateTime("TransportDateTime"); } set { SetValue("TransportDateTime", value); } }
		public int TransportMethod { get { return GetInt("TransportMethod"); } }
	}

	public partial class CommunicationManagerDR
	{
		public int OutboundCommunicationType { get { return GetInt("OutboundCommunicationType"); } }
	}

	public partial class DatabaseManagerDR
	{
		public int DefaultCurrency { get { return GetInt("DefaultCurrency"); } }
	}

	public partial class EntityDR
	{
		public string Description { get { return GetString("Description"); } }
	}

	public partial class PayableManagerDR
	{
		public bool AllowOutOfBranchPayableContracts { get { return GetBool("AllowOutOfBranchPayableContracts"); } }
		public int ApprovePayableInvoiceSecurityRole { get { return GetInt("ApprovePayableInvoiceSecurityRole"); } }
		public bool AutoApproveBestContractForQuantity { get { return GetBool("AutoApproveBestContractForQuantity"); } }
		public int ManagePurchaseOrderSecurityRole { get { return GetInt("ManagePurchaseOrderSecurityRole"); } }
		public DateTime MonthEndingDate { get { return GetDateTime("MonthEndingDate"); } }
		public decimal PermittedRoundingVarianceAmount { get { return GetDecimal("PermittedRoundingVarianceAmount"); } }
	}

	public partial class PayableContractDR
	{
		public decimal DiscountPercent { get { return GetDecimal("DiscountPercent"); } }
		public decimal MinimumOrderQuantity { get { return GetDecimal("MinimumOrderQuantity"); } }
		public decimal Price { get { return GetDecimal("Price"); } }
		public string SupplierContractRef { get { return GetString("SupplierContractRef"); } }

		/// <summary>The cheapest contract for the branch (or any branch when 0); auto-approved when it is the only one.</summary>
		public static PayableContractDR GetPayableContractBestStandardForStock(DataSet contracts, StockDR stockDR, int branchOid, ref bool autoApprove, DatabaseManagerDR databaseManagerDR)
		{
			DataRow[] rows = contracts.Tables[0].Select(branchOid == 0 ? "" : "Branch IS NULL OR Branch = " + branchOid, "Price");
			autoApprove = rows.Length == 1;
			return rows.Length == 0 ? null : new PayableContractDR(rows[0]);
		}
	}

	public partial class PayableStockDR
	{
		public int PayableAccount { get { return GetInt("PayableAccount"); } set { SetValue("PayableAccount", value); } }
		public string SupplierPackSizeOptions { get { return GetString("SupplierPackSizeOptions"); } }
	}

	public partial class PayableInvoiceDR
	{
		public DateTime InvoiceDate { get { return GetDateTime("InvoiceDate"); } set { SetValue("InvoiceDate", value); } }
		public int PayableAccount { get { return GetInt("PayableAccount"); } set { SetValue("PayableAccount", value); } }
		public decimal RoundingAmount { get { return GetDecimal("RoundingAmount"); } set { SetValue("RoundingAmount", value); } }
	}

	public partial class PayableInvoiceLineDR
	{
		public string Description { get { return GetString("Description"); } set { SetValue("Description", value); } }
		public int GeneralLedgerAccount { get { return GetInt("GeneralLedgerAccount"); } set { SetValue("GeneralLedgerAccount", value); } }
		public decimal IncludingTaxAmount { get { return GetDecimal("IncludingTaxAmount"); } }
		public int Truck { get { return GetInt("Truck"); } set { SetValue("Truck", value == 0 ? null : (object)value); } }

		public void SetTax(TaxDR taxDR)
		{
			Quantity = Quantity;
			SetValue("Tax", taxDR.Oid);
			SetValue("TaxCode", HelperObject.ObjectToString(taxDR.Row["Code"]));
			decimal tax = Math.Round(ExcludingTaxAmount * (taxDR.TaxRate1 + taxDR.TaxRate2 + taxDR.TaxRate3) / 100m, 2, MidpointRounding.AwayFromZero);
			SetValue("TaxAmount", tax);
			SetValue("IncludingTaxAmount", ExcludingTaxAmount + tax);
		}
	}

	public partial class PurchaseOrderDR
	{
		public int Branch { get { return GetInt("Branch"); } set { SetValue("Branch", value); } }
		public DateTime OrderDate { get { return GetDateTime("OrderDate"); } set { SetValue("OrderDate", value); } }
		public int PayableAccount { get { return GetInt("PayableAccount"); } set { SetValue("PayableAccount", value); } }
	}

	public partial class PurchaseOrderLineDR
	{
		public decimal DiscountPercent { get { return GetDecimal("DiscountPercent"); } set { SetValue("DiscountPercent", value); Calculate(); } }
		public decimal ExcludingTaxAmount { get { return GetDecimal("ExcludingTaxAmount"); } }
		public decimal IncludingTaxAmount { get { return GetDecimal("IncludingTaxAmount"); } }
		public decimal Price { get { return GetDecimal("Price"); } set { SetValue("Price", value); Calculate(); } }
		public decimal Quantity { get { return GetDecimal("Quantity"); } set { SetValue("Quantity", value); Calculate(); } }
		public decimal ReturnedToday { get { return GetDecimal("ReturnedToday"); } set { SetValue("ReturnedToday", value); } }
		public int SortOrder { get { return GetInt("SortOrder"); } set { SetValue("SortOrder", value); } }
		public string SupplierContractRef { get { return GetString("SupplierContractRef"); } set { SetValue("SupplierContractRef", value); } }
		public string SupplierNotes { get { return GetString("SupplierNotes"); } set { SetValue("SupplierNotes", value); } }

		public void SetStock(DataSet stockDataSet, int payableAccountOid)
		{
			StockDR stockDR = new StockDR(stockDataSet);
			SetValue("Stock", stockDR.Oid);
			SetValue("StockCode", HelperObject.ObjectToString(stockDR.Row["Code"]));
			SetValue("Description", HelperObject.ObjectToString(stockDR.Row["Description"]));
			SetValue("StockFullDescription", HelperObject.ObjectToString(stockDR.Row["FullDescription"]));
		}

		public void SetTax(TaxDR taxDR)
		{
			SetValue("Tax", taxDR.Oid);
			SetValue("TaxRate", taxDR.TaxRate1 + taxDR.TaxRate2 + taxDR.TaxRate3);
			Calculate();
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
		public string BuyingInstructions { get { return GetString("BuyingInstructions"); } }
		public bool IsMiscStock { get { return GetBool("IsMiscStock"); } }
		public enumStockPurchaseControl PurchaseControl { get { return (enumStockPurchaseControl)GetInt("PurchaseControl"); } }
		public decimal SellingPrice { get { return GetDecimal("SellingPrice"); } }
		public decimal GetExpectedBestBuyPriceExcludingContracts() { return GetDecimal("StandardCostPrice"); }
	}

	public partial class TaxDR
	{
		public void CalculateNetTax(decimal amount, out decimal netAmount, out decimal taxAmount1, out decimal taxAmount2, out decimal taxAmount3)
		{
			netAmount = taxAmount1 = taxAmount2 = taxAmount3 = 0;
			HelperMath.CalculateNetTax(amount, ref netAmount, ref taxAmount1, ref taxAmount2, ref taxAmount3, TaxRate1, 2, TaxRate2, 2, false, TaxRate3, 2, false, false);
		}
	}

	public class LLErrorDR : VeldazoDR
	{
		public LLErrorDR(DataRow row) : base(row) { }

		public static DataSet ConstructDataSet()
		{
			DataSet dataSet = new DataSet();
			DataTable header = dataSet.Tables.Add("LLError");
			header.Columns.Add("Date", typeof(DateTime));
			header.Columns.Add("Description", typeof(string));
			header.Rows.Add(DateTime.Today, "");
			dataSet.Tables.Add("LLErrorLine").Columns.Add("Description", typeof(string));
			return dataSet;
		}

		public static void AddErrorLine(DataSet dataSet, string description)
		{
			dataSet.Tables["LLErrorLine"].Rows.Add(description);
		}

		public static bool DataSetContainsErrors(DataSet dataSet)
		{
			return dataSet.Tables["LLErrorLine"].Rows.Count > 0;
		}
	}

	public partial class AccountService
	{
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

		/// <summary>The account of that code, or null when there is none.</summary>
		public DataSet GetAccountDataSet(string code)
		{
			object oid = dataAccess.ExecuteScalar("SELECT Oid FROM Account WHERE Code = @Code", "@Code", code);
			return oid == null ? null : GetAccountDataSet(Convert.ToInt32(oid));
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
		public DataSet GetTaxDataSet(bool includeCrud, int oid) { return GetTable("Tax", oid); }
		public DataSet GetCommunicationDataSet(bool includeCrud, int oid) { return GetTable("Communication", oid); }
		public DataSet GetCommunicationTypeDataSet(int oid) { return GetTable("CommunicationType", oid); }
		public DataSet GetEntityDataSet(bool includeCrud, int oid, bool a, bool b, bool c, bool d, bool e, bool f, bool g, bool h) { return GetTable("Entity", oid); }
		public CommunicationManagerDR GetCommunicationManagerDR() { return new CommunicationManagerDR(dataAccess.GetDataTable("SELECT * FROM CommunicationManager")); }

		public void SetCommunicationDataSet(DataSet dataSet)
		{
			dataAccess.SaveTable(dataSet.Tables["Communication"], "Communication");
		}

		public decimal GetCurrencyExchangeRate(int currencyOid, DateTime date)
		{
			decimal rate = HelperObject.ObjectToDecimal(dataAccess.ExecuteScalar("SELECT ExchangeRate FROM Currency WHERE Oid = @Oid", "@Oid", currencyOid));
			return rate == 0 ? 1 : rate;
		}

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
		public ReceivableManagerDR GetReceivableManagerDR() { return new ReceivableManagerDR(factory.DataAccess.GetDataTable("SELECT * FROM ReceivableManager")); }
	}

	public partial class StockService
	{
		public DataSet GetStockDataSet(bool includeCrud, int stockOid, bool a, bool includeComponents, bool c, bool d, bool e, bool f, bool g, bool h)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "Stock", "SELECT * FROM Stock WHERE Oid = @Oid", "@Oid", stockOid);
			if (dataSet.Tables["Stock"].Rows.Count == 0)
				throw new Exception("Stock " + stockOid + " does not exist");
			dataAccess.FillTable(dataSet, "StockComponent", "SELECT * FROM Stock WHERE 1 = 0");
			return dataSet;
		}
	}

	public partial class PayableService
	{
		public PayableManagerDR GetPayableManagerDR() { return new PayableManagerDR(dataAccess.GetDataTable("SELECT * FROM PayableManager")); }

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

		public DataSet GetDataSetOfValidContractsForStock(int stockOid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "PayableContract", "SELECT * FROM PayableContract WHERE Stock = @Stock AND (EndDate IS NULL OR EndDate >= @Today)", "@Stock", stockOid, "@Today", DateTime.Today);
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

		public DataSet SetPurchaseOrderDataSet(DataSet dataSet)
		{
			PurchaseOrderDR orderDR = new PurchaseOrderDR(dataSet);
			if (orderDR.Oid <= 0 && orderDR.Row.RowState != DataRowState.Added)
			{
				orderDR.Row.AcceptChanges();
				orderDR.Row.SetAdded();
			}
			dataAccess.BeginTransaction();
			try
			{
				dataAccess.SaveTable(dataSet.Tables["PurchaseOrder"], "PurchaseOrder");
				if (string.IsNullOrEmpty(HelperObject.ObjectToString(orderDR.Row["PurchaseOrderNo"])))
					dataAccess.ExecuteNonQuery("UPDATE PurchaseOrder SET PurchaseOrderNo = @No WHERE Oid = @Oid", "@No", "P" + orderDR.Oid, "@Oid", orderDR.Oid);
				foreach (DataRow row in dataSet.Tables["PurchaseOrderLine"].Rows)
					if (row.RowState != DataRowState.Deleted)
						row["PurchaseOrder"] = orderDR.Oid;
				dataAccess.SaveTable(dataSet.Tables["PurchaseOrderLine"], "PurchaseOrderLine");
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
			DataSet saved = new DataSet();
			dataAccess.FillTable(saved, "PurchaseOrder", "SELECT * FROM PurchaseOrder WHERE Oid = @Oid", "@Oid", orderDR.Oid);
			dataAccess.FillTable(saved, "PurchaseOrderLine", "SELECT * FROM PurchaseOrderLine WHERE PurchaseOrder = @Oid ORDER BY SortOrder", "@Oid", orderDR.Oid);
			return saved;
		}

		/// <summary>Records the lines returned today as a goods-return note; returns the order's Oid and the note's Oid.</summary>
		public List<int> CheckAndCreateDeliveryNoteAndOrGoodsReturnNote(DataSet dataSet, int staffOid, string reference, string notes, string supplierReference, string reason, string method,
			enumPurchaseOrderReturnsType returnsType, int branchOid, decimal exchangeRate)
		{
			PurchaseOrderDR orderDR = new PurchaseOrderDR(dataSet);
			int note = Convert.ToInt32(dataAccess.ExecuteScalar("INSERT INTO DeliveryNote (PurchaseOrder, Branch, DeliveryDate, Reference, SupplierDeliveryNote, Notes, Staff)"
				+ " VALUES (@Order, @Branch, @Date, @Reference, @Supplier, @Notes, @Staff); SELECT SCOPE_IDENTITY()", "@Order", orderDR.Oid, "@Branch", branchOid, "@Date", DateTime.Today,
				"@Reference", reference, "@Supplier", supplierReference, "@Notes", reason + " " + method + " " + notes, "@Staff", staffOid));
			foreach (DataRow row in dataSet.Tables["PurchaseOrderLine"].Rows)
			{
				PurchaseOrderLineDR lineDR = new PurchaseOrderLineDR(row);
				dataAccess.ExecuteNonQuery("INSERT INTO DeliveryNoteLine (DeliveryNote, Stock, Description, Quantity, Price, DiscountPercent, Tax, ExcludingTaxAmount, TaxAmount, IncludingTaxAmount)"
					+ " VALUES (@Note, @Stock, @Description, @Quantity, @Price, @Discount, @Tax, @Excluding, @TaxAmount, @Including)", "@Note", note, "@Stock", row["Stock"],
					"@Description", row["Description"], "@Quantity", -lineDR.ReturnedToday, "@Price", lineDR.Price, "@Discount", lineDR.DiscountPercent, "@Tax", row["Tax"],
					"@Excluding", lineDR.ExcludingTaxAmount, "@TaxAmount", lineDR.IncludingTaxAmount - lineDR.ExcludingTaxAmount, "@Including", lineDR.IncludingTaxAmount);
			}
			return new List<int> { orderDR.Oid, note };
		}

		/// <summary>Saves a supplier invoice with its lines and puts it on the supplier's account, due on the date given or the 20th of the next month.</summary>
		public DataSet SetPayableInvoiceDataSet(int staffOid, DataSet dataSet, ArrayList deliveryNoteRows, decimal exchangeRate, bool fromDeliveryNotes, string ourReference,
			string supplierReference, string description, DateTime overrideDueDate, decimal disputedAmount, string disputedReason)
		{
			PayableInvoiceDR invoiceDR = new PayableInvoiceDR(dataSet);
			DataTable lines = dataSet.Tables["PayableInvoiceLine"];
			decimal total = invoiceDR.RoundingAmount;
			foreach (DataRow row in lines.Rows)
				if (row.RowState != DataRowState.Deleted)
					total += HelperObject.ObjectToDecimal(row["IncludingTaxAmount"]);
			DateTime dueDate = overrideDueDate != DateTime.MinValue ? overrideDueDate : HelperDate.GetMonthBeginDate(invoiceDR.InvoiceDate).AddMonths(1).AddDays(19);
			invoiceDR.Row["SupplierInvoiceNo"] = supplierReference;
			invoiceDR.Row["OurReference"] = ourReference;
			invoiceDR.Row["Description"] = description;
			invoiceDR.Row["DueDate"] = dueDate;
			invoiceDR.Row["ExchangeRate"] = exchangeRate;
			invoiceDR.Row["IncludingTaxAmount"] = total;
			invoiceDR.Row["EnteredByStaff"] = staffOid;
			dataAccess.BeginTransaction();
			try
			{
				int transaction = Convert.ToInt32(dataAccess.ExecuteScalar("INSERT INTO AccountTransaction (Account, AccountTransactionType, TransactionDate, DueDate, Reference, OurReference, YourReference, Description,"
					+ " Amount, UnallocatedAmount, DisputedAmount, EnteredByStaff, EnteredDateTime) VALUES (@Account, 10, @Date, @Due, @Reference, @OurReference, @Reference, @Description, @Amount, @Amount, @Disputed, @Staff, @Now);"
					+ " SELECT SCOPE_IDENTITY()", "@Account", invoiceDR.PayableAccount, "@Date", invoiceDR.InvoiceDate, "@Due", dueDate, "@Reference", supplierReference, "@OurReference", ourReference,
					"@Description", description, "@Amount", -total, "@Disputed", -disputedAmount, "@Staff", staffOid, "@Now", DateTime.Now));
				dataAccess.ExecuteNonQuery("UPDATE Account SET Balance = Balance - @Amount WHERE Oid = @Oid", "@Amount", total, "@Oid", invoiceDR.PayableAccount);
				invoiceDR.Row["AccountTransaction"] = transaction;
				if (invoiceDR.Row.RowState != DataRowState.Added)
				{
					invoiceDR.Row.AcceptChanges();
					invoiceDR.Row.SetAdded();
				}
				dataAccess.SaveTable(dataSet.Tables["PayableInvoice"], "PayableInvoice");
				foreach (DataRow row in lines.Rows)
					if (row.RowState != DataRowState.Deleted)
						row["PayableInvoice"] = invoiceDR.Oid;
				dataAccess.SaveTable(lines, "PayableInvoiceLine");
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
			return dataSet;
		}
	}

	/// <summary>Shows the error lines of an LLError DataSet.</summary>
	public class LLErrorDisplayDialog : Form
	{
		private ListBox listBox = new ListBox { Dock = DockStyle.Fill };

		public LLErrorDisplayDialog()
		{
			System.Windows.Forms.Button ok = new System.Windows.Forms.Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
			Controls.Add(listBox);
			Controls.Add(ok);
			AcceptButton = CancelButton = ok;
			Text = "Errors";
			StartPosition = FormStartPosition.CenterScreen;
			Size = new System.Drawing.Size(700, 400);
		}

		public void Init(DataSet dataSet)
		{
			listBox.Items.Add(dataSet.Tables[0].Rows[0]["Description"]);
			foreach (DataRow row in dataSet.Tables["LLErrorLine"].Rows)
				listBox.Items.Add(row["Description"]);
		}
	}

	/// <summary>Lists the stock's contracts; the one double-clicked is chosen.</summary>
	public class PayableContractSelectionForm : Form
	{
		public int StockOid;
		public int BranchOid;
		public PayableContractDR PayableContractSelectedDR;
		private DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, SelectionMode = DataGridViewSelectionMode.FullRowSelect };

		public PayableContractSelectionForm()
		{
			Controls.Add(grid);
			Load += delegate { grid.DataSource = ClientApplicationManager.Instance.Factory.GetPayableService().GetDataSetOfValidContractsForStock(StockOid).Tables[0]; };
			grid.DoubleClick += delegate
			{
				if (grid.CurrentRow != null)
					PayableContractSelectedDR = new PayableContractDR(((DataRowView)grid.CurrentRow.DataBoundItem).Row);
				Close();
			};
		}
	}

	/// <summary>The supplier invoice approval screen, opened on a purchase order.</summary>
	public class PayableApproveSupplierInvoiceEdit : BaseEditForm
	{
		public void SetDetailsFromAutoMatch(int purchaseOrderOid, DateTime invoiceDate, decimal invoiceAmount, string supplierReference)
		{
			Text = "Approve Supplier Invoice - order " + purchaseOrderOid + " " + supplierReference + " " + invoiceDate.ToString("dd/MM/yyyy") + " " + invoiceAmount.ToString("n2");
		}
	}

	/// <summary>The purchase order screen, opened on a new order.</summary>
	public class PurchaseOrderEdit : BaseEditForm
	{
		public DataSet DataSet;
		private DataGridView grid = new DataGridView { Dock = DockStyle.Fill };

		public PurchaseOrderEdit()
		{
			Controls.Add(grid);
			Load += delegate { grid.DataSource = DataSet.Tables["PurchaseOrderLine"]; };
		}
	}
}

namespace Veldazo.Report
{
	/// <summary>The delivery or goods-return note.</summary>
	public class DeliveryNoteReport : ColumnReport
	{
		public void Init(int deliveryNoteOid, bool isCopy, string heading)
		{
			SetColumns("Delivery Note " + deliveryNoteOid, new[] { "Stock", "Description", "Quantity", "Price" }, new[] { "Stock", "Description", "Quantity", "Price" });
			DataSource = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable("SELECT * FROM DeliveryNoteLine WHERE DeliveryNote = @Oid", "@Oid", deliveryNoteOid);
		}
	}
}
