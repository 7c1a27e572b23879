namespace Veldazo
{
    partial class AccountTransactionImportForm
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
            this.dateEdit1 = new Veldazo.DateEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.accountTransactionTypeLookup1 = new Veldazo.AccountTransactionTypeLookup();
            this.label3 = new System.Windows.Forms.Label();
            this.pathFilenameEdit1 = new Veldazo.PathFilenameEdit();
            this.label_Help = new System.Windows.Forms.Label();
            this.baseListBox1 = new Veldazo.BaseListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.generalLedgerAccountLookUp1 = new Veldazo.GeneralLedgerAccountLookUp();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(738, 410);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(638, 410);
            this.button_Accept.Text = "Load and Post (F10)";
            // 
            // dateEdit1
            // 
            this.dateEdit1.Location = new System.Drawing.Point(12, 23);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Size = new System.Drawing.Size(110, 20);
            this.dateEdit1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Transaction Date";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(385, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Account Transaction Type";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // accountTransactionTypeLookup1
            // 
            this.accountTransactionTypeLookup1.IntValue = 0;
            this.accountTransactionTypeLookup1.Location = new System.Drawing.Point(12, 63);
            this.accountTransactionTypeLookup1.Name = "accountTransactionTypeLookup1";
            this.accountTransactionTypeLookup1.ReadOnly = false;
            this.accountTransactionTypeLookup1.Size = new System.Drawing.Size(385, 20);
            this.accountTransactionTypeLookup1.TabIndex = 3;
            this.accountTransactionTypeLookup1.Value = ((object)(0));
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 123);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(385, 20);
            this.label3.TabIndex = 6;
            this.label3.Text = "Import File (csv)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pathFilenameEdit1
            // 
            this.pathFilenameEdit1.CheckFileExists = true;
            this.pathFilenameEdit1.FileFilter = "";
            this.pathFilenameEdit1.Location = new System.Drawing.Point(12, 143);
            this.pathFilenameEdit1.Name = "pathFilenameEdit1";
            this.pathFilenameEdit1.ReadOnly = false;
            this.pathFilenameEdit1.Size = new System.Drawing.Size(385, 20);
            this.pathFilenameEdit1.TabIndex = 7;
            this.pathFilenameEdit1.Value = "";
            // 
            // label_Help
            // 
            this.label_Help.Location = new System.Drawing.Point(453, 60);
            this.label_Help.Name = "label_Help";
            this.label_Help.Size = new System.Drawing.Size(385, 103);
            this.label_Help.TabIndex = 9;
            this.label_Help.Text = "Help notes set up on the load event";
            this.label_Help.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.Location = new System.Drawing.Point(12, 182);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(826, 225);
            this.baseListBox1.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(385, 20);
            this.label4.TabIndex = 4;
            this.label4.Text = "General Ledger Account";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // generalLedgerAccountLookUp1
            // 
            this.generalLedgerAccountLookUp1.IntValue = 0;
            this.generalLedgerAccountLookUp1.Location = new System.Drawing.Point(12, 103);
            this.generalLedgerAccountLookUp1.Name = "generalLedgerAccountLookUp1";
            this.generalLedgerAccountLookUp1.ReadOnly = false;
            this.generalLedgerAccountLookUp1.Size = new System.Drawing.Size(385, 20);
            this.generalLedgerAccountLookUp1.TabIndex = 5;
            this.generalLedgerAccountLookUp1.Value = ((object)(0));
            // 
            // AccountTransactionImportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(850, 444);
            this.Controls.Add(this.generalLedgerAccountLookUp1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.baseListBox1);
            this.Controls.Add(this.label_Help);
            this.Controls.Add(this.pathFilenameEdit1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.accountTransactionTypeLookup1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateEdit1);
            this.Controls.Add(this.label1);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "AccountTransactionImportForm";
            this.Text = "Account Transaction Import";
            this.Load += new System.EventHandler(this.AccountTransactionImportForm_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.dateEdit1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.accountTransactionTypeLookup1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.pathFilenameEdit1, 0);
            this.Controls.SetChildIndex(this.label_Help, 0);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.generalLedgerAccountLookUp1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DateEdit dateEdit1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private AccountTransactionTypeLookup accountTransactionTypeLookup1;
        private System.Windows.Forms.Label label3;
        private PathFilenameEdit pathFilenameEdit1;
        private System.Windows.Forms.Label label_Help;
        private BaseListBox baseListBox1;
        private System.Windows.Forms.Label label4;
        private GeneralLedgerAccountLookUp generalLedgerAccountLookUp1;
    }
}
