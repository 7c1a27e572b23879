/*
 * Shows, read-only, up to 50 purchase-order lines of one stock item. The query runs once in the
 * constructor, after InitializeComponent has made the grid. The grid builds its columns from the
 * result, and Accept is hidden, so the form only closes.
 */
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>The stock's latest purchases: order, date, supplier, quantity and price.</summary>
	public class StockLastBoughtForm : BaseForm
	{
		private DataGridViewBase dataGridViewBase1;

		public StockLastBoughtForm(int stockOid)
		{
			InitializeComponent();
			// The outer joins keep a line whose order has no payable account or main entity, with
			// an empty Supplier. Lines with equal order dates are ordered by the higher order Oid.
			dataGridViewBase1.DataSource = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable(
				"SELECT TOP 50 PO.Code AS PurchaseOrder, PO.OrderDate, E.Description AS Supplier, POL.Quantity, POL.Price, POL.DiscountPercent, POL.DiscountedPrice " +
				"FROM PurchaseOrderLine POL INNER JOIN PurchaseOrder PO ON PO.Oid = POL.PurchaseOrder LEFT OUTER JOIN Account A ON A.Oid = PO.PayableAccount " +
				"LEFT OUTER JOIN Entity E ON E.Oid = A.MainEntity WHERE POL.Stock = @Stock ORDER BY PO.OrderDate DESC, PO.Oid DESC", "@Stock", stockOid);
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
			// StockLastBoughtForm
			//
			this.button_Accept.Visible = false;
			this.Controls.Add(this.dataGridViewBase1);
			this.Name = "StockLastBoughtForm";
			this.Text = "Stock Last Bought";
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
