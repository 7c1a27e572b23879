using System;
using System.Data;
using System.Net.Mail;
using Veldazo.Report;

namespace Veldazo
{
	public partial class AccountService
	{
		/// <summary>
		/// Writes the account's statement for the month ending on the closing date: opening balance before the month,
		/// closing balance to its end. Returns the statement's Oid, or 0 when the account already has that statement.
		/// </summary>
		public int CreateStatementForAccount(int accountOid, DateTime closingDate, bool setNextStatementDate, bool replaceExisting)
		{
			DateTime opening = HelperDate.GetMonthBeginDate(closingDate).Date, closing = closingDate.Date;
			object existing = dataAccess.ExecuteScalar("SELECT Oid FROM AccountStatement WHERE Account = @Account AND ClosingDate = @Closing", "@Account", accountOid, "@Closing", closing);
			if (existing != null && !replaceExisting)
				return 0;
			dataAccess.BeginTransaction();
			try
			{
				if (existing != null)
					dataAccess.ExecuteNonQuery("DELETE FROM AccountStatement WHERE Oid = @Oid", "@Oid", existing);
				decimal openingBalance = HelperObject.ObjectToDecimal(dataAccess.ExecuteScalar("SELECT SUM(Amount) FROM AccountTransaction WHERE Account = @Account AND TransactionDate < @Opening", "@Account", accountOid, "@Opening", opening));
				decimal closingBalance = HelperObject.ObjectToDecimal(dataAccess.ExecuteScalar("SELECT SUM(Amount) FROM AccountTransaction WHERE Account = @Account AND TransactionDate < @End", "@Account", accountOid, "@End", closing.AddDays(1)));
				int oid = HelperObject.ObjectToInt(dataAccess.ExecuteScalar("INSERT INTO AccountStatement (Account, OpeningDate, ClosingDate, OpeningBalance, ClosingBalance, CreatedDateTime) VALUES (@Account, @Opening, @Closing, @OpeningBalance, @ClosingBalance, @Now); SELECT SCOPE_IDENTITY()",
					"@Account", accountOid, "@Opening", opening, "@Closing", closing, "@OpeningBalance", openingBalance, "@ClosingBalance", closingBalance, "@Now", DateTime.Now));
				if (setNextStatementDate)
					dataAccess.ExecuteNonQuery("UPDATE Account SET StatementNextDate = @Next, StatementTransactionCountSinceLastStatement = 0 WHERE Oid = @Account",
						"@Next", HelperDate.GetMonthEndDate(closing.AddDays(1)).Date, "@Account", accountOid);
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
			dataAccess.ExecuteNonQuery("INSERT INTO DirectDebit (Account, DueDate, Amount, DiscountPercent, AccountStatement, Description, Processed) VALUES (@Account, @Due, @Amount, @Discount, @Statement, @Description, @Processed)",
				"@Account", accountOid, "@Due", dueDate, "@Amount", Math.Round(amount * (1 - discountPercent / 100m), 2), "@Discount", discountPercent,
				"@Statement", accountStatementOid, "@Description", description, "@Processed", processed);
		}

		/// <summary>Emails the statement to its contact point (else the account's statement contact point) by SMTP.</summary>
		public void TransportStatementForAccount(int staffOid, int accountStatementOid, bool includeTransactions, bool includeAllocated, bool includePoints, bool includeInterest,
			bool markAsTransported, string message, ProgressDelegate progress)
		{
			DataTable table = dataAccess.GetDataTable("SELECT ContactPoint.DeliveryAddress, Account.Code FROM AccountStatement INNER JOIN Account ON Account.Oid = AccountStatement.Account " +
				"LEFT JOIN ContactPoint ON ContactPoint.Oid = COALESCE(AccountStatement.TransportContactPoint, Account.StatementContactPoint) WHERE AccountStatement.Oid = @Oid", "@Oid", accountStatementOid);
			string address = table.Rows.Count == 0 ? "" : HelperObject.ObjectToString(table.Rows[0]["DeliveryAddress"]);
			if (address.Length == 0)
				throw new Exception("Statement " + accountStatementOid + " has no email address");
			AccountStatementReport report = new AccountStatementReport();
			report.Init(accountStatementOid, includeTransactions, includeAllocated, includePoints, includeInterest, false, message, false, false);
			report.CreateDocument();
			DataRow email = dataAccess.GetDataTable("SELECT * FROM EmailManager").Rows[0];
			string from = HelperObject.ObjectToString(dataAccess.ExecuteScalar("SELECT EmailAddress FROM Staff WHERE Oid = @Oid", "@Oid", staffOid));
			using (SmtpClient client = new SmtpClient(HelperObject.ObjectToString(email["SMTPHost"]), HelperObject.ObjectToInt(email["SMTPPort"])))
			using (MailMessage mail = new MailMessage(from.Length > 0 ? from : HelperObject.ObjectToString(email["DefaultEmailAddress"]), address))
			{
				mail.Subject = "Statement for account " + table.Rows[0]["Code"];
				mail.Body = report.DocumentText;
				client.Send(mail);
			}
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
