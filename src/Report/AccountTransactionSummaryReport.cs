/*
 * Prints an account's transactions with a running balance. Init reads the account and throws if it
 * does not exist, then loads every transaction in date order, then Oid order, and fills Balance
 * with the running total. When outstandingOnly is set, it drops every row up to and including the
 * last one where the balance reached zero. The footer shows the full total, which equals the
 * balance on the last row kept. The report's Name is set to the title and the account code.
 */
using System;
using System.Data;
using DevExpress.XtraReports.UI;

namespace Veldazo.Report
{
	/// <summary>
	/// An account's transactions with a running balance under a title (e.g. a pro-forma statement): all
	/// transactions, or only those after the last zero balance when outstandingOnly is set.
	/// </summary>
	public class AccountTransactionSummaryReport : XtraReport
	{
		public void Init(int accountOid, bool outstandingOnly, bool showReceivable, bool showPayable, bool showPoints, bool showEntity, bool showInternal, string title)
		{
			DataAccess dataAccess = ClientApplicationManager.Instance.Factory.DataAccess;
			DataTable account = dataAccess.GetDataTable("SELECT A.Code, A.Description, E.Description AS EntityDescription FROM Account A LEFT OUTER JOIN Entity E ON E.Oid = A.MainEntity WHERE A.Oid = @Oid", "@Oid", accountOid);
			if (account.Rows.Count == 0)
				throw new Exception("Account " + accountOid + " not found");
			DataTable table = dataAccess.GetDataTable("SELECT TransactionDate, Reference, Amount, Amount AS Balance FROM AccountTransaction WHERE Account = @Oid ORDER BY TransactionDate, Oid", "@Oid", accountOid);
			// The Balance alias gives a column to fill; ReadOnly is cleared so the loop can
			// overwrite it.
			table.Columns["Balance"].ReadOnly = false;
			decimal balance = 0;
			// firstOutstanding is the index just after the last zero balance. For example, amounts
			// 50, -50, 30 give balances 50, 0, 30 and firstOutstanding 2, so rows 0 and 1 are
			// dropped.
			int firstOutstanding = 0;
			for (int i = 0; i < table.Rows.Count; i++)
			{
				balance += HelperObject.ObjectToDecimal(table.Rows[i]["Amount"]);
				table.Rows[i]["Balance"] = balance;
				if (balance == 0)
					firstOutstanding = i + 1;
			}
			if (outstandingOnly)
				for (int i = firstOutstanding - 1; i >= 0; i--)
					table.Rows.RemoveAt(i);
			DataSource = table;
			DataRow accountRow = account.Rows[0];
			ReportHeaderBand header = new ReportHeaderBand();
			header.Controls.Add(ReportLabel.New(ClientApplicationManager.Instance.DatabaseManagerDR.Name + " - " + title, null, 0, 0, 650));
			header.Controls.Add(ReportLabel.New(accountRow["Code"] + " " + accountRow["Description"] + (showEntity ? "  " + accountRow["EntityDescription"] : ""), null, 0, 20, 650));
			header.Controls.Add(ReportLabel.New("Printed " + DateTime.Now.ToString("dd-MMM-yy"), null, 0, 40, 650));
			PageHeaderBand pageHeader = new PageHeaderBand();
			pageHeader.Controls.Add(ReportLabel.New("Date", null, 0, 0, 100));
			pageHeader.Controls.Add(ReportLabel.New("Reference", null, 110, 0, 250));
			pageHeader.Controls.Add(ReportLabel.New("Amount", null, 370, 0, 120, null, true));
			pageHeader.Controls.Add(ReportLabel.New("Balance", null, 500, 0, 120, null, true));
			DetailBand detail = new DetailBand();
			detail.Controls.Add(ReportLabel.New(null, "TransactionDate", 0, 0, 100, "dd-MMM-yy"));
			detail.Controls.Add(ReportLabel.New(null, "Reference", 110, 0, 250));
			detail.Controls.Add(ReportLabel.New(null, "Amount", 370, 0, 120, "n2", true));
			detail.Controls.Add(ReportLabel.New(null, "Balance", 500, 0, 120, "n2", true));
			ReportFooterBand footer = new ReportFooterBand();
			footer.Controls.Add(ReportLabel.New("Balance due", null, 110, 0, 250));
			footer.Controls.Add(ReportLabel.New(balance.ToString("n2"), null, 500, 0, 120, null, true));
			Bands.AddRange(new Band[] { header, pageHeader, detail, footer });
			Name = title + " " + accountRow["Code"];
		}
	}
}
