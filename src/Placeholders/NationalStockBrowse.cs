// Placeholder for issue 4's NationalStockBrowse (src/Forms/NationalStockBrowse.cs) until it is merged.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>Searches the national price file by code or keywords; in lookup mode Accept returns the NationalStockDR.</summary>
	public class NationalStockBrowse : BaseBrowseForm
	{
		public bool MaximiseWidth;
		private UpperCaseEdit upperCaseEdit_Code;
		private GeneralTextEdit generalTextEdit_Keywords;
		private DataGridViewBase dataGridViewBase1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;

		public NationalStockBrowse()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.upperCaseEdit_Code = new UpperCaseEdit();
			this.generalTextEdit_Keywords = new GeneralTextEdit();
			this.dataGridViewBase1 = new DataGridViewBase();
			this.dataGridViewBase1.AutoGenerateColumns = true;
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1.Location = new Point(12, 15);
			this.label1.Size = new Size(60, 20);
			this.label1.Text = "Code";
			this.upperCaseEdit_Code.Location = new Point(80, 12);
			this.upperCaseEdit_Code.Size = new Size(150, 20);
			this.upperCaseEdit_Code.TabIndex = 0;
			this.label2.Location = new Point(250, 15);
			this.label2.Size = new Size(70, 20);
			this.label2.Text = "Keywords";
			this.generalTextEdit_Keywords.Location = new Point(320, 12);
			this.generalTextEdit_Keywords.Size = new Size(250, 20);
			this.generalTextEdit_Keywords.TabIndex = 1;
			this.dataGridViewBase1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.dataGridViewBase1.Location = new Point(12, 40);
			this.dataGridViewBase1.Size = new Size(768, 375);
			this.dataGridViewBase1.TabIndex = 2;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.upperCaseEdit_Code);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.generalTextEdit_Keywords);
			this.Controls.Add(this.dataGridViewBase1);
			this.Text = "National Price File";
			this.Load += new EventHandler(this.NationalStockBrowse_Load);
		}

		private void NationalStockBrowse_Load(object sender, EventArgs e)
		{
			SetDefaultControlDetails(dataGridViewBase1);
			if (MaximiseWidth && MdiParent != null)
			{
				Left = 0;
				Width = MdiParent.ClientSize.Width - 10;
			}
		}

		public override void HandleSearch()
		{
			try
			{
				ServiceFactory factory = ClientApplicationManager.Instance.NationalStockFactory ?? ClientApplicationManager.Instance.Factory;
				string sql = "SELECT TOP 500 * FROM NationalStock WHERE Code LIKE @Code";
				System.Collections.Generic.List<object> parameters = new System.Collections.Generic.List<object> { "@Code", upperCaseEdit_Code.Text + "%" };
				foreach (string word in generalTextEdit_Keywords.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
				{
					sql += " AND Code + ' ' + ISNULL(Description, '') LIKE @Word" + parameters.Count;
					parameters.Add("@Word" + parameters.Count);
					parameters.Add("%" + word + "%");
				}
				dataGridViewBase1.DataSource = factory.DataAccess.GetDataTable(sql + " ORDER BY Code", parameters.ToArray());
				StatusStripText = "Count: " + dataGridViewBase1.Rows.Count;
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		public override void HandleClear()
		{
			upperCaseEdit_Code.Text = "";
			generalTextEdit_Keywords.Text = "";
			dataGridViewBase1.DataSource = null;
		}

		public override bool HandleAccept()
		{
			try
			{
				DataRow row = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
				if (AcceptHandler != null)
					AcceptHandler(new NationalStockDR(row));
				return true;
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
				return false;
			}
		}
	}
}
