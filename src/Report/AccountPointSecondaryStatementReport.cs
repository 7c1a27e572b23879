/*
 * Builds one account's secondary point statement in code. Init reads the account and throws if it
 * does not exist. It sums all earlier transactions into the opening balance and fetches the
 * period's transactions in date order, then Oid order. Adding each amount to the opening balance
 * gives the closing balance, so closing equals opening plus the rows listed. The table feeds the
 * detail band, and the header and footer show the fixed opening and closing figures and the
 * message.
 */
using System;
using System.Data;
using DevExpress.XtraReports.UI;

namespace Veldazo.Report
{
	/// <summary>One account's secondary point statement for a period: opening balance, the period's transactions, closing balance.</summary>
	public class AccountPointSecondaryStatementReport : XtraReport
	{
		public void Init(int accountOid, DateTime fromDate, DateTime toDate, bool isReceivable, bool isDeposit, bool isFixedLoan, bool isVariableLoan, bool showInternalNotes, string message)
		{
			DataAccess dataAccess = ClientApplicationManager.Instance.Factory.DataAccess;
			DataTable account = dataAccess.GetDataTable("SELECT A.Code, A.Description, E.Description AS EntityDescription FROM Account A LEFT OUTER JOIN Entity E ON E.Oid = A.MainEntity WHERE A.Oid = @Oid", "@Oid", accountOid);
			if (account.Rows.Count == 0)
				throw new Exception("Account " + accountOid + " not found");
			// The opening balance takes only strictly earlier dates, so no transaction counts both
			// there and in the period. COALESCE gives 0 when there are none.
			decimal opening = HelperObject.ObjectToDecimal(dataAccess.ExecuteScalar("SELECT COALESCE(SUM(Amount), 0) FROM AccountPointSecondaryTransaction WHERE Account = @Oid AND ValueDate < @From",
				"@Oid", accountOid, "@From", fromDate.Date));
			// The period includes both end dates: it runs from fromDate at midnight up to, but not
			// including, the day after toDate. For example, 1 Mar to 31 Mar selects ValueDate >= 1
			// Mar 00:00 and < 1 Apr 00:00, so entries timed during 31 Mar are included.
			DataTable table = dataAccess.GetDataTable("SELECT ValueDate, Reference, Description, InternalNotes, Amount FROM AccountPointSecondaryTransaction WHERE Account = @Oid AND ValueDate >= @From AND ValueDate < @To ORDER BY ValueDate, Oid",
				"@Oid", accountOid, "@From", fromDate.Date, "@To", toDate.Date.AddDays(1));
			decimal closing = opening;
			foreach (DataRow row in table.Rows)
				closing += HelperObject.ObjectToDecimal(row["Amount"]);
			DataSource = table;
			DataRow accountRow = account.Rows[0];
			ReportHeaderBand header = new ReportHeaderBand();
			header.Controls.Add(ReportLabel.New(ClientApplicationManager.Instance.DatabaseManagerDR.Name + " - Point Secondary Statement", null, 0, 0, 650));
			header.Controls.Add(ReportLabel.New(accountRow["Code"] + " " + accountRow["Description"] + "  " + accountRow["EntityDescription"], null, 0, 20, 650));
			header.Controls.Add(ReportLabel.New(fromDate.ToString("dd-MMM-yy") + " to " + toDate.ToString("dd-MMM-yy"), null, 0, 40, 650));
			header.Controls.Add(ReportLabel.New("Opening balance", null, 110, 60, 250));
			header.Controls.Add(ReportLabel.New(opening.ToString("n2"), null, 500, 60, 120, null, true));
			DetailBand detail = new DetailBand();
			detail.Controls.Add(ReportLabel.New(null, "ValueDate", 0, 0, 100, "dd-MMM-yy"));
			detail.Controls.Add(ReportLabel.New(null, "Reference", 110, 0, 120));
			detail.Controls.Add(ReportLabel.New(null, "Description", 240, 0, 250));
			detail.Controls.Add(ReportLabel.New(null, "Amount", 500, 0, 120, "n2", true));
			// When asked for, internal notes print on a second line under the description.
			if (showInternalNotes)
				detail.Controls.Add(ReportLabel.New(null, "InternalNotes", 240, 20, 380));
			ReportFooterBand footer = new ReportFooterBand();
			footer.Controls.Add(ReportLabel.New("Closing balance", null, 110, 0, 250));
			footer.Controls.Add(ReportLabel.New(closing.ToString("n2"), null, 500, 0, 120, null, true));
			footer.Controls.Add(ReportLabel.New(message, null, 0, 20, 650));
			Bands.AddRange(new Band[] { header, detail, footer });
		}
	}
}
