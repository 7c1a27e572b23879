using System;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Base of the browse forms: Search and Clear buttons, Add (F8), Edit (F12), Delete (Shift+F9) and
	/// View Summary (F11) on the keyboard and on the grids' menu. Accept or a double-click on a row
	/// returns the row in lookup mode (InLookup) and edits it otherwise.
	/// </summary>
	public class BaseBrowseForm : BaseForm
	{
		public bool InLookup;
		protected System.Windows.Forms.Button button_Search;
		protected System.Windows.Forms.Button button_Clear;
		private ContextMenuStrip browseMenu;

		public BaseBrowseForm()
		{
			button_Search = NewButton("Search (F5)", 370);
			button_Search.Click += delegate { HandleSearch(); };
			button_Clear = NewButton("Clear", 480);
			button_Clear.Click += delegate { HandleClear(); };
			browseMenu = new ContextMenuStrip();
			browseMenu.Items.Add(new ToolStripMenuItem("Add", null, delegate { HandleAdd(); }, Keys.F8));
			browseMenu.Items.Add(new ToolStripMenuItem("Edit", null, delegate { HandleEdit(); }, Keys.F12));
			browseMenu.Items.Add(new ToolStripMenuItem("Delete", null, delegate { HandleDelete(); }, Keys.Shift | Keys.F9));
			browseMenu.Items.Add(new ToolStripMenuItem("View Summary", null, delegate { HandleViewSummary(); }, Keys.F11));
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			AttachGrids(Controls);
		}

		private void AttachGrids(Control.ControlCollection controls)
		{
			foreach (Control control in controls)
			{
				DataGridView grid = control as DataGridView;
				if (grid != null)
				{
					if (grid.ContextMenuStrip == null)
						grid.ContextMenuStrip = browseMenu;
					grid.CellDoubleClick += delegate(object sender, DataGridViewCellEventArgs e)
					{
						if (e.RowIndex >= 0)
							AcceptAndClose();
					};
				}
				else
					AttachGrids(control.Controls);
			}
		}

		/// <summary>Sets the grid's defaults and gives it the browse's Add/Edit/Delete menu.</summary>
		public void SetDefaultControlDetails(DataGridViewBase grid)
		{
			grid.SetDefaultsForADataGridView();
			grid.ContextMenuStrip = browseMenu;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F5)
				HandleSearch();
			else if (e.KeyCode == Keys.F8)
				HandleAdd();
			else if (e.KeyCode == Keys.F12)
				HandleEdit();
			else if (e.KeyCode == Keys.F9 && e.Shift)
				HandleDelete();
			else if (e.KeyCode == Keys.F11)
				HandleViewSummary();
			else
			{
				base.OnKeyDown(e);
				return;
			}
			e.Handled = true;
		}

		public virtual void HandleSearch()
		{
		}

		public virtual void HandleClear()
		{
		}

		public virtual void HandleAdd()
		{
			StatusStripText = "Add is not available here";
		}

		public virtual void HandleEdit()
		{
			StatusStripText = "Edit is not available here";
		}

		public virtual void HandleDelete()
		{
			StatusStripText = "Delete is not available here";
		}

		public virtual void HandleViewSummary()
		{
			StatusStripText = "No summary is available here";
		}
	}
}
