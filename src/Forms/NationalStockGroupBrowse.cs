/*
 * Browses the national price file's stock groups. The constructor calls LoginNationalStock before
 * it builds the controls. Load runs a search only when the code or keyword box already holds text.
 * HandleSearch matches the code as a prefix and adds the keyword conditions, then fills the grid
 * and shows the row count. HandleClear empties both boxes and searches again. HandleAccept works
 * only in lookup mode: it wraps the highlighted row and passes it to AcceptHandler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Searches the national price file's stock groups by code and keywords; in lookup mode Accept
	/// returns the highlighted group as a NationalStockGroupDR.
	/// </summary>
	public class NationalStockGroupBrowse : BaseBrowseForm
	{
		public UpperCaseEdit upperCaseEdit_Code;
		public UpperCaseEdit upperCaseEdit_Keywords;
		private Label label1;
		private Label label2;
		private DataGridViewBase dataGridViewBase1;
		private DataGridViewTextBoxColumn Code;
		private DataGridViewTextBoxColumn Description;
		private DataGridViewTextBoxColumn CategoryCode;

		public NationalStockGroupBrowse()
		{
			ClientApplicationManager.Instance.LoginNationalStock();
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.upperCaseEdit_Code = new UpperCaseEdit();
			this.label2 = new Label();
			this.upperCaseEdit_Keywords = new UpperCaseEdit();
			this.dataGridViewBase1 = new DataGridViewBase();
			this.Code = new DataGridViewTextBoxColumn();
			this.Description = new DataGridViewTextBoxColumn();
			this.CategoryCode = new DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
			this.SuspendLayout();
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Size = new System.Drawing.Size(150, 20);
			this.label1.Text = "Code";
			this.upperCaseEdit_Code.Location = new System.Drawing.Point(12, 29);
			this.upperCaseEdit_Code.Size = new System.Drawing.Size(150, 20);
			this.upperCaseEdit_Code.TabIndex = 1;
			this.label2.Location = new System.Drawing.Point(180, 9);
			this.label2.Size = new System.Drawing.Size(300, 20);
			this.label2.Text = "Keywords";
			this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(180, 29);
			this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(300, 20);
			this.upperCaseEdit_Keywords.TabIndex = 2;
			this.dataGridViewBase1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.dataGridViewBase1.AutoGenerateColumns = false;
			this.dataGridViewBase1.Columns.AddRange(new DataGridViewColumn[] { this.Code, this.Description, this.CategoryCode });
			this.dataGridViewBase1.Location = new System.Drawing.Point(12, 60);
			this.dataGridViewBase1.Size = new System.Drawing.Size(768, 355);
			this.dataGridViewBase1.TabIndex = 3;
			this.Code.DataPropertyName = "Code";
			this.Code.HeaderText = "Code";
			this.Code.Width = 150;
			this.Description.DataPropertyName = "Description";
			this.Description.HeaderText = "Description";
			this.Description.Width = 400;
			this.CategoryCode.DataPropertyName = "NationalStockCategoryCode";
			this.CategoryCode.HeaderText = "Category";
			this.CategoryCode.Width = 150;
			this.Controls.Add(this.dataGridViewBase1);
			this.Controls.Add(this.upperCaseEdit_Keywords);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.upperCaseEdit_Code);
			this.Controls.Add(this.label1);
			this.Text = "National Stock Groups";
			this.Load += new EventHandler(this.NationalStockGroupBrowse_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void NationalStockGroupBrowse_Load(object sender, EventArgs e)
		{
			MoveCancelAndAcceptButton();
			SetDefaultControlDetails(dataGridViewBase1);
			// The edit boxes are public, so a caller can preset them; otherwise the grid stays
			// empty until the user searches.
			if (upperCaseEdit_Code.Text.Length > 0 || upperCaseEdit_Keywords.Text.Length > 0)
				HandleSearch();
		}

		public override void HandleSearch()
		{
			try
			{
				// The left outer join keeps groups that have no category; their
				// NationalStockCategoryCode is null and the Category column shows blank.
				string sql = "SELECT G.*, C.Code AS NationalStockCategoryCode FROM NationalStockGroup G "
					+ "LEFT OUTER JOIN NationalStockCategory C ON C.Oid = G.NationalStockCategory WHERE G.Code LIKE @Code";
				// The trailing % makes the code a prefix match: "AB" becomes "AB%" and matches
				// "AB12". An empty box becomes "%" and matches every code. The list holds name,
				// value, name, value in turn.
				List<object> parameters = new List<object> { "@Code", upperCaseEdit_Code.Text.Trim() + "%" };
				// ISNULL keeps a null description from making the whole concatenation null, which
				// would leave the row out of every keyword match.
				sql += DataAccess.KeywordConditions("G.Code + ' ' + ISNULL(G.Description, '')", upperCaseEdit_Keywords.Text, parameters);
				DataTable table = ClientApplicationManager.Instance.NationalStockFactory.DataAccess.GetDataTable(sql + " ORDER BY G.Code", parameters.ToArray());
				dataGridViewBase1.DataSource = table;
				StatusStripText = "Count: " + table.Rows.Count;
				dataGridViewBase1.Focus();
			}
			catch (Exception ex)
			{
				// On failure only the message is shown; the grid keeps whatever it showed before.
				StatusStripText = ex.Message;
			}
		}

		public override void HandleClear()
		{
			upperCaseEdit_Code.Text = "";
			upperCaseEdit_Keywords.Text = "";
			HandleSearch();
		}

		public override bool HandleAccept()
		{
			// Outside lookup mode Accept does nothing and returns false.
			if (!InLookup)
				return false;
			try
			{
				NationalStockGroupDR nationalStockGroupDR = new NationalStockGroupDR(dataGridViewBase1.GetHighlightedDataRowFromDataGridView());
				if (AcceptHandler != null)
					AcceptHandler(nationalStockGroupDR);
				return true;
			}
			catch (Exception ex)
			{
				// Any exception, including one from reading the highlighted row, is shown here and
				// Accept returns false.
				StatusStripText = ex.Message;
				return false;
			}
		}
	}
}
