/*
 * Shows, read-only, up to 50 sales-order lines of one stock item, newest entry first, with cost
 * and margin. The constructor queries once, after InitializeComponent has made the grid. Accept is
 * hidden.
 */
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>The stock's latest sales to the account: order, date, quantity and price.</summary>
	public class StockLastSoldForm : BaseForm
	{
		private DataGridViewBase dataGridViewBase1;

		/// <summary>The stock item's sales to any account.</summary>
		public StockLastSoldForm(int stockOid) : this(stockOid, 0)
		{
		}

		/// <summary>
		/// A receivableAccountOid of zero lists sales to every account, as the one-argument
		/// constructor does.
		/// </summary>
		public StockLastSoldForm(int stockOid, int receivableAccountOid)
		{
			InitializeComponent();
			// "@Account = 0 OR" turns the account filter off for zero. Lines with equal entry
			// times are ordered by the higher order Oid.
			dataGridViewBase1.DataSource = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable(
				"SELECT TOP 50 SO.Code AS SalesOrder, SO.EnteredDateTime, SOL.Quantity, SOL.Price, SOL.DiscountPercent, SOL.DiscountedPrice, SOL.CostPriceMarginReport AS Cost, SOL.Margin " +
				"FROM SalesOrderLine SOL INNER JOIN SalesOrder SO ON SO.Oid = SOL.SalesOrder WHERE SOL.Stock = @Stock AND (@Account = 0 OR SO.ReceivableAccount = @Account) " +
				"ORDER BY SO.EnteredDateTime DESC, SO.Oid DESC", "@Stock", stockOid, "@Account", receivableAccountOid);
		}

		private void InitializeComponent()
		{
			this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
			this.SuspendLayout();
			//
			// dataGridViewBase1
			//
			this.dataGridViewBase1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.dataGridViewBase1.AutoGenerateColumns = true;
			this.dataGridViewBase1.Location = new System.Drawing.Point(4, 4);
			this.dataGridViewBase1.Name = "dataGridViewBase1";
			this.dataGridViewBase1.ReadOnly = true;
			this.dataGridViewBase1.Size = new System.Drawing.Size(784, 410);
			this.dataGridViewBase1.TabIndex = 0;
			//
			// StockLastSoldForm
			//
			this.button_Accept.Visible = false;
			this.Controls.Add(this.dataGridViewBase1);
			this.Name = "StockLastSoldForm";
			this.Text = "Stock Last Sold";
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
