using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Warns that a stock item is overstocked: its stock on hand in all branches is more than it
	/// sold in the last six months.
	/// </summary>
	public class StockOverstockWarningForm : BaseForm
	{
		private System.Windows.Forms.Label label_Warning;

		public StockOverstockWarningForm(string warning)
		{
			this.label_Warning = new System.Windows.Forms.Label();
			this.label_Warning.Location = new System.Drawing.Point(12, 12);
			this.label_Warning.Size = new System.Drawing.Size(400, 60);
			this.label_Warning.Text = warning;
			this.ClientSize = new System.Drawing.Size(430, 130);
			this.Controls.Add(this.label_Warning);
			this.Text = "Overstock Warning";
			this.button_Cancel.Visible = false;
			this.button_Accept.Text = "OK";
			this.MoveCancelAndAcceptButton();
		}

		public static void CheckAndDisplayIfOverStocked(int stockOid)
		{
			DataTable table = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable(
				"SELECT S.Code, (SELECT SUM(OnHand) FROM StockBranch WHERE Stock = S.Oid) AS OnHand, " +
				"(SELECT -SUM(SBM.SoldQuantity) FROM StockBranchMonth SBM INNER JOIN StockBranch SB ON SB.Oid = SBM.StockBranch " +
				"WHERE SB.Stock = S.Oid AND SBM.GLMonthEndDate >= @From) AS Sold FROM Stock S WHERE S.Oid = @Oid",
				"@From", HelperDate.GetPriorDate(HelperDate.GetMonthEndDate(DateTime.Today), enumFrequency.SixMonths), "@Oid", stockOid);
			if (table.Rows.Count == 0)
				return;
			decimal onHand = HelperObject.ObjectToDecimal(table.Rows[0]["OnHand"]);
			decimal sold = HelperObject.ObjectToDecimal(table.Rows[0]["Sold"]);
			if (onHand > 0 && onHand > sold)
				using (StockOverstockWarningForm form = new StockOverstockWarningForm(table.Rows[0]["Code"] + " is overstocked: " + onHand.ToString("N2")
					+ " on hand against " + sold.ToString("N2") + " sold in the last six months"))
					form.ShowDialog();
		}
	}
}
