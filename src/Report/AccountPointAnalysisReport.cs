/*
 * Builds a point-balance report in code. Init selects the accounts whose point or secondary point
 * balance is non-zero. It narrows them by type group and by branch when those fields are non-zero,
 * binds the table, and then adds header, column-heading, detail and footer bands. The footer
 * totals both balances over the rows fetched. Set AccountTypeGroupOid and BranchOid before calling
 * Init.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DevExpress.XtraReports.UI;

namespace Veldazo.Report
{
	/// <summary>The point and secondary point balances of the accounts with points, for an account type group and branch (zero: all).</summary>
	public class AccountPointAnalysisReport : XtraReport
	{
		public int AccountTypeGroupOid;
		public int BranchOid;

		public void Init()
		{
			string sql = "SELECT A.Code, A.Description, T.Code AS AccountTypeCode, B.Code AS BranchCode, A.PointBalance, A.PointSecondaryBalance FROM Account A "
				+ "LEFT OUTER JOIN AccountType T ON T.Oid = A.AccountType LEFT OUTER JOIN Branch B ON B.Oid = A.Branch WHERE (A.PointBalance <> 0 OR A.PointSecondaryBalance <> 0)";
			// The pairs list holds each name followed by its value, in the order the placeholders
			// are added, and goes to GetDataTable as one flat array. For example, with both
			// filters set it is {"@Group", g, "@Branch", b}.
			List<object> pairs = new List<object>();
			if (AccountTypeGroupOid != 0)
			{
				sql += " AND T.AccountTypeGroup = @Group";
				pairs.AddRange(new object[] { "@Group", AccountTypeGroupOid });
			}
			if (BranchOid != 0)
			{
				sql += " AND A.Branch = @Branch";
				pairs.AddRange(new object[] { "@Branch", BranchOid });
			}
			DataTable table = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable(sql + " ORDER BY A.Code", pairs.ToArray());
			DataSource = table;
			ReportHeaderBand header = new ReportHeaderBand();
			header.Controls.Add(ReportLabel.New(ClientApplicationManager.Instance.DatabaseManagerDR.Name + " - Account Point Analysis " + DateTime.Now.ToString("dd-MMM-yy"), null, 0, 0, 650));
			PageHeaderBand pageHeader = new PageHeaderBand();
			DetailBand detail = new DetailBand();
			string[] captions = { "Account", "Description", "Type", "Branch", "Points", "Secondary" };
			float[] lefts = { 0, 100, 330, 420, 500, 600 };
			float[] widths = { 90, 220, 80, 70, 90, 90 };
			for (int i = 0; i < captions.Length; i++)
			{
				pageHeader.Controls.Add(ReportLabel.New(captions[i], null, lefts[i], 0, widths[i], null, i > 3));
				// Detail cells bind by column index, so the six captions, lefts and widths must
				// keep the SELECT's column order. From index 4 on, the columns are the two
				// balances, which are formatted n2.
				detail.Controls.Add(ReportLabel.New(null, table.Columns[i].ColumnName, lefts[i], 0, widths[i], i > 3 ? "n2" : null, i > 3));
			}
			ReportFooterBand footer = new ReportFooterBand();
			footer.Controls.Add(ReportLabel.New("Total (" + table.Rows.Count + " accounts)", null, 100, 0, 220));
			footer.Controls.Add(ReportLabel.New(Sum(table, "PointBalance").ToString("n2"), null, 500, 0, 90, null, true));
			footer.Controls.Add(ReportLabel.New(Sum(table, "PointSecondaryBalance").ToString("n2"), null, 600, 0, 90, null, true));
			Bands.AddRange(new Band[] { header, pageHeader, detail, footer });
		}

		private static decimal Sum(DataTable table, string column)
		{
			decimal total = 0;
			foreach (DataRow row in table.Rows)
				total += HelperObject.ObjectToDecimal(row[column]);
			return total;
		}
	}
}
