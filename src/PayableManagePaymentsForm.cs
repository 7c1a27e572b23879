/*
 * Lets a payables user find accounts with money owing up to a due date, approve their amounts, and
 * pay either every listed account or only the highlighted rows through one cash book transaction.
 * A search builds SQL from the filter controls, summarises each candidate account as at the due
 * date, and keeps those with an amount to pay in AccountListMaster. The grid, the total, the
 * reports and every row action read from that list. Payment runs a fixed sequence: validate and
 * save a cash book statement transaction with one analysis row per account, post it to the
 * subsystems, create and send remittance advices, clear each account's approval, and then allocate
 * the created payments against the due transactions captured at search time. Once posting is done,
 * the remittance and approval steps report their own failures instead of stopping the run.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;

using Veldazo.Report;


namespace Veldazo
{
    /// <summary>
    /// An MDI child form for finding the accounts payable amounts that are due, approving them
    /// and paying them through a single cash book transaction.
    /// </summary>
	public class PayableManagePaymentsForm : Veldazo.BaseEditForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		// my fields
		private Button button_PayListedAccounts;
        private Button button_ManageAccount;
        private Button button_PreviewRemittanceAdice;
        private Button button_PrintPaymentsDue;
        private DataGridViewBase dataGridViewBase1;
        private Button button_SearchAccounts;
        private DateEdit dateEdit_Due;
        private SwitchEdit switchEdit_Approved;
        private SwitchEdit switchEdit_NotApproved;
        private SwitchEdit switchEdit_NoBank;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private PayableAccountTypeLookUp payableAccountTypeLookUp1;
        private MoneyEdit moneyEdit_Total;
        private System.Windows.Forms.Label label3;
        private PayableAccountLookUp payableAccountLookUp1;
        private Button button_EditPayableAccount;
        private Button button_ApproveAll;
        private SwitchEdit switchEdit_Urgent;
        private Button button_UnapproveHighlighted;
        /// <summary>
        /// Optional payment date. When set, it replaces the due date as the cash book transaction
        /// date and the remittance payment date, and it must lie within 30 days either side of the
        /// due date.
        /// </summary>
        private DateEdit dateEdit_OverridePaymentDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private Button button_PayHighlighedAccounts;
        /// <summary>
        /// Accounts kept by the last successful search, in grid order, and null until a search
        /// succeeds. Row actions index it with the grid's current row index, while pay-all,
        /// approve-all, the total and the payments-due report read the whole list. It is a
        /// snapshot, so edits made elsewhere show only after another search.
        /// </summary>
        private List<AccountSummaryDR.AccountToPay> AccountListMaster = null;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is released only on a managed dispose, but the base class is
			// disposed either way.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.button_PayListedAccounts = new Button();
            this.button_ManageAccount = new Button();
            this.button_PreviewRemittanceAdice = new Button();
            this.button_PrintPaymentsDue = new Button();
            this.dataGridViewBase1 = new DataGridViewBase();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_SearchAccounts = new Button();
            this.dateEdit_Due = new Veldazo.DateEdit();
            this.switchEdit_Approved = new Veldazo.SwitchEdit();
            this.switchEdit_NotApproved = new Veldazo.SwitchEdit();
            this.switchEdit_NoBank = new Veldazo.SwitchEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.payableAccountTypeLookUp1 = new Veldazo.PayableAccountTypeLookUp();
            this.moneyEdit_Total = new Veldazo.MoneyEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.payableAccountLookUp1 = new Veldazo.PayableAccountLookUp();
            this.button_EditPayableAccount = new Button();
            this.button_ApproveAll = new Button();
            this.switchEdit_Urgent = new Veldazo.SwitchEdit();
            this.button_UnapproveHighlighted = new Button();
            this.dateEdit_OverridePaymentDate = new Veldazo.DateEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.button_PayHighlighedAccounts = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(681, 539);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(581, 539);
            // 
            // button_PayListedAccounts
            // 
            this.button_PayListedAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_PayListedAccounts.Location = new System.Drawing.Point(386, 498);
            this.button_PayListedAccounts.Name = "button_PayListedAccounts";
            this.button_PayListedAccounts.Size = new System.Drawing.Size(119, 23);
            this.button_PayListedAccounts.TabIndex = 18;
            this.button_PayListedAccounts.Text = "Pay LISTED";
            this.button_PayListedAccounts.UseVisualStyleBackColor = true;
            this.button_PayListedAccounts.Click += new System.EventHandler(this.button_PayAccounts_Click);
            // 
            // button_ManageAccount
            // 
            this.button_ManageAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_ManageAccount.Location = new System.Drawing.Point(206, 498);
            this.button_ManageAccount.Name = "button_ManageAccount";
            this.button_ManageAccount.Size = new System.Drawing.Size(174, 23);
            this.button_ManageAccount.TabIndex = 16;
            this.button_ManageAccount.Text = "View Transactions and Manage";
            this.button_ManageAccount.UseVisualStyleBackColor = true;
            this.button_ManageAccount.Click += new System.EventHandler(this.button_ManageAccount_Click);
            // 
            // button_PreviewRemittanceAdice
            // 
            this.button_PreviewRemittanceAdice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_PreviewRemittanceAdice.Location = new System.Drawing.Point(11, 525);
            this.button_PreviewRemittanceAdice.Name = "button_PreviewRemittanceAdice";
            this.button_PreviewRemittanceAdice.Size = new System.Drawing.Size(189, 23);
            this.button_PreviewRemittanceAdice.TabIndex = 15;
            this.button_PreviewRemittanceAdice.Text = "Preview/Print Remittance Advice";
            this.button_PreviewRemittanceAdice.UseVisualStyleBackColor = true;
            this.button_PreviewRemittanceAdice.Click += new System.EventHandler(this.button_PreviewRemittanceAdvice_Click);
            // 
            // button_PrintPaymentsDue
            // 
            this.button_PrintPaymentsDue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_PrintPaymentsDue.Location = new System.Drawing.Point(11, 498);
            this.button_PrintPaymentsDue.Name = "button_PrintPaymentsDue";
            this.button_PrintPaymentsDue.Size = new System.Drawing.Size(189, 23);
            this.button_PrintPaymentsDue.TabIndex = 14;
            this.button_PrintPaymentsDue.Text = "Print Payments Due (Accounts listed)";
            this.button_PrintPaymentsDue.UseVisualStyleBackColor = true;
            this.button_PrintPaymentsDue.Click += new System.EventHandler(this.button_PrintPaymentsDue_Click);
            // 
            // dataGridViewBase1
            // 
            this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column5,
            this.Column4,
            this.Column1,
            this.Column2,
            this.Column3});
            this.dataGridViewBase1.Location = new System.Drawing.Point(1, 87);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(790, 404);
            this.dataGridViewBase1.TabIndex = 13;
            this.dataGridViewBase1.DoubleClick += new System.EventHandler(this.dataGridViewBase1_DoubleClick);
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "AccountTypeCode";
            this.Column5.HeaderText = "Account Type";
            this.Column5.Name = "Column5";
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "EntityCode";
            this.Column4.HeaderText = "Entity Code";
            this.Column4.Name = "Column4";
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "Code";
            this.Column1.HeaderText = "Account Code";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "Description";
            this.Column2.FillWeight = 300F;
            this.Column2.HeaderText = "Description";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "AmountDue";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "n2";
            this.Column3.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column3.HeaderText = "Amount To Pay";
            this.Column3.Name = "Column3";
            // 
            // button_SearchAccounts
            // 
            this.button_SearchAccounts.Location = new System.Drawing.Point(405, 61);
            this.button_SearchAccounts.Name = "button_SearchAccounts";
            this.button_SearchAccounts.Size = new System.Drawing.Size(375, 23);
            this.button_SearchAccounts.TabIndex = 12;
            this.button_SearchAccounts.Text = "Search Accounts";
            this.button_SearchAccounts.UseVisualStyleBackColor = true;
            this.button_SearchAccounts.Click += new System.EventHandler(this.button_SearchAccounts_Click_1);
            // 
            // dateEdit_Due
            // 
            this.dateEdit_Due.Location = new System.Drawing.Point(272, 21);
            this.dateEdit_Due.Name = "dateEdit_Due";
            this.dateEdit_Due.Size = new System.Drawing.Size(108, 20);
            this.dateEdit_Due.TabIndex = 5;
            this.dateEdit_Due.Leave += new System.EventHandler(this.dateEdit_Due_Leave);
            // 
            // switchEdit_Approved
            // 
            this.switchEdit_Approved.Location = new System.Drawing.Point(706, 21);
            this.switchEdit_Approved.Name = "switchEdit_Approved";
            this.switchEdit_Approved.Size = new System.Drawing.Size(72, 20);
            this.switchEdit_Approved.TabIndex = 10;
            this.switchEdit_Approved.Text = "Approved";
            this.switchEdit_Approved.UseVisualStyleBackColor = true;
            // 
            // switchEdit_NotApproved
            // 
            this.switchEdit_NotApproved.Location = new System.Drawing.Point(615, 21);
            this.switchEdit_NotApproved.Name = "switchEdit_NotApproved";
            this.switchEdit_NotApproved.Size = new System.Drawing.Size(93, 20);
            this.switchEdit_NotApproved.TabIndex = 9;
            this.switchEdit_NotApproved.Text = "Not Approved";
            this.switchEdit_NotApproved.UseVisualStyleBackColor = true;
            // 
            // switchEdit_NoBank
            // 
            this.switchEdit_NoBank.Location = new System.Drawing.Point(502, 21);
            this.switchEdit_NoBank.Name = "switchEdit_NoBank";
            this.switchEdit_NoBank.Size = new System.Drawing.Size(116, 20);
            this.switchEdit_NoBank.TabIndex = 8;
            this.switchEdit_NoBank.Text = "No Bank Account";
            this.switchEdit_NoBank.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(271, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 20);
            this.label2.TabIndex = 4;
            this.label2.Text = "Due Date";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(4, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(273, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Account type";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // payableAccountTypeLookUp1
            // 
            this.payableAccountTypeLookUp1.IntValue = 0;
            this.payableAccountTypeLookUp1.Location = new System.Drawing.Point(4, 21);
            this.payableAccountTypeLookUp1.Name = "payableAccountTypeLookUp1";
            this.payableAccountTypeLookUp1.ReadOnly = false;
            this.payableAccountTypeLookUp1.Size = new System.Drawing.Size(258, 20);
            this.payableAccountTypeLookUp1.TabIndex = 1;
            this.payableAccountTypeLookUp1.Value = 0;
            // 
            // moneyEdit_Total
            // 
            this.moneyEdit_Total.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.moneyEdit_Total.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit_Total.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit_Total.Location = new System.Drawing.Point(652, 497);
            this.moneyEdit_Total.Name = "moneyEdit_Total";
            this.moneyEdit_Total.ReadOnly = true;
            this.moneyEdit_Total.Size = new System.Drawing.Size(140, 20);
            this.moneyEdit_Total.TabIndex = 20;
            this.moneyEdit_Total.TabStop = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(4, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(391, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "Account";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // payableAccountLookUp1
            // 
            this.payableAccountLookUp1.IntValue = 0;
            this.payableAccountLookUp1.Location = new System.Drawing.Point(4, 61);
            this.payableAccountLookUp1.Name = "payableAccountLookUp1";
            this.payableAccountLookUp1.ReadOnly = false;
            this.payableAccountLookUp1.Size = new System.Drawing.Size(391, 20);
            this.payableAccountLookUp1.TabIndex = 3;
            this.payableAccountLookUp1.Value = 0;
            this.payableAccountLookUp1.Leave += new System.EventHandler(this.payableAccountLookUp1_Leave);
            // 
            // button_EditPayableAccount
            // 
            this.button_EditPayableAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_EditPayableAccount.Location = new System.Drawing.Point(206, 525);
            this.button_EditPayableAccount.Name = "button_EditPayableAccount";
            this.button_EditPayableAccount.Size = new System.Drawing.Size(174, 23);
            this.button_EditPayableAccount.TabIndex = 17;
            this.button_EditPayableAccount.Text = "Edit Payable Account";
            this.button_EditPayableAccount.UseVisualStyleBackColor = true;
            this.button_EditPayableAccount.Click += new System.EventHandler(this.button_EditPayableAccount_Click);
            // 
            // button_ApproveAll
            // 
            this.button_ApproveAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_ApproveAll.Location = new System.Drawing.Point(511, 498);
            this.button_ApproveAll.Name = "button_ApproveAll";
            this.button_ApproveAll.Size = new System.Drawing.Size(135, 23);
            this.button_ApproveAll.TabIndex = 19;
            this.button_ApproveAll.Text = "Approve All Listed";
            this.button_ApproveAll.UseVisualStyleBackColor = true;
            this.button_ApproveAll.Click += new System.EventHandler(this.button_ApproveAll_Click);
            // 
            // switchEdit_Urgent
            // 
            this.switchEdit_Urgent.Location = new System.Drawing.Point(706, 41);
            this.switchEdit_Urgent.Name = "switchEdit_Urgent";
            this.switchEdit_Urgent.Size = new System.Drawing.Size(74, 20);
            this.switchEdit_Urgent.TabIndex = 11;
            this.switchEdit_Urgent.Text = "Urgent";
            this.switchEdit_Urgent.UseVisualStyleBackColor = true;
            // 
            // button_UnapproveHighlighted
            // 
            this.button_UnapproveHighlighted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_UnapproveHighlighted.Location = new System.Drawing.Point(511, 523);
            this.button_UnapproveHighlighted.Name = "button_UnapproveHighlighted";
            this.button_UnapproveHighlighted.Size = new System.Drawing.Size(135, 23);
            this.button_UnapproveHighlighted.TabIndex = 103;
            this.button_UnapproveHighlighted.Text = "Unapprove Highlighted";
            this.button_UnapproveHighlighted.UseVisualStyleBackColor = true;
            this.button_UnapproveHighlighted.Click += new System.EventHandler(this.button_UnapproveHighlighted_Click);
            // 
            // dateEdit_OverridePaymentDate
            // 
            this.dateEdit_OverridePaymentDate.Location = new System.Drawing.Point(392, 21);
            this.dateEdit_OverridePaymentDate.Name = "dateEdit_OverridePaymentDate";
            this.dateEdit_OverridePaymentDate.Size = new System.Drawing.Size(108, 20);
            this.dateEdit_OverridePaymentDate.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(387, 1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(118, 20);
            this.label4.TabIndex = 6;
            this.label4.Text = "Override Payment Date";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // button_PayHighlighedAccounts
            // 
            this.button_PayHighlighedAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_PayHighlighedAccounts.Location = new System.Drawing.Point(386, 523);
            this.button_PayHighlighedAccounts.Name = "button_PayHighlighedAccounts";
            this.button_PayHighlighedAccounts.Size = new System.Drawing.Size(119, 23);
            this.button_PayHighlighedAccounts.TabIndex = 104;
            this.button_PayHighlighedAccounts.Text = "Pay Highlighted";
            this.button_PayHighlighedAccounts.UseVisualStyleBackColor = true;
            this.button_PayHighlighedAccounts.Click += new System.EventHandler(this.button_PayHighlighedAccounts_Click);
            // 
            // PayableManagePaymentsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.button_PayHighlighedAccounts);
            this.Controls.Add(this.dateEdit_OverridePaymentDate);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.button_UnapproveHighlighted);
            this.Controls.Add(this.switchEdit_Urgent);
            this.Controls.Add(this.button_ApproveAll);
            this.Controls.Add(this.button_EditPayableAccount);
            this.Controls.Add(this.payableAccountLookUp1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.moneyEdit_Total);
            this.Controls.Add(this.payableAccountTypeLookUp1);
            this.Controls.Add(this.button_PayListedAccounts);
            this.Controls.Add(this.button_ManageAccount);
            this.Controls.Add(this.button_PreviewRemittanceAdice);
            this.Controls.Add(this.button_PrintPaymentsDue);
            this.Controls.Add(this.dataGridViewBase1);
            this.Controls.Add(this.button_SearchAccounts);
            this.Controls.Add(this.dateEdit_Due);
            this.Controls.Add(this.switchEdit_Approved);
            this.Controls.Add(this.switchEdit_NotApproved);
            this.Controls.Add(this.switchEdit_NoBank);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "PayableManagePaymentsForm";
            this.Text = "Payable Manage Payments";
            this.Load += new System.EventHandler(this.PayableManagePaymentsForm_Load_1);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.switchEdit_NoBank, 0);
            this.Controls.SetChildIndex(this.switchEdit_NotApproved, 0);
            this.Controls.SetChildIndex(this.switchEdit_Approved, 0);
            this.Controls.SetChildIndex(this.dateEdit_Due, 0);
            this.Controls.SetChildIndex(this.button_SearchAccounts, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            this.Controls.SetChildIndex(this.button_PrintPaymentsDue, 0);
            this.Controls.SetChildIndex(this.button_PreviewRemittanceAdice, 0);
            this.Controls.SetChildIndex(this.button_ManageAccount, 0);
            this.Controls.SetChildIndex(this.button_PayListedAccounts, 0);
            this.Controls.SetChildIndex(this.payableAccountTypeLookUp1, 0);
            this.Controls.SetChildIndex(this.moneyEdit_Total, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.payableAccountLookUp1, 0);
            this.Controls.SetChildIndex(this.button_EditPayableAccount, 0);
            this.Controls.SetChildIndex(this.button_ApproveAll, 0);
            this.Controls.SetChildIndex(this.switchEdit_Urgent, 0);
            this.Controls.SetChildIndex(this.button_UnapproveHighlighted, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.dateEdit_OverridePaymentDate, 0);
            this.Controls.SetChildIndex(this.button_PayHighlighedAccounts, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		#region Constructors

        /// <summary>
        /// Construct a payable manage payments form.
        /// </summary>
        public PayableManagePaymentsForm( )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // The security check needs live services, so it is skipped while the designer builds
            // the form. At run time it checks the role held on the payable manager record.
            if (!this.DesignMode)
            {
                PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
                PayableManagerDR payableManagerDR = payableService.GetPayableManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(payableManagerDR.ManagePaymentSecurityRole);
            }
		}
		#endregion

        /// <summary>
        /// Sets the grid defaults and turns on multi-select, which the pay-highlighted button
        /// relies on. The approval buttons and the urgent filter appear only when the advertising
        /// system is active. The search applies the urgent filter only while that switch is
        /// visible, so a checked switch that is hidden has no effect.
        /// </summary>
        private void PayableManagePaymentsForm_Load_1(object sender, EventArgs e)
        {
            MoveCancelAndAcceptButton();

            dataGridViewBase1.SetDefaultsForADataGridView();
            dataGridViewBase1.MultiSelect = true;
            if (ClientApplicationManager.Instance.IsAdvertisingSystemActive)
            {
                button_ApproveAll.Visible = true;
                button_UnapproveHighlighted.Visible = true;
                switchEdit_Urgent.Visible = true;
            }
            else
            {
                button_ApproveAll.Visible = false;
                button_UnapproveHighlighted.Visible = false;
                switchEdit_Urgent.Visible = false;                
            }
        }

        /// <summary>
        /// Searches in two stages. A SQL query picks candidate accounts with a negative balance in
        /// the default currency, and then each candidate is summarised as at the due date and kept
        /// only if its unallocated amount less disputed amounts is negative and it passes the
        /// approval filters. Approve, unapprove and the account lookup's Leave handler also call
        /// this method to refresh the list. Any exception, including a missing due date, goes to
        /// the status strip.
        /// </summary>
        private void button_SearchAccounts_Click_1(object sender, EventArgs e)
        {
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
            PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();

            DatabaseManagerDR databaseManagerDR = commonService.GetDatabaseManagerDR();
            PayableManagerDR payableManagerDR = payableService.GetPayableManagerDR();
            try
            {
                // The button is disabled for the run so it cannot be clicked again while
                // Application.DoEvents below lets other events through. The finally block always
                // re-enables it.
                button_SearchAccounts.Enabled = false;
                if (dateEdit_Due.DateTimeValue == DateTime.MinValue)
                {
                    // Focus moves to the date only on a direct click of the search button, not
                    // when another handler calls this method with its own sender.
                    if (sender == button_SearchAccounts)
                    {
                        dateEdit_Due.Focus();
                    }
                    throw new Exception("A due date must be entered");
                }

                string sql = "SELECT * FROM Account ";
                sql += " INNER JOIN AccountType on AccountType.oid = Account.AccountType ";
                sql += " INNER JOIN Entity on Entity.Oid = Account.MainEntity";
                sql += " WHERE Account.OID is not null";
                sql += " AND Account.Balance < 0";
                sql += " AND Account.Currency = " + databaseManagerDR.DefaultCurrency;

                // A chosen account type narrows the search to that type. With none chosen (0),
                // every type in the payable manager's account type group is searched.
                if (payableAccountTypeLookUp1.IntValue != 0)
                {
                    sql += " AND Account.AccountType = " + payableAccountTypeLookUp1.IntValue;
                }
                else
                {
                    sql += " AND AccountType.AccountTypeGroup = " + payableManagerDR.AccountTypeGroup;
                }
                // A chosen account (non-zero) narrows the search to that single account.
                if (payableAccountLookUp1.IntValue != 0)
                {
                    sql += " AND Account.Oid = " + payableAccountLookUp1.IntValue;
                }

                if (switchEdit_NoBank.Checked)
                {
                    sql += " AND Account.DirectCreditBankAccount is null";
                }
                // The urgent filter keeps accounts that have at least one transaction with a
                // non-zero unallocated amount whose payable invoice is flagged urgent.
                if ((switchEdit_Urgent.Checked) && (switchEdit_Urgent.Visible))
                {
                    sql += " AND Account.Oid in (";
                    sql +=       " select AccountTransaction.Account from AccountTransaction";
                    sql +=       " inner join PayableInvoice on PayableInvoice.AccountTransaction = AccountTransaction.OID";
                    sql +=       " where AccountTransaction.UnallocatedAmount <> 0 and PayableInvoice.UrgentPayment = 1";
                    sql +=       " )";
                }

                // Results are sorted by entity code and then account oid, which becomes the order
                // of AccountListMaster and so of the grid rows.
                sql += " ORDER BY Entity.Code asc, Account.Oid asc";
                DataTable accountDataTable = commonService.GetDataTableFromSql(sql);

                List<AccountSummaryDR.AccountToPay> accountList = new List<AccountSummaryDR.AccountToPay>(accountDataTable.Rows.Count);
                StatusStripText = "Checking accounts";
                int counter = 0;
                foreach(DataRow dataRow in accountDataTable.Rows)
                {
                    AccountDR accountDR = new AccountDR (dataRow);
                    counter++;
                    StatusStripText = "Checking " + counter + " of " + accountDataTable.Rows.Count + " Account " + accountDR.Code;
                    // Lets the status strip repaint between accounts, since each account needs its
                    // own summary call to the service.
                    Application.DoEvents();
                    // The summary data set is kept on the AccountToPay. Its AccountTransactionDue
                    // table later drives the remittance advice and the allocation of the payment.
                    DataSet accountSummaryDataSet = accountService.GetAccountSummaryDataSet(accountDR.Oid, dateEdit_Due.DateTimeValue);

                    decimal unapprovedAmount = AccountSummaryDR.GetTransactionUnallocatedAmountLessDisputedAmount(accountSummaryDataSet);
                    decimal approvedAmount = accountDR.ApprovedPaymentAmount;

                    // An account is kept only when the amount is negative. It counts as approved
                    // when the stored ApprovedPaymentAmount equals that amount exactly. With an
                    // amount of -250.00 and an approved amount of -250.00, the Approved filter
                    // keeps it and the Not Approved filter drops it; with an approved amount of 0
                    // the reverse happens. Checking both switches drops every account.
                    bool addAccount = false;
                    if (unapprovedAmount < 0)
                    {
                        addAccount = true;
                    }
                    if (switchEdit_Approved.Checked)
                    {
                        if (unapprovedAmount != approvedAmount)
                        {
                            addAccount = false;
                        }
                    }
                    if (switchEdit_NotApproved.Checked)
                    {
                        if (unapprovedAmount == approvedAmount)
                        {
                            addAccount = false;
                        }
                    }
                    if (addAccount)
                    {
                        // Entity and account type records are loaded only for kept accounts, to
                        // fill in the details the grid and the payment need.
                        DataSet entityDataSet = commonService.GetEntityDataSet(false, accountDR.MainEntity, false, false, false, false, false, false, false, false);
                        EntityDR entityDR = new EntityDR(entityDataSet);
                        DataSet accountTypeDataSet = accountService.GetAccountTypeDataSet(accountDR.AccountType);
                        AccountTypeDR accountTypeDR = new AccountTypeDR (accountTypeDataSet);
                        AccountSummaryDR.AccountToPay accountToPay = new AccountSummaryDR.AccountToPay();
                        accountToPay.SetDetails(accountSummaryDataSet, accountDR, accountTypeDR, entityDR);
                        accountList.Add(accountToPay);
                    }
                }
                // The list replaces AccountListMaster only after every account has been checked,
                // so an exception part way through leaves the previous list and grid in place.
                AccountListMaster = accountList;
                StatusStripText = "Found " + AccountListMaster.Count + " accounts to pay";
                dataGridViewBase1.DataSource = AccountListMaster;
                redisplayTotals();
            }
            catch (Exception f)
            {
                StatusStripText = f.Message;
            }
            finally
            {
                button_SearchAccounts.Enabled = true;
            }
        }
        /// <summary>
        /// Sums AmountDue over the whole list, so 120.00 and 80.50 show 200.50. It needs
        /// AccountListMaster to be set, which holds because the search calls it right after
        /// assigning the list.
        /// </summary>
        private void redisplayTotals( )
        {
            decimal total = 0;
            foreach (AccountSummaryDR.AccountToPay accountToPay in AccountListMaster)
            {
                total += accountToPay.AmountDue;
            }
            moneyEdit_Total.DecimalValue = total;
        }

        private void button_ManageAccount_Click(object sender, EventArgs e)
        {
            viewTransactions();
        }
        /// <summary>
        /// Opens the transactions view for the grid's current row as a separate MDI child, passing
        /// the summary data set and due date captured at search time. The row index is used
        /// directly as an index into AccountListMaster, which relies on the grid rows staying in
        /// list order.
        /// </summary>
        private void viewTransactions()
        {
            try
            {
                DataGridViewRow dataGridViewRow = dataGridViewBase1.CurrentRow;
                if (dataGridViewRow == null)
                {
                    throw new Exception("No Current Row Found");
                }
                int rowNumber = dataGridViewRow.Index;

                AccountSummaryDR.AccountToPay accountToPay =  AccountListMaster[rowNumber];

                PayableManagePaymentsViewTransactionsForm payableManagePaymentsViewTransactionsForm = new PayableManagePaymentsViewTransactionsForm();
                payableManagePaymentsViewTransactionsForm.Init(accountToPay.DataSet, accountToPay.AccountDR, dateEdit_Due.DateTimeValue);
                payableManagePaymentsViewTransactionsForm.MdiParent = this.MdiParent;
                payableManagePaymentsViewTransactionsForm.MaximiseHeight = true;
                payableManagePaymentsViewTransactionsForm.Show();
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
        }


        /// <summary>
        /// Double-clicking the grid does the same as the View Transactions and Manage button.
        /// </summary>
        private void dataGridViewBase1_DoubleClick(object sender, EventArgs e)
        {
            viewTransactions();
        }

        /// <summary>
        /// Implements the form specific accept action. The method is called
        /// when the form must be closed. 
        /// </summary>
        /// <returns>True when form can close immediately, false if the close request must be cancelled</returns>
        public override bool HandleAccept()
        {
            // No validation or saving happens on accept, because approvals and payments are
            // written by their own buttons, so the form may always close.
            return true;
        }

        /// <summary>
        /// Implements the form specific cancel action. The method is called
        /// when the form must be cancelled and closed. 
        /// </summary>
        /// <returns>True when form can close immediately, false if the cancel request must be cancelled</returns>
        public override bool HandleCancel()
        {
            // Cancel also always lets the form close.
            return true;
        }

        /// <summary>
        /// Previews a payments-due report built from everything the last successful search listed,
        /// not only the highlighted rows.
        /// </summary>
        private void button_PrintPaymentsDue_Click(object sender, EventArgs e)
        {
            try
            {
                AccountPaymentsDueReport accountPaymentsDueReport = new AccountPaymentsDueReport();
                accountPaymentsDueReport.Init(AccountListMaster);
                accountPaymentsDueReport.ShowPreview();
            }
            catch (Exception f)
            {
                StatusStripText = f.Message;
            }
        }

        /// <summary>
        /// Previews the remittance advice for the current row only, using the due date and the due
        /// transactions captured at search time.
        /// </summary>
        private void button_PreviewRemittanceAdvice_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow dataGridViewRow = dataGridViewBase1.CurrentRow;
                if (dataGridViewRow == null)
                {
                    throw new Exception("No Current Row Found");
                }
                int rowNumber = dataGridViewRow.Index;

                AccountSummaryDR.AccountToPay accountToPay =  AccountListMaster[rowNumber];

                AccountRemittanceReport accountRemittanceReport = new AccountRemittanceReport();
                accountRemittanceReport.Init(accountToPay.AccountDR.Oid, dateEdit_Due.DateTimeValue, accountToPay.DataSet.Tables["AccountTransactionDue"], false, "");
                accountRemittanceReport.ShowPreview();

            }
            catch (Exception f)
            {
                StatusStripText = f.Message;
            }
        }

        /// <summary>
        /// Pays every account in AccountListMaster. Having more than one row highlighted is
        /// refused, so a multi-row selection is not mistaken for a pay-all. The confirmation dialog
        /// defaults to No.
        /// </summary>
        private void button_PayAccounts_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewSelectedRowCollection dataGridViewSelectedRowCollection = dataGridViewBase1.SelectedRows;
                if (dataGridViewSelectedRowCollection.Count > 1)
                {
                    throw new Exception("All accounts have been selected to be paid but more than one account is selected");
                }
                if (MessageBox.Show("You have selected to pay ALL listed accounts.  Please confirm", "WARNING", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // These checks run after the confirmation, so an empty or never-searched list
                    // ends with a status message and nothing written.
                    if (AccountListMaster == null)
                    {
                        throw new Exception ("No accounts are listed to be paid.  Have you selected the appropriate due date?");
                    }
                    if (AccountListMaster.Count == 0)
                    {
                        throw new Exception("No accounts are listed to be paid.  Have you selected the appropriate due date?");
                    }

                    // CreateCashBookTransaction runs all its validation before it saves anything,
                    // so a failed check here leaves no transaction behind.
                    DataSet cashBookStatementTransactionDS = CreateCashBookTransaction(AccountListMaster);

                    CashBookStatementTransactionDR cashBookStatementTransactionDR = new CashBookStatementTransactionDR(cashBookStatementTransactionDS);
                    // Posting uses the oid assigned when the transaction was saved. The posted
                    // data set replaces the local one because the allocation step needs its
                    // CreatedAccountTransaction values.
                    cashBookStatementTransactionDS = PostCashBookTransaction(cashBookStatementTransactionDR.Oid);
                    
                    // The remittance step and the approval reset each catch and display their own
                    // exceptions, so the run continues to allocation even if one of them fails.
                    CreateAndTransportRemittances(AccountListMaster);
                    // Approval is cleared only after the remittances are made, so these accounts
                    // must be approved again before any further payment.
                    ResetApprovalDetails (AccountListMaster);
                    
                    AllocatePaymentTransactionsBasedOnPostingResult(AccountListMaster, cashBookStatementTransactionDS);
                    
                    // Sets the close reason to ProgramMustClose before the form closes at the end
                    // of a run, so paying again means reopening the form and searching.
                    FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
                    Close();
                }

            }
            catch (Exception f)
            {
                StatusStripText = f.Message;
            }
        }

        /// <summary>
        /// Reloads each account from the service rather than using the search snapshot, zeroes its
        /// approved amount and remittance notes, and saves it. The first exception stops the loop
        /// and leaves the later accounts unchanged. It is shown with a warning not to pay again,
        /// because the cash book transaction already exists.
        /// </summary>
        private void ResetApprovalDetails(List<AccountSummaryDR.AccountToPay> accountListToPay)
        {
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
            StatusStripText = "Resetting payable approval details";
            try
            {
                int rowCounter = 0;
                foreach(AccountSummaryDR.AccountToPay accountToPay in accountListToPay)
                {
                    rowCounter++;
                    StatusStripText = "Resetting approval status " + rowCounter + " of " + accountListToPay.Count + " for account " + accountToPay.AccountDR.Code;
                    DataSet accountDataSet = accountService.GetAccountDataSet(accountToPay.AccountDR.Oid);
                    AccountDR accountDR = new AccountDR(accountDataSet);
                    accountDR.ApprovedPaymentAmount = 0;
                    accountDR.RemittanceAdviceNotes = "";
                    accountService.SetAccountDataSet(accountDataSet);
                }
            }
            catch(Exception e)
            {
                string newMessage = "Reset account payment details failed.  Please contact Support.  This process should not have failed.  Do not re process payments as the cash book transaction has already been created";
                DisplayException (new Exception (newMessage, e));
            }
        }

        /// <summary>
        /// Works in two passes. First it asks the payable service to make a remittance advice for
        /// each account from its captured due transactions and collects the communication oids.
        /// Then it loads each communication and transports it according to its transport method. An
        /// advice that fails is logged, shown and skipped, so only advices that were made get
        /// transported. An exception outside the per-account handler stops the remaining work and
        /// is logged and shown.
        /// </summary>
        private void CreateAndTransportRemittances(List<AccountSummaryDR.AccountToPay> accountListToPay)
        {
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
            DatabaseManagerDR databaseManagerDR = commonService.GetDatabaseManagerDR();
            try
            {
                // get the communication summmary detials
                CommunicationManagerDR communicationManagerDR = commonService.GetCommunicationManagerDR();
            DataSet communicationTypeDataSet = commonService.GetCommunicationTypeDataSet(communicationManagerDR.OutboundCommunicationType);
                new CommunicationTypeDR (communicationTypeDataSet);


                StatusStripText = "Create remittance advices";
                ArrayList remittanceCommunicationOids = new ArrayList(accountListToPay.Count);
                int counter = 0;
                foreach(AccountSummaryDR.AccountToPay accountToPay in accountListToPay)
                {
                    try
                    {
                        counter++;
                        // Uses the same payment date rule as the cash book transaction: the
                        // override date when set, otherwise the due date. The range checks were
                        // already passed in CreateCashBookTransaction.
                        DateTime paymentDate = dateEdit_Due.DateTimeValue;
                        if (dateEdit_OverridePaymentDate.DateTimeValue != DateTime.MinValue)
                        {
                            paymentDate = dateEdit_OverridePaymentDate.DateTimeValue;
                        }

                        int remittanceCommunicationOid = payableService.MakeRemittanceAdvice(ClientApplicationManager.Instance.StaffOid, accountToPay.AccountDR.Oid, paymentDate, accountToPay.DataSet.Tables["AccountTransactionDue"]);

                        remittanceCommunicationOids.Add (remittanceCommunicationOid);
                    }
                    catch(Exception e)
                    {
                        string newMessage = "Remittance Advice not created for " + accountToPay.AccountDR.Code + ". Inner message " + e.Message;
                                            
                        BaseForm.LogException (new Exception (newMessage, e));
                        DisplayException (new Exception (newMessage, e));
                    }
                }

                StatusStripText = "Transporting remittance advices";
                // Empty sender details are passed unless the payable manager has a from address.
                // In that case the address is used with the name Accounts Payable.
                string binaryContentsEmailAddress = string.Empty;
                string binaryContentsEmailName = string.Empty;
                PayableManagerDR payableManagerDR = payableService.GetPayableManagerDR();
                if (!string.IsNullOrEmpty(payableManagerDR.AccountsPayableFromEmailAddress))
                {
                    binaryContentsEmailAddress = payableManagerDR.AccountsPayableFromEmailAddress;
                    binaryContentsEmailName = "Accounts Payable";
                }
                counter = 0 ;
                foreach(int communicationOid in remittanceCommunicationOids)
                {
                    DataSet communicationDataSet = commonService.GetCommunicationDataSet(false, communicationOid);
                    CommunicationDR communicationDR = new CommunicationDR(communicationDataSet);
                    bool markCommunicationAsTransported = false;
                    // Communications that already have a transport date are left alone.
                    if (communicationDR.TransportDateTime == DateTime.MinValue)
                    {
                        // For email, the transport date is set and saved only if sending succeeds.
                        // A failure is shown, naming the advice by its description or else as
                        // Remittance Advice, and the record is not saved.
                        if (communicationDR.TransportMethod == enumCommunicationTransportMethod.Email)
                        {
                            try
                            {
                                commonService.EmailCommunication(communicationDR.Oid, binaryContentsEmailAddress, binaryContentsEmailName);
                                communicationDR.TransportDateTime = DateTime.Now;
                                markCommunicationAsTransported = true;
                            }
                            catch(Exception f)
                            {
                                string description = "Remittance Advice";
                                if (!string.IsNullOrEmpty(communicationDR.Description))
                                {
                                    description = communicationDR.Description ;
                                }
                                DisplayException(new Exception (description + " created but not emailed.", f));
                            }
                        }
                        else if (communicationDR.TransportMethod == enumCommunicationTransportMethod.Offline)
                        {
                            // Documents are not transported
                            markCommunicationAsTransported = true;
                        }
                        else
                        {
                            // Any other transport method is stamped as transported now.
                            communicationDR.TransportDateTime = DateTime.Now;
                            markCommunicationAsTransported = true;
                        }
                    }

                    // Offline communications are saved without a transport date, while a failed
                    // email is not saved at all.
                    if (markCommunicationAsTransported)
                    {
                        commonService.SetCommunicationDataSet(communicationDataSet);
                    }
                }

            }
            catch (Exception e)
            {
                string newMessage = "Remittance Advices have not been created. This process should not have failed.  Do not re process payments as the cash book transaction has already been created";
                BaseForm.LogException (new Exception (newMessage, e));
                DisplayException (new Exception (newMessage, e));
            }
        }

        /// <summary>
        /// Handles each analysis row of the posted transaction that produced an account
        /// transaction. It finds the listed account with the same oid and allocates the created
        /// payment against every transaction in that account's AccountTransactionDue table from
        /// search time, then recalculates the account's month totals. A failure on one row is shown
        /// and the loop moves on to the next row.
        /// </summary>
        private void AllocatePaymentTransactionsBasedOnPostingResult(List<AccountSummaryDR.AccountToPay> accountListToPay, DataSet cashBookStatementTransactionDS)
        {
            CashBookService cashBookService = ClientApplicationManager.Instance.Factory.GetCashBookService();
            AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();



            // allocate the transactions
            int counter = 0;
            DataTable cashBookStatementTransactionAnalysisDataTable = cashBookStatementTransactionDS.Tables["CashBookStatementTransactionAnalysis"];
            foreach (DataRow dataRow in cashBookStatementTransactionAnalysisDataTable.Rows)
            {
                try
                {
                    // Rows with no created account transaction (oid 0) are skipped, so only posted
                    // payments are allocated.
                    int createdAccountTransactionOid = HelperObject.ObjectToInt(dataRow["CreatedAccountTransaction"]);
                    if (createdAccountTransactionOid != 0)
                    {
                        CashBookStatementTransactionAnalysisDR cashBookStatementTransactionAnalysisDR = new CashBookStatementTransactionAnalysisDR(dataRow);
                        int accountOid = cashBookStatementTransactionAnalysisDR.Account;
                        foreach(AccountSummaryDR.AccountToPay accountToPay in accountListToPay)
                        {
                                
                            // find the account related to this creation
                            if (accountToPay.AccountDR.Oid == accountOid)
                            {
                                counter++;
                                // The counter counts allocations made, but the total shown is
                                // every analysis row. If one of four rows has no created
                                // transaction, the last message reads 3 of 4.
                                StatusStripText = "Allocating transaction " + counter + " of " + cashBookStatementTransactionAnalysisDataTable.Rows.Count + " for account " + accountToPay.AccountDR.Code;

                                // this is the account, get the from transactions in the cash book statement details
                                ArrayList accountTransactionPaymentArrayList = new ArrayList();
                                foreach(DataRow transactionDataRow in accountToPay.DataSet.Tables["AccountTransactionDue"].Rows)
                                {
                                    AccountTransactionDR accountTransactionDR = new AccountTransactionDR (transactionDataRow);
                                    accountTransactionPaymentArrayList.Add(accountTransactionDR.Oid);
                                }
                                accountService.AllocateTransactions(createdAccountTransactionOid, accountTransactionPaymentArrayList, true, false, true);
                                // Month totals are recalculated after each allocation, for the
                                // account just allocated.
                                accountService.CalculateAndSaveAccountMonthTotals(accountOid);
                            }
                        }
                    }
                }
                catch(Exception e)
                {
                    string newMessage = "Allocate transaction failed.  Please contact Support.  This process should not have failed.  Do not re process payments as the cash book transaction has already been created and so have the remittance advices";
                    DisplayException (new Exception (newMessage, e));
                }
            }
        }

        /// <summary>
        /// Validates everything first and throws on the first failure before anything is saved. The
        /// checks cover the due date, the override range, the payment date, the bank account, the
        /// future-date limit, the approvals, the direct-credit details and the outbound
        /// communication type. It then builds a new data set with one statement transaction row and
        /// one analysis row for each account with a non-zero amount. It saves that data set through
        /// the cash book service and returns the saved copy, from which the caller reads the new
        /// oid.
        /// </summary>
        private DataSet CreateCashBookTransaction(List<AccountSummaryDR.AccountToPay> accountListToPay)
        {
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
            AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
            CashBookService cashBookService = ClientApplicationManager.Instance.Factory.GetCashBookService();

            PayableManagerDR payableManagerDR = payableService.GetPayableManagerDR();
            int cashBookBankAccount = payableManagerDR.CashBookBankAccount;

            if (dateEdit_Due.DateTimeValue == DateTime.MinValue)
            {
                throw new Exception ("A Due Date date must be entered");
            }

            DateTime paymentDate = dateEdit_Due.DateTimeValue;

            if (dateEdit_OverridePaymentDate.DateTimeValue != DateTime.MinValue)
            {
                // The override must lie within 30 days either side of the due date. With a due
                // date 20 days from today, this allows anything from 10 days ago to 50 days ahead,
                // though the check against today below then refuses anything more than 30 days
                // ahead.
                if (dateEdit_OverridePaymentDate.DateTimeValue < dateEdit_Due.DateTimeValue.AddDays(-30))
                {
                    throw new Exception ("Override Payment Date can be a maximum of 30 days behind Due Date");
                }
                if (dateEdit_OverridePaymentDate.DateTimeValue > dateEdit_Due.DateTimeValue.AddDays(30))
                {
                    throw new Exception ("Override Payment Date can be a maximum of 30 days ahead of Due Date");
                }
                paymentDate = dateEdit_OverridePaymentDate.DateTimeValue;
            }

            if (paymentDate == DateTime.MinValue)
            {
                throw new Exception ("A transaction date must be entered");
            }
            if (cashBookBankAccount == 0)
            {
                throw new Exception ("The Payable Manager bank account to pay these transactions has not been set up.");
            }
            // Whichever date is used must be no more than 30 days after today, so today plus 31
            // days is refused.
            if (paymentDate > DateTime.Today.AddDays(30))
            {
                throw new Exception ("Transaction date can be a maximum of 30 days in advance of today");
            }
 
            // check all accounts are "approved"
            StatusStripText = "Checking all accounts have been approved";
            // Throws when any account's approved amount differs from its amount to pay, listing
            // every mismatch in one message.
            CheckPaymentApproved(accountListToPay);
            
            // check all accounts all the details necessary for the payment details and create the new cash book statement
            StatusStripText = "Checking all accounts have direct credit accounts";
            CheckAccountSummariesAreValidForDirectCreditProcessing(accountListToPay);
            CommunicationManagerDR communicationManagerDR = commonService.GetCommunicationManagerDR();
            // This is checked before saving because the remittance step after posting loads the
            // outbound communication type.
            if (communicationManagerDR.OutboundCommunicationType == 0)
            {
                throw new Exception ("The outbound communication type has not been set up on the communication manager.  Please correct before paying these accounts");
            }
            
          
            // create the cash book statement transaction and then "post" to all subsytems
            StatusStripText = "Creating cash book payment transaction";
            // The analysis table name must match the one the allocation step reads back from the
            // posted data set. Each table gets the database columns plus the record's extra
            // columns.
            DataSet cashBookStatementTransactionDS = new DataSet();
            DataTable cashBookStatementTransactionDataTable = new DataTable();
            cashBookStatementTransactionDataTable.TableName = "CashBookStatementTransaction";
            VeldazoDR.AddColumnsToTable ( cashBookStatementTransactionDataTable, CashBookStatementTransactionDR.DBColumnDefinitions);
            CashBookStatementTransactionDR.AddNonDBColumnsToTable(cashBookStatementTransactionDataTable);
            cashBookStatementTransactionDS.Tables.Add(cashBookStatementTransactionDataTable);
            DataRow cashBookStatementTransactionDataRow = cashBookStatementTransactionDataTable.NewRow();
            cashBookStatementTransactionDataTable.Rows.Add(cashBookStatementTransactionDataRow);
            CashBookStatementTransactionDR cashBookStatementTransactionDR = new CashBookStatementTransactionDR(cashBookStatementTransactionDataRow);


            DataTable cashBookStatementTransactionAnalysisDataTable = new DataTable();
            cashBookStatementTransactionAnalysisDataTable.TableName = "CashBookStatementTransactionAnalysis";
            VeldazoDR.AddColumnsToTable(cashBookStatementTransactionAnalysisDataTable, CashBookStatementTransactionAnalysisDR.DBColumnDefinitions);
            CashBookStatementTransactionAnalysisDR.AddNonDBColumnsToTable(cashBookStatementTransactionAnalysisDataTable);
            cashBookStatementTransactionDS.Tables.Add(cashBookStatementTransactionAnalysisDataTable);

            // The header starts at an amount of 0, and each account's amount is added to it below.
            cashBookStatementTransactionDR.CashBookBankAccount = cashBookBankAccount;
            cashBookStatementTransactionDR.TransactionDate = paymentDate;
            cashBookStatementTransactionDR.Code = "Payables";
            cashBookStatementTransactionDR.EnteredByStaff = ClientApplicationManager.Instance.StaffOid;
            cashBookStatementTransactionDR.EnteredDateTime = DateTime.Now;
            cashBookStatementTransactionDR.Particulars = "Payables";
            cashBookStatementTransactionDR.Reference = "Payables";
            cashBookStatementTransactionDR.Amount = 0;
            // These hold the last loaded transaction type and tax, so a record is fetched again
            // only when the next account needs a different one. Consecutive accounts with the same
            // type share a single load.
            AccountTransactionTypeDR accountTransactionTypeDR = null;
            TaxDR taxDR = null;

            foreach (AccountSummaryDR.AccountToPay accountToPay in accountListToPay)
            {
                StatusStripText = "Creating cash book payment transaction - Processing Account " + accountToPay.AccountDR.Code;
                // Accounts with a zero amount get no analysis row, and so no payment or
                // allocation. They still get a remittance and an approval reset afterwards,
                // because those steps loop over the whole list.
                if (accountToPay.AmountDue != 0)
                {
                    DataRow cashBookStatementTransactionAnalysisDataRow = cashBookStatementTransactionAnalysisDataTable.NewRow();
                    cashBookStatementTransactionAnalysisDataTable.Rows.Add(cashBookStatementTransactionAnalysisDataRow);
                    CashBookStatementTransactionAnalysisDR cashBookStatementTransactionAnalysisDR = new CashBookStatementTransactionAnalysisDR(cashBookStatementTransactionAnalysisDataRow);
                    // Bank, branch, company and department details come from the account as loaded
                    // at search time. The direct-credit check above already required the bank
                    // account and reference to be set.
                    cashBookStatementTransactionAnalysisDR.Account = accountToPay.AccountDR.Oid;
                    cashBookStatementTransactionAnalysisDR.Amount = accountToPay.AmountDue;
                    cashBookStatementTransactionAnalysisDR.AccountTransactionType = accountToPay.AccountTypeDR.DefaultCashPaymentAccountTransactionType;
                    cashBookStatementTransactionAnalysisDR.BankAccount = accountToPay.AccountDR.DirectCreditBankAccount;
                    cashBookStatementTransactionAnalysisDR.BankReference = accountToPay.AccountDR.DirectCreditBankReference;
                    cashBookStatementTransactionAnalysisDR.Branch = accountToPay.AccountDR.Branch;
                    cashBookStatementTransactionAnalysisDR.Company = accountToPay.AccountDR.Company;
                    cashBookStatementTransactionAnalysisDR.Department = accountToPay.AccountDR.Department;
                    cashBookStatementTransactionAnalysisDR.Description = "";
                    cashBookStatementTransactionAnalysisDR.EnteredByStaff = ClientApplicationManager.Instance.StaffOid;
                    cashBookStatementTransactionAnalysisDR.EnteredDateTime = DateTime.Now;
                    cashBookStatementTransactionAnalysisDR.Reference = "";
                    if (accountTransactionTypeDR == null || accountToPay.AccountTypeDR.DefaultCashPaymentAccountTransactionType != accountTransactionTypeDR.Oid)
                    {
                        DataSet accountTransactionTypeDataSet = accountService.GetAccountTransactionTypeDataSet(accountToPay.AccountTypeDR.DefaultCashPaymentAccountTransactionType);
                        accountTransactionTypeDR = new AccountTransactionTypeDR (accountTransactionTypeDataSet);
                    }

                    if (taxDR == null || accountTransactionTypeDR.Tax != taxDR.Oid)
                    {
                        DataSet taxDataSet = commonService.GetTaxDataSet(false, accountTransactionTypeDR.Tax);
                        taxDR = new TaxDR (taxDataSet);
                    }
                    decimal netAmount;
                    decimal taxAmount1;
                    decimal taxAmount2;
                    decimal taxAmount3;
                    // Splits the amount using the tax record of the account's cash payment
                    // transaction type. Only the three tax parts are stored on the analysis row.
                    taxDR.CalculateNetTax(accountToPay.AmountDue, out netAmount, out taxAmount1, out taxAmount2, out taxAmount3);
                    cashBookStatementTransactionAnalysisDR.Tax = taxDR.Oid;
                    cashBookStatementTransactionAnalysisDR.TaxAmount1 = taxAmount1;
                    cashBookStatementTransactionAnalysisDR.TaxAmount2 = taxAmount2;
                    cashBookStatementTransactionAnalysisDR.TaxAmount3 = taxAmount3;
                    cashBookStatementTransactionAnalysisDR.TransactionDate = paymentDate;
                    // The header amount is the sum of the rows written, so 100.00 and 250.50 give
                    // 350.50.
                    cashBookStatementTransactionDR.Amount += accountToPay.AmountDue;
                }
            }

            StatusStripText = "Creating cash book payment transaction - Posting transaction";
            // Nothing is written to the cash book before this save call.
            return cashBookService.SetCashBookStatementTransactionDataSet(cashBookStatementTransactionDS);
        }

        /// <summary>
        /// Posts the saved transaction to the subsystems and returns the posted data set. Its
        /// analysis rows carry the CreatedAccountTransaction oids that the allocation step uses.
        /// </summary>
        private DataSet PostCashBookTransaction(int cashBookStatementTransactionOid)
        {
            CashBookService cashBookService = ClientApplicationManager.Instance.Factory.GetCashBookService();
            StatusStripText = "Updating Cash Book.  Posting transaction... Please wait";
            return cashBookService.PostCashBookStatementTransactionToSubSystems(cashBookStatementTransactionOid);
        }

        /// <summary>
        /// Gathers every missing direct-credit detail across the list into one multi-line message
        /// and throws it at the end, so the user sees every problem at once. A bank account of 0, a
        /// null or empty reference, or a cash payment transaction type of 0 is reported for each
        /// account.
        /// </summary>
        private void CheckAccountSummariesAreValidForDirectCreditProcessing(List<AccountSummaryDR.AccountToPay> AccountListToPay)
        {
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
            string error = "";
            AccountTransactionTypeDR accountTransactionTypeDR = null;
            foreach(AccountSummaryDR.AccountToPay accountToPay in AccountListToPay)
            {
                AccountDR accountDR = accountToPay.AccountDR;
                if (accountDR.DirectCreditBankAccount == 0)
                {
                    error = HelperString.AddLine(error, "Account " + accountDR.Code + " Direct Credit bank account not set up");
                }
                if ((accountDR.DirectCreditBankReference == null) || (accountDR.DirectCreditBankReference.Length == 0))
                {
                    error = HelperString.AddLine(error, "Account " + accountDR.Code + " Direct Credit bank account Reference details not set up");
                }
                if (accountToPay.AccountTypeDR.DefaultCashPaymentAccountTransactionType == 0)
                {
                    error = HelperString.AddLine(error, "Account " + accountDR.Code + " Cash Payment Account Transaction Type not set up");
                }
                else
                {
                    // The tax check runs only when the transaction type is loaded, which happens
                    // when it differs from the previous account's type. Two consecutive accounts
                    // sharing a type with no tax produce a single message naming the first of
                    // them.
                    if (accountTransactionTypeDR == null || accountTransactionTypeDR.Oid != accountToPay.AccountTypeDR.DefaultCashPaymentAccountTransactionType)
                    {
                        DataSet accountTransactionTypeDataSet = accountService.GetAccountTransactionTypeDataSet(accountToPay.AccountTypeDR.DefaultCashPaymentAccountTransactionType);
                        accountTransactionTypeDR = new AccountTransactionTypeDR(accountTransactionTypeDataSet);
                        if (accountTransactionTypeDR.Tax == 0)
                        {
                            error = HelperString.AddLine(error, "Account " + accountDR.Code + " Tax Code on the Cash Payment Account Transaction Type not set up");
                        }
                    }
                }
            }
            if (error.Length > 0)
            {
                throw new Exception (error);
            }
        }

        /// <summary>
        /// Requires each account's approved amount, as loaded at search time, to equal its amount
        /// to pay exactly. An approved amount of 200.00 against 250.00 adds a line reading Approved
        /// amount 200.00 To Pay Amount 250.00. Approvals changed after the search count only once
        /// the list is searched again.
        /// </summary>
        private void CheckPaymentApproved(List<AccountSummaryDR.AccountToPay> AccountListToPay)
        {
            string error = "";
            foreach(AccountSummaryDR.AccountToPay accountToPay in AccountListToPay)
            {
                AccountDR accountDR = accountToPay.AccountDR;
                decimal amount = accountToPay.AmountDue;
                if (accountDR.ApprovedPaymentAmount != amount)
                {
                    error = HelperString.AddLine(error, "Account " + accountDR.Code + " Approved amount " + accountDR.ApprovedPaymentAmount.ToString("n2") + " To Pay Amount " + accountToPay.AmountDue.ToString ("n2") );
                }
            }
            if (error.Length > 0)
            {
                throw new Exception (error);
            }
        }

        /// <summary>
        /// Warns when the due date is more than 10 days after today, so today plus 11 days prompts
        /// while today plus 10 does not. The default answer is No, and answering No resets the date
        /// to today.
        /// </summary>
        private void dateEdit_Due_Leave(object sender, EventArgs e)
        {
            try
            {
                DateTime transactionDateTime = dateEdit_Due.DateTimeValue; 
                if (transactionDateTime > DateTime.Today.AddDays(10))
                {
                    if (MessageBox.Show("Due date should normally be a maximum of 10 days in advance of today, to ensure you pay only the amount due by the next Payable run. Do you still want to keep the due date entered?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        dateEdit_Due.DateTimeValue = DateTime.Today;
                    }
                }
            }
            catch(Exception f)
            {
                DisplayException (f);
            }

        }

        /// <summary>
        /// Opens the payable account editor for the current row's account as an MDI child. It loads
        /// a fresh data set rather than the search snapshot and registers a callback for when the
        /// edit is accepted.
        /// </summary>
        private void button_EditPayableAccount_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow dataGridViewRow = dataGridViewBase1.CurrentRow;
                if (dataGridViewRow == null)
                {
                    throw new Exception("No Current Row Found");
                }
                int rowNumber = dataGridViewRow.Index;

                AccountSummaryDR.AccountToPay accountToPay =  AccountListMaster[rowNumber];

                PayableAccountEdit payableAccountEdit = new PayableAccountEdit();

                PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
                DataSet accountDataSet = payableService.GetPayableAccountDataSet(true, accountToPay.AccountDR.Oid);

                payableAccountEdit.DataSet = accountDataSet;
                payableAccountEdit.MdiParent = MdiParent;
                payableAccountEdit.MaximiseHeight = true;
                payableAccountEdit.AcceptHandler = new Callback(EditPayableAccountCompleteCallback);
                payableAccountEdit.Show();
            }
            catch (Exception f)
            {
                StatusStripText = f.Message;
            }
        }
        /// <summary>
        /// Does not refresh the list itself. It moves focus to the search button and warns that the
        /// listed amounts may be out of date until a new search runs.
        /// </summary>
        private void EditPayableAccountCompleteCallback( object callbackObject )
        {
            button_SearchAccounts.Focus();
            MessageBox.Show("If you changed any transactions, allocations or disputed amounts you must reload by choosing the search button", "Careful!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Writes each listed account's amount to pay as its approved amount, reloading and saving
        /// each account through the account service. It then repeats the search so the grid and
        /// AccountListMaster show the new approvals. A failure part way through leaves the earlier
        /// accounts approved and is shown on the status strip.
        /// </summary>
        private void button_ApproveAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (AccountListMaster == null)
                {
                    throw new Exception("No accounts are listed to be paid.  Have you selected the appropriate due date?");
                }
                if (AccountListMaster.Count == 0)
                {
                    throw new Exception("No accounts are listed to be paid.  Have you selected the appropriate due date?");
                }

                if (MessageBox.Show("You have selected to approve all the account amounts listed.  Please confirm", "WARNING", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    int counter = 0;
                    AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
                    foreach(AccountSummaryDR.AccountToPay accountToPay in AccountListMaster)
                    {
                        counter++;
                        StatusStripText = "Setting account status to approved " + counter + " of " + AccountListMaster.Count + " for account " + accountToPay.AccountDR.Code;
                        DataSet accountDataSet = accountService.GetAccountDataSet(accountToPay.AccountDR.Oid);
                        AccountDR accountDR = new AccountDR(accountDataSet);
                        accountDR.ApprovedPaymentAmount = accountToPay.AmountDue;
                        accountService.SetAccountDataSet(accountDataSet);
                    }
                    // The approve button is passed as the sender, so the search does not move
                    // focus to the due date.
                    button_SearchAccounts_Click_1(sender, e);
                }
            }
            catch (Exception f)
            {
                StatusStripText = f.Message;
            }


            
        }

        /// <summary>
        /// Clears the approved amount of the current row's account only, even when several rows are
        /// highlighted, and then searches again to refresh the list.
        /// </summary>
        private void button_UnapproveHighlighted_Click(object sender, EventArgs e)
        {
            try
            {

                AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();

                if (AccountListMaster == null)
                {
                    throw new Exception("No accounts are listed to be paid.  Have you selected the appropriate due date?");
                }
                if (AccountListMaster.Count == 0)
                {
                    throw new Exception("No accounts are listed to be paid.  Have you selected the appropriate due date?");
                }

                DataGridViewRow dataGridViewRow = dataGridViewBase1.CurrentRow;
                if (dataGridViewRow == null)
                {
                    throw new Exception("No Current Row Found");
                }

                int rowNumber = dataGridViewRow.Index;
                AccountSummaryDR.AccountToPay accountToPay =  AccountListMaster[rowNumber];
                DataSet accountDataSet = accountService.GetAccountDataSet(accountToPay.AccountDR.Oid);
                AccountDR accountDR = new AccountDR(accountDataSet);
                accountDR.ApprovedPaymentAmount = 0;
                accountService.SetAccountDataSet(accountDataSet);
                button_SearchAccounts_Click_1(sender, e);

            }
            catch (Exception f)
            {
                StatusStripText = f.Message;
            }

        }

        /// <summary>
        /// Leaving the account lookup with an account chosen runs the search at once and moves
        /// focus to the grid. Nothing happens while the lookup's InHandleBrowse is set.
        /// </summary>
        private void payableAccountLookUp1_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!payableAccountLookUp1.InHandleBrowse)
                {
                    if (payableAccountLookUp1.IntValue != 0)
                    {
                        button_SearchAccounts_Click_1(sender, e);
                        dataGridViewBase1.Focus();   
                    }
                }
            }
            catch (Exception f)
            {
                StatusStripText = f.Message;
            }

        }

        /// <summary>
        /// Pays only the highlighted rows, taking each row's bound AccountToPay directly rather
        /// than by index. It then runs the same sequence as paying all listed accounts. The order
        /// of SelectedRows sets the order of the analysis rows and remittances.
        /// </summary>
        private void button_PayHighlighedAccounts_Click(object sender, EventArgs e)
        {
            try
            {
                List<AccountSummaryDR.AccountToPay> accountsToBePaid = new List<AccountSummaryDR.AccountToPay>();
                DataGridViewSelectedRowCollection dataGridViewSelectedRowCollection = dataGridViewBase1.SelectedRows;
                foreach(DataGridViewRow dataGridViewRow in dataGridViewSelectedRowCollection)
                {
                    // Rows whose bound item is not an AccountToPay are skipped.
                    AccountSummaryDR.AccountToPay accountToPay = dataGridViewRow.DataBoundItem as AccountSummaryDR.AccountToPay;
                    if (accountToPay != null)
                    {
                        accountsToBePaid.Add(accountToPay);
                    }
                }   
             
                if (MessageBox.Show("You have selected to pay ONLY the highlighted accounts listed.  Please confirm", "WARNING", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    if (accountsToBePaid == null)
                    {
                        throw new Exception ("No accounts are listed to be paid.  Have you selected the appropriate due date?");
                    }
                    // Emptiness is checked only after the confirmation, so with nothing
                    // highlighted the user confirms and then gets the status message.
                    if (accountsToBePaid.Count == 0)
                    {
                        throw new Exception("No accounts are listed to be paid.  Have you selected the appropriate due date?");
                    }

                    DataSet cashBookStatementTransactionDS = CreateCashBookTransaction(accountsToBePaid);

                    CashBookStatementTransactionDR cashBookStatementTransactionDR = new CashBookStatementTransactionDR(cashBookStatementTransactionDS);
                    // As with pay-all, the posted data set replaces the saved one so that
                    // allocation can read the created account transactions.
                    cashBookStatementTransactionDS = PostCashBookTransaction(cashBookStatementTransactionDR.Oid);
                    
                    CreateAndTransportRemittances(accountsToBePaid);
                    ResetApprovalDetails (accountsToBePaid);
                    
                    AllocatePaymentTransactionsBasedOnPostingResult(accountsToBePaid, cashBookStatementTransactionDS);
                    
                    FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
                    Close();
                }

            }
            catch (Exception f)
            {
                StatusStripText = f.Message;
            }
        }
	}
}
