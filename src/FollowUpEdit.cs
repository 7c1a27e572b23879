/*
 * Edits one follow-up record held in a DataSet that the caller supplies. The caller must set the
 * public DataSet field before Show, because Show and the Load handler both read it. The DataSet
 * needs a "FollowUp" table whose first row is the record, and it may also carry a "SecurityCrud"
 * table. Controls bind through bindingSource1 to that table's columns. HandleAccept flushes the
 * edits, sends the DataSet to the common service and hands the returned DataSet to AcceptHandler.
 * HandleCancel lists unsaved changes and lets the user save, discard or keep editing.
 */
namespace Veldazo
{
    using System;
    using System.Data;
    using System.Windows.Forms;

    public class FollowUpEdit : BaseEditForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private DateEdit dateEdit_FollowUpDate;
        private StaffLookup staffLookup_EnteredByStaff;
        private DateTimeReadOnly dateTimeReadOnly_EnteredDateTime;
        private MemoEdit memoEdit_Description;
        private StaffLookup staffLookup_OverrideFollowUpStaff;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.Label label6;
        private AccountLookup accountLookup1;

		/// <summary>
		/// Must be set before the form is shown; Show and the Load handler index into it without a
		/// null check.
		/// </summary>
		public System.Data.DataSet DataSet;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dateEdit_FollowUpDate = new Veldazo.DateEdit();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.staffLookup_EnteredByStaff = new Veldazo.StaffLookup();
            this.dateTimeReadOnly_EnteredDateTime = new Veldazo.DateTimeReadOnly();
            this.memoEdit_Description = new Veldazo.MemoEdit();
            this.staffLookup_OverrideFollowUpStaff = new Veldazo.StaffLookup();
            this.label6 = new System.Windows.Forms.Label();
            this.accountLookup1 = new Veldazo.AccountLookup();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(368, 249);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(263, 249);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(335, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(130, 20);
            this.label5.TabIndex = 4;
            this.label5.Text = "Entered Date Time";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(126, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 20);
            this.label4.TabIndex = 2;
            this.label4.Text = "Entered By";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(19, 183);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(449, 20);
            this.label3.TabIndex = 10;
            this.label3.Text = "To be followed up by (Can be blank in which case all staff will see this)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(19, 89);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(449, 20);
            this.label2.TabIndex = 8;
            this.label2.Text = "Description";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(19, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Follow Up Date";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dateEdit_FollowUpDate
            // 
            this.dateEdit_FollowUpDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "FollowUpDate", true));
            this.dateEdit_FollowUpDate.Location = new System.Drawing.Point(19, 29);
            this.dateEdit_FollowUpDate.Name = "dateEdit_FollowUpDate";
            this.dateEdit_FollowUpDate.Size = new System.Drawing.Size(104, 20);
            this.dateEdit_FollowUpDate.TabIndex = 1;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Veldazo.FollowUpDR);
            // 
            // staffLookup_EnteredByStaff
            // 
            this.staffLookup_EnteredByStaff.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "EnteredByStaff", true));
            this.staffLookup_EnteredByStaff.IntValue = 0;
            this.staffLookup_EnteredByStaff.Location = new System.Drawing.Point(127, 29);
            this.staffLookup_EnteredByStaff.Name = "staffLookup_EnteredByStaff";
            this.staffLookup_EnteredByStaff.ReadOnly = true;
            this.staffLookup_EnteredByStaff.Size = new System.Drawing.Size(204, 20);
            this.staffLookup_EnteredByStaff.TabIndex = 3;
            this.staffLookup_EnteredByStaff.TabStop = false;
            this.staffLookup_EnteredByStaff.Value = 0;
            // 
            // dateTimeReadOnly_EnteredDateTime
            // 
            this.dateTimeReadOnly_EnteredDateTime.BackColor = System.Drawing.Color.DimGray;
            this.dateTimeReadOnly_EnteredDateTime.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "EnteredDateTime", true));
            this.dateTimeReadOnly_EnteredDateTime.ForeColor = System.Drawing.Color.Magenta;
            this.dateTimeReadOnly_EnteredDateTime.Location = new System.Drawing.Point(335, 29);
            this.dateTimeReadOnly_EnteredDateTime.Name = "dateTimeReadOnly_EnteredDateTime";
            this.dateTimeReadOnly_EnteredDateTime.ReadOnly = true;
            this.dateTimeReadOnly_EnteredDateTime.Size = new System.Drawing.Size(133, 20);
            this.dateTimeReadOnly_EnteredDateTime.TabIndex = 5;
            this.dateTimeReadOnly_EnteredDateTime.TabStop = false;
            // 
            // memoEdit_Description
            // 
            this.memoEdit_Description.AcceptsReturn = true;
            this.memoEdit_Description.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "OverrideDescription", true));
            this.memoEdit_Description.Location = new System.Drawing.Point(19, 109);
            this.memoEdit_Description.MaxLength = 255;
            this.memoEdit_Description.Multiline = true;
            this.memoEdit_Description.Name = "memoEdit_Description";
            this.memoEdit_Description.Size = new System.Drawing.Size(449, 74);
            this.memoEdit_Description.TabIndex = 9;
            // 
            // staffLookup_OverrideFollowUpStaff
            // 
            this.staffLookup_OverrideFollowUpStaff.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "OverrideFollowUpStaff", true));
            this.staffLookup_OverrideFollowUpStaff.IntValue = 0;
            this.staffLookup_OverrideFollowUpStaff.Location = new System.Drawing.Point(19, 203);
            this.staffLookup_OverrideFollowUpStaff.Name = "staffLookup_OverrideFollowUpStaff";
            this.staffLookup_OverrideFollowUpStaff.ReadOnly = false;
            this.staffLookup_OverrideFollowUpStaff.Size = new System.Drawing.Size(449, 20);
            this.staffLookup_OverrideFollowUpStaff.TabIndex = 11;
            this.staffLookup_OverrideFollowUpStaff.Value = 0;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(19, 49);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(449, 20);
            this.label6.TabIndex = 6;
            this.label6.Text = "Associated Account";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // accountLookup1
            // 
            this.accountLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Account", true));
            this.accountLookup1.IntValue = 0;
            this.accountLookup1.Location = new System.Drawing.Point(19, 69);
            this.accountLookup1.Name = "accountLookup1";
            this.accountLookup1.ReadOnly = false;
            this.accountLookup1.Size = new System.Drawing.Size(449, 20);
            this.accountLookup1.TabIndex = 7;
            this.accountLookup1.Value = 0;
            // 
            // FollowUpEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(493, 296);
            this.Controls.Add(this.accountLookup1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.staffLookup_OverrideFollowUpStaff);
            this.Controls.Add(this.memoEdit_Description);
            this.Controls.Add(this.dateTimeReadOnly_EnteredDateTime);
            this.Controls.Add(this.staffLookup_EnteredByStaff);
            this.Controls.Add(this.dateEdit_FollowUpDate);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "FollowUpEdit";
            this.Text = "Follow Up Edit";
            this.Load += new System.EventHandler(this.FollowUpEdit_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.dateEdit_FollowUpDate, 0);
            this.Controls.SetChildIndex(this.staffLookup_EnteredByStaff, 0);
            this.Controls.SetChildIndex(this.dateTimeReadOnly_EnteredDateTime, 0);
            this.Controls.SetChildIndex(this.memoEdit_Description, 0);
            this.Controls.SetChildIndex(this.staffLookup_OverrideFollowUpStaff, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.accountLookup1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion


		public FollowUpEdit()
		{
			this.InitializeComponent();
		}

		private void FollowUpEdit_Load(object sender, System.EventArgs e)
		{
			// The designer binds to the FollowUpDR type; here the source is switched to the actual
			// table so bindings resolve to its columns, and row 0 must exist or this throws.
			this.bindingSource1.DataSource = this.DataSet.Tables["FollowUp"];
			FollowUpDR FollowUpDR = new FollowUpDR(this.DataSet.Tables["FollowUp"].Rows[0]);
			// An Oid of zero or below is treated as an unsaved record, giving a title such as
			// "Follow Up Edit - NEW"; otherwise the description is appended and the Oid shown.
			if (FollowUpDR.Oid <= 0)
			{
				this.Text += " - NEW";
			}
			else
			{
				this.Text += " - " + FollowUpDR.OverrideDescription;
                this.SetStatusPanelOid(FollowUpDR.Oid.ToString());
			}
		}

		/// <summary>
		/// Because this hides rather than overrides the base Show, the security check runs only
		/// when called through a FollowUpEdit reference. A missing Read right throws before
		/// showing; a missing Update right still shows the form, read-only.
		/// </summary>
		public new void Show()
		{
			DataTable t = null;
			if (this.DataSet.Tables.Contains("SecurityCrud"))
			{
				t = this.DataSet.Tables["SecurityCrud"];
				SecurityCrudDR SecurityCrudDR = new SecurityCrudDR(t.Rows[0]);
				if (!SecurityCrudDR.Read)
					throw new System.Exception(SecurityCrudDR.ReadErrorText);
				if (!SecurityCrudDR.Update)
				{
					this.SetFormReadOnly();
					this.StatusStripText = SecurityCrudDR.UpdateErrorText;
				}
			}
			base.Show();
		}

		public override bool HandleAccept()
		{
			this.bindingSource1.EndEdit();
			try
			{
				CommonService CommonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				// The service returns a separate DataSet, and that one goes to AcceptHandler; the
				// form's own DataSet field is left as it was.
				DataSet EditedDataSet = CommonService.SetFollowUpDataSet(this.DataSet);
				if (this.AcceptHandler != null)
					this.AcceptHandler(EditedDataSet);
				return true;
			}
			catch (System.Exception e)
			{
				this.StatusStripText = e.Message;
			}
			return false;
		}


		public override bool HandleCancel()
		{
			this.bindingSource1.EndEdit();
			string whatChanged = HelperDataSet.GetMemberChangedDetails(this.DataSet);
			if (!string.IsNullOrEmpty(whatChanged))
			{
				// Yes returns whatever HandleAccept returns, so a failed save keeps the form;
				// Cancel returns false; No passes the unsaved DataSet to CancelHandler and returns
				// true. With no changes it returns true and calls neither handler.
				string message = whatChanged + "\r\n\r\nSave Changes?";
				System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show(message, "WARNING : Changes not saved", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				if (dr == System.Windows.Forms.DialogResult.Yes)
				{
					if (this.HandleAccept())
						return true;
					else
						return false;
				}
				else if (dr == System.Windows.Forms.DialogResult.Cancel)
				{
					return false;
				}
				else if (dr == System.Windows.Forms.DialogResult.No)
				{
					if (this.CancelHandler != null)
						this.CancelHandler(this.DataSet);
					return true;
				}
			}
			return true;
		}
	}
}
