/*
 * Browses account transaction types filtered by code prefix, keywords, the active flag and input
 * type, and opens the edit form for a new or highlighted type. The form's Load sets grid defaults
 * and runs the first search. Clear reruns the search, and so does each edit form it opens when
 * that form is accepted. In lookup mode Accept hands the highlighted row to AcceptHandler;
 * otherwise it opens that row for editing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>Lists account transaction types by code, keywords and active; edits or adds one; returns an AccountTransactionTypeDR in lookup mode.</summary>
	public class AccountTransactionTypeBrowse : BaseBrowseForm
	{
		public SwitchEdit switchEdit_Active;
		public UpperCaseEdit upperCaseEdit_Code;
		public UpperCaseEdit upperCaseEdit_Keywords;
		public BaseCombo baseCombo_InputType;
		private DataGridViewBase dataGridViewBase1;
		private DataGridViewTextBoxColumn colCode;
		private DataGridViewTextBoxColumn colDescription;
		private DataGridViewCheckBoxColumn colActive;
		private Label label1;
		private Label label2;

		public AccountTransactionTypeBrowse()
		{
			InitializeComponent();
			// The combo starts on Any. HandleSearch adds an input-type condition only when the
			// selected value converts to a non-zero number.
			baseCombo_InputType.InitialiseComboUsingEnum(typeof(enumAccountTransactionInputTypeSelection), enumAccountTransactionInputTypeSelection.Any);
		}

		private void InitializeComponent()
		{
			this.switchEdit_Active = new SwitchEdit();
			this.upperCaseEdit_Code = new UpperCaseEdit();
			this.upperCaseEdit_Keywords = new UpperCaseEdit();
			this.baseCombo_InputType = new BaseCombo();
			this.dataGridViewBase1 = new DataGridViewBase();
			this.colCode = new DataGridViewTextBoxColumn();
			this.colDescription = new DataGridViewTextBoxColumn();
			this.colActive = new DataGridViewCheckBoxColumn();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label1.Location = new Point(12, 15);
			this.label1.Size = new Size(60, 16);
			this.label1.Text = "Code";
			this.upperCaseEdit_Code.Location = new Point(80, 12);
			this.upperCaseEdit_Code.Size = new Size(120, 20);
			this.upperCaseEdit_Code.TabIndex = 0;
			this.label2.Location = new Point(220, 15);
			this.label2.Size = new Size(60, 16);
			this.label2.Text = "Keywords";
			this.upperCaseEdit_Keywords.Location = new Point(290, 12);
			this.upperCaseEdit_Keywords.Size = new Size(250, 20);
			this.upperCaseEdit_Keywords.TabIndex = 1;
			this.switchEdit_Active.Location = new Point(555, 12);
			this.switchEdit_Active.Size = new Size(80, 20);
			this.switchEdit_Active.Text = "Active";
			this.switchEdit_Active.Checked = true;
			this.switchEdit_Active.TabIndex = 2;
			this.baseCombo_InputType.Location = new Point(650, 12);
			this.baseCombo_InputType.Size = new Size(130, 21);
			this.baseCombo_InputType.TabIndex = 3;
			this.colCode.DataPropertyName = "Code";
			this.colCode.HeaderText = "Code";
			this.colCode.Width = 120;
			this.colDescription.DataPropertyName = "Description";
			this.colDescription.HeaderText = "Description";
			this.colDescription.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.colActive.DataPropertyName = "Active";
			this.colActive.HeaderText = "Active";
			this.colActive.Width = 60;
			this.dataGridViewBase1.Columns.AddRange(new DataGridViewColumn[] { this.colCode, this.colDescription, this.colActive });
			this.dataGridViewBase1.Location = new Point(12, 44);
			this.dataGridViewBase1.Size = new Size(768, 370);
			this.dataGridViewBase1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.dataGridViewBase1.TabIndex = 4;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.upperCaseEdit_Code);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.upperCaseEdit_Keywords);
			this.Controls.Add(this.switchEdit_Active);
			this.Controls.Add(this.baseCombo_InputType);
			this.Controls.Add(this.dataGridViewBase1);
			this.Text = "Account Transaction Type Browse";
			this.Load += delegate { SetDefaultControlDetails(dataGridViewBase1); HandleSearch(); };
		}

		public override void HandleSearch()
		{
			string sql = "SELECT Oid, Code, Description, Active FROM AccountTransactionType WHERE Code LIKE @Code";
			// Parameters travel as alternating name and value entries. The code is matched as a
			// prefix, so "CA" finds "CASH" and an empty box matches every code.
			List<object> pairs = new List<object> { "@Code", upperCaseEdit_Code.Text.Trim() + "%" };
			if (switchEdit_Active.Checked)
				sql += " AND Active = 1";
			int inputType = HelperObject.ObjectToInt(baseCombo_InputType.SelectedValue);
			if (inputType != 0)
			{
				sql += " AND InputType = @InputType";
				pairs.AddRange(new object[] { "@InputType", inputType });
			}
			// The same pairs list is passed in, so any parameters the keyword conditions need end
			// up in the one array sent with the query.
			sql += DataAccess.KeywordConditions("Code + ' ' + Description", upperCaseEdit_Keywords.Text, pairs);
			dataGridViewBase1.DataSource = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable(sql + " ORDER BY Code", pairs.ToArray());
			// The count is the grid's row count, read after binding.
			StatusStripText = "Count: " + dataGridViewBase1.Rows.Count;
		}

		public override void HandleClear()
		{
			upperCaseEdit_Code.Text = "";
			upperCaseEdit_Keywords.Text = "";
			switchEdit_Active.Checked = true;
			HandleSearch();
		}

		public override bool HandleAccept()
		{
			// Outside lookup mode, Accept opens the highlighted row for editing and reports false.
			if (!InLookup)
			{
				HandleEdit();
				return false;
			}
			try
			{
				if (AcceptHandler != null)
					AcceptHandler(new AccountTransactionTypeDR(dataGridViewBase1.GetHighlightedDataRowFromDataGridView()));
				return true;
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
				return false;
			}
		}

		public override void HandleAdd()
		{
			DataSet dataSet = AccountTransactionTypeDR.ConstructDataSet();
			OpenEdit(dataSet);
		}

		public override void HandleEdit()
		{
			try
			{
				DataRow row = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
				if (row == null)
					throw new Exception("Highlighted record not found to edit");
				OpenEdit(ClientApplicationManager.Instance.Factory.GetAccountService().GetAccountTransactionTypeDataSet(new AccountTransactionTypeDR(row).Oid));
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		private void OpenEdit(DataSet dataSet)
		{
			AccountTransactionTypeEdit editForm = new AccountTransactionTypeEdit();
			editForm.MdiParent = MdiParent;
			editForm.DataSet = dataSet;
			// The list is searched again when the edit is accepted, unless this browse form has
			// been disposed in the meantime.
			editForm.AcceptHandler = delegate { if (!IsDisposed) HandleSearch(); };
			editForm.Show();
		}
	}
}
