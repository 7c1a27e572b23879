using System;
using System.Data;
using System.Globalization;
using Veldazo.Report;

namespace Veldazo
{
	public partial class PayableService
	{
		/// <summary>
		/// Makes the remittance advice for a payment of the account's listed transactions as a communication of the
		/// outbound type: emailed (method 300) to the supplier's email address, or, when it has none, printed to the
		/// print folder (method 100). Returns the communication's Oid.
		/// </summary>
		public int MakeRemittanceAdvice(int staffOid, int accountOid, DateTime paymentDate, DataTable accountTransactionDue)
		{
			DataTable accounts = dataAccess.GetDataTable("SELECT A.Code, A.MainEntity, E.EmailAddress FROM Account A LEFT OUTER JOIN Entity E ON E.Oid = A.MainEntity WHERE A.Oid = @Oid", "@Oid", accountOid);
			if (accounts.Rows.Count == 0)
				throw new Exception("Account " + accountOid + " does not exist");
			DataRow account = accounts.Rows[0];
			int communicationType = HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT OutboundCommunicationType FROM CommunicationManager"));
			int transportMethod = HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT TransportMethod FROM CommunicationType WHERE Oid = @Oid", "@Oid", communicationType));
			string emailAddress = HelperObject.ObjectToString(account["EmailAddress"]);
			AccountRemittanceReport report = new AccountRemittanceReport();
			report.Init(accountOid, paymentDate, accountTransactionDue, false, "");
			report.CreateDocument();
			if (transportMethod == 300 && emailAddress.Length == 0)
			{
				transportMethod = 100;
				report.Print();
			}
			string description = "Remittance Advice " + account["Code"] + " " + paymentDate.ToString("dd/MM/yyyy");
			return Convert.ToInt32(dataAccess.ExecuteScalar("INSERT INTO Communication (Account, Entity, CommunicationType, Staff, Description, EmailAddress, Subject, Body, TransportMethod, CreatedDateTime)"
				+ " VALUES (@Account, @Entity, @Type, @Staff, @Description, @Email, @Description, @Body, @Method, @Now); SELECT SCOPE_IDENTITY()",
				"@Account", accountOid, "@Entity", account["MainEntity"], "@Type", communicationType, "@Staff", staffOid, "@Description", description,
				"@Email", emailAddress, "@Body", report.DocumentText, "@Method", transportMethod, "@Now", DateTime.Now));
		}

		/// <summary>
		/// Loads the CSV rows of the supplier's code (columns SupplierCode, StockCode, Price; optional DiscountPercent,
		/// MinimumOrderQuantity, SupplierContractRef, BranchCode, StartDate, EndDate) as its payable contracts, first
		/// deleting its contracts when asked. Rows in error are not loaded; the returned LLError DataSet lists them.
		/// </summary>
		public DataSet LoadPayableContractForPayableAccount(int payableAccountOid, bool deleteExisting, DataTable table)
		{
			DataSet errors = LLErrorDR.ConstructDataSet();
			string supplierCode = HelperObject.ObjectToString(dataAccess.ExecuteScalar("SELECT Code FROM Account WHERE Oid = @Oid", "@Oid", payableAccountOid));
			errors.Tables[0].Rows[0]["Description"] = "Payable contracts for " + supplierCode;
			foreach (string column in new[] { "StockCode", "Price" })
				if (!table.Columns.Contains(column))
				{
					LLErrorDR.AddErrorLine(errors, "The file has no '" + column + "' column");
					return errors;
				}
			dataAccess.BeginTransaction();
			try
			{
				if (deleteExisting)
					dataAccess.ExecuteNonQuery("DELETE FROM PayableContract WHERE PayableAccount = @Account", "@Account", payableAccountOid);
				int line = 1;
				foreach (DataRow row in table.Rows)
				{
					line++;
					if (!string.Equals(HelperObject.ObjectToString(row["SupplierCode"]), supplierCode, StringComparison.OrdinalIgnoreCase))
						continue;
					string stockCode = HelperObject.ObjectToString(row["StockCode"]);
					int stock = HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT Oid FROM Stock WHERE Code = @Code", "@Code", stockCode));
					string branchCode = Text(row, "BranchCode");
					int branch = branchCode.Length == 0 ? 0 : HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT Oid FROM Branch WHERE Code = @Code", "@Code", branchCode));
					decimal price = 0, discount = 0, minimum = 0;
					DateTime start = DateTime.MinValue, end = DateTime.MinValue;
					string error = stock == 0 ? "stock code [" + stockCode + "] not found"
						: branchCode.Length > 0 && branch == 0 ? "branch code [" + branchCode + "] not found"
						: !decimal.TryParse(Text(row, "Price"), NumberStyles.Number, CultureInfo.InvariantCulture, out price) || price < 0 ? "price [" + Text(row, "Price") + "] is not a number of zero or more"
						: Text(row, "DiscountPercent").Length > 0 && !decimal.TryParse(Text(row, "DiscountPercent"), NumberStyles.Number, CultureInfo.InvariantCulture, out discount) ? "discount percent [" + Text(row, "DiscountPercent") + "] is not a number"
						: Text(row, "MinimumOrderQuantity").Length > 0 && !decimal.TryParse(Text(row, "MinimumOrderQuantity"), NumberStyles.Number, CultureInfo.InvariantCulture, out minimum) ? "minimum order quantity [" + Text(row, "MinimumOrderQuantity") + "] is not a number"
						: Text(row, "StartDate").Length > 0 && !DateTime.TryParseExact(Text(row, "StartDate"), "d/M/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out start) ? "start date [" + Text(row, "StartDate") + "] is not dd/mm/yyyy"
						: Text(row, "EndDate").Length > 0 && !DateTime.TryParseExact(Text(row, "EndDate"), "d/M/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out end) ? "end date [" + Text(row, "EndDate") + "] is not dd/mm/yyyy"
						: null;
					if (error != null)
					{
						LLErrorDR.AddErrorLine(errors, "Line " + line + " " + supplierCode + ": " + error + ". Not loaded");
						continue;
					}
					dataAccess.ExecuteNonQuery("INSERT INTO PayableContract (PayableAccount, Stock, Branch, SupplierContractRef, Price, DiscountPercent, MinimumOrderQuantity, StartDate, EndDate)"
						+ " VALUES (@Account, @Stock, @Branch, @Ref, @Price, @Discount, @Minimum, @Start, @End)", "@Account", payableAccountOid, "@Stock", stock,
						"@Branch", branch == 0 ? null : (object)branch, "@Ref", Text(row, "SupplierContractRef"), "@Price", price, "@Discount", discount, "@Minimum", minimum,
						"@Start", start == DateTime.MinValue ? null : (object)start, "@End", end == DateTime.MinValue ? null : (object)end);
				}
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
			return errors;
		}

		private static string Text(DataRow row, string column)
		{
			return row.Table.Columns.Contains(column) ? HelperObject.ObjectToString(row[column]).Trim() : "";
		}

		/// <summary>Saves a payable account's Account and PayableAccount rows and returns it read back.</summary>
		public DataSet SetPayableAccountDataSet(DataSet dataSet)
		{
			dataAccess.BeginTransaction();
			try
			{
				dataAccess.SaveTable(dataSet.Tables["Account"], "Account");
				dataAccess.SaveTable(dataSet.Tables["PayableAccount"], "PayableAccount");
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
			return GetPayableAccountDataSet(true, new AccountDR(dataSet).Oid);
		}

		public void DeleteAllPayableContractForAllPayableAccounts()
		{
			dataAccess.ExecuteNonQuery("DELETE FROM PayableContract");
		}

		/// <summary>
		/// For a supplier's statement line with no transaction of ours: when the purchase order its YourReference names
		/// has delivery notes not yet invoiced whose total is the line's amount within the tolerance, invoices them as the
		/// supplier's invoice OurReference. Returns the new invoice's Oid, or 0 when there is nothing to invoice.
		/// </summary>
		public int CreatePayableInvoiceForAccountOtherPartyTransaction(decimal tolerance, int accountOtherPartyTransactionOid)
		{
			DataTable lines = dataAccess.GetDataTable("SELECT * FROM AccountOtherPartyTransaction WHERE Oid = @Oid", "@Oid", accountOtherPartyTransactionOid);
			if (lines.Rows.Count == 0)
				throw new Exception("Statement line " + accountOtherPartyTransactionOid + " does not exist");
			AccountOtherPartyTransactionDR line = new AccountOtherPartyTransactionDR(lines);
			DataTable deliveryLines = dataAccess.GetDataTable("SELECT L.*, N.Branch AS DeliveryBranch FROM DeliveryNoteLine L INNER JOIN DeliveryNote N ON N.Oid = L.DeliveryNote"
				+ " INNER JOIN PurchaseOrder P ON P.Oid = N.PurchaseOrder WHERE P.PurchaseOrderNo = @No AND P.PayableAccount = @Account AND N.PayableInvoice IS NULL ORDER BY L.Oid",
				"@No", line.YourReference, "@Account", line.Account);
			decimal total = 0;
			foreach (DataRow row in deliveryLines.Rows)
				total += HelperObject.ObjectToDecimal(row["IncludingTaxAmount"]);
			if (deliveryLines.Rows.Count == 0 || Math.Abs(-line.Amount - total) > tolerance)
				return 0;
			DataSet dataSet = PayableInvoiceDR.ConstructDataSet();
			PayableInvoiceDR invoiceDR = new PayableInvoiceDR(dataSet);
			invoiceDR.PayableAccount = line.Account;
			invoiceDR.InvoiceDate = line.TransactionDate;
			invoiceDR.RoundingAmount = -line.Amount - total;
			invoiceDR.Row["Branch"] = deliveryLines.Rows[0]["DeliveryBranch"];
			DataTable invoiceLines = dataSet.Tables["PayableInvoiceLine"];
			foreach (DataRow row in deliveryLines.Rows)
			{
				DataRow invoiceLine = invoiceLines.NewRow();
				foreach (string column in new[] { "Stock", "Description", "Quantity", "Price", "DiscountPercent", "Tax", "ExcludingTaxAmount", "TaxAmount", "IncludingTaxAmount" })
					invoiceLine[column] = row[column];
				invoiceLine["Branch"] = row["DeliveryBranch"];
				invoiceLines.Rows.Add(invoiceLine);
			}
			int invoiceOid = SetPayableInvoiceDataSet(ClientApplicationManager.Instance.StaffOid, dataSet, null, 1, true, line.YourReference, line.OurReference, "Statement line " + line.Oid, DateTime.MinValue, 0, "");
			dataAccess.ExecuteNonQuery("UPDATE DeliveryNote SET PayableInvoice = @Invoice WHERE PayableInvoice IS NULL AND Oid IN (SELECT L.DeliveryNote FROM DeliveryNoteLine L"
				+ " INNER JOIN DeliveryNote N ON N.Oid = L.DeliveryNote INNER JOIN PurchaseOrder P ON P.Oid = N.PurchaseOrder WHERE P.PurchaseOrderNo = @No AND P.PayableAccount = @Account)",
				"@Invoice", invoiceOid, "@No", line.YourReference, "@Account", line.Account);
			return invoiceOid;
		}
	}
}
