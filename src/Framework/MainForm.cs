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
			AddMenuItem("&Sales", "Sales &Orders", delegate { return new SalesOrderBrowse(); });
			AddMenuItem("&Sales", "Sales Order &Margins", delegate { return new SalesOrderMarginBrowse(); });
			AddMenuItem("&Sales", "&Transport Sales Orders", delegate { return new TransportSalesOrderBrowse(); });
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
