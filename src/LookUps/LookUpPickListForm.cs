/*
 * A pick-list form for one LookUp: the constructor stores the lookup and puts the starting text in
 * the filter box, and OnLoad runs the first search. Each search rebinds the grid to the rows that
 * lookUp.GetPickListRows returns for the trimmed filter text. The base form's Search and Clear
 * buttons start a search, and so does Enter in the filter box. Accept reads the Oid column of the
 * current row and passes it as an int to AcceptHandler when one is set. It returns false, with a
 * status message, when no row is current.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// The pick-list every plain lookup browses: the rows of its table (Code, Description) filtered
	/// by the words typed. Accept hands the picked Oid (an int) to AcceptHandler.
	/// </summary>
	public class LookUpPickListForm : BaseBrowseForm
	{
		private readonly LookUp lookUp;
		private System.Windows.Forms.Label label_Filter;
		private System.Windows.Forms.TextBox textBox_Filter;
		private System.Windows.Forms.DataGridView dataGridView1;

		public LookUpPickListForm(LookUp lookUp, string filterText)
		{
			this.lookUp = lookUp;
			InitializeComponent();
			InLookup = true;
			// This runs after InitializeComponent because the text box is created there.
			textBox_Filter.Text = filterText;
		}

		private void InitializeComponent()
		{
			this.label_Filter = new System.Windows.Forms.Label();
			this.textBox_Filter = new System.Windows.Forms.TextBox();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.SuspendLayout();
			this.label_Filter.Location = new System.Drawing.Point(10, 14);
			this.label_Filter.Size = new System.Drawing.Size(90, 20);
			this.label_Filter.Text = "Code or words";
			this.textBox_Filter.Location = new System.Drawing.Point(100, 10);
			this.textBox_Filter.Size = new System.Drawing.Size(250, 20);
			this.textBox_Filter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Filter_KeyDown);
			this.button_Search.Location = new System.Drawing.Point(360, 6);
			this.button_Clear.Location = new System.Drawing.Point(470, 6);
			this.dataGridView1.Location = new System.Drawing.Point(10, 44);
			this.dataGridView1.Size = new System.Drawing.Size(580, 330);
			this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.dataGridView1.AutoGenerateColumns = false;
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.MultiSelect = false;
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridView1.Columns.Add(NewColumn("Code", 30));
			this.dataGridView1.Columns.Add(NewColumn("Description", 70));
			this.ClientSize = new System.Drawing.Size(600, 440);
			this.Controls.Add(this.label_Filter);
			this.Controls.Add(this.textBox_Filter);
			this.Controls.Add(this.dataGridView1);
			this.MoveCancelAndAcceptButton();
			this.ResumeLayout(false);
		}

		private static DataGridViewTextBoxColumn NewColumn(string name, float fillWeight)
		{
			DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
			column.Name = name;
			column.DataPropertyName = name;
			column.HeaderText = name;
			column.FillWeight = fillWeight;
			return column;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			HandleSearch();
			if (dataGridView1.Rows.Count > 0)
				dataGridView1.Focus();
		}

		public override void HandleSearch()
		{
			try
			{
				// If the query throws, the message goes to the status strip and the grid keeps the
				// rows it had.
				dataGridView1.DataSource = lookUp.GetPickListRows(textBox_Filter.Text.Trim());
				StatusStripText = "Count: " + dataGridView1.Rows.Count;
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		public override void HandleClear()
		{
			textBox_Filter.Text = "";
			HandleSearch();
			textBox_Filter.Focus();
		}

		public override bool HandleAccept()
		{
			if (dataGridView1.CurrentRow == null)
			{
				StatusStripText = "Pick a row first";
				return false;
			}
			// This cast needs GetPickListRows to return a DataTable or DataView, whose bound items
			// are DataRowView.
			DataRowView row = (DataRowView)dataGridView1.CurrentRow.DataBoundItem;
			if (AcceptHandler != null)
				AcceptHandler(HelperObject.ObjectToInt(row["Oid"]));
			return true;
		}

		private void textBox_Filter_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				e.Handled = true;
				HandleSearch();
			}
		}
	}
}
