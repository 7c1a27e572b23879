// Placeholders for forms and a report owned by issues 3, 5 and 6 (removed when their code is merged).
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>Lists the errors of the LLError table with their LLErrorLine lines.</summary>
	public class LLErrorDisplayDialog : BaseForm
	{
		private readonly ListBox listBox = new ListBox { Dock = DockStyle.Top, Height = 400 };

		public void Init(DataSet dataSet)
		{
			foreach (DataRow row in dataSet.Tables["LLError"].Rows)
				listBox.Items.Add(row["Description"]);
			foreach (DataRow row in dataSet.Tables["LLErrorLine"].Rows)
				listBox.Items.Add("  " + row["Message"]);
		}
	}

	/// <summary>Shows a sales order's lines.</summary>
	public class SalesOrderEdit : BaseEditForm
	{
		public DataSet DataSet;

		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);
			Text = "Sales Order " + new SalesOrderDR(DataSet).Code;
			Controls.Add(new DataGridView { DataSource = DataSet.Tables["SalesOrderLine"], Dock = DockStyle.Top, Height = 380 });
		}
	}

	/// <summary>The account's communication tab; Accept hands the DataSet back.</summary>
	public class ReceivableAccountEdit : BaseEditForm
	{
		public DataSet DataSet;
		public TabControl tabControl1 = new TabControl { Dock = DockStyle.Top, Height = 380 };
		public TabPage tabPage_Communication = new TabPage("Communication");

		public ReceivableAccountEdit()
		{
			tabControl1.TabPages.Add(tabPage_Communication);
			Controls.Add(tabControl1);
		}

		public override bool HandleAccept()
		{
			if (AcceptHandler != null)
				AcceptHandler(DataSet);
			return true;
		}
	}
}

namespace Veldazo.Report
{
	/// <summary>The invoices' lines, a group per invoice.</summary>
	public class ReceivableInvoiceReport : AnalysisReport
	{
		public void Init(List<int> receivableInvoiceOids, bool forEmail, string watermarkText)
		{
			Watermark.Text = watermarkText;
			Filter(true, "I.Oid IN (" + string.Join(", ", receivableInvoiceOids.ConvertAll(x => Parameter(x))) + ")");
			Layout("Invoice", Read(InvoiceLineSelect, "InvoiceNo, L.Oid"), "InvoiceNo", false, "InvoiceNo", "InvoiceDate", "AccountCode", "StockCode", "Description", "Quantity", "Price", "Sales");
		}
	}
}
