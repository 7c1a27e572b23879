using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace Veldazo
{
	public partial class AccountService
	{
		public DataSet GetAccountTypeDataSet(int accountTypeOid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "AccountType", "SELECT * FROM AccountType WHERE Oid = @Oid", "@Oid", accountTypeOid);
			if (dataSet.Tables["AccountType"].Rows.Count == 0)
				throw new Exception("Account type " + accountTypeOid + " does not exist");
			return dataSet;
		}

		public DataSet GetAccountTransactionTypeDataSet(int accountTransactionTypeOid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "AccountTransactionType", "SELECT * FROM AccountTransactionType WHERE Oid = @Oid", "@Oid", accountTransactionTypeOid);
			if (dataSet.Tables["AccountTransactionType"].Rows.Count == 0)
				throw new Exception("Account transaction type " + accountTransactionTypeOid + " does not exist");
			return dataSet;
		}

		/// <summary>Saves the DataSet's Account table and returns the account read back.</summary>
		public DataSet SetAccountDataSet(DataSet dataSet)
		{
			dataAccess.SaveTable(dataSet.Tables["Account"], "Account");
			return GetAccountDataSet(new AccountDR(dataSet).Oid);
		}

		/// <summary>
		/// The account's transactions still unallocated and due (due date, or transaction date when none) by
		/// that date, as table AccountTransactionDue, and their totals as the one row of table AccountSummary.
		/// </summary>
		public DataSet GetAccountSummaryDataSet(int accountOid, DateTime dueDate)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "AccountTransactionDue", "SELECT * FROM AccountTransaction WHERE Account = @Account AND UnallocatedAmount <> 0"
				+ " AND ISNULL(DueDate, TransactionDate) <= @DueDate ORDER BY ISNULL(DueDate, TransactionDate), Oid", "@Account", accountOid, "@DueDate", dueDate.Date);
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
			List<object> oids = new List<object>(allocateToOids.ToArray());
			oids.Insert(0, accountTransactionOid);
			DataTable transactions = dataAccess.GetDataTable("SELECT Oid, Account, UnallocatedAmount, ISNULL(DueDate, TransactionDate) AS Due FROM AccountTransaction"
				+ " WHERE Oid IN (" + string.Join(",", oids.ConvertAll(x => Convert.ToInt32(x).ToString())) + ") AND UnallocatedAmount <> 0");
			DataRow from = transactions.Select("Oid = " + accountTransactionOid).Length == 1 ? transactions.Select("Oid = " + accountTransactionOid)[0] : null;
			if (from == null)
				throw new Exception("Transaction " + accountTransactionOid + " has nothing to allocate");
			List<DataRow> credits = new List<DataRow>(), debits = new List<DataRow>();
			foreach (DataRow row in transactions.Select("", oldestDueFirst ? "Due, Oid" : ""))
			{
				if (!allowDifferentAccounts && !Equals(row["Account"], from["Account"]))
					throw new Exception("Transaction " + row["Oid"] + " belongs to another account");
				(HelperObject.ObjectToDecimal(row["UnallocatedAmount"]) > 0 ? credits : debits).Add(row);
			}
			dataAccess.BeginTransaction();
			try
			{
				int c = 0, d = 0;
				while (c < credits.Count && d < debits.Count)
				{
					decimal amount = Math.Min(HelperObject.ObjectToDecimal(credits[c]["UnallocatedAmount"]), -HelperObject.ObjectToDecimal(debits[d]["UnallocatedAmount"]));
					dataAccess.ExecuteNonQuery("INSERT INTO AccountTransactionAllocation (FromAccountTransaction, ToAccountTransaction, Amount, AllocationDate, EnteredByStaff)"
						+ " VALUES (@From, @To, @Amount, @Date, @Staff)", "@From", credits[c]["Oid"], "@To", debits[d]["Oid"], "@Amount", amount,
						"@Date", DateTime.Now, "@Staff", ClientApplicationManager.Instance.StaffOid);
					credits[c]["UnallocatedAmount"] = HelperObject.ObjectToDecimal(credits[c]["UnallocatedAmount"]) - amount;
					debits[d]["UnallocatedAmount"] = HelperObject.ObjectToDecimal(debits[d]["UnallocatedAmount"]) + amount;
					if (HelperObject.ObjectToDecimal(credits[c]["UnallocatedAmount"]) == 0)
						c++;
					if (HelperObject.ObjectToDecimal(debits[d]["UnallocatedAmount"]) == 0)
						d++;
				}
				if (!allowPartAllocation && HelperObject.ObjectToDecimal(from["UnallocatedAmount"]) != 0)
					throw new Exception("Transaction " + accountTransactionOid + " cannot be fully allocated");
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
			DataTable transactions = dataAccess.GetDataTable("SELECT TransactionDate, Amount FROM AccountTransaction WHERE Account = @Account ORDER BY TransactionDate", "@Account", accountOid);
			dataAccess.BeginTransaction();
			try
			{
				dataAccess.ExecuteNonQuery("DELETE FROM AccountMonth WHERE Account = @Account", "@Account", accountOid);
				decimal balance = 0, debits = 0, credits = 0;
				for (int i = 0; i < transactions.Rows.Count; i++)
				{
					DateTime monthEnd = HelperDate.GetMonthEndDate(HelperObject.ObjectToDateTime(transactions.Rows[i]["TransactionDate"])).Date;
					decimal amount = HelperObject.ObjectToDecimal(transactions.Rows[i]["Amount"]);
					balance += amount;
					if (amount > 0)
						debits += amount;
					else
						credits += amount;
					if (i + 1 == transactions.Rows.Count || HelperDate.GetMonthEndDate(HelperObject.ObjectToDateTime(transactions.Rows[i + 1]["TransactionDate"])).Date != monthEnd)
					{
						dataAccess.ExecuteNonQuery("INSERT INTO AccountMonth (Account, MonthEndingDate, Debits, Credits, ClosingBalance) VALUES (@Account, @Month, @Debits, @Credits, @Balance)",
							"@Account", accountOid, "@Month", monthEnd, "@Debits", debits, "@Credits", credits, "@Balance", balance);
						debits = credits = 0;
					}
				}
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
			if (line.AccountTransaction != 0)
				return line.AccountTransaction;
			object found = dataAccess.ExecuteScalar("SELECT T.Oid FROM AccountTransaction T WHERE T.Account = @Account AND ABS(T.Amount - @Amount) <= @Tolerance"
				+ " AND NOT EXISTS (SELECT 1 FROM AccountOtherPartyTransaction O WHERE O.AccountTransaction = T.Oid)"
				+ " AND (T.YourReference = @Our OR T.OurReference = @Your OR T.Reference IN (@Our, @Your) OR T.TransactionDate = @Date)"
				+ " ORDER BY CASE WHEN T.YourReference = @Our OR T.OurReference = @Your OR T.Reference IN (@Our, @Your) THEN 0 ELSE 1 END, ABS(T.Amount - @Amount), T.Oid",
				"@Account", line.Account, "@Amount", line.Amount, "@Tolerance", tolerance, "@Our", line.OurReference, "@Your", line.YourReference, "@Date", line.TransactionDate);
			int transactionOid = HelperObject.ObjectToInt(found);
			if (transactionOid != 0)
				dataAccess.ExecuteNonQuery("UPDATE AccountOtherPartyTransaction SET AccountTransaction = @Transaction WHERE Oid = @Oid", "@Transaction", transactionOid, "@Oid", line.Oid);
			return transactionOid;
		}
	}
}
