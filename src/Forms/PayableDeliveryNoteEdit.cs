/*
 * Shows one delivery note. The caller sets DataRowPassed; Load takes only its Oid and fetches a
 * fresh delivery note DataSet. The first DeliveryNote row fills the title and a two-line header.
 * The DeliveryNoteLine table fills the grid. The form only displays data and saves nothing.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Shows one delivery note (the row passed) with its lines: the supplier's delivery note,
	/// when and by whom it was received, and the quantities received against each order line.
	/// </summary>
	public class PayableDeliveryNoteEdit : BaseEditForm
	{
		public DataRow DataRowPassed;
		private System.Windows.Forms.Label label_Header;
		private DataGridViewBase dataGridViewBase1;

		public PayableDeliveryNoteEdit()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.label_Header = new System.Windows.Forms.Label();
			this.dataGridViewBase1 = new DataGridViewBase();
			this.SuspendLayout();
			this.label_Header.Location = new System.Drawing.Point(10, 10);
			this.label_Header.Size = new System.Drawing.Size(660, 40);
			this.dataGridViewBase1.Location = new System.Drawing.Point(10, 55);
			this.dataGridViewBase1.Size = new System.Drawing.Size(660, 260);
			this.dataGridViewBase1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.dataGridViewBase1.TabIndex = 0;
			this.dataGridViewBase1.Columns.Add(NewColumn("StockCode", "Code"));
			this.dataGridViewBase1.Columns.Add(NewColumn("StockDescription", "Description"));
			this.dataGridViewBase1.Columns.Add(NewColumn("PurchaseOrderLineSupplierNotes", "Supplier Notes"));
			this.dataGridViewBase1.Columns.Add(NewColumn("Quantity", "Quantity"));
			this.dataGridViewBase1.Columns.Add(NewColumn("PurchaseOrderLineDiscountedPrice", "Price"));
			this.ClientSize = new System.Drawing.Size(680, 370);
			this.Controls.Add(this.label_Header);
			this.Controls.Add(this.dataGridViewBase1);
			this.Text = "Delivery Note";
			this.Load += new System.EventHandler(this.PayableDeliveryNoteEdit_Load);
			this.MoveCancelAndAcceptButton();
			this.ResumeLayout(false);
		}

		private static DataGridViewTextBoxColumn NewColumn(string name, string headerText)
		{
			DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
			column.Name = name;
			column.DataPropertyName = name;
			column.HeaderText = headerText;
			return column;
		}

		private void PayableDeliveryNoteEdit_Load(object sender, EventArgs e)
		{
			try
			{
				// Only the Oid is read from the passed row; every shown value comes from the
				// fetched DataSet.
				DataSet dataSet = ClientApplicationManager.Instance.Factory.GetPayableService().GetDeliveryNoteDataSet(new DeliveryNoteDR(DataRowPassed).Oid);
				// If no header row comes back, the index error is caught below and shown in the
				// status strip.
				DataRow row = dataSet.Tables["DeliveryNote"].Rows[0];
				Text = "Delivery Note " + row["Code"];
				// Amounts are formatted with N2, so 1234.5 shows as "1,234.50" under a culture
				// that uses those separators.
				label_Header.Text = "P/O " + row["PurchaseOrderCode"] + "   Supplier D/N " + row["SupplierDeliveryNote"] + "   Received " + row["ReceivedDateTime"]
					+ " by " + row["StaffDescription"] + "\r\nExcluding tax " + HelperObject.ObjectToDecimal(row["ExcludingTaxAmount"]).ToString("N2")
					+ "   Including tax " + HelperObject.ObjectToDecimal(row["IncludingTaxAmount"]).ToString("N2");
				dataGridViewBase1.SetDefaultsForADataGridView();
				dataGridViewBase1.DataSource = dataSet.Tables["DeliveryNoteLine"];
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}
	}
}
