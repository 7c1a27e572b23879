
namespace Veldazo
{
    partial class PayableAutoAllocateSupplierTransactionsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PayableAutoAllocateSupplierTransactionsForm));
            this.payableAccountLookUp1 = new PayableAccountLookUp();
            this.label1 = new System.Windows.Forms.Label();
            this.pathFilenameEdit1 = new PathFilenameEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.dataGridViewBase_OtherPartyTransactions = new DataGridViewBase();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_Import = new Button();
            this.switchEdit_IgnoreMatched = new SwitchEdit();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dataGridViewBase_AccountTransactions = new DataGridViewBase();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.button_AutoApprove = new Button();
            this.switchEdit_Delete = new SwitchEdit();
            this.baseListBox1 = new BaseListBox();
            this.label7 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_OtherPartyTransactions)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_AccountTransactions)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(692, 539);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(586, 539);
            // 
            // payableAccountLookUp1
            // 
            this.payableAccountLookUp1.IntValue = 0;
            this.payableAccountLookUp1.Location = new System.Drawing.Point(104, 5);
            this.payableAccountLookUp1.Name = "payableAccountLookUp1";
            this.payableAccountLookUp1.ReadOnly = false;
            this.payableAccountLookUp1.Size = new System.Drawing.Size(376, 20);
            this.payableAccountLookUp1.TabIndex = 1;
            this.payableAccountLookUp1.Value = 0;
            this.payableAccountLookUp1.Leave += new System.EventHandler(this.payableAccountLookUp1_Leave);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Payable Account";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pathFilenameEdit1
            // 
            this.pathFilenameEdit1.CheckFileExists = true;
            this.pathFilenameEdit1.FileFilter = "";
            this.pathFilenameEdit1.InitialDirectory = "";
            this.pathFilenameEdit1.Location = new System.Drawing.Point(300, 37);
            this.pathFilenameEdit1.Name = "pathFilenameEdit1";
            this.pathFilenameEdit1.ReadOnly = false;
            this.pathFilenameEdit1.Size = new System.Drawing.Size(285, 20);
            this.pathFilenameEdit1.TabIndex = 2;
            this.pathFilenameEdit1.Value = "";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(297, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(286, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "Supplier Other Party Transaction File (.csv)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dataGridViewBase_OtherPartyTransactions
            // 
            this.dataGridViewBase_OtherPartyTransactions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridViewBase_OtherPartyTransactions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_OtherPartyTransactions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn4,
            this.Column1});
            this.dataGridViewBase_OtherPartyTransactions.Location = new System.Drawing.Point(8, 60);
            this.dataGridViewBase_OtherPartyTransactions.Name = "dataGridViewBase_OtherPartyTransactions";
            this.dataGridViewBase_OtherPartyTransactions.Size = new System.Drawing.Size(371, 421);
            this.dataGridViewBase_OtherPartyTransactions.TabIndex = 3;
            this.dataGridViewBase_OtherPartyTransactions.DoubleClick += new System.EventHandler(this.dataGridViewBase_OtherPartyTransactions_DoubleClick);
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "TransactionDate";
            dataGridViewCellStyle1.Format = "dd-MMM-yy";
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTextBoxColumn5.HeaderText = "Date";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "YourReference";
            this.dataGridViewTextBoxColumn1.HeaderText = "Your Reference";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "OurReference";
            this.dataGridViewTextBoxColumn2.HeaderText = "Our Reference";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "Amount";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "n2";
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn4.HeaderText = "Amount";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "Matched";
            this.Column1.HeaderText = "Matched";
            this.Column1.Name = "Column1";
            this.Column1.Width = 60;
            // 
            // button_Import
            // 
            this.button_Import.Location = new System.Drawing.Point(300, 89);
            this.button_Import.Name = "button_Import";
            this.button_Import.Size = new System.Drawing.Size(285, 23);
            this.button_Import.TabIndex = 4;
            this.button_Import.Text = "Import Supplier Transactions";
            this.button_Import.UseVisualStyleBackColor = true;
            this.button_Import.Click += new System.EventHandler(this.button_Import_Click);
            // 
            // switchEdit_IgnoreMatched
            // 
            this.switchEdit_IgnoreMatched.Location = new System.Drawing.Point(11, 6);
            this.switchEdit_IgnoreMatched.Name = "switchEdit_IgnoreMatched";
            this.switchEdit_IgnoreMatched.Size = new System.Drawing.Size(146, 25);
            this.switchEdit_IgnoreMatched.TabIndex = 0;
            this.switchEdit_IgnoreMatched.Text = "Ignore Already Approved";
            this.switchEdit_IgnoreMatched.UseVisualStyleBackColor = false;
            this.switchEdit_IgnoreMatched.CheckedChanged += new System.EventHandler(this.switchEdit_IgnoreMatched_CheckedChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(0, 32);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(792, 514);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.dataGridViewBase_AccountTransactions);
            this.tabPage1.Controls.Add(this.dataGridViewBase_OtherPartyTransactions);
            this.tabPage1.Controls.Add(this.switchEdit_IgnoreMatched);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(784, 488);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Summary Details";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(395, 36);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(371, 20);
            this.label5.TabIndex = 4;
            this.label5.Text = "Our Account Transaction Details";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(371, 20);
            this.label4.TabIndex = 2;
            this.label4.Text = "Other Party Transaction Details imported from Supplier ";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dataGridViewBase_AccountTransactions
            // 
            this.dataGridViewBase_AccountTransactions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridViewBase_AccountTransactions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_AccountTransactions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9,
            this.Column2});
            this.dataGridViewBase_AccountTransactions.Location = new System.Drawing.Point(395, 59);
            this.dataGridViewBase_AccountTransactions.Name = "dataGridViewBase_AccountTransactions";
            this.dataGridViewBase_AccountTransactions.Size = new System.Drawing.Size(371, 421);
            this.dataGridViewBase_AccountTransactions.TabIndex = 5;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "TransactionDate";
            dataGridViewCellStyle3.Format = "dd-MMM-yy";
            this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn6.HeaderText = "Date";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.DataPropertyName = "YourReference";
            this.dataGridViewTextBoxColumn7.HeaderText = "Your Reference";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "OurReference";
            this.dataGridViewTextBoxColumn8.HeaderText = "Our Reference";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.DataPropertyName = "Amount";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "n2";
            this.dataGridViewTextBoxColumn9.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn9.HeaderText = "Amount";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "Matched";
            this.Column2.HeaderText = "Matched";
            this.Column2.Name = "Column2";
            this.Column2.Width = 60;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.button_AutoApprove);
            this.tabPage2.Controls.Add(this.switchEdit_Delete);
            this.tabPage2.Controls.Add(this.baseListBox1);
            this.tabPage2.Controls.Add(this.pathFilenameEdit1);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.button_Import);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(784, 488);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Process Other Party Transactions";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(589, 32);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(191, 20);
            this.label6.TabIndex = 6;
            this.label6.Text = "Compulsory Columns";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.Info;
            this.label3.Location = new System.Drawing.Point(589, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(189, 60);
            this.label3.TabIndex = 5;
            this.label3.Text = "OurReference\r\nYourReference\r\nTransactionDate - dd/mm/yyyy\r\nAmount - incl Tax, invoice is negative";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // button_AutoApprove
            // 
            this.button_AutoApprove.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.button_AutoApprove.Location = new System.Drawing.Point(8, 107);
            this.button_AutoApprove.Name = "button_AutoApprove";
            this.button_AutoApprove.Size = new System.Drawing.Size(151, 23);
            this.button_AutoApprove.TabIndex = 0;
            this.button_AutoApprove.Text = "Auto Approve Transactions";
            this.button_AutoApprove.UseVisualStyleBackColor = false;
            this.button_AutoApprove.Click += new System.EventHandler(this.button_AutoApprove_Click);
            // 
            // switchEdit_Delete
            // 
            this.switchEdit_Delete.Location = new System.Drawing.Point(300, 63);
            this.switchEdit_Delete.Name = "switchEdit_Delete";
            this.switchEdit_Delete.Size = new System.Drawing.Size(287, 20);
            this.switchEdit_Delete.TabIndex = 3;
            this.switchEdit_Delete.Text = "Delete Other Party Transactions (Reload)";
            this.switchEdit_Delete.UseVisualStyleBackColor = true;
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.Location = new System.Drawing.Point(8, 136);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(768, 329);
            this.baseListBox1.TabIndex = 4;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.SystemColors.Info;
            this.label7.Location = new System.Drawing.Point(9, 5);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(283, 98);
            this.label7.TabIndex = 7;
            this.label7.Text = resources.GetString("label7.Text");
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // PayableAutoAllocateSupplierTransactionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.payableAccountLookUp1);
            this.MaximiseHeight = true;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "PayableAutoAllocateSupplierTransactionsForm";
            this.Text = "Auto Approve Supplier Transactions Form";
            this.Load += new System.EventHandler(this.PayableAutoAllocateSupplierTransactionsForm_Load);
            this.Controls.SetChildIndex(this.payableAccountLookUp1, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_OtherPartyTransactions)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_AccountTransactions)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private PayableAccountLookUp payableAccountLookUp1;
        private System.Windows.Forms.Label label1;
        private PathFilenameEdit pathFilenameEdit1;
        private System.Windows.Forms.Label label2;
        private DataGridViewBase dataGridViewBase_OtherPartyTransactions;
        private Button button_Import;
        private SwitchEdit switchEdit_IgnoreMatched;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private BaseListBox baseListBox1;
        private DataGridViewBase dataGridViewBase_AccountTransactions;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private SwitchEdit switchEdit_Delete;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private Button button_AutoApprove;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
    }
}
