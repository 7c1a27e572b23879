/*
 * Serves the receivables side of the program from the DataAccess taken from the ServiceFactory.
 * Get methods fill DataSets from the database. The matching Set methods validate the DataSet,
 * mostly ready its rows with MarkNewRowsAdded or PrepareRowsForSave, save it through SaveTable and
 * usually read it back. Most multi-table writes run in a transaction that rolls back and rethrows
 * on failure. Sales orders go from SetSalesOrderDataSet to SalesOrderCreatePackingSlipsIfRequired,
 * which turns today's deliveries into a packing slip, and then to
 * SalesOrderInvoiceOutstandingPackingSlips, which turns uninvoiced slips into an invoice and an
 * account transaction; both then recompute the order's statuses with
 * SetSalesOrderStatusFromDatabase.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net.Mail;
using System.Text;

namespace Veldazo
{
	/// <summary>
	/// The receivables' services: customer accounts, quotes, sales orders, packing slips and invoices.
	/// </summary>
	public partial class ReceivableService
	{
		/// <summary>
		/// Kept so that the common and stock services can be obtained when mail is sent or stock is
		/// moved.
		/// </summary>
		private readonly ServiceFactory factory;
		/// <summary>
		/// Taken from the factory once at construction and used for every query, save and
		/// transaction in this class.
		/// </summary>
		private readonly DataAccess dataAccess;

		public ReceivableService(ServiceFactory factory)
		{
			this.factory = factory;
			dataAccess = factory.DataAccess;
		}

		/// <summary>
		/// Returns a new DataSet holding the DiscountGroup row with that Oid;
		/// SetDiscountGroupDataSet reads back through here after saving.
		/// </summary>
		public DataSet GetDiscountGroupDataSet(int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillRow(dataSet, "DiscountGroup", oid, "Discount group");
			return dataSet;
		}

		/// <summary>Saves the discount group (a new one gets its Oid) and returns it read back.</summary>
		public DataSet SetDiscountGroupDataSet(bool forUpdate, DataSet dataSet)
		{
			// Validation runs before anything is written: an empty code throws, and so does any
			// other discount group (one whose Oid differs) that already uses the code. For a new
			// group whose Oid matches no stored row, every existing group with that code counts as
			// a clash.
			DiscountGroupDR discountGroupDR = new DiscountGroupDR(dataSet);
			if (string.IsNullOrEmpty(discountGroupDR.Code))
				throw new Exception("A discount group code must be entered");
			if (HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT COUNT(*) FROM DiscountGroup WHERE Code = @Code AND Oid <> @Oid", "@Code", discountGroupDR.Code, "@Oid", discountGroupDR.Oid)) > 0)
				throw new Exception("Discount group " + discountGroupDR.Code + " already exists");
			dataAccess.SaveTable(dataSet.Tables["DiscountGroup"], "DiscountGroup");
			// The read-back is by discountGroupDR.Oid after the save, so the caller gets the row
			// as stored rather than its own edited copy.
			return GetDiscountGroupDataSet(discountGroupDR.Oid);
		}

		/// <summary>Deletes the discount group unless a stock item uses it as its override or secondary discount group.</summary>
		public void DeleteDiscountGroupIfNotAssociatedWIthStockItem(int oid, ProgressDelegate progress)
		{
			// A stock item is counted once even when it names the group in both columns, because
			// the WHERE uses OR. A count above zero keeps the group and reports the count through
			// progress, which is called only in that case and must then be non-null.
			int used = HelperObject.ObjectToInt(dataAccess.ExecuteScalar(
				"SELECT COUNT(*) FROM Stock WHERE OverrideDiscountGroup = @Oid OR SecondaryDiscountGroup = @Oid", "@Oid", oid));
			if (used > 0)
				progress("Discount group " + oid + " kept: used by " + used + " stock items");
			else
				dataAccess.ExecuteNonQuery("DELETE FROM DiscountGroup WHERE Oid = @Oid", "@Oid", oid);
		}

		/// <summary>
		/// Loads the whole ReceivableManager table into a fresh DataSet on every call. The account
		/// summary, the recurring invoice rights and the sales order margin each get the current
		/// settings this way, at the cost of a query.
		/// </summary>
		public ReceivableManagerDR GetReceivableManagerDR()
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "ReceivableManager", "SELECT * FROM ReceivableManager");
			return new ReceivableManagerDR(dataSet);
		}

		/// <summary>
		/// Readies a table for SaveTable: empty bits and amounts become false and zero (their columns are not null), and
		/// rows made by ConstructDataSet (Oid zero or below, changes accepted) become added rows so that they are inserted.
		/// </summary>
		internal static void MarkNewRowsAdded(DataTable table)
		{
			foreach (DataRow row in table.Rows)
			{
				// A deleted row's current values cannot be read (DataRow throws
				// DeletedRowInaccessibleException), so deleted rows are left to SaveTable as they
				// are.
				if (row.RowState == DataRowState.Deleted)
					continue;
				// The defaults are filled before the state is fixed up. On an unchanged row they
				// make it Modified, and for a new row the AcceptChanges and SetAdded below then
				// carry them into the insert. ReadOnly columns are skipped because writing to them
				// throws.
				foreach (DataColumn column in table.Columns)
					if (row[column] is DBNull && !column.ReadOnly && (column.DataType == typeof(bool) || column.DataType == typeof(decimal)))
						row[column] = column.DataType == typeof(bool) ? (object)false : 0m;
				// Rows already Added, and rows with a positive Oid, keep their state, so every
				// table passed here needs an Oid column. Example: a row with Oid 0 in state
				// Unchanged falls through and becomes Added.
				if (row.RowState == DataRowState.Added || HelperObject.ObjectToInt(row["Oid"]) > 0)
					continue;
				// SetAdded works only on an Unchanged row, so a Modified row is first accepted;
				// its edits stay as the current values and go into the insert.
				if (row.RowState == DataRowState.Modified)
					row.AcceptChanges();
				row.SetAdded();
			}
		}

		/// <summary>
		/// Fills the named table through DataAccess.FillTable and returns it from the DataSet, so
		/// callers can act on the filled table at once, for example by checking its row count.
		/// </summary>
		private DataTable Fill(DataSet dataSet, string tableName, string sql, params object[] nameValuePairs)
		{
			dataAccess.FillTable(dataSet, tableName, sql, nameValuePairs);
			return dataSet.Tables[tableName];
		}

		#region Receivable accounts

		/// <summary>A new account: its Account and ReceivableAccount rows, an empty delivery address table and full rights.</summary>
		public DataSet GetNewReceivableAccountDataSet()
		{
			// Starts from the Account table built by AccountDR.ConstructDataSet, then defaults the
			// branch to the signed-in staff member's branch and the company to the database's
			// default company.
			DataSet dataSet = AccountDR.ConstructDataSet();
			AccountDR accountDR = new AccountDR(dataSet);
			accountDR.Row["Branch"] = ClientApplicationManager.Instance.StaffBranchOid;
			accountDR.Company = ClientApplicationManager.Instance.DatabaseManagerDR.DefaultCompany;
			// A DataTable can belong to only one DataSet, so the ReceivableAccount table is
			// removed from the DataSet that built it before it is added here.
			DataSet receivable = ReceivableAccountDR.ConstructDataSet();
			DataTable receivableTable = receivable.Tables[0];
			receivable.Tables.Remove(receivableTable);
			dataSet.Tables.Add(receivableTable);
			// Clone copies only the column definitions, giving an empty delivery address table for
			// new rows.
			dataSet.Tables.Add(VeldazoDR.GetColumnDefinitions("ReceivableAccountDeliveryAddress").Clone());
			dataSet.Tables.Add(SecurityCrudDR.ConstructTable(true, null));
			return dataSet;
		}

		/// <summary>The account (Account, ReceivableAccount), its delivery addresses, account type and default tax (V7Tax), and SecurityCrud.</summary>
		public DataSet GetReceivableAccountDataSet(bool forEdit, int oid, bool includeTransactions, bool includeSecurity)
		{
			DataSet dataSet = new DataSet();
			// ReceivableAccount comes first: callers read Tables[0] as the receivable account.
			if (Fill(dataSet, "ReceivableAccount", "SELECT * FROM ReceivableAccount WHERE Oid = @Oid", "@Oid", oid).Rows.Count == 0)
				throw new Exception("Account " + oid + " is not a receivable account");
			// The Account row is loaded only after the ReceivableAccount row is found, so the Oid
			// of an account that is not a receivable one fails with the message above.
			dataAccess.FillRow(dataSet, "Account", oid, "Receivable account");
			Fill(dataSet, "ReceivableAccountDeliveryAddress", "SELECT * FROM ReceivableAccountDeliveryAddress WHERE ReceivableAccount = @Oid", "@Oid", oid);
			// The Account row's AccountType drives both lookups below. ReceivableAccountType is
			// read from AccountType itself, and V7Tax is the Tax row named by that type's
			// DefaultTax, so a type without a default tax leaves V7Tax empty.
			int accountType = HelperObject.ObjectToInt(dataSet.Tables["Account"].Rows[0]["AccountType"]);
			Fill(dataSet, "ReceivableAccountType", "SELECT * FROM AccountType WHERE Oid = @Oid", "@Oid", accountType);
			Fill(dataSet, "V7Tax", "SELECT Tax.* FROM Tax INNER JOIN AccountType ON AccountType.DefaultTax = Tax.Oid WHERE AccountType.Oid = @Oid", "@Oid", accountType);
			dataSet.Tables.Add(SecurityCrudDR.ConstructTable(true, null));
			return dataSet;
		}

		/// <summary>
		/// Saves the account: a code (unique), an entity and an account type are required; a new account's ReceivableAccount row takes the Account's new
		/// Oid; the account's audit record notes who changed it and a line lists the changes.
		/// </summary>
		public DataSet SetReceivableAccountDataSet(bool returnDataSet, DataSet dataSet)
		{
			// All the checks run before the transaction opens, so a failing check writes nothing.
			// The code, entity and account type are required, and the code must not belong to an
			// Account with another Oid.
			AccountDR accountDR = new AccountDR(dataSet);
			if (string.IsNullOrEmpty(accountDR.Code))
				throw new Exception("An account code must be entered");
			if (accountDR.MainEntity == 0)
				throw new Exception("An entity must be entered");
			if (HelperObject.ObjectToInt(accountDR.Row["AccountType"]) == 0)
				throw new Exception("An account type (it gives the account's tax) must be entered");
			if (HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT COUNT(*) FROM Account WHERE Code = @Code AND Oid <> @Oid", "@Code", accountDR.Code, "@Oid", accountDR.Oid)) > 0)
				throw new Exception("Account code " + accountDR.Code + " is already used");
			// The change details are gathered before MarkNewRowsAdded and SaveTable alter the
			// rows' states, and they become the AuditLine text.
			string changes = HelperDataSet.GetMemberChangedDetails(dataSet);
			dataAccess.BeginTransaction();
			try
			{
				string user = ClientApplicationManager.Instance.UserDescription;
				// An account without an audit record gets one inserted, and SCOPE_IDENTITY returns
				// its new Oid in the same batch. The Oid is stored on the Account row before the
				// Account save, so that save keeps the link. An existing record only has its
				// changed time and user updated, and each save adds one AuditLine row.
				if (accountDR.Audit == 0)
					accountDR.Audit = HelperObject.ObjectToInt(dataAccess.ExecuteScalar("INSERT INTO Audit (CreatedDateTime, CreatedBy, ChangedDateTime, ChangedBy) VALUES (@Now, @User, @Now, @User); SELECT SCOPE_IDENTITY()",
						"@Now", DateTime.Now, "@User", user));
				else
					dataAccess.ExecuteNonQuery("UPDATE Audit SET ChangedDateTime = @Now, ChangedBy = @User WHERE Oid = @Oid", "@Now", DateTime.Now, "@User", user, "@Oid", accountDR.Audit);
				dataAccess.ExecuteNonQuery("INSERT INTO AuditLine (Audit, ChangedDateTime, ChangedBy, Details) VALUES (@Audit, @Now, @User, @Details)",
					"@Audit", accountDR.Audit, "@Now", DateTime.Now, "@User", user, "@Details", changes);
				MarkNewRowsAdded(dataSet.Tables["Account"]);
				dataAccess.SaveTable(dataSet.Tables["Account"], "Account");
				// The ReceivableAccount row shares its key with the Account row, so it is saved
				// only after the Account save has given accountDR its Oid.
				DataRow receivable = dataSet.Tables["ReceivableAccount"].Rows[0];
				// A new row (Oid zero or below) is first marked Added and then takes the account's
				// Oid, so it is inserted under that key; a stored row is saved as it is.
				if (HelperObject.ObjectToInt(receivable["Oid"]) <= 0)
				{
					MarkNewRowsAdded(dataSet.Tables["ReceivableAccount"]);
					receivable["Oid"] = accountDR.Oid;
				}
				dataAccess.SaveTable(dataSet.Tables["ReceivableAccount"], "ReceivableAccount");
				// Delivery addresses are optional in the DataSet. When present, every live row is
				// pointed at the account, which a new account needs because its Oid exists only
				// now.
				if (dataSet.Tables.Contains("ReceivableAccountDeliveryAddress"))
				{
					DataTable addresses = dataSet.Tables["ReceivableAccountDeliveryAddress"];
					foreach (DataRow row in addresses.Rows)
						if (row.RowState != DataRowState.Deleted)
							row["ReceivableAccount"] = accountDR.Oid;
					MarkNewRowsAdded(addresses);
					dataAccess.SaveTable(addresses, "ReceivableAccountDeliveryAddress");
				}
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
			// Returns the account as read back from the database, not the caller's DataSet.
			return GetReceivableAccountDataSet(true, accountDR.Oid, false, true);
		}

		/// <summary>Deletes an account that has no transactions, sales orders or quotes.</summary>
		public void DeleteReceivableAccount(int oid)
		{
			// Each entry is written as table|column, naming the column of that table that holds
			// the account Oid. A matching row in any of these tables stops the delete before
			// anything is removed.
			foreach (string table in new string[] { "AccountTransaction|Account", "SalesOrder|ReceivableAccount", "SalesQuote|ReceivableAccount" })
			{
				string[] parts = table.Split('|');
				if (HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT COUNT(*) FROM " + parts[0] + " WHERE " + parts[1] + " = @Oid", "@Oid", oid)) > 0)
					throw new Exception("The account has rows in " + parts[0] + " and cannot be deleted");
			}
			dataAccess.BeginTransaction();
			// Rows that refer to the account go first (contracts, delivery addresses, the
			// ReceivableAccount row), and the Account row is removed last.
			dataAccess.ExecuteNonQuery("DELETE FROM ReceivableContract WHERE ReceivableAccount = @Oid", "@Oid", oid);
			dataAccess.ExecuteNonQuery("DELETE FROM ReceivableAccountDeliveryAddress WHERE ReceivableAccount = @Oid", "@Oid", oid);
			dataAccess.ExecuteNonQuery("DELETE FROM ReceivableAccount WHERE Oid = @Oid", "@Oid", oid);
			dataAccess.ExecuteNonQuery("DELETE FROM Account WHERE Oid = @Oid", "@Oid", oid);
			dataAccess.Commit();
		}

		/// <summary>An HTML page with the account's details, balance, open orders and quotes, and last transactions.</summary>
		public string GetReceivableAccountSummaryHtml(int oid)
		{
			// Entity is joined with a left outer join, so an account without a main entity still
			// shows, with an empty entity description.
			DataTable account = dataAccess.GetDataTable("SELECT Account.Code, Account.Description, Entity.Description AS EntityDescription, Account.Balance, Account.CreditLimit, " +
				"Account.InternalNotes, Account.Active, Account.AccountStopped FROM Account LEFT OUTER JOIN Entity ON Entity.Oid = Account.MainEntity WHERE Account.Oid = @Oid", "@Oid", oid);
			if (account.Rows.Count == 0)
				throw new Exception("Receivable account " + oid + " no longer exists");
			DataRow row = account.Rows[0];
			StringBuilder html = new StringBuilder("<html><body style='font-family:sans-serif'>");
			// Text from the database passes through Encode before going into the page; the fixed
			// labels and headings are written as they are.
			html.Append("<h2>" + Encode(row["Code"]) + " " + Encode(row["EntityDescription"]) + " " + Encode(row["Description"]) + "</h2><table>");
			// Balance, credit limit and the last transactions are shown only to users who hold the
			// ReceivableManager's view-balance role. The active and stopped flags, notes, open
			// orders and quotes are shown to everyone.
			bool showBalance = ClientApplicationManager.Instance.DoesUserContainSecurityRole(GetReceivableManagerDR().ViewAccountBalanceInSummarySecurityRole);
			if (showBalance)
			{
				html.Append("<tr><td>Balance</td><td>" + HelperObject.ObjectToDecimal(row["Balance"]).ToString("n2") + "</td></tr>");
				html.Append("<tr><td>Credit Limit</td><td>" + HelperObject.ObjectToDecimal(row["CreditLimit"]).ToString("n2") + "</td></tr>");
			}
			html.Append("<tr><td>Active</td><td>" + (HelperObject.ObjectToBool(row["Active"]) ? "Yes" : "No") + "</td></tr>");
			html.Append("<tr><td>Stopped</td><td>" + (HelperObject.ObjectToBool(row["AccountStopped"]) ? "Yes" : "No") + "</td></tr>");
			html.Append("<tr><td>Notes</td><td>" + Encode(row["InternalNotes"]) + "</td></tr></table>");
			// Only orders whose Status equals enumSalesOrderStatus.Open are listed, in code order;
			// quotes are listed whatever their state.
			AppendHtmlTable(html, "Open Sales Orders", dataAccess.GetDataTable("SELECT Code, EnteredDateTime, ClientOrderNo FROM SalesOrder WHERE ReceivableAccount = @Oid AND Status = @Open ORDER BY Code", "@Oid", oid, "@Open", (int)enumSalesOrderStatus.Open));
			AppendHtmlTable(html, "Quotes", dataAccess.GetDataTable("SELECT Code, EnteredDateTime, ExpiryDate, Attention FROM SalesQuote WHERE ReceivableAccount = @Oid ORDER BY Code", "@Oid", oid));
			// TOP 10 with a descending TransactionDate gives the ten newest transactions, newest
			// first.
			if (showBalance)
				AppendHtmlTable(html, "Last Transactions", dataAccess.GetDataTable("SELECT TOP 10 TransactionDate, Reference, Amount FROM AccountTransaction WHERE Account = @Oid ORDER BY TransactionDate DESC", "@Oid", oid));
			return html.Append("</body></html>").ToString();
		}

		/// <summary>
		/// Builds the report's document first and then returns its text, which the sending methods
		/// use as the mail body.
		/// </summary>
		private static string ReportText(DevExpress.XtraReports.UI.XtraReport report)
		{
			report.CreateDocument();
			return report.DocumentText;
		}

		/// <summary>
		/// Turns any value into text with HelperObject.ObjectToString and HTML-encodes it, so
		/// characters such as &lt; and &amp; in stored text show as text rather than markup.
		/// </summary>
		private static string Encode(object value)
		{
			return System.Net.WebUtility.HtmlEncode(HelperObject.ObjectToString(value));
		}

		/// <summary>
		/// Writes a heading and a bordered table: a header row of the DataTable's column names,
		/// then one row per DataRow. DateTime values print in the current culture's short date
		/// pattern and every other value is encoded. An empty DataTable still gives the heading and
		/// the header row.
		/// </summary>
		private static void AppendHtmlTable(StringBuilder html, string heading, DataTable table)
		{
			html.Append("<h3>" + heading + "</h3><table border='1' cellspacing='0'><tr>");
			foreach (DataColumn column in table.Columns)
				html.Append("<th>" + column.ColumnName + "</th>");
			html.Append("</tr>");
			foreach (DataRow row in table.Rows)
			{
				html.Append("<tr>");
				foreach (object value in row.ItemArray)
					html.Append("<td>" + (value is DateTime ? ((DateTime)value).ToString("d") : Encode(value)) + "</td>");
				html.Append("</tr>");
			}
			html.Append("</table>");
		}

		#endregion

		#region Recurring invoices

		/// <summary>Recurring invoices may be created by holders of the recurring invoice role.</summary>
		public DataTable GetReceivableRecurringInvoiceNewCrudTable()
		{
			// GetReceivableRecurringInvoiceDataSet adds this same table, so editing an existing
			// recurring invoice depends on the same role check as creating one.
			bool permitted = ClientApplicationManager.Instance.DoesUserContainSecurityRole(GetReceivableManagerDR().RecurringInvoiceMaintenanceSecurityRole);
			return SecurityCrudDR.ConstructTable(permitted, "The recurring invoice maintenance security role is required");
		}

		public DataSet GetReceivableRecurringInvoiceDataSet(int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillRow(dataSet, "ReceivableRecurringInvoice", oid, "Recurring invoice");
			dataSet.Tables.Add(GetReceivableRecurringInvoiceNewCrudTable());
			return dataSet;
		}

		public DataSet SetReceivableRecurringInvoiceDataSet(DataSet dataSet)
		{
			// The reference and account are checked before MarkNewRowsAdded and SaveTable. The
			// record is then read back by dr.Oid, which must hold the stored Oid after the save
			// for the read-back to find it.
			ReceivableRecurringInvoiceDR dr = new ReceivableRecurringInvoiceDR(dataSet);
			if (string.IsNullOrEmpty(dr.Reference))
				throw new Exception("A reference must be entered");
			if (dr.ReceivableAccount == 0)
				throw new Exception("A receivable account must be entered");
			MarkNewRowsAdded(dataSet.Tables["ReceivableRecurringInvoice"]);
			dataAccess.SaveTable(dataSet.Tables["ReceivableRecurringInvoice"], "ReceivableRecurringInvoice");
			return GetReceivableRecurringInvoiceDataSet(dr.Oid);
		}

		public void DeleteReceivableRecurringInvoice(int oid)
		{
			// Deletes by Oid; an Oid that matches no row changes nothing.
			dataAccess.ExecuteNonQuery("DELETE FROM ReceivableRecurringInvoice WHERE Oid = @Oid", "@Oid", oid);
		}

		#endregion

		#region Contracts and pricing

		public DataSet GetReceivableContractDataSet(int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillRow(dataSet, "ReceivableContract", oid, "Receivable contract");
			return dataSet;
		}

		/// <summary>Saves the contracts of the first table: each needs an account and one of stock, stock group, stock category or discount group.</summary>
		public DataSet SetReceivableContractDataSet(DataSet dataSet)
		{
			// Only Tables[0] is read, whatever its name. Every live row is validated before any is
			// saved, so one bad row throws and nothing is saved.
			DataTable table = dataSet.Tables[0];
			foreach (DataRow row in table.Rows)
			{
				if (row.RowState == DataRowState.Deleted)
					continue;
				ReceivableContractDR dr = new ReceivableContractDR(row);
				// A row passes with either a receivable account or a contract group.
				if (dr.ReceivableAccount == 0 && dr.ReceivableContractGroup == 0)
					throw new Exception("A contract must have a receivable account");
				if (dr.Stock == 0 && dr.StockGroup == 0 && dr.StockCategory == 0 && dr.DiscountGroup == 0)
					throw new Exception("A contract must have a stock item, stock group, stock category or discount group");
				// The order check applies only when neither date is DateTime.MinValue; an expiry
				// one day before the effective date throws.
				if (dr.ExpiryDate != DateTime.MinValue && dr.EffectiveDate != DateTime.MinValue && dr.ExpiryDate < dr.EffectiveDate)
					throw new Exception("The contract expires before it takes effect");
			}
			MarkNewRowsAdded(table);
			dataAccess.SaveTable(table, "ReceivableContract");
			// Returns the caller's DataSet after the save, not a copy read back.
			return dataSet;
		}

		public void DeleteReceivableContract(int oid)
		{
			dataAccess.ExecuteNonQuery("DELETE FROM ReceivableContract WHERE Oid = @Oid", "@Oid", oid);
		}

		/// <summary>
		/// Loads contracts for the account from a CSV table (columns StockCode, Price, DiscountPercent, and optionally
		/// ContractRef, SupplierContractRef, EffectiveDate, ExpiryDate, MinimumQuantity). Rows with errors are not loaded;
		/// the returned DataSet holds an LLError table with a line per error.
		/// </summary>
		public DataSet LoadReceivableContractForReceivableAccount(int receivableAccountOid, DataTable csv)
		{
			// The three required columns are checked first. The first missing one returns a single
			// error line, and nothing is loaded.
			DataSet errors = LLErrorDR.ConstructDataSet();
			foreach (string column in new string[] { "StockCode", "Price", "DiscountPercent" })
				if (!csv.Columns.Contains(column))
				{
					LLErrorDR.AddErrorLine(errors, "Column " + column + " is missing from the file");
					return errors;
				}
			DataSet contracts = new DataSet();
			DataTable table = VeldazoDR.GetColumnDefinitions("ReceivableContract").Clone();
			contracts.Tables.Add(table);
			int line = 1;
			foreach (DataRow csvRow in csv.Rows)
			{
				line++;
				string code = HelperObject.ObjectToString(csvRow["StockCode"]).Trim();
				// Stock is looked up once per row; a stock Oid of zero is reported as an invalid
				// stock code.
				int stock = HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT Oid FROM Stock WHERE Code = @Code", "@Code", code));
				decimal price, discount;
				DateTime effective = DateTime.MinValue, expiry = DateTime.MinValue;
				string error = null;
				// The checks run in order and stop at the first failure, so a bad row reports one
				// error. Price must parse and be zero or more. DiscountPercent must be at least 0
				// and below 100, so 100 itself is refused. Dates may be empty or absent.
				if (stock == 0)
					error = "Stock code [" + code + "] is invalid";
				else if (!TryDecimal(csvRow["Price"], out price) || price < 0)
					error = "Price [" + csvRow["Price"] + "] is invalid";
				else if (!TryDecimal(csvRow["DiscountPercent"], out discount) || discount < 0 || discount >= 100)
					error = "DiscountPercent [" + csvRow["DiscountPercent"] + "] is invalid";
				else if (!TryDate(csv, csvRow, "EffectiveDate", out effective) || !TryDate(csv, csvRow, "ExpiryDate", out expiry))
					error = "A date is invalid";
				else
				{
					// Only rows that pass every check become contract rows. Optional text columns
					// that the file lacks are stored as empty strings.
					ReceivableContractDR dr = new ReceivableContractDR(table.NewRow());
					table.Rows.Add(dr.Row);
					dr.ReceivableAccount = receivableAccountOid;
					dr.Stock = stock;
					dr.Price = price;
					dr.DiscountPercent = discount;
					dr.EffectiveDate = effective;
					dr.ExpiryDate = expiry;
					dr.ContractRef = Column(csv, csvRow, "ContractRef");
					dr.SupplierContractRef = Column(csv, csvRow, "SupplierContractRef");
					dr.MinimumInvoiceQuantity = HelperObject.ObjectToDecimal(Column(csv, csvRow, "MinimumQuantity"));
				}
				if (error != null)
					LLErrorDR.AddErrorLine(errors, "Line " + line + " " + error);
			}
			// Good rows are saved even when other rows failed; the caller learns of the skipped
			// rows only from the returned LLError table.
			MarkNewRowsAdded(table);
			dataAccess.SaveTable(table, "ReceivableContract");
			return errors;
		}

		/// <summary>
		/// Returns the trimmed text of the column, or an empty string when the file has no such
		/// column.
		/// </summary>
		private static string Column(DataTable csv, DataRow row, string column)
		{
			return csv.Columns.Contains(column) ? HelperObject.ObjectToString(row[column]).Trim() : "";
		}

		/// <summary>
		/// Parses with the invariant culture and NumberStyles.Any: "1,234.50" gives 1234.50, and
		/// "(5)" gives -5, which the price and discount checks then refuse.
		/// </summary>
		private static bool TryDecimal(object value, out decimal result)
		{
			return decimal.TryParse(HelperObject.ObjectToString(value).Trim(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out result);
		}

		/// <summary>
		/// An empty or absent date counts as valid and stays MinValue. Other text goes through
		/// DateTime.TryParse with the current culture, so the formats accepted follow that culture.
		/// </summary>
		private static bool TryDate(DataTable csv, DataRow row, string column, out DateTime result)
		{
			result = DateTime.MinValue;
			string text = Column(csv, row, column);
			return text.Length == 0 || DateTime.TryParse(text, out result);
		}

		/// <summary>
		/// The account's price and discount for the stock on that date and quantity: the first current contract for the
		/// stock item, else its stock group, else its discount group, else the stock's selling price less the account's
		/// default discount. A contract price above zero is the price; reference "RC[contract oid]".
		/// </summary>
		public void ReceivableAccountFindDiscountRateAndPrice(int receivableAccountOid, DateTime date, int stockOid, decimal quantity,
			out decimal price, out decimal discountPercent, out string pricingReference, out string pricingReferenceDescription)
		{
			// Starts from the stock's selling price with no discount and an empty reference; these
			// are the results when neither a contract nor an account default discount applies.
			DataTable stock = dataAccess.GetDataTable("SELECT * FROM Stock WHERE Oid = @Oid", "@Oid", stockOid);
			if (stock.Rows.Count == 0)
				throw new Exception("Stock " + stockOid + " no longer exists");
			StockDR stockDR = new StockDR(stock.Rows[0]);
			price = stockDR.SellingPrice;
			discountPercent = 0;
			pricingReference = "";
			pricingReferenceDescription = "Stock selling price";
			// The override discount group wins. Otherwise the stock row's DiscountGroup column is
			// used when the table has one, and zero when it does not.
			int discountGroup = stockDR.OverrideDiscountGroup != 0 ? stockDR.OverrideDiscountGroup : HelperObject.ObjectToInt(stock.Rows[0].Table.Columns.Contains("DiscountGroup") ? stock.Rows[0]["DiscountGroup"] : null);
			// Keeps contracts that are current on the date (date.Date drops the time) and whose
			// minimum quantity is met; null dates and minimums count as open. A contract matches
			// by the stock item itself, or with no stock for its stock group, or with neither
			// stock nor group for its discount group. Exact stock matches come first, then group
			// matches, then the rest, with the lowest Oid first within each.
			DataTable contracts = dataAccess.GetDataTable(
				"SELECT * FROM ReceivableContract WHERE ReceivableAccount = @Account " +
				"AND (EffectiveDate IS NULL OR EffectiveDate <= @Date) AND (ExpiryDate IS NULL OR ExpiryDate >= @Date) " +
				"AND (MinimumInvoiceQuantity IS NULL OR MinimumInvoiceQuantity <= @Quantity) " +
				"AND (Stock = @Stock OR (Stock IS NULL AND StockGroup = @StockGroup) OR (Stock IS NULL AND StockGroup IS NULL AND DiscountGroup = @DiscountGroup)) " +
				"ORDER BY CASE WHEN Stock = @Stock THEN 0 WHEN StockGroup = @StockGroup THEN 1 ELSE 2 END, Oid",
				"@Account", receivableAccountOid, "@Date", date.Date, "@Quantity", quantity, "@Stock", stockOid,
				"@StockGroup", stockDR.StockGroup, "@DiscountGroup", discountGroup);
			if (contracts.Rows.Count > 0)
			{
				ReceivableContractDR contract = new ReceivableContractDR(contracts.Rows[0]);
				// A contract price of zero or less keeps the selling price, so a contract can give
				// a discount alone. For example, Price 0 with DiscountPercent 15 gives the selling
				// price, 15 and RC[the contract's Oid].
				if (contract.Price > 0)
					price = contract.Price;
				discountPercent = contract.DiscountPercent;
				pricingReference = "RC[" + contract.Oid + "]";
				pricingReferenceDescription = "Contract " + contract.ContractRef;
				return;
			}
			// Reached only when no contract matched. A nonzero DefaultDiscountPercent replaces the
			// zero discount, and the reference shows it with up to two decimals: 12.50 gives
			// AD[12.5], and 10 gives AD[10].
			DataTable account = dataAccess.GetDataTable("SELECT DefaultDiscountPercent FROM ReceivableAccount WHERE Oid = @Oid", "@Oid", receivableAccountOid);
			if (account.Rows.Count > 0 && HelperObject.ObjectToDecimal(account.Rows[0][0]) != 0)
			{
				discountPercent = HelperObject.ObjectToDecimal(account.Rows[0][0]);
				pricingReference = "AD[" + discountPercent.ToString("0.##") + "]";
				pricingReferenceDescription = "Account default discount";
			}
		}

		#endregion

		#region Sales quotes

		public string SalesQuoteGetNewCode()
		{
			// Quote codes are Q followed by at least six digits.
			return NextCode("SalesQuote", "Q");
		}

		public string SalesOrderGetNewCode()
		{
			// Numeric, as purchase orders raised for a sales order find it by the number in "FOR S/O n".
			return NextCode("SalesOrder", "");
		}

		/// <summary>The prefix and one more than the highest number among the table's codes with that prefix.</summary>
		private string NextCode(string table, string prefix)
		{
			// Every code that starts with the prefix is read, and the part after the prefix is
			// parsed; codes whose rest is not an integer are ignored. With prefix Q and codes
			// Q000041, Q000007 and QX, the highest is 41 and the result is Q000042. With an empty
			// prefix, LIKE '%' reads every code, and a highest of 12345 gives 012346. Past 999999
			// the number simply grows longer.
			int highest = 0;
			foreach (DataRow row in dataAccess.GetDataTable("SELECT Code FROM " + table + " WHERE Code LIKE @Prefix", "@Prefix", prefix + "%").Rows)
			{
				int number;
				if (int.TryParse(HelperObject.ObjectToString(row[0]).Substring(prefix.Length), out number) && number > highest)
					highest = number;
			}
			return prefix + (highest + 1).ToString("000000");
		}

		/// <summary>A new quote for the staff member's branch: header, lines, attachments and full rights.</summary>
		public DataSet GetNewSalesQuoteDataSet()
		{
			// The code is taken when the new quote is built, from the codes stored at that moment;
			// SetSalesQuoteDataSet assigns one only when it is empty. The quote expires 30 days
			// after today.
			DataSet dataSet = SalesQuoteDR.ConstructDataSet();
			SalesQuoteDR dr = new SalesQuoteDR(dataSet);
			dr.Code = SalesQuoteGetNewCode();
			dr.Branch = ClientApplicationManager.Instance.StaffBranchOid;
			dr.EnteredByStaff = ClientApplicationManager.Instance.StaffOid;
			dr.EnteredDateTime = DateTime.Now;
			dr.ExpiryDate = DateTime.Today.AddDays(30);
			dataSet.Tables.Add(SecurityCrudDR.ConstructTable(true, null));
			return dataSet;
		}

		public DataSet GetSalesQuoteDataSet(int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillRow(dataSet, "SalesQuote", oid, "Sales quote");
			// Beside the stored columns, each line gets its stock code and a description joined
			// with the client notes (ISNULL keeps a missing note from making the whole description
			// null). It also gets the first tax rate (0 when the line has no tax) and two amount
			// columns that start as Price until they are recalculated.
			DataTable lines = Fill(dataSet, "SalesQuoteLine", "SELECT SalesQuoteLine.*, Stock.Code AS StockCode, " +
				"Stock.Description + ' ' + ISNULL(SalesQuoteLine.ClientNotes, '') AS StockCodeDescriptionAndClientNotes, ISNULL(Tax.TaxRate1, 0) AS TaxRate, SalesQuoteLine.Price AS ExcludingTaxAmount, SalesQuoteLine.Price AS IncludingTaxAmount " +
				"FROM SalesQuoteLine LEFT OUTER JOIN Stock ON Stock.Oid = SalesQuoteLine.Stock LEFT OUTER JOIN Tax ON Tax.Oid = SalesQuoteLine.Tax " +
				"WHERE SalesQuoteLine.SalesQuote = @Oid ORDER BY SalesQuoteLine.SortOrder", "@Oid", oid);
			// Every column, the joined and computed ones included, is made writable before
			// SetMargin and KeepAmountsInStep write to the rows.
			foreach (DataColumn column in lines.Columns)
				column.ReadOnly = false;
			foreach (DataRow row in lines.Rows)
				new SalesQuoteLineDR(row).SetMargin();
			SalesQuoteLineDR.KeepAmountsInStep(lines);
			Fill(dataSet, "SalesQuoteFileAttachment", "SELECT * FROM SalesQuoteFileAttachment WHERE SalesQuote = @Oid", "@Oid", oid);
			dataSet.Tables.Add(SecurityCrudDR.ConstructTable(true, null));
			// AcceptChanges makes the freshly computed values the loaded state, so the returned
			// rows start Unchanged.
			dataSet.AcceptChanges();
			return dataSet;
		}

		/// <summary>Saves the quote with its lines and attachments (an account and branch are required) and returns it read back.</summary>
		public DataSet SetSalesQuoteDataSet(DataSet dataSet)
		{
			// Only the branch is checked before the transaction; an empty code is filled from
			// NextCode at save time.
			SalesQuoteDR dr = new SalesQuoteDR(dataSet);
			if (dr.Branch == 0)
				throw new Exception("A branch must be entered");
			if (string.IsNullOrEmpty(dr.Code))
				dr.Code = SalesQuoteGetNewCode();
			dataAccess.BeginTransaction();
			try
			{
				// The header is saved first so that dr.Oid holds the quote's Oid before the child
				// rows are pointed at it.
				MarkNewRowsAdded(dataSet.Tables["SalesQuote"]);
				dataAccess.SaveTable(dataSet.Tables["SalesQuote"], "SalesQuote");
				// Each child table is optional. In a table that is present, every live row is set
				// to the quote's Oid, then the table is readied by MarkNewRowsAdded and saved
				// under its own table name.
				foreach (string child in new string[] { "SalesQuoteLine", "SalesQuoteFileAttachment" })
				{
					if (!dataSet.Tables.Contains(child))
						continue;
					foreach (DataRow row in dataSet.Tables[child].Rows)
						if (row.RowState != DataRowState.Deleted && HelperObject.ObjectToInt(row["SalesQuote"]) != dr.Oid)
							row["SalesQuote"] = dr.Oid;
					MarkNewRowsAdded(dataSet.Tables[child]);
					dataAccess.SaveTable(dataSet.Tables[child], child);
				}
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
			return GetSalesQuoteDataSet(dr.Oid);
		}

		/// <summary>Marks the quote as being edited by the user; another user's lock is refused.</summary>
		public void LockSalesQuote(int oid)
		{
			// Oids of zero or below (quotes not yet saved) are ignored. The lock is refused only
			// when another user holds it. The same user locking again just refreshes the lock
			// time, and a quote that no longer exists reads as unlocked.
			if (oid <= 0)
				return;
			int user = ClientApplicationManager.Instance.UserOid;
			DataTable locked = dataAccess.GetDataTable("SELECT EditLockByUser, [User].Code FROM SalesQuote LEFT OUTER JOIN [User] ON [User].Oid = SalesQuote.EditLockByUser WHERE SalesQuote.Oid = @Oid", "@Oid", oid);
			int holder = locked.Rows.Count == 0 ? 0 : HelperObject.ObjectToInt(locked.Rows[0][0]);
			if (holder != 0 && holder != user)
				throw new Exception("Sales quote is being edited by " + HelperObject.ObjectToString(locked.Rows[0][1]));
			dataAccess.ExecuteNonQuery("UPDATE SalesQuote SET EditLockByUser = @User, EditLockDateTime = @Now WHERE Oid = @Oid", "@User", user, "@Now", DateTime.Now, "@Oid", oid);
		}

		public void UnlockSalesQuote(int oid)
		{
			// Clears the lock whoever holds it.
			dataAccess.ExecuteNonQuery("UPDATE SalesQuote SET EditLockByUser = NULL, EditLockDateTime = NULL WHERE Oid = @Oid", "@Oid", oid);
		}

		/// <summary>Sets each line's price and discount from the account's contracts (lines of misc stock keep theirs) and returns the DataSet.</summary>
		public DataSet SalesQuoteResetSellingPriceAndDiscount(DataSet dataSet)
		{
			// The quote needs an account. Lines that are deleted, have no stock or hold misc stock
			// keep their values. Each other line is priced for today's date and its own quantity,
			// so a contract's minimum quantity is checked against the line's quantity, and its
			// margin is then recomputed.
			SalesQuoteDR quote = new SalesQuoteDR(dataSet);
			if (quote.ReceivableAccount == 0)
				throw new Exception("A receivable account must be entered");
			foreach (DataRow row in dataSet.Tables["SalesQuoteLine"].Rows)
			{
				if (row.RowState == DataRowState.Deleted)
					continue;
				SalesQuoteLineDR line = new SalesQuoteLineDR(row);
				if (line.Stock == 0 || HelperObject.ObjectToBool(dataAccess.ExecuteScalar("SELECT IsMiscStock FROM Stock WHERE Oid = @Oid", "@Oid", line.Stock)))
					continue;
				decimal price, discount;
				string reference, description;
				ReceivableAccountFindDiscountRateAndPrice(quote.ReceivableAccount, DateTime.Today, line.Stock, line.Quantity, out price, out discount, out reference, out description);
				line.Price = price;
				line.DiscountPercent = discount;
				line.PricingReference = reference;
				line.SetMargin();
			}
			return dataSet;
		}

		/// <summary>
		/// Sends the quote: by email to the address (SMTP server of the EmailManager settings, the quote report as the
		/// body and the attachments attached), by post or fax as the report printed to the print folder. The quote's
		/// TransportDateTime is set.
		/// </summary>
		public void SalesQuoteSendQuote(int oid, string address, enumCommunicationTransportMethod method)
		{
			// The quote is read back from the database, so the send uses the stored quote and not
			// any unsaved edits.
			DataSet dataSet = GetSalesQuoteDataSet(oid);
			SalesQuoteDR quote = new SalesQuoteDR(dataSet);
			Veldazo.Report.SalesQuoteReport report = new Veldazo.Report.SalesQuoteReport();
			report.Init(oid, false, "");
			if (method == enumCommunicationTransportMethod.Email)
			{
				// Email needs an address. The attachment paths stored on the quote go with it
				// (SendEmail skips any that are not on disk), and the report text is the body.
				if (string.IsNullOrEmpty(address))
					throw new Exception("An email address must be entered");
				List<string> files = new List<string>();
				foreach (DataRow row in dataSet.Tables["SalesQuoteFileAttachment"].Rows)
					files.Add(HelperObject.ObjectToString(row["PathAndFilename"]));
				SendEmail(address, "Quote " + quote.Code, ReportText(report), files);
			}
			else
			{
				// Fax needs a number but post does not. Both print the report, and the address is
				// not passed to the print.
				if (method == enumCommunicationTransportMethod.Fax && string.IsNullOrEmpty(address))
					throw new Exception("A fax number must be entered");
				report.Print();
			}
			// Reached only when sending did not throw, so TransportDateTime marks a send that went
			// through.
			dataAccess.ExecuteNonQuery("UPDATE SalesQuote SET TransportDateTime = @Now WHERE Oid = @Oid", "@Now", DateTime.Now, "@Oid", oid);
		}

		/// <summary>Sends a mail from the default address through the SMTP server of the EmailManager settings.</summary>
		internal void SendEmail(string to, string subject, string body, List<string> attachments)
		{
			// The sender is the EmailManager's default address. Attachment paths that do not exist
			// on disk are skipped without error, and a null list sends no attachments. Disposing
			// the MailMessage also disposes its attachments, which releases the files.
			CommonService commonService = factory.GetCommonService();
			using (MailMessage message = new MailMessage(commonService.GetEmailManagerDR().DefaultEmailAddress, to, subject, body))
			{
				if (attachments != null)
					foreach (string file in attachments)
						if (File.Exists(file))
							message.Attachments.Add(new Attachment(file));
				commonService.SendEmail(message);
			}
		}

		#endregion

		#region Sales orders and invoices

		/// <summary>The sales order with its lines and SecurityCrud.</summary>
		public DataSet GetSalesOrderDataSet(bool forEdit, int oid)
		{
			// Loads the header, the lines by SortOrder and the packing slips by PackingSlipNo. The
			// non-database columns are added before each line's stock columns and margin are set.
			DataSet dataSet = new DataSet();
			dataAccess.FillRow(dataSet, "SalesOrder", oid, "Sales order");
			Fill(dataSet, "SalesOrderLine", "SELECT * FROM SalesOrderLine WHERE SalesOrder = @Oid ORDER BY SortOrder", "@Oid", oid);
			Fill(dataSet, "PackingSlip", "SELECT * FROM PackingSlip WHERE SalesOrder = @Oid ORDER BY PackingSlipNo", "@Oid", oid);
			SalesOrderDR.AddNonDBColumnsToTable(dataSet.Tables["SalesOrder"]);
			SalesOrderLineDR.AddNonDBColumnsToTable(dataSet.Tables["SalesOrderLine"]);
			VeldazoDR.AddColumnToTable(dataSet.Tables["SalesOrderLine"], "WarningMessageString", typeof(string));
			foreach (DataRow row in dataSet.Tables["SalesOrderLine"].Rows)
			{
				SalesOrderLineDR lineDR = new SalesOrderLineDR(row);
				lineDR.SetStockColumns();
				lineDR.SetMargin();
				// The editors flag these lines and work out their amounts on opening; done here too, opening changes nothing.
				if (lineDR.NotYetSuppliedQuantity != 0)
					row["WarningMessageString"] = "Supply required";
			}
			dataSet.Tables.Add(SecurityCrudDR.ConstructTable(true, null));
			// AcceptChanges makes the computed values the loaded state, so the rows start
			// Unchanged.
			dataSet.AcceptChanges();
			return dataSet;
		}

		public void MarkInvoicesAsSent(List<int> invoiceOids)
		{
			// Each Oid gets its own UPDATE with the time at that moment; an empty list does
			// nothing.
			foreach (int oid in invoiceOids)
				dataAccess.ExecuteNonQuery("UPDATE ReceivableInvoice SET InvoiceDeliveredDateTime = @Now WHERE Oid = @Oid", "@Now", DateTime.Now, "@Oid", oid);
		}

		/// <summary>Sends the invoices to the contact point (an email address by SMTP, otherwise printed) and marks them sent.</summary>
		public void SendInvoicesAndMarkAsSent(int contactPointOid, List<int> invoiceOids, string watermarkText)
		{
			// An empty list returns before the contact point is read.
			if (invoiceOids.Count == 0)
				return;
			DataTable contact = dataAccess.GetDataTable("SELECT Type, DeliveryAddress FROM ContactPoint WHERE Oid = @Oid", "@Oid", contactPointOid);
			if (contact.Rows.Count == 0)
				throw new Exception("Contact point " + contactPointOid + " no longer exists");
			Veldazo.Report.ReceivableInvoiceReport report = new Veldazo.Report.ReceivableInvoiceReport();
			report.Init(invoiceOids, false, watermarkText);
			enumContactPointType type = (enumContactPointType)HelperObject.ObjectToInt(contact.Rows[0]["Type"]);
			string address = HelperObject.ObjectToString(contact.Rows[0]["DeliveryAddress"]);
			// The report goes by email when the contact point's type is one of the three email
			// types or its address contains @; otherwise it is printed. In both cases the invoices
			// are then marked as sent.
			if (type == enumContactPointType.Email || type == enumContactPointType.InvoiceEmail || type == enumContactPointType.ReceivablesEmail || address.Contains("@"))
				SendEmail(address, "Invoices", ReportText(report), null);
			else
				report.Print();
			MarkInvoicesAsSent(invoiceOids);
		}

		#endregion

		/// <summary>Marks the order as being edited by the signed-in user.</summary>
		public void LockSalesOrder(int salesOrderOid)
		{
			// Orders not yet saved (Oid zero or below) are skipped; otherwise the signed-in user
			// and the current time are written to the lock columns.
			if (salesOrderOid <= 0)
				return;
			dataAccess.ExecuteNonQuery("UPDATE SalesOrder SET EditLockByUser = @User, EditLockDateTime = @Now WHERE Oid = @Oid",
				"@User", ClientApplicationManager.Instance.UserOid, "@Now", DateTime.Now, "@Oid", salesOrderOid);
		}

		public void UnlockSalesOrder(int salesOrderOid)
		{
			dataAccess.ExecuteNonQuery("UPDATE SalesOrder SET EditLockByUser = NULL, EditLockDateTime = NULL WHERE Oid = @Oid", "@Oid", salesOrderOid);
		}

		/// <summary>Deletes an order that has no packing slips, with its lines.</summary>
		public void DeleteSalesOrder(int salesOrderOid)
		{
			// The packing slip check runs before the transaction; inside it, the lines are deleted
			// before the header.
			if (HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT COUNT(*) FROM PackingSlip WHERE SalesOrder = @Oid", "@Oid", salesOrderOid)) > 0)
				throw new Exception("The sales order has packing slips and cannot be deleted");
			dataAccess.BeginTransaction();
			try
			{
				dataAccess.ExecuteNonQuery("DELETE FROM SalesOrderLine WHERE SalesOrder = @Oid", "@Oid", salesOrderOid);
				dataAccess.ExecuteNonQuery("DELETE FROM SalesOrder WHERE Oid = @Oid", "@Oid", salesOrderOid);
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
		}

		/// <summary>
		/// Saves the order and its lines (new lines get the order's Oid, each line its amounts and margin)
		/// and returns the same DataSet, so the lines' quantities delivered today stay for the packing slips.
		/// </summary>
		public DataSet SetSalesOrderDataSet(DataSet dataSet)
		{
			// The account is required. An empty code is filled with the next numeric code, and an
			// empty MarginStatus becomes NotSet.
			SalesOrderDR orderDR = new SalesOrderDR(dataSet);
			if (orderDR.ReceivableAccount == 0)
				throw new Exception("Receivable Account must be entered");
			if (string.IsNullOrEmpty(orderDR.Code))
				orderDR.Code = SalesOrderGetNewCode();
			if (orderDR.Row["MarginStatus"] is DBNull)
				orderDR.MarginStatus = enumSalesOrderMarginStatus.NotSet;
			DataTable lines = dataSet.Tables["SalesOrderLine"];
			decimal excluding = 0, including = 0;
			// For each live line the margin is refreshed, and NotYetSuppliedQuantity becomes
			// Quantity less SuppliedQuantity less NotYetPackedToday. For example, ordered 10,
			// supplied 4 and NotYetPackedToday 3 give 3. The header totals are the sums of the
			// lines' amounts.
			foreach (DataRow row in lines.Rows)
			{
				if (row.RowState == DataRowState.Deleted)
					continue;
				SalesOrderLineDR lineDR = new SalesOrderLineDR(row);
				lineDR.SetMargin();
				lineDR.NotYetSuppliedQuantity = lineDR.Quantity - lineDR.SuppliedQuantity - lineDR.NotYetPackedToday;
				excluding += lineDR.ExcludingTaxAmount;
				including += lineDR.IncludingTaxAmount;
			}
			orderDR.Row["TotalExcludingTax"] = excluding;
			orderDR.Row["TotalIncludingTax"] = including;
			// The header margin is worked out after the line totals are set, using the freight
			// setting read from the ReceivableManager.
			SalesOrderDR.SetMargin(dataSet, GetReceivableManagerDR().FreightIgnoreInMarginApproval);
			// Rows are readied before the transaction opens: Oids of zero or below become inserts,
			// and empty bit and amount columns get false or zero.
			PrepareRowsForSave(dataSet.Tables["SalesOrder"]);
			PrepareRowsForSave(lines);
			dataAccess.BeginTransaction();
			try
			{
				// The header is saved first, and its SaveTable result is handed to CarryNewOids
				// with the lines and their SalesOrder column. The loop after it points every live
				// line at orderDR.Oid in any case.
				DataAccess.CarryNewOids(lines, "SalesOrder", dataAccess.SaveTable(dataSet.Tables["SalesOrder"], "SalesOrder"));
				foreach (DataRow row in lines.Rows)
					if (row.RowState != DataRowState.Deleted && HelperObject.ObjectToInt(row["SalesOrder"]) != orderDR.Oid)
						row["SalesOrder"] = orderDR.Oid;
				dataAccess.SaveTable(lines, "SalesOrderLine");
				// Runs after the lines are saved, so its UPDATEs are the last write of
				// DeliveredToday for these rows.
				StoreNotYetPackedToday(lines);
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
			// The PackingSlip and SecurityCrud tables are added when missing.
			// SalesOrderCreatePackingSlipsIfRequired clears and refills PackingSlip, so it relies
			// on that table being there.
			if (!dataSet.Tables.Contains("PackingSlip"))
				dataSet.Tables.Add(PackingSlipDR.DBColumnDefinitions.Clone());
			if (!dataSet.Tables.Contains("SecurityCrud"))
				dataSet.Tables.Add(SecurityCrudDR.ConstructTable(true, ""));
			return dataSet;
		}

		/// <summary>
		/// Readies a table's rows for SaveTable: rows of Oid zero or below become new rows, and empty bit and
		/// amount columns become false and zero, as the database wants them.
		/// </summary>
		internal static void PrepareRowsForSave(DataTable table)
		{
			// Unlike MarkNewRowsAdded, a table without an Oid column only gets its defaults here.
			// Any non-Added row with an Oid of zero or below is reset with AcceptChanges and then
			// SetAdded, which needs an Unchanged row, and ReadOnly columns are not skipped. The
			// defaults are written after the state change, so an Added row stays Added.
			foreach (DataRow row in table.Rows)
			{
				if (row.RowState == DataRowState.Deleted)
					continue;
				if (row.RowState != DataRowState.Added && table.Columns.Contains("Oid") && HelperObject.ObjectToInt(row["Oid"]) <= 0)
				{
					row.AcceptChanges();
					row.SetAdded();
				}
				foreach (DataColumn column in table.Columns)
					if (row[column] is DBNull && (column.DataType == typeof(bool) || column.DataType == typeof(decimal)))
						row[column] = column.DataType == typeof(bool) ? (object)false : 0M;
			}
		}

		/// <summary>
		/// Packs what each line delivered today and has not packed yet onto one new packing slip: lines and
		/// amounts, the lines' supplied quantities, stock on hand and the month's sold quantity at the order's posting
		/// branch; a slip returning goods is a credit. The lines keep their quantity delivered today for the form's
		/// printing. Returns the new slips' Oids.
		/// </summary>
		public ArrayList SalesOrderCreatePackingSlipsIfRequired(DataSet dataSet, bool cashSale)
		{
			// Returns an empty list without writing anything when no live line has a nonzero
			// NotYetPackedToday, or when the order is not yet saved (Oid zero or below).
			ArrayList packingSlipOids = new ArrayList();
			SalesOrderDR orderDR = new SalesOrderDR(dataSet);
			DataTable lines = dataSet.Tables["SalesOrderLine"];
			bool anyToday = false;
			foreach (DataRow row in lines.Rows)
				anyToday |= row.RowState != DataRowState.Deleted && new SalesOrderLineDR(row).NotYetPackedToday != 0;
			if (!anyToday || orderDR.Oid <= 0)
				return packingSlipOids;
			// Stock moves at the branch's SalesOrderPostingBranch, or at the order's own branch
			// when that is zero.
			int postingBranch = HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT SalesOrderPostingBranch FROM Branch WHERE Oid = @Oid", "@Oid", orderDR.Branch));
			if (postingBranch == 0)
				postingBranch = orderDR.Branch;
			StockService stockService = factory.GetStockService();
			dataAccess.BeginTransaction();
			try
			{
				// Slips are numbered per order, so with slips 1 and 2 already stored the new one
				// is 3. The staff member is the order's ThisPackingSlipStaff, or else the
				// signed-in staff member.
				int packingSlipNo = 1 + HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT MAX(PackingSlipNo) FROM PackingSlip WHERE SalesOrder = @Oid", "@Oid", orderDR.Oid));
				int staff = orderDR.ThisPackingSlipStaff != 0 ? orderDR.ThisPackingSlipStaff : ClientApplicationManager.Instance.StaffOid;
				dataAccess.ExecuteNonQuery("INSERT INTO PackingSlip (SalesOrder, PackingSlipNo, Staff, Branch, TakenBy, EnteredDateTime, DispatchedDateTime, Notes, Printed) VALUES (@S, @N, @St, @B, @T, @Now, @Now, @Notes, 0)",
					"@S", orderDR.Oid, "@N", packingSlipNo, "@St", staff, "@B", orderDR.Branch, "@T", orderDR.TakenBy, "@Now", DateTime.Now, "@Notes", orderDR.PackingSlipNotes);
				// The new slip's Oid is read as the highest Oid in PackingSlip right after the
				// insert.
				int packingSlipOid = HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT MAX(Oid) FROM PackingSlip"));
				foreach (DataRow row in lines.Rows)
				{
					if (row.RowState == DataRowState.Deleted)
						continue;
					SalesOrderLineDR lineDR = new SalesOrderLineDR(row);
					// Only lines with a nonzero NotYetPackedToday go onto the slip. A negative
					// quantity is a return and flags the whole slip as a credit.
					decimal quantity = lineDR.NotYetPackedToday;
					if (quantity == 0)
						continue;
					// The excluding amount is rounded to two places with decimal.Round's default
					// banker's rounding: 2.345 gives 2.34, 3.335 gives 3.34, and a price of 3.333
					// for 3 gives 10.00.
					decimal excluding = decimal.Round(lineDR.DiscountedPrice * quantity, 2);
					decimal tax1 = 0, tax2 = 0, tax3 = 0;
					// Tax is worked out per line from its Tax row; if the Tax row is not found,
					// all three amounts stay zero.
					DataTable tax = dataAccess.GetDataTable("SELECT * FROM Tax WHERE Oid = @Oid", "@Oid", lineDR.Tax);
					if (tax.Rows.Count == 1)
						new TaxDR(tax.Rows[0]).CalculateTax(excluding, ref tax1, ref tax2, ref tax3);
					dataAccess.ExecuteNonQuery("INSERT INTO PackingSlipLine (PackingSlip, SalesOrderLine, Stock, Quantity, Price, DiscountPercent, DiscountedPrice, ExcludingTaxAmount, Tax, TaxAmount1, TaxAmount2, TaxAmount3) " +
						"VALUES (@P, @L, @S, @Q, @Pr, @D, @Dp, @E, @T, @T1, @T2, @T3)", "@P", packingSlipOid, "@L", lineDR.Oid, "@S", lineDR.Stock, "@Q", quantity,
						"@Pr", lineDR.Price, "@D", lineDR.DiscountPercent, "@Dp", lineDR.DiscountedPrice, "@E", excluding, "@T", lineDR.Tax, "@T1", tax1, "@T2", tax2, "@T3", tax3);
					if (quantity < 0)
						dataAccess.ExecuteNonQuery("UPDATE PackingSlip SET IsCredit = 1 WHERE Oid = @Oid", "@Oid", packingSlipOid);
					// SuppliedQuantity grows by the packed quantity, PackedToday takes the
					// quantity delivered today, and NotYetSuppliedQuantity is recomputed as
					// Quantity less the new SuppliedQuantity.
					lineDR.SuppliedQuantity += quantity;
					lineDR.Row["PackedToday"] = lineDR.DeliveredToday;
					lineDR.NotYetSuppliedQuantity = lineDR.Quantity - lineDR.SuppliedQuantity;
					// Stock on hand and stock sold at the posting branch each receive the negative
					// of the packed quantity: packing 5 passes -5, and a return of -2 passes 2.
					// Uncontrolled and non-diminishing stock is left alone.
					if (lineDR.StockStockControl != enumStockControl.NotControlled && !lineDR.StockIsNonDiminishing)
					{
						stockService.AddToStockOnHand(lineDR.Stock, postingBranch, -quantity);
						stockService.AddToStockSold(lineDR.Stock, postingBranch, -quantity);
					}
				}
				// The lines are saved, and StoreNotYetPackedToday then writes DeliveredToday for
				// the lines with a nonzero PackedToday, all in the same transaction as the slip.
				dataAccess.SaveTable(lines, "SalesOrderLine");
				StoreNotYetPackedToday(lines);
				dataAccess.Commit();
				// The Oid is added only after Commit, so the list never holds a slip that was
				// rolled back.
				packingSlipOids.Add(packingSlipOid);
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
			// After the commit, the order's statuses are recomputed from the database and the
			// saved header values are copied onto the caller's header row. The PackingSlip table
			// is then refilled, which needs dataSet to hold a PackingSlip table already.
			// AcceptChanges clears pending changes, while the lines keep their quantities in
			// memory.
			SetSalesOrderStatusFromDatabase(orderDR.Oid);
			DataSet saved = GetSalesOrderDataSet(false, orderDR.Oid);
			VeldazoDR.CopyFromOneRowToAnotherRow(saved.Tables["SalesOrder"].Rows[0], orderDR.Row);
			dataSet.Tables["PackingSlip"].Clear();
			dataSet.Tables["PackingSlip"].Merge(saved.Tables["PackingSlip"]);
			dataSet.AcceptChanges();
			return packingSlipOids;
		}

		/// <summary>A line keeps what it packed today in memory; the database holds only what is still to pack.</summary>
		private void StoreNotYetPackedToday(DataTable lines)
		{
			// Does nothing when the table has no PackedToday column. For each live line with a
			// nonzero PackedToday, it writes the line's NotYetPackedToday into DeliveredToday by
			// Oid, so the rows must already be saved.
			foreach (DataRow row in lines.Rows)
				if (row.RowState != DataRowState.Deleted && lines.Columns.Contains("PackedToday") && HelperObject.ObjectToDecimal(row["PackedToday"]) != 0)
					dataAccess.ExecuteNonQuery("UPDATE SalesOrderLine SET DeliveredToday = @D WHERE Oid = @Oid", "@D", new SalesOrderLineDR(row).NotYetPackedToday, "@Oid", row["Oid"]);
		}

		/// <summary>The order's packing, invoice and overall statuses and delivery and invoice dates, from its lines and slips.</summary>
		public void SetSalesOrderStatusFromDatabase(int salesOrderOid)
		{
			// Quantities are summed as absolute values, so returned lines count toward what was
			// ordered and supplied. Ordered 10 and supplied 4, with its one slip invoiced, gives
			// PartiallyDelivered, PartiallyInvoiced (supply is short) and Incomplete. Supplied 10
			// with both slips invoiced gives NoneLeftToPack, CompletelyInvoiced and Complete.
			DataRow totals = dataAccess.GetDataTable("SELECT SUM(ABS(Quantity)) AS Ordered, SUM(ABS(SuppliedQuantity)) AS Supplied FROM SalesOrderLine WHERE SalesOrder = @Oid", "@Oid", salesOrderOid).Rows[0];
			decimal ordered = HelperObject.ObjectToDecimal(totals["Ordered"]), supplied = HelperObject.ObjectToDecimal(totals["Supplied"]);
			DataRow slips = dataAccess.GetDataTable("SELECT COUNT(*) AS Slips, SUM(CASE WHEN ISNULL(ReceivableInvoice, 0) = 0 THEN 0 ELSE 1 END) AS Invoiced, MIN(DispatchedDateTime) AS FirstDelivered, MAX(DispatchedDateTime) AS LastDelivered FROM PackingSlip WHERE SalesOrder = @Oid", "@Oid", salesOrderOid).Rows[0];
			int slipCount = HelperObject.ObjectToInt(slips["Slips"]), invoicedCount = HelperObject.ObjectToInt(slips["Invoiced"]);
			enumSalesOrderPackingSlipStatus packingSlipStatus = supplied == 0 ? enumSalesOrderPackingSlipStatus.NotDelivered
				: supplied < ordered ? enumSalesOrderPackingSlipStatus.PartiallyDelivered : enumSalesOrderPackingSlipStatus.NoneLeftToPack;
			enumSalesOrderInvoiceStatus invoiceStatus = invoicedCount == 0 ? enumSalesOrderInvoiceStatus.NotInvoiced
				: invoicedCount < slipCount || supplied < ordered ? enumSalesOrderInvoiceStatus.PartiallyInvoiced : enumSalesOrderInvoiceStatus.CompletelyInvoiced;
			enumSalesOrderStatus status = supplied == 0 ? enumSalesOrderStatus.NotYetProcessed
				: invoiceStatus == enumSalesOrderInvoiceStatus.CompletelyInvoiced ? enumSalesOrderStatus.Complete : enumSalesOrderStatus.Incomplete;
			// The invoice dates come from the transactions posted for the order's invoices, and
			// the delivery dates from the slips' dispatch times.
			DataRow invoiceDates = dataAccess.GetDataTable("SELECT MIN(AT.TransactionDate) AS FirstInvoiced, MAX(AT.TransactionDate) AS LastInvoiced FROM ReceivableInvoice RI INNER JOIN AccountTransaction AT ON AT.Oid = RI.AccountTransaction WHERE RI.SalesOrder = @Oid", "@Oid", salesOrderOid).Rows[0];
			dataAccess.ExecuteNonQuery("UPDATE SalesOrder SET PackingSlipStatus = @P, InvoiceStatus = @I, Status = @S, FirstDeliveredDate = @FD, LastDeliveredDate = @LD, FirstInvoicedDate = @FI, LastInvoicedDate = @LI WHERE Oid = @Oid",
				"@P", (int)packingSlipStatus, "@I", (int)invoiceStatus, "@S", (int)status, "@FD", slips["FirstDelivered"], "@LD", slips["LastDelivered"],
				"@FI", invoiceDates["FirstInvoiced"], "@LI", invoiceDates["LastInvoiced"], "@Oid", salesOrderOid);
		}

		/// <summary>Tables PackingSlip and PackingSlipLine of that slip.</summary>
		public DataSet GetPackingSlipDataSet(int packingSlipOid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillRow(dataSet, "PackingSlip", packingSlipOid, "Packing slip");
			// Lines get the stock code and description through a left outer join, so a line whose
			// stock row is gone still loads.
			dataAccess.FillTable(dataSet, "PackingSlipLine", "SELECT PL.*, S.Code AS StockCode, S.Description AS StockDescription FROM PackingSlipLine PL LEFT OUTER JOIN Stock S ON S.Oid = PL.Stock WHERE PL.PackingSlip = @Oid", "@Oid", packingSlipOid);
			return dataSet;
		}

		/// <summary>Saves the header of the packing slips in the DataSet's first table (printed flag, staff, notes, dispatch).</summary>
		public void SetPackingSlipHeaderDataSet(DataSet dataSet)
		{
			// Every row of the first table is written by Oid whatever its RowState, and
			// AcceptChanges then marks the rows as saved.
			foreach (DataRow row in dataSet.Tables[0].Rows)
			{
				PackingSlipDR packingSlipDR = new PackingSlipDR(row);
				dataAccess.ExecuteNonQuery("UPDATE PackingSlip SET Printed = @Pr, Staff = @St, TakenBy = @T, Notes = @N, DispatchedDateTime = @D WHERE Oid = @Oid",
					"@Pr", packingSlipDR.Printed, "@St", packingSlipDR.Staff, "@T", row["TakenBy"], "@N", row["Notes"], "@D", row["DispatchedDateTime"], "@Oid", packingSlipDR.Oid);
			}
			dataSet.AcceptChanges();
		}

		/// <summary>Emails the invoices as one report to that contact point's address from the signed-in staff member.</summary>
		public void SendInvoices(int contactPointOid, IEnumerable invoiceOids, string message)
		{
			// The contact point must have an address. The report is written as a PDF to the temp
			// folder, under a name stamped to the millisecond. The sender is the signed-in staff
			// member's address, or else the EmailManager default, and message goes both to the
			// report and into the mail body.
			string toAddress = HelperObject.ObjectToString(dataAccess.ExecuteScalar("SELECT DeliveryAddress FROM ContactPoint WHERE Oid = @Oid", "@Oid", contactPointOid));
			if (string.IsNullOrEmpty(toAddress))
				throw new Exception("The contact point has no address to send the invoices to");
			Veldazo.Report.ReceivableInvoiceReport report = new Veldazo.Report.ReceivableInvoiceReport();
			report.Init(invoiceOids, false, message);
			string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Invoice_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".pdf");
			report.ExportToPdf(path);
			CommonService commonService = factory.GetCommonService();
			string fromAddress = StaffDR.GetEmailAddress(commonService.GetStaffDataSet(false, ClientApplicationManager.Instance.StaffOid, false, false, false));
			if (string.IsNullOrEmpty(fromAddress))
				fromAddress = commonService.GetEmailManagerDR().DefaultEmailAddress;
			commonService.SendEmail(fromAddress, ClientApplicationManager.Instance.StaffDescription, toAddress, toAddress, "Invoice", message, path, null, null);
		}
	

		/// <summary>Emails the packing slips, as one report, to that address.</summary>
		public void SalesOrderEmailPackingSlip(IEnumerable packingSlipOids, bool hidePricing, string message, bool hideBackOrders, bool hideTotals,
			string fromAddress, string fromDescription, string toAddress, string toDescription, string subject)
		{
			// The report's PDF bytes are written to a temp file named to the millisecond, and that
			// file is sent through the common service with the given addresses and subject.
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
			// Only slips without an invoice are taken; if there are none, the result is an empty
			// list and nothing is written. The bill-to account is the order's override when set,
			// otherwise its own account, and a MinValue invoice date becomes today.
			ArrayList invoiceOids = new ArrayList();
			DataTable slips = dataAccess.GetDataTable("SELECT Oid, PackingSlipNo FROM PackingSlip WHERE SalesOrder = @Oid AND ISNULL(ReceivableInvoice, 0) = 0", "@Oid", salesOrderOid);
			if (slips.Rows.Count == 0)
				return invoiceOids;
			SalesOrderDR orderDR = new SalesOrderDR(dataAccess.GetDataTable("SELECT * FROM SalesOrder WHERE Oid = @Oid", "@Oid", salesOrderOid));
			int billTo = orderDR.OverrideBillToReceivableAccount != 0 ? orderDR.OverrideBillToReceivableAccount : orderDR.ReceivableAccount;
			if (invoiceDate == DateTime.MinValue)
				invoiceDate = DateTime.Today;
			string packingSlipNos = "";
			dataAccess.BeginTransaction();
			try
			{
				dataAccess.ExecuteNonQuery("INSERT INTO ReceivableInvoice (ReceivableAccount, BillToReceivableAccount, SalesOrder, Description, Rounding, InvoiceDate, Branch, Staff) VALUES (@A, @B, @S, @D, @R, @Date, @Br, @St)",
					"@A", orderDR.ReceivableAccount, "@B", billTo, "@S", salesOrderOid, "@D", description ?? "", "@R", rounding, "@Date", invoiceDate, "@Br", orderDR.Branch, "@St", ClientApplicationManager.Instance.StaffOid);
				// The new invoice's Oid is read as the highest Oid in ReceivableInvoice right
				// after the insert.
				int invoiceOid = HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT MAX(Oid) FROM ReceivableInvoice"));
				decimal excluding = 0, tax = 0;
				System.Collections.Generic.Dictionary<int, decimal> excludingByTax = new System.Collections.Generic.Dictionary<int, decimal>();
				foreach (DataRow slip in slips.Rows)
				{
					int slipOid = HelperObject.ObjectToInt(slip["Oid"]);
					foreach (DataRow line in dataAccess.GetDataTable("SELECT PL.*, S.Code, S.Description AS StockDescription, S.UnitDescription, SOL.CostPriceMarginReport FROM PackingSlipLine PL LEFT OUTER JOIN Stock S ON S.Oid = PL.Stock LEFT OUTER JOIN SalesOrderLine SOL ON SOL.Oid = PL.SalesOrderLine WHERE PL.PackingSlip = @Oid", "@Oid", slipOid).Rows)
					{
						// Each invoice line copies its slip line. Its tax is the sum of the three
						// tax amounts and its including amount is excluding plus that tax. The
						// description is the stock code and description joined by a space.
						decimal lineTax = HelperObject.ObjectToDecimal(line["TaxAmount1"]) + HelperObject.ObjectToDecimal(line["TaxAmount2"]) + HelperObject.ObjectToDecimal(line["TaxAmount3"]);
						decimal lineExcluding = HelperObject.ObjectToDecimal(line["ExcludingTaxAmount"]);
						dataAccess.ExecuteNonQuery("INSERT INTO ReceivableInvoiceLine (ReceivableInvoice, Stock, Description, Unit, Quantity, Price, DiscountPercent, DiscountedPrice, ExcludingTaxAmount, PackingSlipLine, SalesOrderLine, Tax, TaxAmount, IncludingTaxAmount, CostPrice, Truck) " +
							"VALUES (@I, @St, @De, @U, @Q, @P, @Dp, @Dpr, @E, @Pl, @Sl, @T, @Ta, @Inc, @C, @Tr)",
							"@I", invoiceOid, "@St", line["Stock"], "@De", HelperObject.ObjectToString(line["Code"]) + " " + HelperObject.ObjectToString(line["StockDescription"]), "@U", line["UnitDescription"],
							"@Q", line["Quantity"], "@P", line["Price"], "@Dp", line["DiscountPercent"], "@Dpr", line["DiscountedPrice"], "@E", lineExcluding,
							"@Pl", line["Oid"], "@Sl", line["SalesOrderLine"], "@T", line["Tax"], "@Ta", lineTax, "@Inc", lineExcluding + lineTax, "@C", HelperObject.ObjectToDecimal(line["CostPriceMarginReport"]), "@Tr", orderDR.Row["Truck"]);
						excluding += lineExcluding;
						int taxOid = HelperObject.ObjectToInt(line["Tax"]);
						// Excluding amounts are grouped by tax Oid for the header tax below, and
						// each source order line is flagged SomeInvoiced.
						excludingByTax[taxOid] = (excludingByTax.ContainsKey(taxOid) ? excludingByTax[taxOid] : 0) + lineExcluding;
						dataAccess.ExecuteNonQuery("UPDATE SalesOrderLine SET SomeInvoiced = 1 WHERE Oid = @Oid", "@Oid", line["SalesOrderLine"]);
					}
					// Slip numbers read as order code, a dash and the slip number, joined by
					// commas: order 000123 with slips 1 and 2 gives "000123-1, 000123-2". This
					// list becomes the transaction's OurReference and the invoice's
					// PackingSlipNos.
					packingSlipNos += (packingSlipNos == "" ? "" : ", ") + orderDR.Code + "-" + slip["PackingSlipNo"];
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
				// The header total adds the rounding: 100.00 excluding, 15.00 tax and -0.02
				// rounding give 114.98. Because the header tax is worked out per tax group, it can
				// differ from the sum of the lines' own tax amounts.
				decimal including = excluding + tax + rounding;
				// The transaction is posted to the bill-to account with the RINV type looked up by
				// code, reference INV plus the invoice Oid, and its full amount unallocated. Its
				// Oid is then read as the table's highest.
				dataAccess.ExecuteNonQuery("INSERT INTO AccountTransaction (Account, AccountTransactionType, TransactionDate, Reference, OurReference, YourReference, Amount, UnallocatedAmount, TaxAmount) VALUES (@A, (SELECT Oid FROM AccountTransactionType WHERE Code = @Type), @D, @R, @Nos, @Y, @Amt, @Amt, @Tx)",
					"@A", billTo, "@Type", "RINV", "@D", invoiceDate, "@R", "INV" + invoiceOid, "@Nos", packingSlipNos, "@Y", orderDR.ClientOrderNo, "@Amt", including, "@Tx", tax);
				int transactionOid = HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT MAX(Oid) FROM AccountTransaction"));
				// The invoice gets its code, transaction link and totals only here, once the
				// totals and the transaction exist.
				dataAccess.ExecuteNonQuery("UPDATE ReceivableInvoice SET Code = @C, AccountTransaction = @T, TotalExcludingTax = @E, TaxAmount = @Tx, TotalIncludingTax = @Inc, Amount = @Inc, PackingSlipNos = @Nos WHERE Oid = @Oid",
					"@C", "INV" + invoiceOid, "@T", transactionOid, "@E", excluding, "@Tx", tax, "@Inc", including, "@Nos", packingSlipNos, "@Oid", invoiceOid);
				// The bill-to account's balance rises by the total, and its count of transactions
				// since the last statement rises by one. A next statement date already set is
				// kept; otherwise it becomes the month end of the invoice date.
				dataAccess.ExecuteNonQuery("UPDATE Account SET Balance = Balance + @Amt, StatementTransactionCountSinceLastStatement = StatementTransactionCountSinceLastStatement + 1, StatementNextDate = ISNULL(StatementNextDate, @End) WHERE Oid = @A",
					"@Amt", including, "@End", HelperDate.GetMonthEndDate(invoiceDate).Date, "@A", billTo);
				dataAccess.Commit();
				invoiceOids.Add(invoiceOid);
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
			// Statuses are recomputed after the commit, from the slips that are now linked to the
			// invoice.
			SetSalesOrderStatusFromDatabase(salesOrderOid);
			return invoiceOids;
		}
	}
}
