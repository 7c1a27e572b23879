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
			// Issue 6
			// Issue 7
			// Issue 8
			AddMenuItem("&Payables", "&Manage Payments", delegate { return new PayableManagePaymentsForm(); });
			AddMenuItem("&Payables", "New &Sundry Invoice", delegate { return new PayableInvoiceNewSundryInvoice(); });
			AddMenuItem("&Payables", "Match Supplier &Statement", delegate { return new PayableAutoAllocateSupplierTransactionsForm(); });
			AddMenuItem("&Payables", "&One-off Goods Return", delegate { return new PayableOneOffReturnGoodsEdit(); });
			AddMenuItem("&Payables", "&Review Should Order", delegate { return new PayableReviewShouldOrderForm(); });
			AddMenuItem("&Payables", "Load &Contracts File", delegate { return new PayableContractLoadFileForm(); });
			AddMenuItem("&Payables", "Import &Bank Accounts", delegate { return new PayableImportBankAccountForm(); });
			AddMenuItem("&Reports", "&Delivery Note Analysis", delegate { return new PayableDeliveryNoteAnalysisEdit(); });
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
