/*
 * Keeps account ledgers in the database through one shared DataAccess. It posts transactions and
 * keeps each account's Balance and point balances, allocates credits against debits, and rebuilds
 * month totals. It also loads supplier statement lines and matches them to transactions, and
 * writes, ages and emails statements. Each method that writes several statements wraps them in
 * BeginTransaction and then Commit, or Rollback and rethrow on any exception, so a failure in the
 * middle leaves none of its writes. Several setters save a DataSet and then return the matching
 * getter's result, so callers get back the stored state with its related tables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Net.Mail;
using Veldazo.Report;

namespace Veldazo
{
	/// <summary>
	/// The account ledger's services shared by receivables and payables: transactions, allocations, statements, points.
	/// </summary>
	public partial class AccountService
	{
		/// <summary>
		/// Used to reach the common service, which sends email and opens other databases.
		/// </summary>
		private readonly ServiceFactory factory;
		/// <summary>
		/// Taken once from the factory, so a method's BeginTransaction, Commit and Rollback act on
		/// the same object that runs its statements.
		/// </summary>
		private readonly DataAccess dataAccess;

		public AccountService(ServiceFactory factory)
		{
			this.factory = factory;
			dataAccess = factory.DataAccess;
		}

		/// <summary>Posts one account transaction (with its tax) and adds it to the account's balance; returns its Oid.</summary>
		public int CreateSimpleAccountTransaction(int account, int accountTransactionType, string reference, string description, string internalNotes,
			DateTime transactionDate, DateTime dueDate, int generalLedgerAccount, int branch, int department, decimal amount, int tax, decimal taxAmount, decimal taxCode, decimal taxPercent)
		{
			if (account <= 0)
				throw new Exception("An account must be given");
			// With no description given, the transaction type's Description is used; this lookup
			// runs before the transaction begins.
			if (string.IsNullOrEmpty(description))
				description = HelperObject.ObjectToString(dataAccess.ExecuteScalar("SELECT Description FROM AccountTransactionType WHERE Oid = @Oid", "@Oid", accountTransactionType));
			dataAccess.BeginTransaction();
			try
			{
				// The insert and the Balance update run in one transaction, so Balance moves by
				// the amount only when the row is written. SCOPE_IDENTITY returns the new row's
				// Oid, which is converted to int on return.
				object oid = dataAccess.ExecuteScalar("INSERT INTO AccountTransaction (Account, AccountTransactionType, TransactionDate, DueDate, Reference, Description, GeneralLedgerAccount, Amount, Tax, TaxAmount, EnteredDateTime, EnteredUser) "
					+ "VALUES (@Account, @Type, @Date, @Due, @Reference, @Description, @GL, @Amount, @Tax, @TaxAmount, @Now, @User); SELECT SCOPE_IDENTITY()",
					"@Account", account, "@Type", accountTransactionType, "@Date", transactionDate, "@Due", dueDate, "@Reference", reference, "@Description", description,
					"@GL", generalLedgerAccount, "@Amount", amount, "@Tax", tax, "@TaxAmount", taxAmount, "@Now", DateTime.Now, "@User", ClientApplicationManager.Instance.UserOid);
				dataAccess.ExecuteNonQuery("UPDATE Account SET Balance = Balance + @Amount WHERE Oid = @Oid", "@Amount", amount, "@Oid", account);
				dataAccess.Commit();
				return Convert.ToInt32(oid);
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
		}

		public DataSet SetAccountTransactionTypeDataSet(DataSet dataSet)
		{
			// Only the first row is checked, and its Oid is used to read back, so the DataSet is
			// expected to hold one type.
			DataRow row = dataSet.Tables[AccountTransactionTypeDR.TableName].Rows[0];
			if (string.IsNullOrEmpty(HelperObject.ObjectToString(row["Code"])))
				throw new Exception("A code must be entered");
			// Counts other types with the same code. Excluding the row's own Oid lets an existing
			// type be saved again under its unchanged code.
			if (HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT COUNT(*) FROM AccountTransactionType WHERE Code = @Code AND Oid <> @Oid", "@Code", row["Code"], "@Oid", row["Oid"])) > 0)
				throw new Exception("Transaction type code " + row["Code"] + " is already used");
			dataAccess.SaveTable(dataSet.Tables[AccountTransactionTypeDR.TableName], AccountTransactionTypeDR.TableName);
			return GetAccountTransactionTypeDataSet(HelperObject.ObjectToInt(row["Oid"]));
		}

		/// <summary>
		/// The primary points use their own table and the PointBalance column; the secondary points
		/// use theirs and PointSecondaryBalance, both through the same private method.
		/// </summary>
		public DataSet SetAccountPointTransactionDataSet(DataSet dataSet)
		{
			return SetPointTransactionDataSet(dataSet, AccountPointTransactionDR.TableName, "PointBalance");
		}

		public DataSet SetAccountPointSecondaryTransactionDataSet(DataSet dataSet)
		{
			return SetPointTransactionDataSet(dataSet, AccountPointSecondaryTransactionDR.TableName, "PointSecondaryBalance");
		}

		/// <summary>Saves the point transaction, sets the account's point balance to the sum of its transactions and returns the saved set.</summary>
		private DataSet SetPointTransactionDataSet(DataSet dataSet, string tableName, string balanceColumn)
		{
			DataRow row = dataSet.Tables[tableName].Rows[0];
			if (HelperObject.ObjectToInt(row["Account"]) <= 0)
				throw new Exception("An account must be entered");
			if (row["ValueDate"] is DBNull)
				throw new Exception("A date must be entered");
			// A row with no positive Oid is new, so only new rows get the entry time and user
			// stamped; edited rows keep their stamps.
			if (HelperObject.ObjectToInt(row["Oid"]) <= 0)
			{
				row["EnteredDateTime"] = DateTime.Now;
				row["EnteredUser"] = ClientApplicationManager.Instance.UserOid;
			}
			dataAccess.BeginTransaction();
			try
			{
				dataAccess.SaveTable(dataSet.Tables[tableName], tableName);
				// The balance is recomputed as the sum of all the account's rows in the table
				// rather than adjusted by one amount, so an edited or removed transaction leaves
				// no stale total; COALESCE gives 0 when none remain. The table and column names
				// come from the two public wrappers.
				dataAccess.ExecuteNonQuery("UPDATE Account SET " + balanceColumn + " = (SELECT COALESCE(SUM(Amount), 0) FROM " + tableName + " WHERE Account = Account.Oid) WHERE Oid = @Oid", "@Oid", row["Account"]);
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
			// Reads back by the row's Oid into a fresh DataSet that holds only this one table.
			DataSet saved = new DataSet();
			dataAccess.FillTable(saved, tableName, "SELECT * FROM " + tableName + " WHERE Oid = @Oid", "@Oid", row["Oid"]);
			return saved;
		}

		/// <summary>The account (a blank one for Oid 0), its account type and group and the type's default tax (table V7Tax, empty when the type has none).</summary>
		public DataSet GetAccountDataSet(int oid)
		{
			// For Oid 0 the blank DataSet from AccountDR must already contain an Account row,
			// because the row's AccountType is read next.
			DataSet dataSet = oid == 0 ? AccountDR.ConstructDataSet() : new DataSet();
			if (oid != 0)
				dataAccess.FillRow(dataSet, "Account", oid, "Account");
			int accountType = HelperObject.ObjectToInt(dataSet.Tables["Account"].Rows[0]["AccountType"]);
			// The three related tables are all filled by the account type's Oid, so a type Oid
			// that matches no row leaves them empty.
			dataAccess.FillTable(dataSet, "AccountType", "SELECT * FROM AccountType WHERE Oid = @Oid", "@Oid", accountType);
			dataAccess.FillTable(dataSet, "AccountTypeGroup", "SELECT G.* FROM AccountTypeGroup G INNER JOIN AccountType T ON T.AccountTypeGroup = G.Oid WHERE T.Oid = @Oid", "@Oid", accountType);
			dataAccess.FillTable(dataSet, "V7Tax", "SELECT Tax.* FROM Tax INNER JOIN AccountType ON AccountType.DefaultTax = Tax.Oid WHERE AccountType.Oid = @Oid", "@Oid", accountType);
			return dataSet;
		}

		public DataSet GetAccountDataSet(string code)
		{
			object oid = dataAccess.ExecuteScalar("SELECT Oid FROM Account WHERE Code = @Code", "@Code", code);
			// Returns null when no account has the code; otherwise it reloads by Oid, so both
			// overloads give the same tables.
			return oid == null || oid is DBNull ? null : GetAccountDataSet(HelperObject.ObjectToInt(oid));
		}

		/// <summary>
		/// One row: SuppliedNotYetInvoicedAmount (packed, not invoiced) and NotYetSuppliedAmount (still to
		/// supply), excluding tax, over the account's sales orders.
		/// </summary>
		public DataTable GetAccountCreditDetails(int accountOid)
		{
			// Two independent subqueries make the single row. Packed amounts count only packing
			// slips with no receivable invoice (null or 0). Unsupplied amounts are quantity times
			// discounted price, so a line with 3 left at 20.00 adds 60.00. ISNULL turns an account
			// with no orders into zeros.
			return dataAccess.GetDataTable(
				"SELECT (SELECT ISNULL(SUM(PL.ExcludingTaxAmount), 0) FROM PackingSlipLine PL INNER JOIN PackingSlip PS ON PS.Oid = PL.PackingSlip " +
				"INNER JOIN SalesOrder SO ON SO.Oid = PS.SalesOrder WHERE SO.ReceivableAccount = @A AND ISNULL(PS.ReceivableInvoice, 0) = 0) AS SuppliedNotYetInvoicedAmount, " +
				"(SELECT ISNULL(SUM(SOL.NotYetSuppliedQuantity * SOL.DiscountedPrice), 0) FROM SalesOrderLine SOL INNER JOIN SalesOrder SO ON SO.Oid = SOL.SalesOrder " +
				"WHERE SO.ReceivableAccount = @A) AS NotYetSuppliedAmount", "@A", accountOid);
		}

		public DataSet GetAccountTypeDataSet(int accountTypeOid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillRow(dataSet, "AccountType", accountTypeOid, "Account type");
			return dataSet;
		}

		public DataSet GetAccountTransactionTypeDataSet(int accountTransactionTypeOid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillRow(dataSet, "AccountTransactionType", accountTransactionTypeOid, "Account transaction type");
			return dataSet;
		}

		/// <summary>Saves the DataSet's Account table and returns the account read back.</summary>
		public DataSet SetAccountDataSet(DataSet dataSet)
		{
			dataAccess.SaveTable(dataSet.Tables["Account"], "Account");
			// Reading back through GetAccountDataSet gives the caller the type, group and tax
			// tables too.
			return GetAccountDataSet(new AccountDR(dataSet).Oid);
		}

		/// <summary>
		/// The account's transactions still unallocated and due (due date, or transaction date when none) by
		/// that date, as table AccountTransactionDue, and their totals as the one row of table AccountSummary.
		/// </summary>
		public DataSet GetAccountSummaryDataSet(int accountOid, DateTime dueDate)
		{
			DataSet dataSet = new DataSet();
			// A transaction with no due date counts as due on its transaction date. The time of
			// day in dueDate is dropped before comparing. Rows come oldest due first, then by Oid.
			dataAccess.FillTable(dataSet, "AccountTransactionDue", "SELECT * FROM AccountTransaction WHERE Account = @Account AND UnallocatedAmount <> 0"
				+ " AND ISNULL(DueDate, TransactionDate) <= @DueDate ORDER BY ISNULL(DueDate, TransactionDate), Oid", "@Account", accountOid, "@DueDate", dueDate.Date);
			// The summary table is built in memory, not read from the database. Its one row totals
			// the due rows; with none due, both totals are 0.
			DataTable summary = dataSet.Tables.Add(AccountSummaryDR.TableName);
			summary.Columns.Add("Account", typeof(int));
			summary.Columns.Add("DueDate", typeof(DateTime));
			summary.Columns.Add("UnallocatedAmount", typeof(decimal));
			summary.Columns.Add("DisputedAmount", typeof(decimal));
			decimal unallocated = 0, disputed = 0;
			foreach (DataRow row in dataSet.Tables["AccountTransactionDue"].Rows)
			{
				unallocated += HelperObject.ObjectToDecimal(row["UnallocatedAmount"]);
				disputed += HelperObject.ObjectToDecimal(row["DisputedAmount"]);
			}
			summary.Rows.Add(accountOid, dueDate.Date, unallocated, disputed);
			return dataSet;
		}

		/// <summary>
		/// Allocates the transaction and those listed against one another: each credit (positive unallocated amount)
		/// pays off debits (negative) in turn, oldest due first when asked, recording each allocation. Throws, saving
		/// nothing, unless part allocation is allowed and the first transaction is left unallocated, or when the
		/// transactions belong to different accounts and that is not allowed.
		/// </summary>
		public void AllocateTransactions(int accountTransactionOid, ArrayList allocateToOids, bool allowPartAllocation, bool allowDifferentAccounts, bool oldestDueFirst)
		{
			// The transaction itself goes first, so one query loads it with the others. Each
			// listed Oid is converted to int before being joined into the IN list, so a value that
			// cannot be converted throws before any SQL runs.
			List<object> oids = new List<object>(allocateToOids.ToArray());
			oids.Insert(0, accountTransactionOid);
			DataTable transactions = dataAccess.GetDataTable("SELECT Oid, Account, UnallocatedAmount, ISNULL(DueDate, TransactionDate) AS Due FROM AccountTransaction"
				+ " WHERE Oid IN (" + string.Join(",", oids.ConvertAll(x => Convert.ToInt32(x).ToString())) + ") AND UnallocatedAmount <> 0");
			// The first transaction must itself still hold an unallocated amount, or it is missing
			// from the rows and the method throws before writing.
			DataRow from = transactions.Select("Oid = " + accountTransactionOid).Length == 1 ? transactions.Select("Oid = " + accountTransactionOid)[0] : null;
			if (from == null)
				throw new Exception("Transaction " + accountTransactionOid + " has nothing to allocate");
			List<DataRow> credits = new List<DataRow>(), debits = new List<DataRow>();
			// With oldestDueFirst, rows are taken by due date and then Oid; otherwise they are
			// taken in the order loaded. This order decides which debits a credit pays first. A
			// positive amount is a credit and a negative one a debit.
			foreach (DataRow row in transactions.Select("", oldestDueFirst ? "Due, Oid" : ""))
			{
				// The account check covers every row before anything is written.
				if (!allowDifferentAccounts && !Equals(row["Account"], from["Account"]))
					throw new Exception("Transaction " + row["Oid"] + " belongs to another account");
				(HelperObject.ObjectToDecimal(row["UnallocatedAmount"]) > 0 ? credits : debits).Add(row);
			}
			dataAccess.BeginTransaction();
			try
			{
				int c = 0, d = 0;
				// Two cursors walk the credits and debits. Each step allocates the smaller of the
				// credit left and the debit owed, and advances whichever reaches zero (both when
				// equal). Example: a credit of 100 against debits of -60 and then -70 allocates 60
				// (debit done, credit 40), then 40 (credit done, debit -30), and stops.
				while (c < credits.Count && d < debits.Count)
				{
					decimal amount = Math.Min(HelperObject.ObjectToDecimal(credits[c]["UnallocatedAmount"]), -HelperObject.ObjectToDecimal(debits[d]["UnallocatedAmount"]));
					dataAccess.ExecuteNonQuery("INSERT INTO AccountTransactionAllocation (FromAccountTransaction, ToAccountTransaction, Amount, AllocationDate, EnteredByStaff)"
						+ " VALUES (@From, @To, @Amount, @Date, @Staff)", "@From", credits[c]["Oid"], "@To", debits[d]["Oid"], "@Amount", amount,
						"@Date", DateTime.Now, "@Staff", ClientApplicationManager.Instance.StaffOid);
					// The in-memory rows are reduced as allocation proceeds, so the check below
					// and the final updates see the amounts left.
					credits[c]["UnallocatedAmount"] = HelperObject.ObjectToDecimal(credits[c]["UnallocatedAmount"]) - amount;
					debits[d]["UnallocatedAmount"] = HelperObject.ObjectToDecimal(debits[d]["UnallocatedAmount"]) + amount;
					if (HelperObject.ObjectToDecimal(credits[c]["UnallocatedAmount"]) == 0)
						c++;
					if (HelperObject.ObjectToDecimal(debits[d]["UnallocatedAmount"]) == 0)
						d++;
				}
				// The first transaction's row is in the lists too, so any amount left on it means
				// part allocation, such as -30 on a debit of -70 met by 40 of credit. Throwing
				// here rolls back the allocation rows already inserted.
				if (!allowPartAllocation && HelperObject.ObjectToDecimal(from["UnallocatedAmount"]) != 0)
					throw new Exception("Transaction " + accountTransactionOid + " cannot be fully allocated");
				// Every loaded row is written back, including rows the loop never reached, whose
				// amounts are unchanged.
				foreach (DataRow row in transactions.Rows)
					dataAccess.ExecuteNonQuery("UPDATE AccountTransaction SET UnallocatedAmount = @Amount WHERE Oid = @Oid", "@Amount", row["UnallocatedAmount"], "@Oid", row["Oid"]);
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
		}

		/// <summary>Rebuilds the account's month totals (debits, credits, closing balance per month end) and its balance from its transactions.</summary>
		public void CalculateAndSaveAccountMonthTotals(int accountOid)
		{
			// Transactions are read in date order before the transaction starts; the month
			// grouping and running balance depend on that order.
			DataTable transactions = dataAccess.GetDataTable("SELECT TransactionDate, Amount FROM AccountTransaction WHERE Account = @Account ORDER BY TransactionDate", "@Account", accountOid);
			dataAccess.BeginTransaction();
			try
			{
				// Old month rows are deleted first so a rebuild leaves no duplicates; months
				// without transactions get no row.
				dataAccess.ExecuteNonQuery("DELETE FROM AccountMonth WHERE Account = @Account", "@Account", accountOid);
				decimal balance = 0, debits = 0, credits = 0;
				for (int i = 0; i < transactions.Rows.Count; i++)
				{
					DateTime monthEnd = HelperDate.GetMonthEndDate(HelperObject.ObjectToDateTime(transactions.Rows[i]["TransactionDate"])).Date;
					decimal amount = HelperObject.ObjectToDecimal(transactions.Rows[i]["Amount"]);
					balance += amount;
					// Positive amounts add to Debits and negative ones to Credits, so Credits is
					// stored as a negative total.
					if (amount > 0)
						debits += amount;
					else
						credits += amount;
					// A month row is written when the next transaction falls in another month or
					// this is the last one. The month totals then restart while the balance
					// carries on. Example: +100 and -30 in January and +50 in March give January
					// 100/-30/70, March 50/0/120, no February row, and Balance 120.
					if (i + 1 == transactions.Rows.Count || HelperDate.GetMonthEndDate(HelperObject.ObjectToDateTime(transactions.Rows[i + 1]["TransactionDate"])).Date != monthEnd)
					{
						dataAccess.ExecuteNonQuery("INSERT INTO AccountMonth (Account, MonthEndingDate, Debits, Credits, ClosingBalance) VALUES (@Account, @Month, @Debits, @Credits, @Balance)",
							"@Account", accountOid, "@Month", monthEnd, "@Debits", debits, "@Credits", credits, "@Balance", balance);
						debits = credits = 0;
					}
				}
				// Balance is set to the sum of all the account's transactions, which is 0 when it
				// has none.
				dataAccess.ExecuteNonQuery("UPDATE Account SET Balance = @Balance WHERE Oid = @Oid", "@Balance", balance, "@Oid", accountOid);
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
		}

		/// <summary>
		/// Loads a supplier's statement lines (columns OurReference, YourReference, TransactionDate dd/mm/yyyy, Amount) for
		/// the account, first deleting the lines of the current month when asked. Lines in error are not loaded; the
		/// returned LLError DataSet lists them.
		/// </summary>
		public DataSet LoadAccountOtherPartyTransactions(int accountOid, bool deleteExisting, DateTime monthEndingDate, DataTable table)
		{
			// Bad lines are collected in the LLError DataSet instead of throwing, so one bad line
			// does not stop the rest. A database exception still rolls back the delete and every
			// insert.
			DataSet errors = LLErrorDR.ConstructDataSet();
			DateTime monthBegin = HelperDate.GetMonthBeginDate(monthEndingDate);
			dataAccess.BeginTransaction();
			try
			{
				if (deleteExisting)
					dataAccess.ExecuteNonQuery("DELETE FROM AccountOtherPartyTransaction WHERE Account = @Account AND TransactionDate >= @Begin", "@Account", accountOid, "@Begin", monthBegin);
				int line = 1;
				foreach (DataRow row in table.Rows)
				{
					line++;
					DateTime date;
					decimal amount;
					string ourReference = HelperObject.ObjectToString(row["OurReference"]), yourReference = HelperObject.ObjectToString(row["YourReference"]);
					// Checks run in order, and only a row's first failure is reported. The date
					// must parse exactly as d/M/yyyy, d/M/yy or yyyy-MM-dd in the invariant
					// culture, so the day comes before the month. It must also lie from the
					// month's first day through today.
					if (!DateTime.TryParseExact(HelperObject.ObjectToString(row["TransactionDate"]), new[] { "d/M/yyyy", "d/M/yy", "yyyy-MM-dd" },
						CultureInfo.InvariantCulture, DateTimeStyles.None, out date) || date < monthBegin || date > DateTime.Today)
						LLErrorDR.AddErrorLine(errors, "Line " + line + " Transaction Date [" + row["TransactionDate"] + "] is not a dd/mm/yyyy date from " + monthBegin.ToString("dd/MM/yyyy") + " to today");
					else if (!decimal.TryParse(HelperObject.ObjectToString(row["Amount"]), NumberStyles.Number, CultureInfo.InvariantCulture, out amount) || amount == 0)
						LLErrorDR.AddErrorLine(errors, "Line " + line + " Amount [" + row["Amount"] + "] is not a non-zero number");
					else if (ourReference.Length == 0 && yourReference.Length == 0)
						LLErrorDR.AddErrorLine(errors, "Line " + line + " has neither OurReference nor YourReference");
					else
						dataAccess.ExecuteNonQuery("INSERT INTO AccountOtherPartyTransaction (Account, OurReference, YourReference, TransactionDate, Amount, EnteredDateTime)"
							+ " VALUES (@Account, @Our, @Your, @Date, @Amount, @Now)", "@Account", accountOid, "@Our", ourReference, "@Your", yourReference,
							"@Date", date, "@Amount", amount, "@Now", DateTime.Now);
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

		/// <summary>
		/// Matches the supplier's statement line with an unmatched transaction of the account whose amount is within the
		/// tolerance and whose references are the line's (their OurReference is our YourReference, and the other way round),
		/// or, with no such reference, whose date is the same. Returns the transaction's Oid, or 0 when none matches.
		/// </summary>
		public int MatchOtherPartyTransaction(decimal tolerance, int accountOtherPartyTransactionOid)
		{
			DataTable lines = dataAccess.GetDataTable("SELECT * FROM AccountOtherPartyTransaction WHERE Oid = @Oid", "@Oid", accountOtherPartyTransactionOid);
			if (lines.Rows.Count == 0)
				throw new Exception("Statement line " + accountOtherPartyTransactionOid + " does not exist");
			AccountOtherPartyTransactionDR line = new AccountOtherPartyTransactionDR(lines);
			// A line already linked returns its transaction without searching again, so repeated
			// calls give the same answer.
			if (line.AccountTransaction != 0)
				return line.AccountTransaction;
			// Candidates are the account's transactions within the tolerance of the line's amount
			// that no statement line has claimed; a tolerance of 0 needs the exact amount.
			// Reference may equal either of the line's references. The ORDER BY ranks a reference
			// match before a date-only match, then the smallest amount difference, then the lowest
			// Oid, and ExecuteScalar takes the first.
			object found = dataAccess.ExecuteScalar("SELECT T.Oid FROM AccountTransaction T WHERE T.Account = @Account AND ABS(T.Amount - @Amount) <= @Tolerance"
				+ " AND NOT EXISTS (SELECT 1 FROM AccountOtherPartyTransaction O WHERE O.AccountTransaction = T.Oid)"
				+ " AND (T.YourReference = @Our OR T.OurReference = @Your OR T.Reference IN (@Our, @Your) OR T.TransactionDate = @Date)"
				+ " ORDER BY CASE WHEN T.YourReference = @Our OR T.OurReference = @Your OR T.Reference IN (@Our, @Your) THEN 0 ELSE 1 END, ABS(T.Amount - @Amount), T.Oid",
				"@Account", line.Account, "@Amount", line.Amount, "@Tolerance", tolerance, "@Our", line.OurReference, "@Your", line.YourReference, "@Date", line.TransactionDate);
			int transactionOid = HelperObject.ObjectToInt(found);
			// The link is stored only on a match, which also keeps that transaction out of later
			// searches.
			if (transactionOid != 0)
				dataAccess.ExecuteNonQuery("UPDATE AccountOtherPartyTransaction SET AccountTransaction = @Transaction WHERE Oid = @Oid", "@Transaction", transactionOid, "@Oid", line.Oid);
			return transactionOid;
		}

		/// <summary>
		/// Writes the account's statement for the month ending on the closing date: opening balance before the month,
		/// closing balance to its end. Returns the statement's Oid, or 0 when the account already has that statement.
		/// </summary>
		public int CreateStatementForAccount(int accountOid, DateTime closingDate, bool setNextStatementDate, bool replaceExisting)
		{
			// The statement covers the closing date's month from its first day; times are dropped
			// from both dates.
			DateTime opening = HelperDate.GetMonthBeginDate(closingDate).Date, closing = closingDate.Date;
			// One statement per account and closing date is kept: an existing one is either left
			// alone or deleted and rebuilt.
			object existing = dataAccess.ExecuteScalar("SELECT Oid FROM AccountStatement WHERE Account = @Account AND ClosingDate = @Closing", "@Account", accountOid, "@Closing", closing);
			if (existing != null && !replaceExisting)
				return 0;
			dataAccess.BeginTransaction();
			try
			{
				if (existing != null)
					dataAccess.ExecuteNonQuery("DELETE FROM AccountStatement WHERE Oid = @Oid", "@Oid", existing);
				// The opening balance sums transactions before the month's first day; the closing
				// balance sums those before the midnight after the closing day.
				decimal openingBalance = HelperObject.ObjectToDecimal(dataAccess.ExecuteScalar("SELECT SUM(Amount) FROM AccountTransaction WHERE Account = @Account AND TransactionDate < @Opening", "@Account", accountOid, "@Opening", opening));
				decimal closingBalance = HelperObject.ObjectToDecimal(dataAccess.ExecuteScalar("SELECT SUM(Amount) FROM AccountTransaction WHERE Account = @Account AND TransactionDate < @End", "@Account", accountOid, "@End", closing.AddDays(1)));
				int oid = HelperObject.ObjectToInt(dataAccess.ExecuteScalar("INSERT INTO AccountStatement (Account, OpeningDate, ClosingDate, OpeningBalance, ClosingBalance, CreatedDateTime) VALUES (@Account, @Opening, @Closing, @OpeningBalance, @ClosingBalance, @Now); SELECT SCOPE_IDENTITY()",
					"@Account", accountOid, "@Opening", opening, "@Closing", closing, "@OpeningBalance", openingBalance, "@ClosingBalance", closingBalance, "@Now", DateTime.Now));
				// The next statement date is the month end of the day after the closing date. A
				// closing date on a month's last day therefore moves it to the next month's end.
				// The transaction count since the last statement is reset.
				if (setNextStatementDate)
					dataAccess.ExecuteNonQuery("UPDATE Account SET StatementNextDate = @Next, StatementTransactionCountSinceLastStatement = 0 WHERE Oid = @Account",
						"@Next", HelperDate.GetMonthEndDate(closing.AddDays(1)).Date, "@Account", accountOid);
				// Keeps the closing balance, so a balance still owed is statemented next month, and ages the debits still owed
				// by the month they fell in (Month6 takes all older), holding unallocated credits apart.
				string aged = "SELECT ISNULL(SUM(UnallocatedAmount), 0) FROM AccountTransaction WHERE Account = @Account AND TransactionDate < @End AND UnallocatedAmount ";
				// Unallocated sums the negative unallocated amounts, and each Month column sums
				// positive ones for its range, all before the end of the closing day. MonthThis
				// starts at the statement month's first day, and Month1 to Month5 each cover one
				// earlier month. Month6 has no lower bound. For a statement in month N, Month1 is
				// month N-1 and Month6 is everything before month N-5.
				string sql = "UPDATE Account SET BalanceCurrent = @Closing, Unallocated = (" + aged + "< 0)";
				for (int i = 0; i <= 6; i++)
					sql += ", " + (i == 0 ? "MonthThis" : "Month" + i) + " = (" + aged + "> 0" + (i > 0 ? " AND TransactionDate < @M" + (i - 1) : "") + (i < 6 ? " AND TransactionDate >= @M" + i : "") + ")";
				// Parameters are name/value pairs; @M0 to @M5 are the first days of the statement
				// month and of the five months before it.
				List<object> values = new List<object> { "@Account", accountOid, "@End", closing.AddDays(1), "@Closing", closingBalance };
				for (int i = 0; i < 6; i++)
					values.AddRange(new object[] { "@M" + i, opening.AddMonths(-i) });
				dataAccess.ExecuteNonQuery(sql + " WHERE Oid = @Account", values.ToArray());
				dataAccess.Commit();
				return oid;
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
		}

		public DataSet GetAccountStatement(int accountStatementOid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, AccountStatementDR.TableName, "SELECT * FROM AccountStatement WHERE Oid = @Oid", "@Oid", accountStatementOid);
			if (dataSet.Tables[0].Rows.Count == 0)
				throw new Exception("Account statement " + accountStatementOid + " not found");
			return dataSet;
		}

		/// <summary>Records a direct debit of the amount, due on the date, less the discount percent.</summary>
		public void CreateDirectDebitForSpecificAmountAndDate(int accountOid, DateTime dueDate, decimal amount, decimal discountPercent, int accountStatementOid, string description, bool processed)
		{
			// The stored amount has the discount taken off and is rounded to 2 places: 200.00 at
			// 2.5 percent gives 195.00. Math.Round rounds a half to the even digit by default. The
			// percent itself is stored as well.
			dataAccess.ExecuteNonQuery("INSERT INTO DirectDebit (Account, DueDate, Amount, DiscountPercent, AccountStatement, Description, Processed) VALUES (@Account, @Due, @Amount, @Discount, @Statement, @Description, @Processed)",
				"@Account", accountOid, "@Due", dueDate, "@Amount", Math.Round(amount * (1 - discountPercent / 100m), 2), "@Discount", discountPercent,
				"@Statement", accountStatementOid, "@Description", description, "@Processed", processed);
		}

		/// <summary>Emails the statement to its contact point (else the account's statement contact point) by SMTP.</summary>
		public void TransportStatementForAccount(int staffOid, int accountStatementOid, bool includeTransactions, bool includeAllocated, bool includePoints, bool includeInterest,
			bool markAsTransported, string message, ProgressDelegate progress)
		{
			// The statement's own TransportContactPoint wins over the account's
			// StatementContactPoint. The left join keeps the row when neither points to a contact,
			// which leaves the address empty.
			DataTable table = dataAccess.GetDataTable("SELECT ContactPoint.DeliveryAddress, Account.Code FROM AccountStatement INNER JOIN Account ON Account.Oid = AccountStatement.Account " +
				"LEFT JOIN ContactPoint ON ContactPoint.Oid = COALESCE(AccountStatement.TransportContactPoint, Account.StatementContactPoint) WHERE AccountStatement.Oid = @Oid", "@Oid", accountStatementOid);
			string address = table.Rows.Count == 0 ? "" : HelperObject.ObjectToString(table.Rows[0]["DeliveryAddress"]);
			// Without an address nothing is built or sent. Past this check the row exists, which
			// the subject line relies on.
			if (address.Length == 0)
				throw new Exception("Statement " + accountStatementOid + " has no email address");
			// The report is built for this statement with the chosen sections and message, and its
			// DocumentText becomes the email body.
			AccountStatementReport report = new AccountStatementReport();
			report.Init(accountStatementOid, includeTransactions, includeAllocated, includePoints, includeInterest, false, message, false, false);
			report.CreateDocument();
			CommonService commonService = factory.GetCommonService();
			// The staff member's own email address is the sender, or else the email manager's
			// default address.
			string from = HelperObject.ObjectToString(dataAccess.ExecuteScalar("SELECT EmailAddress FROM Staff WHERE Oid = @Oid", "@Oid", staffOid));
			using (MailMessage mail = new MailMessage(from.Length > 0 ? from : commonService.GetEmailManagerDR().DefaultEmailAddress, address))
			{
				mail.Subject = "Statement for account " + table.Rows[0]["Code"];
				mail.Body = report.DocumentText;
				commonService.SendEmail(mail);
			}
			// Progress is optional. An exception from sending stops the method before this point,
			// so marking happens only after the email went out.
			if (progress != null)
				progress("Statement emailed to " + address);
			if (markAsTransported)
				AccountStatementMarkAsTransported(accountStatementOid);
		}

		public void AccountStatementMarkAsTransported(int accountStatementOid)
		{
			dataAccess.ExecuteNonQuery("UPDATE AccountStatement SET TransportDateTime = @Now WHERE Oid = @Oid", "@Now", DateTime.Now, "@Oid", accountStatementOid);
		}

		/// <summary>Marks a transaction of another company's database as dealt with here.</summary>
		public void AccountTransactionMarkOtherSystemAllocated(int accountTransactionOid, string otherDatabaseName)
		{
			// The update runs against the named other database and is stamped with this database's
			// name and the current time. That connection is closed in finally even when the update
			// fails.
			DataAccess other = factory.GetCommonService().GetOtherDatabaseDataAccess(otherDatabaseName);
			try
			{
				other.ExecuteNonQuery("UPDATE AccountTransaction SET OtherSystemAllocated = 1, OtherSystemAllocatedDetails = @Details WHERE Oid = @Oid",
					"@Details", factory.GetCommonService().GetDatabaseManagerDR().Name + " " + DateTime.Now.ToString("yyyy-MM-dd HH:mm"), "@Oid", accountTransactionOid);
			}
			finally
			{
				other.Connection.Close();
			}
		}
	}
}
