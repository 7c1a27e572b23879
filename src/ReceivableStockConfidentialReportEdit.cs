/*
 * Asks for a receivable account and opens a preview of the confidential stock report for it.
 * Outside design mode, the constructor first checks that the user holds the security role named on
 * the receivable manager record. Accept then builds the report, initialises it and shows a
 * preview, leaving the form open. Errors go to the status strip, and the wait cursor is always
 * reset.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Veldazo.Report;

namespace Veldazo
{
	/// <summary>
	/// Summary description for ReceivableStockConfidentialReportEdit.
	/// </summary>
	public class ReceivableStockConfidentialReportEdit : BaseReportForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private Veldazo.ReceivableAccountLookUp lkupReceivableAccount;
	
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
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.lkupReceivableAccount = new Veldazo.ReceivableAccountLookUp();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(380, 119);
			this.button_Cancel.TabIndex = 3;
			// 
			// button_Accept
			// 
			this.button_Accept.Location = new System.Drawing.Point(274, 119);
			this.button_Accept.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(41, 33);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(104, 13);
			this.label1.TabIndex = 104;
			this.label1.Text = "Receivable Account";
			// 
			// lkupReceivableAccount
			// 
			this.lkupReceivableAccount.IntValue = 0;
			this.lkupReceivableAccount.Location = new System.Drawing.Point(44, 49);
			this.lkupReceivableAccount.Name = "lkupReceivableAccount";
			this.lkupReceivableAccount.ReadOnly = false;
			this.lkupReceivableAccount.Size = new System.Drawing.Size(330, 20);
			this.lkupReceivableAccount.TabIndex = 1;
			this.lkupReceivableAccount.Value = 0;
			// 
			// ReceivableStockConfidentialReportEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 166);
			this.Controls.Add(this.lkupReceivableAccount);
			this.Controls.Add(this.label1);
			this.Name = "ReceivableStockConfidentialReportEdit";
			this.Text = "Receivable Stock Confidential Report";
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.lkupReceivableAccount, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		
		}
		#endregion

		public ReceivableStockConfidentialReportEdit()
		{
			InitializeComponent();

			// The service lookup and role check run only when the form is not in design mode.
			if( !this.DesignMode)
			{
				ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
				ReceivableManagerDR rmDR = rService.GetReceivableManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(rmDR.ReceivableStockConfidentialReportSecurityRole);
			}
		}

			public override bool HandleAccept()
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;

				ReceivableStockConfidentialReport xReport = new ReceivableStockConfidentialReport();

				// The lookup starts at 0, as set in InitializeComponent, so the report gets 0 if
				// no account is chosen.
				xReport.ReceivableAccountOid = this.lkupReceivableAccount.IntValue;
			
				// Init runs before ShowPreview so the preview has the account filter applied.
				xReport.Init();				
				xReport.ShowPreview();
			}
			catch ( Exception ex)
			{
				StatusStripText = ex.Message;
			}
			finally
			{						
				this.Cursor = Cursors.Default;
			}


			// Returns false whether the preview opened or an exception was caught.
			return false;
		}

		public override bool HandleCancel()
		{
			return true;
		}
	}
}
