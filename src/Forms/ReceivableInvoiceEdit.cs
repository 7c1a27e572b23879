/*
 * Shows a saved invoice read-only. The header summarizes the code and totals, the grid lists the
 * line amounts queried by the invoice's Oid, and Preview opens the invoice report for that one
 * invoice.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>Shows an invoice: its header and its lines, with a preview of the invoice report.</summary>
	public class ReceivableInvoiceEdit : BaseEditForm
	{
		public DataSet DataSet;
		private GeneralTextEdit generalTextEdit_Header;
		private DataGridViewBase dataGridViewBase_Lines;
		private System.Windows.Forms.Button button_Preview;

		public ReceivableInvoiceEdit()
		{
			InitializeComponent();
		}

		/// <summary>
		/// This is the Oid of the first row of the first table, which Load and Preview both use.
		/// </summary>
		private int InvoiceOid
		{
			get { return HelperObject.ObjectToInt(DataSet.Tables[0].Rows[0]["Oid"]); }
		}

		private void ReceivableInvoiceEdit_Load(object sender, EventArgs e)
		{
			DataRow row = DataSet.Tables[0].Rows[0];
			Text = "Invoice " + HelperObject.ObjectToString(row["Code"]);
			// For example, code INV1 with 1000 excluding tax and 150 tax shows "INV1   Excl.
			// 1,000.00   Tax 150.00   Incl. 1,150.00".
			generalTextEdit_Header.Text = HelperObject.ObjectToString(row["Code"]) + "   Excl. " + HelperObject.ObjectToDecimal(row["TotalExcludingTax"]).ToString("#,##0.00")
				+ "   Tax " + HelperObject.ObjectToDecimal(row["TaxAmount"]).ToString("#,##0.00") + "   Incl. " + HelperObject.ObjectToDecimal(row["TotalIncludingTax"]).ToString("#,##0.00");
			dataGridViewBase_Lines.DataSource = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable(
				"SELECT Description, Quantity, Price, DiscountPercent, DiscountedPrice, ExcludingTaxAmount, TaxAmount, IncludingTaxAmount FROM ReceivableInvoiceLine WHERE ReceivableInvoice = @Oid", "@Oid", InvoiceOid);
		}

		private void button_Preview_Click(object sender, EventArgs e)
		{
			Veldazo.Report.ReceivableInvoiceReport report = new Veldazo.Report.ReceivableInvoiceReport();
			// The report gets a list holding only this invoice's Oid.
			report.Init(new System.Collections.ArrayList { InvoiceOid }, false, "");
			report.ShowPreview();
		}

		private void InitializeComponent()
		{
			this.generalTextEdit_Header = new Veldazo.GeneralTextEdit();
			this.dataGridViewBase_Lines = new Veldazo.DataGridViewBase();
			this.button_Preview = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Lines)).BeginInit();
			this.SuspendLayout();
			//
			// generalTextEdit_Header
			//
			this.generalTextEdit_Header.Location = new System.Drawing.Point(12, 12);
			this.generalTextEdit_Header.Name = "generalTextEdit_Header";
			this.generalTextEdit_Header.ReadOnly = true;
			this.generalTextEdit_Header.Size = new System.Drawing.Size(600, 20);
			this.generalTextEdit_Header.TabIndex = 0;
			//
			// dataGridViewBase_Lines
			//
			this.dataGridViewBase_Lines.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.dataGridViewBase_Lines.AutoGenerateColumns = true;
			this.dataGridViewBase_Lines.Location = new System.Drawing.Point(12, 40);
			this.dataGridViewBase_Lines.Name = "dataGridViewBase_Lines";
			this.dataGridViewBase_Lines.ReadOnly = true;
			this.dataGridViewBase_Lines.Size = new System.Drawing.Size(768, 370);
			this.dataGridViewBase_Lines.TabIndex = 1;
			//
			// button_Preview
			//
			this.button_Preview.Location = new System.Drawing.Point(12, 425);
			this.button_Preview.Name = "button_Preview";
			this.button_Preview.Size = new System.Drawing.Size(97, 22);
			this.button_Preview.TabIndex = 2;
			this.button_Preview.Text = "Preview";
			this.button_Preview.Click += new System.EventHandler(this.button_Preview_Click);
			//
			// ReceivableInvoiceEdit
			//
			this.Controls.Add(this.generalTextEdit_Header);
			this.Controls.Add(this.dataGridViewBase_Lines);
			this.Controls.Add(this.button_Preview);
			this.Name = "ReceivableInvoiceEdit";
			this.Text = "Invoice";
			this.Load += new System.EventHandler(this.ReceivableInvoiceEdit_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Lines)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
