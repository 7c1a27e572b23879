/*
 * Prints a stored account statement using AnalysisReport. Init loads the AccountStatement row
 * together with its account code and its entity, branch and account type names. It calls the base
 * class's Where, FilterDates, Filter, Read and Layout in that order to set up the account's
 * transaction list for the statement's opening and closing dates. It then adds header and footer
 * bands built from the balances stored on the statement.
 */
using System;
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;

namespace Veldazo.Report
{
	/// <summary>
	/// An account's statement: the account, its opening balance, the month's transactions and the closing balance.
	/// </summary>
	public class AccountStatementReport : AnalysisReport
	{
		public void Init(int accountStatementOid, bool includeTransactions, bool includeAllocated, bool includePoints, bool includeInterest, bool copy, string message,
			bool printBranchDetails, bool suppressAccountType)
		{
			// Rows[0] throws when no statement has that Oid. The opening and closing balances
			// shown come from this row, not from the transactions listed.
			DataRow statement = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable("SELECT AccountStatement.*, Account.Code, Entity.Description AS Name, " +
				"Branch.Description AS BranchDescription, AccountType.Description AS AccountTypeDescription FROM AccountStatement INNER JOIN Account ON Account.Oid = AccountStatement.Account " +
				"LEFT JOIN Entity ON Entity.Oid = Account.MainEntity LEFT JOIN Branch ON Branch.Oid = Account.Branch LEFT JOIN AccountType ON AccountType.Oid = Account.AccountType " +
				"WHERE AccountStatement.Oid = @Oid", "@Oid", accountStatementOid).Rows[0];
			if (copy)
				Watermark.Text = "COPY";
			Where("T.Account = @p", statement["Account"]);
			FilterDates("T.TransactionDate", HelperObject.ObjectToDateTime(statement["OpeningDate"]), HelperObject.ObjectToDateTime(statement["ClosingDate"]));
			Filter(!includeTransactions, "1 = 0");
			Layout("Transactions", Read("SELECT T.TransactionDate, T.OurReference AS Reference, T.Description, T.Amount FROM AccountTransaction T", "T.TransactionDate, T.Oid"), null, false,
				"TransactionDate", "Reference", "Description", "Amount");
			ReportHeaderBand header = new ReportHeaderBand();
			AddLines(header, "STATEMENT", statement["Code"] + "  " + statement["Name"], printBranchDetails ? "Branch: " + statement["BranchDescription"] : null,
				suppressAccountType ? null : "Account Type: " + statement["AccountTypeDescription"], "Statement to " + HelperObject.ObjectToDateTime(statement["ClosingDate"]).ToString("dd-MMM-yy"),
				"Opening Balance: " + HelperObject.ObjectToDecimal(statement["OpeningBalance"]).ToString("n2"));
			ReportFooterBand footer = new ReportFooterBand();
			AddLines(footer, "Closing Balance: " + HelperObject.ObjectToDecimal(statement["ClosingBalance"]).ToString("n2"), message);
			Bands.Add(header);
			Bands.Add(footer);
		}

		private static void AddLines(Band band, params string[] lines)
		{
			foreach (string line in lines)
				if (!string.IsNullOrEmpty(line))
					band.Controls.Add(new XRLabel { Text = line, LocationFloat = new PointFloat(0, band.Controls.Count * 18), SizeF = new SizeF(600, 18), Font = new Font("Arial", 8F) });
		}
	}
}
