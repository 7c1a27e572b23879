/*
 * Queries the national price file through its own data access, after logging in to it when the
 * form is built, and fills a grid of fixed columns. The search refuses to query when no parameters
 * were gathered, and instead focuses the code box and reports in the status strip. Accept does
 * nothing outside lookup mode; in lookup mode it passes the highlighted row to AcceptHandler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Searches the national price file's items by supplier, code and keywords; in lookup mode Accept
	/// returns the highlighted item as a NationalStockDR.
	/// </summary>
	public class NationalStockBrowse : BaseBrowseForm
	{
		/// <summary>When set, the form opens as wide as the main window's work area.</summary>
		public NationalSupplierLookUp nationalSupplierLookUp1;
		public UpperCaseEdit upperCaseEdit_Code;
		public UpperCaseEdit upperCaseEdit_Keywords;
		private Label label1;
		private Label label2;
		private Label label3;
		private DataGridViewBase dataGridViewBase1;

		public NationalStockBrowse()
		{
			// The login happens before any control is created and runs on every new instance.
			ClientApplicationManager.Instance.LoginNationalStock();
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.nationalSupplierLookUp1 = new NationalSupplierLookUp();
			this.label2 = new Label();
			this.upperCaseEdit_Code = new UpperCaseEdit();
			this.label3 = new Label();
			this.upperCaseEdit_Keywords = new UpperCaseEdit();
			this.dataGridViewBase1 = new DataGridViewBase();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
			this.SuspendLayout();
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Size = new System.Drawing.Size(250, 20);
			this.label1.Text = "National Supplier";
			this.nationalSupplierLookUp1.Location = new System.Drawing.Point(12, 29);
			this.nationalSupplierLookUp1.Size = new System.Drawing.Size(250, 20);
			this.nationalSupplierLookUp1.TabIndex = 1;
			this.label2.Location = new System.Drawing.Point(280, 9);
			this.label2.Size = new System.Drawing.Size(150, 20);
			this.label2.Text = "Code";
			this.upperCaseEdit_Code.Location = new System.Drawing.Point(280, 29);
			this.upperCaseEdit_Code.Size = new System.Drawing.Size(150, 20);
			this.upperCaseEdit_Code.TabIndex = 2;
			this.label3.Location = new System.Drawing.Point(448, 9);
			this.label3.Size = new System.Drawing.Size(330, 20);
			this.label3.Text = "Keywords";
			this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(448, 29);
			this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(330, 20);
			this.upperCaseEdit_Keywords.TabIndex = 3;
			this.dataGridViewBase1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.dataGridViewBase1.AutoGenerateColumns = false;
			foreach (string[] column in new string[][] { new string[] { "NationalSupplierName", "Supplier", "120" }, new string[] { "Code", "Code", "100" },
				new string[] { "Brand", "Brand", "80" }, new string[] { "Description", "Description", "250" }, new string[] { "UnitDescription", "Unit", "50" },
				new string[] { "Price", "Price", "70" }, new string[] { "BuyPrice", "Buy Price", "70" }, new string[] { "DiscountPercent", "Discount %", "70" },
				new string[] { "Barcode", "Barcode", "100" }, new string[] { "NationalStockGroupCode", "Group", "80" }, new string[] { "ObsoleteDate", "Obsolete", "80" } })
				this.dataGridViewBase1.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = column[0], HeaderText = column[1], Width = int.Parse(column[2]) });
			this.dataGridViewBase1.Location = new System.Drawing.Point(12, 60);
			this.dataGridViewBase1.Size = new System.Drawing.Size(768, 355);
			this.dataGridViewBase1.TabIndex = 4;
			this.Controls.Add(this.dataGridViewBase1);
			this.Controls.Add(this.upperCaseEdit_Keywords);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.upperCaseEdit_Code);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.nationalSupplierLookUp1);
			this.Controls.Add(this.label1);
			this.Text = "National Price File Items";
			this.Load += new EventHandler(this.NationalStockBrowse_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void NationalStockBrowse_Load(object sender, EventArgs e)
		{
			MoveCancelAndAcceptButton();
			SetDefaultControlDetails(dataGridViewBase1);
		}

		/// <summary>Items of the supplier picked whose codes start with the code and that hold every keyword; nothing without a filter.</summary>
		public override void HandleSearch()
		{
			try
			{
				// Items need a supplier to appear (inner join) but may lack a group, category or
				// discount group. PowerbaseCode is the highest linked NationalPowerbase stock
				// code, or null when there is none. "WHERE 1 = 1" lets each filter append with
				// AND.
				string sql = "SELECT NationalStock.*, NationalSupplier.Name AS NationalSupplierName, NationalSupplier.StockCodeSuffix AS NationalSupplierStockCodeSuffix, "
					+ "NationalStockGroup.Code AS NationalStockGroupCode, NationalStockCategory.Code AS NationalStockCategoryCode, "
					+ "NationalStockDiscountGroup.Code AS NationalStockDiscountGroupCode, "
					+ "(SELECT MAX(StockCode) FROM NationalPowerbase WHERE NationalPowerbase.NationalStock = NationalStock.Oid) AS PowerbaseCode "
					+ "FROM NationalStock INNER JOIN NationalSupplier ON NationalSupplier.Oid = NationalStock.NationalSupplier "
					+ "LEFT OUTER JOIN NationalStockGroup ON NationalStockGroup.Oid = NationalStock.NationalStockGroup "
					+ "LEFT OUTER JOIN NationalStockCategory ON NationalStockCategory.Oid = NationalStockGroup.NationalStockCategory "
					+ "LEFT OUTER JOIN NationalStockDiscountGroup ON NationalStockDiscountGroup.Oid = NationalStock.NationalStockDiscountGroup WHERE 1 = 1";
				List<object> parameters = new List<object>();
				// An IntValue of 0 is taken to mean no supplier was chosen.
				if (nationalSupplierLookUp1.IntValue != 0)
				{
					sql += " AND NationalStock.NationalSupplier = @Supplier";
					parameters.AddRange(new object[] { "@Supplier", nationalSupplierLookUp1.IntValue });
				}
				string code = upperCaseEdit_Code.Text.Trim();
				if (code.Length > 0)
				{
					sql += " AND (NationalStock.Code LIKE @Code OR NationalStock.StandardisedCode LIKE @Code OR NationalStock.ReplacementAlternateCode LIKE @Code)";
					// One parameter serves all three code columns, so a code of "AB12" is sent as
					// "AB12%".
					parameters.AddRange(new object[] { "@Code", code + "%" });
				}
				sql += DataAccess.KeywordConditions("ISNULL(NationalStock.Code, '') + ' ' + ISNULL(NationalStock.StandardisedCode, '') + ' ' + ISNULL(NationalStock.Brand, '') + ' ' "
					+ "+ ISNULL(NationalStock.Description, '') + ' ' + ISNULL(NationalStock.ManufactureMarking, '')", upperCaseEdit_Keywords.Text, parameters);
				// The list holds name and value pairs, so it is empty only when no filter added a
				// parameter.
				if (parameters.Count == 0)
				{
					upperCaseEdit_Code.Focus();
					throw new Exception("Enter a supplier, code or keywords to search the national price file");
				}
				// Runs on NationalStockFactory's data access, not the main Factory that
				// CompanyBrowse uses.
				DataTable table = ClientApplicationManager.Instance.NationalStockFactory.DataAccess.GetDataTable(sql + " ORDER BY NationalStock.Code", parameters.ToArray());
				dataGridViewBase1.DataSource = table;
				StatusStripText = "Count: " + table.Rows.Count;
				dataGridViewBase1.Focus();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		public override void HandleClear()
		{
			upperCaseEdit_Code.Text = "";
			upperCaseEdit_Keywords.Text = "";
			dataGridViewBase1.DataSource = null;
		}

		public override bool HandleAccept()
		{
			// Outside lookup mode, Accept returns false without acting.
			if (!InLookup)
				return false;
			try
			{
				NationalStockDR nationalStockDR = new NationalStockDR(dataGridViewBase1.GetHighlightedDataRowFromDataGridView());
				if (AcceptHandler != null)
					AcceptHandler(nationalStockDR);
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
