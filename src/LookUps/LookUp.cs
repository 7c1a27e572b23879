using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Base of the lookups: a box showing the picked row (the first column of SelectStatementFormat)
	/// where a code can be typed, and a browse button. IntValue (or Value, for binding) is the Oid.
	/// Leaving the box after changing its text runs HandleLeaveWhenTextChanged (HandleClear when
	/// empty); "...", F4 or Ctrl+B run HandleBrowse; F12 or the menu run HandleEdit.
	/// </summary>
	public class LookUp : UserControl
	{
		/// <summary>SQL with {0} for the Oid; its first column is the text shown.</summary>
		public string SelectStatementFormat;
		public ServiceFactory Factory;
		public bool InHandleBrowse;
		public event EventHandler IntValueChanged;
		public event EventHandler ValueChanged;

		protected TextBox textEditCode;
		protected System.Windows.Forms.Button buttonBrowse;
		protected ToolStripMenuItem buttonEdit;
		/// <summary>Table, code column and description column read by the default typed-code match and pick-list.</summary>
		protected string TableName;
		protected string CodeColumn;
		protected string DescriptionColumn;
		private int intValue;
		private string shownText = "";

		public LookUp()
		{
			Size = new Size(300, 20);
			textEditCode = new TextBox();
			textEditCode.SetBounds(0, 0, 272, 20);
			textEditCode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			textEditCode.KeyDown += new KeyEventHandler(textEditCode_KeyDown);
			textEditCode.Enter += delegate { textEditCode.SelectAll(); };
			buttonBrowse = new System.Windows.Forms.Button();
			buttonBrowse.Text = "...";
			buttonBrowse.SetBounds(272, 0, 28, 20);
			buttonBrowse.Font = new Font(Font.FontFamily, 7f);
			buttonBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			buttonBrowse.TabStop = false;
			buttonBrowse.Click += delegate { HandleBrowse(); };
			buttonEdit = new ToolStripMenuItem("Edit (F12)", null, delegate { HandleEdit(); });
			textEditCode.ContextMenuStrip = new ContextMenuStrip();
			textEditCode.ContextMenuStrip.Items.Add(new ToolStripMenuItem("Browse (F4)", null, delegate { if (!ReadOnly) HandleBrowse(); }));
			textEditCode.ContextMenuStrip.Items.Add(buttonEdit);
			Controls.Add(textEditCode);
			Controls.Add(buttonBrowse);
		}

		/// <summary>A lookup of the rows of that table, found by that code column.</summary>
		protected LookUp(string tableName, string codeColumn, string descriptionColumn = "Description") : this()
		{
			TableName = tableName;
			CodeColumn = codeColumn;
			DescriptionColumn = descriptionColumn;
			SelectStatementFormat = "SELECT " + codeColumn + "+' '+ISNULL(" + descriptionColumn + ",'') AS Description FROM [" + tableName + "] WHERE Oid = {0}";
			if (ClientApplicationManager.Instance != null)
				Factory = ClientApplicationManager.Instance.Factory;
		}

		/// <summary>The Oid of the picked row, 0 for none. Setting it shows the row's text.</summary>
		public int IntValue
		{
			get { return intValue; }
			set
			{
				bool changed = value != intValue;
				intValue = value;
				shownText = "";
				if (intValue != 0 && Factory != null && !string.IsNullOrEmpty(SelectStatementFormat))
				{
					DataTable table = Factory.GetCommonService().GetDataTableFromSql(string.Format(SelectStatementFormat, intValue));
					if (table.Rows.Count > 0)
						shownText = HelperObject.ObjectToString(table.Rows[0][0]);
				}
				textEditCode.Text = shownText;
				if (changed)
				{
					WriteBindings();
					if (IntValueChanged != null)
						IntValueChanged(this, EventArgs.Empty);
					if (ValueChanged != null)
						ValueChanged(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>IntValue as an object, for binding; DBNull and null read as 0.</summary>
		public object Value
		{
			get { return intValue; }
			set { IntValue = HelperObject.ObjectToInt(value); }
		}

		/// <summary>The text in the box.</summary>
		public override string Text
		{
			get { return textEditCode == null ? "" : textEditCode.Text; }
			set { textEditCode.Text = value; }
		}

		public bool ReadOnly
		{
			get { return textEditCode.ReadOnly; }
			set
			{
				textEditCode.ReadOnly = value;
				buttonBrowse.Enabled = !value;
			}
		}

		public string StatusStripText
		{
			get { return ParentForm is BaseForm ? ((BaseForm)ParentForm).StatusStripText : ""; }
			set
			{
				if (ParentForm is BaseForm)
					((BaseForm)ParentForm).StatusStripText = value;
			}
		}

		public new bool Focus()
		{
			return textEditCode.Focus();
		}

		/// <summary>Writes a changed value into the bound column at once, so it is saved even when focus never leaves.</summary>
		private void WriteBindings()
		{
			foreach (Binding binding in DataBindings)
			{
				BindingManagerBase manager = binding.BindingManagerBase;
				if (manager == null || manager.Position < 0 || (binding.PropertyName != "Value" && binding.PropertyName != "IntValue"))
					continue;
				PropertyDescriptor property = manager.GetItemProperties().Find(binding.BindingMemberInfo.BindingField, true);
				if (property != null && HelperObject.ObjectToInt(property.GetValue(manager.Current)) != intValue)
					binding.WriteValue();
			}
		}

		protected override void OnLeave(EventArgs e)
		{
			if (!ReadOnly && !InHandleBrowse && textEditCode.Text != shownText)
			{
				try
				{
					if (textEditCode.Text.Trim().Length == 0)
						HandleClear();
					else
						HandleLeaveWhenTextChanged();
				}
				catch (Exception ex)
				{
					StatusStripText = ex.Message;
				}
			}
			base.OnLeave(e);
		}

		private void textEditCode_KeyDown(object sender, KeyEventArgs e)
		{
			if ((e.KeyCode == Keys.F4 || (e.Control && e.KeyCode == Keys.B)) && !ReadOnly)
				HandleBrowse();
			else if (e.KeyCode == Keys.F12 && buttonEdit.Enabled)
				HandleEdit();
			else
				return;
			e.Handled = true;
		}

		/// <summary>Picks the active row whose code is the text typed, or browses.</summary>
		public virtual void HandleLeaveWhenTextChanged()
		{
			string text = textEditCode.Text.Trim();
			if (HelperString.FieldCount(text, ' ') == 1)
			{
				DataTable rows = GetRows(CodeColumn + " = @Code", "@Code", text);
				if (rows.Rows.Count == 1)
				{
					IntValue = HelperObject.ObjectToInt(rows.Rows[0]["Oid"]);
					return;
				}
			}
			HandleBrowse();
		}

		/// <summary>The program's own browse of the rows, its filter set to the text typed; null for the pick-list.</summary>
		protected virtual BaseBrowseForm NewBrowse(string text)
		{
			return null;
		}

		/// <summary>Opens the lookup's browse in lookup mode, or the pick-list of the table's rows, filtered by the text typed.</summary>
		public virtual void HandleBrowse()
		{
			InHandleBrowse = true;
			Focus();
			string text = textEditCode.Text == shownText ? "" : textEditCode.Text.Trim();
			BaseBrowseForm browse = NewBrowse(text);
			if (browse == null)
			{
				browse = new LookUpPickListForm(this, text);
				browse.Text = "Pick " + TableName;
			}
			browse.InLookup = true;
			browse.AcceptHandler = new Callback(BrowseAcceptCallback);
			browse.CancelHandler = new Callback(BrowseCancelCallback);
			Form parent = ParentForm;
			if (parent != null && parent.Modal)
				browse.ShowDialog(parent);
			else
			{
				browse.MdiParent = parent == null ? null : parent.MdiParent;
				browse.Show();
			}
		}

		public virtual void HandleEdit()
		{
			StatusStripText = "Edit is not available here";
		}

		public virtual void HandleClear()
		{
			IntValue = 0;
		}

		private void BrowseAcceptCallback(object callbackObject)
		{
			InHandleBrowse = false;
			if (IsDisposed)
				return;
			try
			{
				IntValue = callbackObject is VeldazoDR ? ((VeldazoDR)callbackObject).Oid : (int)callbackObject;
				ChechAndCallHandleSearchThisControlInABrowseWindow();
				Focus();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		/// <summary>Ends the browse; the box shows the picked row again.</summary>
		public void BrowseCancelCallback(object callbackObject)
		{
			InHandleBrowse = false;
			if (IsDisposed)
				return;
			textEditCode.Text = shownText;
			Focus();
		}

		/// <summary>On a browse form, a newly picked value runs its search.</summary>
		protected void ChechAndCallHandleSearchThisControlInABrowseWindow()
		{
			if (ParentForm is BaseBrowseForm)
				((BaseBrowseForm)ParentForm).HandleSearch();
		}

		/// <summary>Extra SQL condition on the table's rows; may use @Filter, which takes FilterOid.</summary>
		protected virtual string Filter
		{
			get { return null; }
		}

		protected virtual int FilterOid
		{
			get { return 0; }
		}

		/// <summary>False for a row this lookup may not pick.</summary>
		protected virtual bool IsOidAllowed(int oid)
		{
			return true;
		}

		/// <summary>
		/// Oid, Code and Description of the rows that may be picked (active ones when the table has an
		/// Active column) meeting the condition, whose parameters follow as name/value pairs.
		/// </summary>
		internal DataTable GetRows(string condition, params object[] nameValuePairs)
		{
			List<object> parameters = new List<object>(nameValuePairs);
			string sql = "SELECT Oid, " + CodeColumn + " AS Code, " + DescriptionColumn + " AS Description FROM [" + TableName + "] WHERE 1 = 1";
			if (Factory.DataAccess.GetDataTable("SELECT * FROM [" + TableName + "] WHERE 1 = 0").Columns.Contains("Active"))
				sql += " AND Active = 1";
			string filter = Filter;
			if (!string.IsNullOrEmpty(filter))
			{
				sql += " AND (" + filter + ")";
				if (filter.Contains("@Filter"))
				{
					parameters.Add("@Filter");
					parameters.Add(FilterOid);
				}
			}
			if (condition != null)
				sql += " AND (" + condition + ")";
			DataTable table = Factory.DataAccess.GetDataTable(sql + " ORDER BY " + CodeColumn, parameters.ToArray());
			foreach (DataRow row in table.Select())
			{
				if (!IsOidAllowed(HelperObject.ObjectToInt(row["Oid"])))
					table.Rows.Remove(row);
			}
			return table;
		}

		/// <summary>The rows whose code or description holds the words typed, in that order.</summary>
		internal DataTable GetPickListRows(string text)
		{
			if (text.Length == 0)
				return GetRows(null);
			return GetRows(CodeColumn + " LIKE @Text OR " + DescriptionColumn + " LIKE @Text", "@Text", "%" + text.Replace(' ', '%') + "%");
		}
	}
}
