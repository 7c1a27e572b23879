/*
 * Collects an account type group and a branch and opens a preview of the account point analysis
 * report for them. A caller may call Init with a group oid to preset and lock that group. At run
 * time the branch lookup gets RestrictStaffReportingBranch set. HandleAccept keeps the form open
 * so more reports can be previewed, and any error shows its message on the status strip.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Summary description for AccountPointAnalysisReportEdit.
	/// </summary>
	public class AccountPointAnalysisReportEdit : BaseReportForm
	{
		private System.ComponentModel.IContainer components;
		private Veldazo.AccountTypeGroupLookUp lkupAccountTypeGroup;
		private System.Windows.Forms.Label label1;
    private Veldazo.BranchLookUp lkupBranch;
    private System.Windows.Forms.Label label2;

		public AccountPointAnalysisReportEdit()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

      if (!DesignMode)
      {
        this.lkupBranch.RestrictStaffReportingBranch = true;
      }
		}

    public void Init(int accountTypeGroupOid)
    {
      // An oid of zero or less leaves the group lookup unset and editable for the user. A positive
      // oid, for example 12, is shown and locked.
      if (accountTypeGroupOid > 0)
      {
        this.lkupAccountTypeGroup.IntValue = accountTypeGroupOid;
        this.lkupAccountTypeGroup.ReadOnly = true;
      }
    }

		public override bool HandleAccept()
		{
			try
			{
				// The finally block restores the default cursor whether the preview opens or
				// throws.
				Cursor = Cursors.WaitCursor;

				Report.AccountPointAnalysisReport report = new Veldazo.Report.AccountPointAnalysisReport();
			  report.AccountTypeGroupOid = this.lkupAccountTypeGroup.IntValue;
        report.BranchOid = this.lkupBranch.IntValue;
        // Init runs after both oids are set, so the report is prepared with the chosen group and
        // branch; an unset lookup passes 0.
        report.Init();
        report.ShowPreview();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
			finally
			{
				Cursor = Cursors.Default;
			}

			// Returning false keeps the form open after the preview so another report can be run.
			return false;

		}

		public override bool HandleCancel()
		{
			// The try block cannot throw, so this method always returns true and Cancel closes the
			// form.
			bool bAccept = false;
			try
			{
				bAccept = true;
			}
			catch (Exception ex)
			{
				bAccept = false;
				StatusStripText = ex.Message;
			}
			return bAccept;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      this.lkupAccountTypeGroup = new Veldazo.AccountTypeGroupLookUp();
      this.label1 = new System.Windows.Forms.Label();
      this.lkupBranch = new Veldazo.BranchLookUp();
      this.label2 = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // button_Cancel
      // 
      this.button_Cancel.Location = new System.Drawing.Point(381, 135);
      this.button_Cancel.TabIndex = 6;
      // 
      // button_Accept
      // 
      this.button_Accept.Location = new System.Drawing.Point(275, 135);
      this.button_Accept.TabIndex = 5;
      // 
      // lkupAccountTypeGroup
      // 
      this.lkupAccountTypeGroup.IntValue = 0;
      this.lkupAccountTypeGroup.Location = new System.Drawing.Point(25, 38);
      this.lkupAccountTypeGroup.Name = "lkupAccountTypeGroup";
      this.lkupAccountTypeGroup.ReadOnly = false;
      this.lkupAccountTypeGroup.Size = new System.Drawing.Size(337, 20);
      this.lkupAccountTypeGroup.TabIndex = 1;
      this.lkupAccountTypeGroup.Value = 0;
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(25, 18);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(337, 20);
      this.label1.TabIndex = 104;
      this.label1.Text = "Account Type Group";
      this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // lkupBranch
      // 
      this.lkupBranch.IntValue = 0;
      this.lkupBranch.Location = new System.Drawing.Point(25, 78);
      this.lkupBranch.Name = "lkupBranch";
      this.lkupBranch.ReadOnly = false;
      this.lkupBranch.Size = new System.Drawing.Size(337, 20);
      this.lkupBranch.TabIndex = 2;
      this.lkupBranch.Value = 0;
      // 
      // label2
      // 
      this.label2.Location = new System.Drawing.Point(25, 58);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(337, 20);
      this.label2.TabIndex = 106;
      this.label2.Text = "Branch";
      this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // AccountPointAnalysisReportEdit
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(493, 182);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.lkupBranch);
      this.Controls.Add(this.lkupAccountTypeGroup);
      this.Controls.Add(this.label1);
      this.Name = "AccountPointAnalysisReportEdit";
      this.Text = "Account Point Analysis Report";
      this.Controls.SetChildIndex(this.button_Accept, 0);
      this.Controls.SetChildIndex(this.button_Cancel, 0);
      this.Controls.SetChildIndex(this.label1, 0);
      this.Controls.SetChildIndex(this.lkupAccountTypeGroup, 0);
      this.Controls.SetChildIndex(this.lkupBranch, 0);
      this.Controls.SetChildIndex(this.label2, 0);
      this.ResumeLayout(false);
      this.PerformLayout();

		}
		#endregion
		#endregion
	}
}
