/*
 * Takes two account interest profile ids, one to delete and one to receive that profile's linked
 * details, and passes both to the common service's ConsolidateDataTableRow with DisplayProgress as
 * the progress callback. At run time the constructor checks that the user holds the database
 * maintenance security role. HandleAccept returns false on every path, so the form stays open for
 * further consolidations. HandleCancel returns true and closes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	public class AccountInterestProfileConsolidateForm : Veldazo.BaseEditForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private Veldazo.AccountInterestProfileLookUp accountInterestProfileLookUp_Delete;
    private Veldazo.AccountInterestProfileLookUp accountInterestProfileLookUp_Consolidate;
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
      this.components = new System.ComponentModel.Container();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.accountInterestProfileLookUp_Delete = new Veldazo.AccountInterestProfileLookUp();
      this.accountInterestProfileLookUp_Consolidate = new Veldazo.AccountInterestProfileLookUp();
      this.SuspendLayout();
      // 
      // label2
      // 
      this.label2.Location = new System.Drawing.Point(12, 63);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(468, 20);
      this.label2.TabIndex = 2;
      this.label2.Text = "Consolidate any linked details to Account Interest Profile";
      this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(12, 23);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(468, 20);
      this.label1.TabIndex = 0;
      this.label1.Text = "Account Interest Profile to Delete from the system";
      this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // accountInterestProfileLookUp_Delete
      // 
      this.accountInterestProfileLookUp_Delete.IntValue = 0;
      this.accountInterestProfileLookUp_Delete.Location = new System.Drawing.Point(12, 43);
      this.accountInterestProfileLookUp_Delete.Name = "accountInterestProfileLookUp_Delete";
      this.accountInterestProfileLookUp_Delete.ReadOnly = false;
      this.accountInterestProfileLookUp_Delete.Size = new System.Drawing.Size(468, 20);
      this.accountInterestProfileLookUp_Delete.TabIndex = 1;
      this.accountInterestProfileLookUp_Delete.Value = 0;
      // 
      // accountInterestProfileLookUp_Consolidate
      // 
      this.accountInterestProfileLookUp_Consolidate.IntValue = 0;
      this.accountInterestProfileLookUp_Consolidate.Location = new System.Drawing.Point(12, 83);
      this.accountInterestProfileLookUp_Consolidate.Name = "accountInterestProfileLookUp_Consolidate";
      this.accountInterestProfileLookUp_Consolidate.ReadOnly = false;
      this.accountInterestProfileLookUp_Consolidate.Size = new System.Drawing.Size(468, 20);
      this.accountInterestProfileLookUp_Consolidate.TabIndex = 3;
      this.accountInterestProfileLookUp_Consolidate.Value = 0;
      // 
      // AccountInterestProfileConsolidateForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(492, 173);
      this.Controls.Add(this.accountInterestProfileLookUp_Consolidate);
      this.Controls.Add(this.accountInterestProfileLookUp_Delete);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.Name = "AccountInterestProfileConsolidateForm";
      this.Text = "Consolidate Account Interest Profile";
      this.Controls.SetChildIndex(this.button_Accept, 0);
      this.Controls.SetChildIndex(this.button_Cancel, 0);
      this.Controls.SetChildIndex(this.label1, 0);
      this.Controls.SetChildIndex(this.label2, 0);
      this.Controls.SetChildIndex(this.accountInterestProfileLookUp_Delete, 0);
      this.Controls.SetChildIndex(this.accountInterestProfileLookUp_Consolidate, 0);
      this.ResumeLayout(false);
      this.PerformLayout();

		}
		public AccountInterestProfileConsolidateForm()
		{
			InitializeComponent();

			// The role check runs only at run time, not while the designer builds the form.
			if (!DesignMode)
			{
        
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				DatabaseManagerDR databaseManagerDR = commonService.GetDatabaseManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(databaseManagerDR.DatabaseMaintenanceSecurityRole);
			}
		}
		public override bool HandleAccept()
		{
			try
			{
        int deleteOid = accountInterestProfileLookUp_Delete.IntValue;
        int consolidateOid = accountInterestProfileLookUp_Consolidate.IntValue;

				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
        commonService.ConsolidateDataTableRow("AccountInterestProfile", deleteOid, consolidateOid , new ProgressDelegate(DisplayProgress));

        // Only the delete lookup is cleared and focused, so the consolidate target stays selected
        // for the next profile to merge into it.
        accountInterestProfileLookUp_Delete.IntValue = 0;
        accountInterestProfileLookUp_Delete.Focus();
			}
			catch (Exception ex)
			{
				// A failed consolidation shows the exception and leaves both lookups as they were.
				BaseForm.DisplayException(ex);
			}
			return false;
		}
		public override bool HandleCancel()
		{
			return true;
		}
	}
}
