/*
 * Collects filter choices for the receivable overdue account report and opens a preview of it. The
 * constructor fills the overdue combo from enumAccountOverdueSelection, with All preselected.
 * Outside design mode it also passes the receivable manager's report security role to
 * ClientApplicationManager for checking, and limits the branch lookup to the staff's reporting
 * branch. HandleAccept copies the control values onto a new report, calls Init and then
 * ShowPreview, and puts any exception message in the status strip.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Veldazo.Report;

namespace Veldazo
{
	/// <summary>
	/// Summary description for ReceivableOverdueAccountReportEdit.
	/// </summary>
	public class ReceivableOverdueAccountReportEdit : BaseReportForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ReceivableOverdueAccountReportEdit() : base()
		{
			InitializeComponent();
			// This must follow InitializeComponent, which creates cmbOverdue. Filling the combo
			// from the enum is what lets HandleAccept cast SelectedValue back to
			// enumAccountOverdueSelection.
			cmbOverdue.InitialiseComboUsingEnum(typeof(enumAccountOverdueSelection), enumAccountOverdueSelection.All);


			if (!this.DesignMode) {
				ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
				ReceivableManagerDR receivableManagerDR = receivableService.GetReceivableManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(receivableManagerDR.ReceivableOverdueAccountReportSecurityRole );
				lkupBranch.RestrictStaffReportingBranch = true;
			}
			
		}
		
		/// <summary>
		/// View
		/// </summary>
		/// <returns>True if editing finished</returns>
		public override Boolean HandleAccept()
		{

			try {
				
				this.Cursor = Cursors.WaitCursor;

				// Init report

				Veldazo.Report.ReceivableOverdueAccountReport report = new Veldazo.Report.ReceivableOverdueAccountReport();
				// A new report object is built on each accept, so every run reads the controls as
				// they stand at that moment.
				report.BranchOid = this.lkupBranch.IntValue;
				report.OverdueSelection = (enumAccountOverdueSelection)cmbOverdue.SelectedValue;
				report.receivableAccountTypeOid = accountTypeLookUp1.IntValue;
				report.SummaryOnly = swedtSummary.Checked;
				report.HasCreditLimit = switchEdit_HasCreditLimit.Checked;
				// The report also gets the staff reporting branch table, matching the branch
				// restriction set in the constructor.
				report.StaffReportingBranchDT = ClientApplicationManager.Instance.StaffReportingBranchDT;

				// Init is called before ShowPreview, with every filter property already assigned.
				report.Init();
				report.ShowPreview();

			}
			
			catch (Exception ex) {
				// Any failure in building or previewing the report is caught here, and its message
				// goes to the status strip; the form stays open.
				StatusStripText = ex.Message;
			}
			finally {
				this.Cursor = Cursors.Default;
			}

			// Returning false keeps the form open, so the user can change filters and preview
			// again. HandleCancel returns true to finish editing.
			return false;
		}

		/// <summary>
		/// Close form
		/// </summary>
		/// <returns>True if editing finished</returns>
		public override Boolean HandleCancel() {
			return true;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
            this.lkupBranch = new Veldazo.BranchLookUp();
            this.cmbOverdue = new Veldazo.BaseCombo();
            this.swedtSummary = new Veldazo.SwitchEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.switchEdit_HasCreditLimit = new Veldazo.SwitchEdit();
            this.accountTypeLookUp1 = new Veldazo.AccountTypeLookUp();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(384, 208);
            this.button_Cancel.TabIndex = 5;
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(278, 208);
            this.button_Accept.TabIndex = 4;
            // 
            // lkupBranch
            // 
            this.lkupBranch.IntValue = 0;
            this.lkupBranch.Location = new System.Drawing.Point(29, 42);
            this.lkupBranch.Name = "lkupBranch";
            this.lkupBranch.ReadOnly = false;
            this.lkupBranch.Size = new System.Drawing.Size(291, 20);
            this.lkupBranch.TabIndex = 1;
            this.lkupBranch.Value = 0;
            // 
            // cmbOverdue
            // 
            this.cmbOverdue.DataSource = null;
            this.cmbOverdue.DisplayMember = "";
            this.cmbOverdue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOverdue.Location = new System.Drawing.Point(29, 99);
            this.cmbOverdue.Name = "cmbOverdue";
            this.cmbOverdue.ReadOnly = false;
            this.cmbOverdue.Size = new System.Drawing.Size(291, 21);
            this.cmbOverdue.TabIndex = 2;
            this.cmbOverdue.ValueMember = "";
            // 
            // swedtSummary
            // 
            this.swedtSummary.AutoSize = true;
            this.swedtSummary.Location = new System.Drawing.Point(343, 42);
            this.swedtSummary.Name = "swedtSummary";
            this.swedtSummary.Size = new System.Drawing.Size(93, 17);
            this.swedtSummary.TabIndex = 3;
            this.swedtSummary.Text = "Summary Only";
            this.swedtSummary.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 106;
            this.label1.Text = "Branch";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(29, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 13);
            this.label2.TabIndex = 107;
            this.label2.Text = "Overdue Selection";
            // 
            // switchEdit_HasCreditLimit
            // 
            this.switchEdit_HasCreditLimit.AutoSize = true;
            this.switchEdit_HasCreditLimit.Location = new System.Drawing.Point(337, 65);
            this.switchEdit_HasCreditLimit.Name = "switchEdit_HasCreditLimit";
            this.switchEdit_HasCreditLimit.Size = new System.Drawing.Size(99, 17);
            this.switchEdit_HasCreditLimit.TabIndex = 108;
            this.switchEdit_HasCreditLimit.Text = "Has Credit Limit";
            this.switchEdit_HasCreditLimit.UseVisualStyleBackColor = true;
            // 
            // accountTypeLookUp1
            // 
            this.accountTypeLookUp1.IntValue = 0;
            this.accountTypeLookUp1.Location = new System.Drawing.Point(29, 145);
            this.accountTypeLookUp1.Name = "accountTypeLookUp1";
            this.accountTypeLookUp1.ReadOnly = false;
            this.accountTypeLookUp1.Size = new System.Drawing.Size(291, 20);
            this.accountTypeLookUp1.TabIndex = 109;
            this.accountTypeLookUp1.Value = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(29, 129);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(131, 13);
            this.label3.TabIndex = 110;
            this.label3.Text = "Receivable Account Type";
            // 
            // ReceivableOverdueAccountReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(496, 255);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.accountTypeLookUp1);
            this.Controls.Add(this.switchEdit_HasCreditLimit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lkupBranch);
            this.Controls.Add(this.cmbOverdue);
            this.Controls.Add(this.swedtSummary);
            this.Name = "ReceivableOverdueAccountReportEdit";
            this.Text = "Receivable Overdue Account Report";
            this.Controls.SetChildIndex(this.swedtSummary, 0);
            this.Controls.SetChildIndex(this.cmbOverdue, 0);
            this.Controls.SetChildIndex(this.lkupBranch, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.switchEdit_HasCreditLimit, 0);
            this.Controls.SetChildIndex(this.accountTypeLookUp1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private BranchLookUp lkupBranch;
		private BaseCombo cmbOverdue;
		private SwitchEdit swedtSummary;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private SwitchEdit switchEdit_HasCreditLimit;
		private AccountTypeLookUp accountTypeLookUp1;
		private System.Windows.Forms.Label label3;
	}


}
