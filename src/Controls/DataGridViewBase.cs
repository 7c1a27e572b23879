using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// The program's grid over a DataTable: read-only, whole rows selected, no rows added or deleted
	/// by the user, designer columns only, alternate rows shaded. Enter sends KeysToSendWhenEnterPressed
	/// (F10, the forms' Accept key) to the form unless it is set to "". Helpers find the DataRows behind
	/// the rows.
	/// </summary>
	public class DataGridViewBase : DataGridView
	{
		private static readonly MethodInfo onKeyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
		private string keysToSendWhenEnterPressed = "{F10}";

		public DataGridViewBase()
		{
			AutoGenerateColumns = false;
			SetDefaultsForADataGridView();
		}

		[DefaultValue("{F10}")]
		public string KeysToSendWhenEnterPressed
		{
			get { return keysToSendWhenEnterPressed; }
			set { keysToSendWhenEnterPressed = value ?? ""; }
		}

		/// <summary>Puts back the program's defaults; callers loosen them afterwards where they edit.</summary>
		public void SetDefaultsForADataGridView()
		{
			ReadOnly = true;
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
			AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(235, 242, 250);
		}

		/// <summary>
		/// Mono leaves a grid's bound columns empty when the grid was given a BindingSource before
		/// the BindingSource had its data, so the grid binds again when the BindingSource gets it.
		/// </summary>
		protected override void OnDataSourceChanged(EventArgs e)
		{
			base.OnDataSourceChanged(e);
			BindingSource source = DataSource as BindingSource;
			if (source != null)
			{
				source.DataSourceChanged -= BindAgain;
				source.DataSourceChanged += BindAgain;
			}
		}

		private void BindAgain(object sender, EventArgs e)
		{
			if (DataSource == sender)
			{
				DataSource = null;
				DataSource = sender;
			}
		}

		/// <summary>Mono gives validating handlers the cell's parsed value where Windows gives its text; they get the text.</summary>
		protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
		{
			if (e.FormattedValue == null || e.FormattedValue is string)
			{
				base.OnCellValidating(e);
				return;
			}
			DataGridViewCellValidatingEventArgs text = (DataGridViewCellValidatingEventArgs)Activator.CreateInstance(typeof(DataGridViewCellValidatingEventArgs),
				BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { e.ColumnIndex, e.RowIndex, Convert.ToString(e.FormattedValue) }, null);
			base.OnCellValidating(text);
			e.Cancel = text.Cancel;
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			return keyData == Keys.Enter && SendEnterKeys() || base.ProcessDialogKey(keyData);
		}

		protected override bool ProcessDataGridViewKey(KeyEventArgs e)
		{
			return e.KeyData == Keys.Enter && SendEnterKeys() || base.ProcessDataGridViewKey(e);
		}

		/// <summary>
		/// Hands the key named by KeysToSendWhenEnterPressed ("{F10}") to the form's key handling, as
		/// SendKeys would on Windows (Mono's SendKeys does nothing under X).
		/// </summary>
		private bool SendEnterKeys()
		{
			Keys key;
			Form form = FindForm();
			if (IsCurrentCellInEditMode || form == null || keysToSendWhenEnterPressed.Length == 0
				|| !Enum.TryParse(keysToSendWhenEnterPressed.Trim('{', '}'), true, out key))
				return false;
			onKeyDown.Invoke(form, new object[] { new KeyEventArgs(key) });
			return true;
		}

		/// <summary>The grid's context menu, made empty when it has none, for callers to add items to.</summary>
		public ContextMenuStrip GetContextMenuStripForADataGridView()
		{
			return GetContextMenuStripForADataGridView(this);
		}

		public static ContextMenuStrip GetContextMenuStripForADataGridView(DataGridView grid)
		{
			if (grid.ContextMenuStrip == null)
				grid.ContextMenuStrip = new ContextMenuStrip();
			return grid.ContextMenuStrip;
		}

		/// <summary>The DataRow of the current row; throws when no row is highlighted.</summary>
		public DataRow GetHighlightedDataRowFromDataGridView()
		{
			return GetHighlightedDataRowFromDataGridView(this);
		}

		public static DataRow GetHighlightedDataRowFromDataGridView(DataGridView grid)
		{
			DataRow row = grid.CurrentRow == null ? null : RowOf(grid.CurrentRow);
			if (row == null)
				throw new Exception("No row is highlighted");
			return row;
		}

		/// <summary>The DataRows of the selected rows (or of the rows of the selected cells), top first.</summary>
		public ArrayList GetSelectedDataRows()
		{
			SortedList rows = new SortedList();
			foreach (DataGridViewCell cell in SelectedCells)
			{
				DataRow row = RowOf(cell.OwningRow);
				if (row != null && !rows.ContainsKey(cell.RowIndex))
					rows.Add(cell.RowIndex, row);
			}
			foreach (DataGridViewRow gridRow in SelectedRows)
			{
				DataRow row = RowOf(gridRow);
				if (row != null && !rows.ContainsKey(gridRow.Index))
					rows.Add(gridRow.Index, row);
			}
			return new ArrayList(rows.Values);
		}

		private static DataRow RowOf(DataGridViewRow gridRow)
		{
			DataRowView view = gridRow.Index < 0 ? null : gridRow.DataBoundItem as DataRowView;
			return view == null ? null : view.Row;
		}

		/// <summary>Makes the grid row of that DataRow current, selected and scrolled into view.</summary>
		public void SetRowVisibleInDataGridView(DataRow dataRow)
		{
			SetRowVisibleInDataGridView(this, dataRow);
		}

		public static void SetRowVisibleInDataGridView(DataGridView grid, DataRow dataRow)
		{
			foreach (DataGridViewRow gridRow in grid.Rows)
			{
				if (RowOf(gridRow) == dataRow)
				{
					MakeCurrent(grid, gridRow.Index);
					return;
				}
			}
		}

		/// <summary>Moves to the row below the current one; throws at the last row.</summary>
		public void MoveNextRow()
		{
			if (CurrentRow == null || CurrentRow.Index + 1 >= Rows.Count)
				throw new Exception("There are no more rows");
			MakeCurrent(this, CurrentRow.Index + 1);
		}

		private static void MakeCurrent(DataGridView grid, int index)
		{
			int column = grid.CurrentCell != null ? grid.CurrentCell.ColumnIndex : -1;
			if (column < 0 || !grid.Columns[column].Visible)
			{
				// Mono's Columns.GetFirstColumn finds no column here, so the first shown column is looked for.
				DataGridViewColumn first = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
				column = first == null ? -1 : first.Index;
			}
			if (column < 0)
				return;
			grid.CurrentCell = grid.Rows[index].Cells[column];
			if (grid.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
			{
				grid.ClearSelection();
				grid.Rows[index].Selected = true;
			}
			if (!grid.Rows[index].Displayed && grid.DisplayedRowCount(false) > 0)
				grid.FirstDisplayedScrollingRowIndex = index;
		}
	}
}
