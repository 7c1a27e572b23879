/*
 * Edits a packing slip header. The caller sets DataSet, DataRow and CustomerNameAndAddress before
 * the form loads. Load binds the header controls to the PackingSlip table through bindingSource1
 * and shows the PackingSlipLine table read-only. Accept commits the pending edit, sends the whole
 * DataSet to the receivable service, then passes DataRow to AcceptHandler. Cancel offers to save
 * when the DataSet has changes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>Edits a packing slip's header (staff, taken by, dispatch, notes, printed) and shows its lines.</summary>
	public class PackingSlipEdit : BaseEditForm
	{
		public DataSet DataSet;
		public DataRow DataRow;
		public string CustomerNameAndAddress;
		private System.Windows.Forms.BindingSource bindingSource1;
		private MemoEdit memoEdit_CustomerNameAndAddress;
		private StaffLookup staffLookup_Staff;
		private NameEdit nameEdit_TakenBy;
		private DateEdit dateEdit_DispatchedDateTime;
		private SwitchEdit switchEdit_Printed;
		private MemoEdit memoEdit_Notes;
		private DataGridViewBase dataGridViewBase_Lines;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;

		public PackingSlipEdit()
		{
			InitializeComponent();
		}

		private void PackingSlipEdit_Load(object sender, EventArgs e)
		{
			// DataSet must be set before Load; a null DataSet or a missing table fails here.
			bindingSource1.DataSource = DataSet.Tables["PackingSlip"];
			memoEdit_CustomerNameAndAddress.Text = CustomerNameAndAddress;
			dataGridViewBase_Lines.DataSource = DataSet.Tables["PackingSlipLine"];
			Text = "Packing Slip " + HelperObject.ObjectToString(DataRow["PackingSlipNo"]);
		}

		public override bool HandleAccept()
		{
			try
			{
				// EndEdit pushes a value still being edited into the row, so it is part of the
				// DataSet that is sent.
				bindingSource1.EndEdit();
				ClientApplicationManager.Instance.Factory.GetReceivableService().SetPackingSlipHeaderDataSet(DataSet);
				if (AcceptHandler != null)
					AcceptHandler(DataRow);
				return true;
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
				return false;
			}
		}

		public override bool HandleCancel()
		{
			// The edit is committed first so that HasChanges also sees a value typed but not yet
			// committed.
			bindingSource1.EndEdit();
			// Answering No goes on to the base cancel without saving.
			if (DataSet.HasChanges() && MessageBox.Show("Save Changes?" + HelperDataSet.GetMemberChangedDetails(DataSet), "Packing Slip", MessageBoxButtons.YesNo) == DialogResult.Yes)
				return HandleAccept();
			return base.HandleCancel();
		}

		/// <summary>
		/// Stacks the six label and edit pairs in a column, each 8 px below the previous edit. Memo
		/// edits are 50 high and the others 20. If each control keeps the height it is given, the
		/// rows start at 12, 70, 98, 126, 154 and 182. The lines grid then starts at 240 with
		/// height 400 - 240 = 160.
		/// </summary>
		private void InitializeComponent()
		{
			this.bindingSource1 = new System.Windows.Forms.BindingSource();
			this.memoEdit_CustomerNameAndAddress = new Veldazo.MemoEdit();
			this.staffLookup_Staff = new Veldazo.StaffLookup();
			this.nameEdit_TakenBy = new Veldazo.NameEdit();
			this.dateEdit_DispatchedDateTime = new Veldazo.DateEdit();
			this.switchEdit_Printed = new Veldazo.SwitchEdit();
			this.memoEdit_Notes = new Veldazo.MemoEdit();
			this.dataGridViewBase_Lines = new Veldazo.DataGridViewBase();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Lines)).BeginInit();
			this.SuspendLayout();
			Control[] labels = { label1, label2, label3, label4, label5, label6 };
			Control[] edits = { memoEdit_CustomerNameAndAddress, staffLookup_Staff, nameEdit_TakenBy, dateEdit_DispatchedDateTime, switchEdit_Printed, memoEdit_Notes };
			string[] texts = { "Customer", "Staff", "Taken By", "Dispatched", "Printed", "Notes" };
			int top = 12;
			for (int i = 0; i < edits.Length; i++)
			{
				labels[i].Location = new System.Drawing.Point(12, top + 3);
				labels[i].AutoSize = true;
				labels[i].Text = texts[i];
				edits[i].Location = new System.Drawing.Point(120, top);
				edits[i].Size = new System.Drawing.Size(400, edits[i] is MemoEdit ? 50 : 20);
				edits[i].TabIndex = i;
				top += edits[i].Height + 8;
			}
			this.memoEdit_CustomerNameAndAddress.ReadOnly = true;
			this.staffLookup_Staff.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Staff", true));
			this.nameEdit_TakenBy.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "TakenBy", true));
			this.dateEdit_DispatchedDateTime.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "DispatchedDateTime", true));
			this.switchEdit_Printed.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "Printed", true));
			this.memoEdit_Notes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Notes", true));
			//
			// dataGridViewBase_Lines
			//
			this.dataGridViewBase_Lines.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.dataGridViewBase_Lines.AutoGenerateColumns = true;
			this.dataGridViewBase_Lines.Location = new System.Drawing.Point(12, top);
			this.dataGridViewBase_Lines.Name = "dataGridViewBase_Lines";
			this.dataGridViewBase_Lines.ReadOnly = true;
			this.dataGridViewBase_Lines.Size = new System.Drawing.Size(768, 400 - top);
			this.dataGridViewBase_Lines.TabIndex = 6;
			//
			// PackingSlipEdit
			//
			this.Controls.AddRange(labels);
			this.Controls.AddRange(edits);
			this.Controls.Add(this.dataGridViewBase_Lines);
			this.Name = "PackingSlipEdit";
			this.Text = "Packing Slip";
			this.Load += new System.EventHandler(this.PackingSlipEdit_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Lines)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
