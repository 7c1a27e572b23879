using System;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// The main window: an MDI parent with one menu per module; each item opens a screen that no
	/// other screen opens.
	/// </summary>
	public class MainForm : Form
	{
		private MenuStrip menuStrip;

		public MainForm()
		{
			menuStrip = new MenuStrip();
			MainMenuStrip = menuStrip;
			Controls.Add(menuStrip);
			IsMdiContainer = true;
			Text = ClientApplicationManager.Instance.DatabaseManagerDR.Name + " - " + ClientApplicationManager.Instance.UserDescription;
			StartPosition = FormStartPosition.Manual;
			Bounds = Screen.PrimaryScreen.WorkingArea;
			WindowState = FormWindowState.Maximized;

			AddMenuItem("&Transport", "&Trucks", delegate { return new TruckBrowse(); });
			// Issue 3
			// Issue 4
			// Issue 5
			AddMenuItem("&Sales", "&New Sales Quote", delegate { return new SalesQuoteEdit { DataSet = ClientApplicationManager.Instance.Factory.GetReceivableService().GetNewSalesQuoteDataSet() }; });
			AddMenuItem("&Sales", "Sales &Quote...", delegate
			{
				LookUpPickListForm pickList = new LookUpPickListForm(new SalesQuoteLookUp(), "") { Text = "Pick Sales Quote" };
				pickList.AcceptHandler = delegate(object oid)
				{
					SalesQuoteEdit form = new SalesQuoteEdit { DataSet = ClientApplicationManager.Instance.Factory.GetReceivableService().GetSalesQuoteDataSet((int)oid), MdiParent = this, MaximiseHeight = true };
					form.Show();
				};
				return pickList;
			});
			AddMenuItem("&Receivables", "&Accounts", delegate { return new ReceivableAccountBrowse(); });
			AddMenuItem("&Receivables", "&Recurring Invoices", delegate { return new ReceivableRecurringInvoiceBrowse(); });
			// Issue 6
			// Issue 7
			// Issue 8
			// Issue 9
			// Issue 10
			// Issue 11
			ToolStripMenuItem window = new ToolStripMenuItem("&Window");
			menuStrip.Items.Add(window);
			menuStrip.MdiWindowListItem = window;
		}

		/// <summary>Adds an item to the module's menu (made on first use) that opens the form.</summary>
		public void AddMenuItem(string menu, string item, Func<Form> createForm)
		{
			ToolStripMenuItem menuItem = (ToolStripMenuItem)menuStrip.Items[menu];
			if (menuItem == null)
			{
				menuItem = new ToolStripMenuItem(menu) { Name = menu };
				menuStrip.Items.Add(menuItem);
			}
			menuItem.DropDownItems.Add(item, null, delegate
			{
				try
				{
					Form form = createForm();
					form.MdiParent = this;
					form.Show();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, item.Replace("&", ""), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			});
		}
	}
}
