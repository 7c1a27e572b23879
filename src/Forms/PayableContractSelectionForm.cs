/*
 * Picks one supplier contract. The caller sets StockOid, or passes
 * PayableContractPassedInDataTable, and may set BranchOid. Load fills the grid from a copy of the
 * passed table, or else from the service's valid contracts for the stock. A branch filter is
 * applied through the table's DefaultView. Accept and a double-click take the highlighted row.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Lists the supplier contracts for a stock item (or the table passed in), for any branch or
	/// the branch given (any when 0). Accept sets PayableContractSelectedDR to the highlighted
	/// contract; Cancel leaves it null.
	/// </summary>
	public class PayableContractSelectionForm : BaseForm
	{
		public int StockOid;
		public int BranchOid;
		/// <summary>
		/// When this is set, StockOid is not used. The table is copied so the branch filter does
		/// not touch the caller's table.
		/// </summary>
		public DataTable PayableContractPassedInDataTable;
		public PayableContractDR PayableContractSelectedDR;
		private DataGridViewBase dataGridViewBase1;

		public PayableContractSelectionForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.dataGridViewBase1 = new DataGridViewBase();
			this.SuspendLayout();
			this.dataGridViewBase1.Location = new System.Drawing.Point(10, 10);
			this.dataGridViewBase1.Size = new System.Drawing.Size(660, 300);
			this.dataGridViewBase1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.dataGridViewBase1.TabIndex = 0;
			this.dataGridViewBase1.Columns.Add(NewColumn("SupplierContractRef", "Contract Ref"));
			this.dataGridViewBase1.Columns.Add(NewColumn("Price", "Price"));
			this.dataGridViewBase1.Columns.Add(NewColumn("DiscountPercent", "Disc %"));
			this.dataGridViewBase1.Columns.Add(NewColumn("MinimumOrderQuantity", "Min Qty"));
			this.dataGridViewBase1.Columns.Add(NewColumn("Branch", "Branch"));
			this.dataGridViewBase1.Columns.Add(NewColumn("StartDate", "Start"));
			this.dataGridViewBase1.Columns.Add(NewColumn("EndDate", "End"));
			this.dataGridViewBase1.DoubleClick += delegate { AcceptAndClose(); };
			this.ClientSize = new System.Drawing.Size(680, 370);
			this.Controls.Add(this.dataGridViewBase1);
			this.Text = "Payable Contracts";
			this.Load += new System.EventHandler(this.PayableContractSelectionForm_Load);
			this.MoveCancelAndAcceptButton();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Name and DataPropertyName are the same, so each column shows the data column of that
		/// name.
		/// </summary>
		private static DataGridViewTextBoxColumn NewColumn(string name, string headerText)
		{
			DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
			column.Name = name;
			column.DataPropertyName = name;
			column.HeaderText = headerText;
			return column;
		}

		private void PayableContractSelectionForm_Load(object sender, EventArgs e)
		{
			try
			{
				DataTable table = PayableContractPassedInDataTable != null ? PayableContractPassedInDataTable.Copy()
					: ClientApplicationManager.Instance.Factory.GetPayableService().GetDataSetOfValidContractsForStock(StockOid).Tables[0];
				if (BranchOid != 0)
					table.DefaultView.RowFilter = "Branch IS NULL OR Branch = 0 OR Branch = " + BranchOid;
				dataGridViewBase1.SetDefaultsForADataGridView();
				dataGridViewBase1.DataSource = table.DefaultView;
				// The count is of the filtered view, not of the whole table.
				StatusStripText = "Count: " + table.DefaultView.Count;
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		public override bool HandleAccept()
		{
			DataRow row = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
			// With no row highlighted this stays null, yet Accept still returns true.
			PayableContractSelectedDR = row == null ? null : new PayableContractDR(row);
			return true;
		}

		public override bool HandleCancel()
		{
			PayableContractSelectedDR = null;
			return true;
		}
	}
}
