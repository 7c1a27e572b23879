namespace Veldazo {
    partial class AccountPointSecondaryStatementReportEdit {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.DateMonthEndEdit1 = new Veldazo.DateMonthEndEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.RegionLookUp1 = new Veldazo.RegionLookup();
            this.label4 = new System.Windows.Forms.Label();
            this.BranchLookUp1 = new Veldazo.BranchLookUp();
            this.label3 = new System.Windows.Forms.Label();
            this.AccountTypeLookUp1 = new Veldazo.AccountTypeLookUp();
            this.label2 = new System.Windows.Forms.Label();
            this.AccountTypeGroupLookUp1 = new Veldazo.AccountTypeGroupLookUp();
            this.baseListBox1 = new Veldazo.BaseListBox();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(487, 364);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(390, 364);
            this.button_Accept.Size = new System.Drawing.Size(97, 22);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Month End Date";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // DateMonthEndEdit1
            // 
            this.DateMonthEndEdit1.Location = new System.Drawing.Point(12, 29);
            this.DateMonthEndEdit1.Name = "DateMonthEndEdit1";
            this.DateMonthEndEdit1.Size = new System.Drawing.Size(90, 20);
            this.DateMonthEndEdit1.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(321, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(250, 20);
            this.label5.TabIndex = 8;
            this.label5.Text = "Region";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // RegionLookUp1
            // 
            this.RegionLookUp1.IntValue = 0;
            this.RegionLookUp1.Location = new System.Drawing.Point(321, 69);
            this.RegionLookUp1.Name = "RegionLookUp1";
            this.RegionLookUp1.ReadOnly = false;
            this.RegionLookUp1.Size = new System.Drawing.Size(250, 20);
            this.RegionLookUp1.TabIndex = 9;
            this.RegionLookUp1.Value = 0;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(321, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(250, 20);
            this.label4.TabIndex = 6;
            this.label4.Text = "Branch";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // BranchLookUp1
            // 
            this.BranchLookUp1.IntValue = 0;
            this.BranchLookUp1.Location = new System.Drawing.Point(321, 29);
            this.BranchLookUp1.Name = "BranchLookUp1";
            this.BranchLookUp1.ReadOnly = false;
            this.BranchLookUp1.Size = new System.Drawing.Size(250, 20);
            this.BranchLookUp1.TabIndex = 7;
            this.BranchLookUp1.Value = 0;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(250, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "Account Type";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // AccountTypeLookUp1
            // 
            this.AccountTypeLookUp1.IntValue = 0;
            this.AccountTypeLookUp1.Location = new System.Drawing.Point(12, 109);
            this.AccountTypeLookUp1.Name = "AccountTypeLookUp1";
            this.AccountTypeLookUp1.ReadOnly = false;
            this.AccountTypeLookUp1.Size = new System.Drawing.Size(250, 20);
            this.AccountTypeLookUp1.TabIndex = 5;
            this.AccountTypeLookUp1.Value = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(250, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Account Type Group";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // AccountTypeGroupLookUp1
            // 
            this.AccountTypeGroupLookUp1.IntValue = 0;
            this.AccountTypeGroupLookUp1.Location = new System.Drawing.Point(12, 69);
            this.AccountTypeGroupLookUp1.Name = "AccountTypeGroupLookUp1";
            this.AccountTypeGroupLookUp1.ReadOnly = false;
            this.AccountTypeGroupLookUp1.Size = new System.Drawing.Size(250, 20);
            this.AccountTypeGroupLookUp1.TabIndex = 3;
            this.AccountTypeGroupLookUp1.Value = 0;
            // 
            // baseListBox1
            // 
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListBox1.Location = new System.Drawing.Point(0, 146);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(587, 225);
            this.baseListBox1.TabIndex = 103;
            // 
            // AccountPointSecondaryStatementReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(587, 398);
            this.Controls.Add(this.baseListBox1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.RegionLookUp1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.BranchLookUp1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.AccountTypeLookUp1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.AccountTypeGroupLookUp1);
            this.Controls.Add(this.DateMonthEndEdit1);
            this.Controls.Add(this.label1);
            this.Name = "AccountPointSecondaryStatementReportEdit";
            this.Text = "Account Point Secondary Statement";
            this.Load += new System.EventHandler(this.AccountPointStatementReportEdit_Load);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.DateMonthEndEdit1, 0);
            this.Controls.SetChildIndex(this.AccountTypeGroupLookUp1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.AccountTypeLookUp1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.BranchLookUp1, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.RegionLookUp1, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private Veldazo.DateMonthEndEdit DateMonthEndEdit1;
        private System.Windows.Forms.Label label5;
        private Veldazo.RegionLookup RegionLookUp1;
        private System.Windows.Forms.Label label4;
        private Veldazo.BranchLookUp BranchLookUp1;
        private System.Windows.Forms.Label label3;
        private Veldazo.AccountTypeLookUp AccountTypeLookUp1;
        private System.Windows.Forms.Label label2;
        private Veldazo.BaseListBox baseListBox1;
        public Veldazo.AccountTypeGroupLookUp AccountTypeGroupLookUp1;
    }
}
