/*
 * Shows one account's transaction totals for each calendar month in a grid that builds its own
 * columns from the query result. Initialise runs the aggregate query, then renames the result
 * columns to the caller's captions, so the grid headers come from those captions. Nothing appears
 * until Initialise is called.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>The account's sales history: per month, the totals of its transactions of each kind.</summary>
	public class AccountMonthUserControl : UserControl
	{
		private DataGridViewBase dataGridViewBase1;

		public AccountMonthUserControl()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.dataGridViewBase1 = new DataGridViewBase();
			this.dataGridViewBase1.AutoGenerateColumns = true;
			this.dataGridViewBase1.Dock = DockStyle.Fill;
			this.dataGridViewBase1.TabIndex = 0;
			this.Controls.Add(this.dataGridViewBase1);
			this.Size = new Size(600, 300);
		}

		/// <summary>Columns headed by the four captions: debits, credits, other, and the month's net.</summary>
		public void Initialise(int accountOid, string debitCaption, string creditCaption, string journalCaption, string cashCaption, AccountTransactionUserControl transactionUserControl)
		{
			dataGridViewBase1.SetDefaultsForADataGridView();
			// Positive amounts sum into Debits and negative ones into Credits, so Credits is zero
			// or negative. For example, amounts 100, -40 and 25 in one month give Debits 125,
			// Credits -40 and Net 85. The newest month comes first.
			DataTable months = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable(
				"SELECT DATEPART(year, TransactionDate) AS [Year], DATEPART(month, TransactionDate) AS [Month], " +
				"SUM(CASE WHEN Amount > 0 THEN Amount ELSE 0 END) AS Debits, SUM(CASE WHEN Amount < 0 THEN Amount ELSE 0 END) AS Credits, SUM(Amount) AS Net " +
				"FROM AccountTransaction WHERE Account = @Account GROUP BY DATEPART(year, TransactionDate), DATEPART(month, TransactionDate) " +
				"ORDER BY DATEPART(year, TransactionDate) DESC, DATEPART(month, TransactionDate) DESC", "@Account", accountOid);
			// The columns are renamed before binding so the generated headers take the new names.
			// A DataTable rejects two columns with the same name, so captions that produce equal
			// names make the rename throw.
			months.Columns["Debits"].ColumnName = debitCaption;
			months.Columns["Credits"].ColumnName = creditCaption + " / " + cashCaption;
			months.Columns["Net"].ColumnName = "Net (" + journalCaption + "s included)";
			dataGridViewBase1.DataSource = months;
		}
	}
}
