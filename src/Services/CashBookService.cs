/*
 * Stores bank statement transactions with analysis lines that must total the bank amount, and
 * posts each one once to the ledgers. Each analysis line writes a general ledger entry on the bank
 * account's ledger account; when it names an account, it also writes an account transaction and a
 * control-account entry of the opposite sign. Till receipts are posted straight to accounts as
 * they are saved. Each write path runs in one transaction on the shared DataAccess and rolls back
 * on any exception. The statement setter and the posting return the transaction read back through
 * the getter.
 */
using System.Data;

using System;
namespace Veldazo
{
	/// <summary>
	/// The cash book's services: bank accounts, receipts, payments and statement transactions.
	/// </summary>
	public partial class CashBookService
	{
		private readonly ServiceFactory factory;
		private readonly DataAccess dataAccess;

		public CashBookService(ServiceFactory factory)
		{
			this.factory = factory;
			dataAccess = factory.DataAccess;
		}

		/// <summary>The statement transaction and its analysis lines (with each line's account description).</summary>
		public DataSet GetCashBookStatementTransactionDataSet(int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillRow(dataSet, CashBookStatementTransactionDR.TableName, oid, "Cash book statement transaction");
			// AccountDescription is the account's code and description, or the general ledger
			// account's when the row has no account; it is null when neither joins.
			dataAccess.FillTable(dataSet, CashBookStatementTransactionAnalysisDR.TableName, "SELECT CBA.*, COALESCE(A.Code + ' ' + A.Description, G.Code + ' ' + G.Description) AS AccountDescription "
				+ "FROM CashBookStatementTransactionAnalysis CBA LEFT OUTER JOIN Account A ON A.Oid = CBA.Account LEFT OUTER JOIN GeneralLedgerAccount G ON G.Oid = CBA.GeneralLedgerAccount "
				+ "WHERE CBA.CashBookStatementTransaction = @Oid ORDER BY CBA.Oid", "@Oid", oid);
			// The analysis table is the second one filled. Making all its columns writable lets
			// callers edit rows, including the joined AccountDescription, before saving.
			foreach (DataColumn column in dataSet.Tables[1].Columns)
				column.ReadOnly = false;
			return dataSet;
		}

		/// <summary>Saves the till receipts and posts each as a receipt transaction that lowers the account's balance.</summary>
		public void SetCashBookTillReceiptDataSet(DataSet dataSet)
		{
			DataTable table = dataSet.Tables["CashBookTillReceipt"];
			ReceivableService.PrepareRowsForSave(table);
			dataAccess.BeginTransaction();
			try
			{
				// Only rows added since the DataSet was loaded are posted, so saving an existing
				// receipt again does not post it twice. A receipt of 50 writes a transaction of
				// -50 and takes 50 off the account's Balance.
				foreach (DataRow row in table.Select("", "", DataViewRowState.Added))
				{
					CashBookTillReceiptDR receiptDR = new CashBookTillReceiptDR(row);
					if (receiptDR.Amount == 0)
						throw new Exception("A till receipt must have an amount");
					dataAccess.ExecuteNonQuery("INSERT INTO AccountTransaction (Account, TransactionDate, Reference, OurReference, Amount) VALUES (@A, @D, @R, @R, @Amt)",
						"@A", receiptDR.Account, "@D", receiptDR.ReceiptDate, "@R", "RCT " + receiptDR.PaymentMethod, "@Amt", -receiptDR.Amount);
					dataAccess.ExecuteNonQuery("UPDATE Account SET Balance = Balance - @Amt WHERE Oid = @A", "@Amt", receiptDR.Amount, "@A", receiptDR.Account);
				}
				// The receipts are saved after posting, inside the same transaction, so a zero
				// amount on any new row saves none of them.
				dataAccess.SaveTable(table, "CashBookTillReceipt");
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
		}

		/// <summary>
		/// Saves the statement transaction and its analysis rows, which must add up to its amount; a new one gets
		/// its Oid. Returns it read back.
		/// </summary>
		public DataSet SetCashBookStatementTransactionDataSet(DataSet dataSet)
		{
			CashBookStatementTransactionDR transactionDR = new CashBookStatementTransactionDR(dataSet);
			DataTable analysis = dataSet.Tables[CashBookStatementTransactionAnalysisDR.TableName];
			if (transactionDR.CashBookBankAccount == 0)
				throw new Exception("A cash book bank account must be entered");
			// Deleted analysis rows are skipped. The sum must equal the transaction amount
			// exactly, so an amount of 150.00 needs rows such as 100.00 and 50.00.
			decimal total = 0;
			foreach (DataRow row in analysis.Rows)
				if (row.RowState != DataRowState.Deleted)
					total += new CashBookStatementTransactionAnalysisDR(row).Amount;
			if (total != transactionDR.Amount)
				throw new Exception("The analysis rows add up to " + total.ToString("n2") + ", not the transaction amount " + transactionDR.Amount.ToString("n2"));
			// Only rows that already exist are checked against the stored Posted flag, and this
			// check runs before the transaction starts.
			if (transactionDR.Row.RowState != DataRowState.Added && HelperObject.ObjectToBool(dataAccess.ExecuteScalar("SELECT Posted FROM CashBookStatementTransaction WHERE Oid = @Oid", "@Oid", transactionDR.Oid)))
				throw new Exception("A posted cash book statement transaction cannot be changed");
			dataAccess.BeginTransaction();
			try
			{
				// Empty amounts and flags on new rows are zeroed before either table is saved.
				SetNotNullDefaults(dataSet.Tables[CashBookStatementTransactionDR.TableName]);
				SetNotNullDefaults(analysis);
				dataAccess.SaveTable(dataSet.Tables[CashBookStatementTransactionDR.TableName], CashBookStatementTransactionDR.TableName);
				// The header is saved first so a new one has its Oid, which every remaining
				// analysis row then takes as its parent.
				foreach (DataRow row in analysis.Rows)
					if (row.RowState != DataRowState.Deleted)
						row["CashBookStatementTransaction"] = transactionDR.Oid;
				dataAccess.SaveTable(analysis, CashBookStatementTransactionAnalysisDR.TableName);
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
			return GetCashBookStatementTransactionDataSet(transactionDR.Oid);
		}

		/// <summary>
		/// Posts the statement transaction once: each analysis row for an account becomes a transaction on that account
		/// (the opposite sign of the bank amount, all of it unallocated), recorded as the row's CreatedAccountTransaction;
		/// the general ledger gets the bank side on the bank account's ledger account and the other side on the account
		/// type's control account. Returns the transaction read back.
		/// </summary>
		public DataSet PostCashBookStatementTransactionToSubSystems(int cashBookStatementTransactionOid)
		{
			DataSet dataSet = GetCashBookStatementTransactionDataSet(cashBookStatementTransactionOid);
			CashBookStatementTransactionDR transactionDR = new CashBookStatementTransactionDR(dataSet);
			// Posted guards against posting twice. It is saved together with the analysis rows in
			// the same transaction.
			if (HelperObject.ObjectToBool(transactionDR.Row["Posted"]))
				throw new Exception("Cash book statement transaction " + cashBookStatementTransactionOid + " is already posted");
			int bankLedgerAccount = HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT GeneralLedgerAccount FROM CashBookBankAccount WHERE Oid = @Oid", "@Oid", transactionDR.CashBookBankAccount));
			dataAccess.BeginTransaction();
			try
			{
				foreach (DataRow row in dataSet.Tables[CashBookStatementTransactionAnalysisDR.TableName].Rows)
				{
					CashBookStatementTransactionAnalysisDR analysisDR = new CashBookStatementTransactionAnalysisDR(row);
					// An analysis row's own bank reference wins over the transaction's reference.
					string reference = string.IsNullOrEmpty(analysisDR.BankReference) ? transactionDR.Reference : analysisDR.BankReference;
					// The bank leg is posted for every row; rows without an account get nothing
					// more.
					PostToLedger(bankLedgerAccount, analysisDR.TransactionDate, analysisDR.Amount, reference, analysisDR.Oid);
					if (analysisDR.Account == 0)
						continue;
					// The account side has the opposite sign. A row of 500 posts +500 to the
					// bank's ledger account, and -500 both as the account transaction (fully
					// unallocated, due on its date) and on the account type's control account, so
					// the two ledger entries balance. The three tax amounts are summed and negated
					// the same way.
					decimal amount = -analysisDR.Amount;
					object created = dataAccess.ExecuteScalar("INSERT INTO AccountTransaction (Account, AccountTransactionType, TransactionDate, DueDate, Reference, Description, Amount,"
						+ " UnallocatedAmount, TaxAmount, EnteredByStaff, EnteredDateTime) VALUES (@Account, @Type, @Date, @Date, @Reference, @Description, @Amount, @Amount, @Tax, @Staff, @Now);"
						+ " SELECT SCOPE_IDENTITY()", "@Account", analysisDR.Account, "@Type", analysisDR.AccountTransactionType, "@Date", analysisDR.TransactionDate,
						"@Reference", reference, "@Description", transactionDR.Particulars, "@Amount", amount,
						"@Tax", -(analysisDR.TaxAmount1 + analysisDR.TaxAmount2 + analysisDR.TaxAmount3), "@Staff", transactionDR.EnteredByStaff, "@Now", DateTime.Now);
					// The new Oid is kept on the analysis row, which is saved below.
					analysisDR.CreatedAccountTransaction = Convert.ToInt32(created);
					dataAccess.ExecuteNonQuery("UPDATE Account SET Balance = Balance + @Amount WHERE Oid = @Oid", "@Amount", amount, "@Oid", analysisDR.Account);
					int controlLedgerAccount = HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT T.ControlGeneralLedgerAccount FROM Account A INNER JOIN AccountType T ON T.Oid = A.AccountType WHERE A.Oid = @Oid", "@Oid", analysisDR.Account));
					PostToLedger(controlLedgerAccount, analysisDR.TransactionDate, amount, reference, analysisDR.Oid);
				}
				transactionDR.Row["Posted"] = true;
				dataAccess.SaveTable(dataSet.Tables[CashBookStatementTransactionAnalysisDR.TableName], CashBookStatementTransactionAnalysisDR.TableName);
				dataAccess.SaveTable(dataSet.Tables[CashBookStatementTransactionDR.TableName], CashBookStatementTransactionDR.TableName);
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
			return dataSet;
		}

		/// <summary>Amounts and flags left empty in new rows are zero.</summary>
		private static void SetNotNullDefaults(DataTable table)
		{
			// Convert.ChangeType turns 0 into 0m for decimal columns and false for bool ones. Rows
			// that are not new are left as they are.
			foreach (DataRow row in table.Rows)
				foreach (DataColumn column in table.Columns)
					if (row.RowState == DataRowState.Added && row[column] is DBNull && (column.DataType == typeof(decimal) || column.DataType == typeof(bool)))
						row[column] = Convert.ChangeType(0, column.DataType);
		}

		private void PostToLedger(int generalLedgerAccount, DateTime date, decimal amount, string reference, int analysisOid)
		{
			// A missing ledger account throws inside the posting transaction, so the whole posting
			// is rolled back.
			if (generalLedgerAccount == 0)
				throw new Exception("A general ledger account for the cash book posting is not set up");
			dataAccess.ExecuteNonQuery("INSERT INTO GeneralLedgerTransaction (GeneralLedgerAccount, TransactionDate, Amount, Reference, Source, SourceOid)"
				+ " VALUES (@Account, @Date, @Amount, @Reference, 'CashBookStatementTransactionAnalysis', @Oid)",
				"@Account", generalLedgerAccount, "@Date", date, "@Amount", amount, "@Reference", reference, "@Oid", analysisOid);
		}
	}
}
