namespace Veldazo
{
    partial class AccountPointSecondaryTransactionEdit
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
            this.generalTextEdit2 = new Veldazo.GeneralTextEdit();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this.dateTimeReadOnly1 = new Veldazo.DateTimeReadOnly();
            this.moneyEdit1 = new Veldazo.MoneyEdit();
            this.generalTextEdit1 = new Veldazo.GeneralTextEdit();
            this.upperCaseEdit1 = new Veldazo.UpperCaseEdit();
            this.dateEdit1 = new Veldazo.DateEdit();
            this.baseCombo_PostingType = new Veldazo.BaseCombo();
            this.accountLookup1 = new Veldazo.AccountLookup();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.userLookUp1 = new Veldazo.UserLookUp();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(530, 294);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(430, 294);
            // 
            // generalTextEdit2
            // 
            this.generalTextEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "InternalNotes", true));
            this.generalTextEdit2.Location = new System.Drawing.Point(12, 230);
            this.generalTextEdit2.Name = "generalTextEdit2";
            this.generalTextEdit2.Size = new System.Drawing.Size(565, 20);
            this.generalTextEdit2.TabIndex = 11;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(AccountPointSecondaryTransactionDR);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(12, 210);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(565, 20);
            this.label9.TabIndex = 10;
            this.label9.Text = "Internal Notes";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dateTimeReadOnly1
            // 
            this.dateTimeReadOnly1.BackColor = System.Drawing.Color.DimGray;
            this.dateTimeReadOnly1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "EnteredDateTime", true));
            this.dateTimeReadOnly1.ForeColor = System.Drawing.Color.Magenta;
            this.dateTimeReadOnly1.Location = new System.Drawing.Point(312, 29);
            this.dateTimeReadOnly1.Name = "dateTimeReadOnly1";
            this.dateTimeReadOnly1.ReadOnly = true;
            this.dateTimeReadOnly1.Size = new System.Drawing.Size(265, 20);
            this.dateTimeReadOnly1.TabIndex = 15;
            this.dateTimeReadOnly1.TabStop = false;
            // 
            // moneyEdit1
            // 
            this.moneyEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Amount", true));
            this.moneyEdit1.Location = new System.Drawing.Point(12, 270);
            this.moneyEdit1.Name = "moneyEdit1";
            this.moneyEdit1.Size = new System.Drawing.Size(100, 20);
            this.moneyEdit1.TabIndex = 13;
            // 
            // generalTextEdit1
            // 
            this.generalTextEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Description", true));
            this.generalTextEdit1.Location = new System.Drawing.Point(12, 190);
            this.generalTextEdit1.Name = "generalTextEdit1";
            this.generalTextEdit1.Size = new System.Drawing.Size(565, 20);
            this.generalTextEdit1.TabIndex = 9;
            // 
            // upperCaseEdit1
            // 
            this.upperCaseEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Reference", true));
            this.upperCaseEdit1.Location = new System.Drawing.Point(12, 150);
            this.upperCaseEdit1.Name = "upperCaseEdit1";
            this.upperCaseEdit1.Size = new System.Drawing.Size(100, 20);
            this.upperCaseEdit1.TabIndex = 7;
            // 
            // dateEdit1
            // 
            this.dateEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ValueDate", true));
            this.dateEdit1.Location = new System.Drawing.Point(12, 110);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Size = new System.Drawing.Size(100, 20);
            this.dateEdit1.TabIndex = 5;
            // 
            // baseCombo_PostingType
            // 
            this.baseCombo_PostingType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "PostingType", true));
            this.baseCombo_PostingType.DataSource = null;
            this.baseCombo_PostingType.DisplayMember = "";
            this.baseCombo_PostingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_PostingType.Location = new System.Drawing.Point(12, 69);
            this.baseCombo_PostingType.Name = "baseCombo_PostingType";
            this.baseCombo_PostingType.ReadOnly = false;
            this.baseCombo_PostingType.Size = new System.Drawing.Size(265, 21);
            this.baseCombo_PostingType.TabIndex = 3;
            // 
            // accountLookup1
            // 
            this.accountLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Account", true));
            this.accountLookup1.IntValue = 0;
            this.accountLookup1.Location = new System.Drawing.Point(12, 29);
            this.accountLookup1.Name = "accountLookup1";
            this.accountLookup1.ReadOnly = false;
            this.accountLookup1.Size = new System.Drawing.Size(265, 20);
            this.accountLookup1.TabIndex = 1;
            this.accountLookup1.Value = 0;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(312, 49);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(265, 20);
            this.label8.TabIndex = 16;
            this.label8.Text = "Entered By";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(312, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(265, 20);
            this.label7.TabIndex = 14;
            this.label7.Text = "Entered";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 250);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 20);
            this.label6.TabIndex = 12;
            this.label6.Text = "Amount";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 170);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(565, 20);
            this.label5.TabIndex = 8;
            this.label5.Text = "Description";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 130);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 20);
            this.label4.TabIndex = 6;
            this.label4.Text = "Reference";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "Transaction Date";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(265, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Posting Type";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(265, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Account";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // userLookUp1
            // 
            this.userLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "EnteredUser", true));
            this.userLookUp1.IntValue = 0;
            this.userLookUp1.Location = new System.Drawing.Point(312, 69);
            this.userLookUp1.Name = "userLookUp1";
            this.userLookUp1.ReadOnly = true;
            this.userLookUp1.Size = new System.Drawing.Size(265, 20);
            this.userLookUp1.TabIndex = 17;
            this.userLookUp1.TabStop = false;
            this.userLookUp1.Value = 0;
            // 
            // AccountPointSecondaryTransactionEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 341);
            this.Controls.Add(this.userLookUp1);
            this.Controls.Add(this.generalTextEdit2);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.dateTimeReadOnly1);
            this.Controls.Add(this.moneyEdit1);
            this.Controls.Add(this.generalTextEdit1);
            this.Controls.Add(this.upperCaseEdit1);
            this.Controls.Add(this.dateEdit1);
            this.Controls.Add(this.baseCombo_PostingType);
            this.Controls.Add(this.accountLookup1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "AccountPointSecondaryTransactionEdit";
            this.Text = "Account Point Secondary Transaction";
            this.Load += new System.EventHandler(this.AccountPointSecondaryTransactionEdit_Load);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.accountLookup1, 0);
            this.Controls.SetChildIndex(this.baseCombo_PostingType, 0);
            this.Controls.SetChildIndex(this.dateEdit1, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit1, 0);
            this.Controls.SetChildIndex(this.generalTextEdit1, 0);
            this.Controls.SetChildIndex(this.moneyEdit1, 0);
            this.Controls.SetChildIndex(this.dateTimeReadOnly1, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.generalTextEdit2, 0);
            this.Controls.SetChildIndex(this.userLookUp1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Veldazo.GeneralTextEdit generalTextEdit2;
        private System.Windows.Forms.Label label9;
        private Veldazo.DateTimeReadOnly dateTimeReadOnly1;
        private Veldazo.MoneyEdit moneyEdit1;
        private Veldazo.GeneralTextEdit generalTextEdit1;
        private Veldazo.UpperCaseEdit upperCaseEdit1;
        private Veldazo.DateEdit dateEdit1;
        public Veldazo.BaseCombo baseCombo_PostingType;
        public Veldazo.AccountLookup accountLookup1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private Veldazo.UserLookUp userLookUp1;
    }
}
