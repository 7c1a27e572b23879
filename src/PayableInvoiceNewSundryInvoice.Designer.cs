namespace Veldazo
{
    partial class PayableInvoiceNewSundryInvoice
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PayableInvoiceNewSundryInvoice));
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox_QuickAdd = new System.Windows.Forms.GroupBox();
            this.truckLookUp1 = new Veldazo.TruckLookUp();
            this.label_Truck = new System.Windows.Forms.Label();
            this.taxLookUp1 = new Veldazo.TaxLookUp();
            this.percentEdit1 = new Veldazo.PercentEdit();
            this.generalTextEdit_Line = new Veldazo.GeneralTextEdit();
            this.quantityEdit1 = new Veldazo.QuantityEdit();
            this.priceEdit1 = new Veldazo.PriceEdit();
            this.generalLedgerAccountLookUp1 = new Veldazo.GeneralLedgerAccountLookUp();
            this.branchLookUp_Line = new Veldazo.BranchLookUp();
            this.button_AddLine = new Veldazo.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button_DeleteLine = new Veldazo.Button();
            this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payableAccountLookUp1 = new Veldazo.PayableAccountLookUp();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.branchLookUp1 = new Veldazo.BranchLookUp();
            this.generalTextEdit_Description = new Veldazo.GeneralTextEdit();
            this.upperCaseEdit_OurRef = new Veldazo.UpperCaseEdit();
            this.upperCaseEdit_YourRef = new Veldazo.UpperCaseEdit();
            this.dateEdit_Invoice = new Veldazo.DateEdit();
            this.moneyEdit_IncludingTaxAmount = new Veldazo.MoneyEdit();
            this.moneyEdit_Variance = new Veldazo.MoneyEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.dateEdit_SupplierDueDate = new Veldazo.DateEdit();
            this.label17 = new System.Windows.Forms.Label();
            this.groupBox_QuickAdd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(590, 526);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(690, 526);
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.SystemColors.Info;
            this.label17.Location = new System.Drawing.Point(0, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(793, 61);
            this.label17.TabIndex = 103;
            this.label17.Text = resources.GetString("label17.Text");
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(12, 181);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(318, 20);
            this.label15.TabIndex = 6;
            this.label15.Text = "Invoice (Transaction) Our Reference";
            this.label15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(12, 141);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(373, 20);
            this.label14.TabIndex = 4;
            this.label14.Text = "Invoice (Transaction) Description";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(12, 101);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(373, 20);
            this.label12.TabIndex = 2;
            this.label12.Text = "Branch for this Payable Account (Used if No Branch entered on line)";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(410, 181);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(184, 20);
            this.label1.TabIndex = 14;
            this.label1.Text = "Supplier Invoice Total (Inc Taxes)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(494, 61);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(100, 20);
            this.label11.TabIndex = 8;
            this.label11.Text = "Supplier Invoice No";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(480, 101);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(114, 20);
            this.label4.TabIndex = 10;
            this.label4.Text = "Supplier Invoice Date";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(373, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "Payable Account (Supplier)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // groupBox_QuickAdd
            // 
            this.groupBox_QuickAdd.Controls.Add(this.truckLookUp1);
            this.groupBox_QuickAdd.Controls.Add(this.label_Truck);
            this.groupBox_QuickAdd.Controls.Add(this.taxLookUp1);
            this.groupBox_QuickAdd.Controls.Add(this.percentEdit1);
            this.groupBox_QuickAdd.Controls.Add(this.generalTextEdit_Line);
            this.groupBox_QuickAdd.Controls.Add(this.quantityEdit1);
            this.groupBox_QuickAdd.Controls.Add(this.priceEdit1);
            this.groupBox_QuickAdd.Controls.Add(this.generalLedgerAccountLookUp1);
            this.groupBox_QuickAdd.Controls.Add(this.branchLookUp_Line);
            this.groupBox_QuickAdd.Controls.Add(this.button_AddLine);
            this.groupBox_QuickAdd.Controls.Add(this.label13);
            this.groupBox_QuickAdd.Controls.Add(this.label9);
            this.groupBox_QuickAdd.Controls.Add(this.label8);
            this.groupBox_QuickAdd.Controls.Add(this.label7);
            this.groupBox_QuickAdd.Controls.Add(this.label6);
            this.groupBox_QuickAdd.Controls.Add(this.label5);
            this.groupBox_QuickAdd.Controls.Add(this.label2);
            this.groupBox_QuickAdd.Location = new System.Drawing.Point(1, 228);
            this.groupBox_QuickAdd.Name = "groupBox_QuickAdd";
            this.groupBox_QuickAdd.Size = new System.Drawing.Size(792, 109);
            this.groupBox_QuickAdd.TabIndex = 18;
            this.groupBox_QuickAdd.TabStop = false;
            this.groupBox_QuickAdd.Text = "Add line items";
            // 
            // truckLookUp1
            // 
            this.truckLookUp1.IntValue = 0;
            this.truckLookUp1.Location = new System.Drawing.Point(313, 73);
            this.truckLookUp1.Name = "truckLookUp1";
            this.truckLookUp1.ReadOnly = false;
            this.truckLookUp1.Size = new System.Drawing.Size(143, 20);
            this.truckLookUp1.TabIndex = 13;
            this.truckLookUp1.Value = ((object)(0));
            // 
            // label_Truck
            // 
            this.label_Truck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Truck.Location = new System.Drawing.Point(313, 55);
            this.label_Truck.Name = "label_Truck";
            this.label_Truck.Size = new System.Drawing.Size(143, 18);
            this.label_Truck.TabIndex = 12;
            this.label_Truck.Text = "Fleet No";
            this.label_Truck.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // taxLookUp1
            // 
            this.taxLookUp1.IntValue = 0;
            this.taxLookUp1.Location = new System.Drawing.Point(630, 33);
            this.taxLookUp1.Name = "taxLookUp1";
            this.taxLookUp1.ReadOnly = false;
            this.taxLookUp1.Size = new System.Drawing.Size(154, 20);
            this.taxLookUp1.TabIndex = 11;
            this.taxLookUp1.Value = ((object)(0));
            // 
            // percentEdit1
            // 
            this.percentEdit1.Location = new System.Drawing.Point(395, 33);
            this.percentEdit1.Name = "percentEdit1";
            this.percentEdit1.Size = new System.Drawing.Size(61, 20);
            this.percentEdit1.TabIndex = 7;
            // 
            // generalTextEdit_Line
            // 
            this.generalTextEdit_Line.Location = new System.Drawing.Point(84, 33);
            this.generalTextEdit_Line.Name = "generalTextEdit_Line";
            this.generalTextEdit_Line.Size = new System.Drawing.Size(212, 20);
            this.generalTextEdit_Line.TabIndex = 3;
            // 
            // quantityEdit1
            // 
            this.quantityEdit1.Location = new System.Drawing.Point(7, 33);
            this.quantityEdit1.Name = "quantityEdit1";
            this.quantityEdit1.Size = new System.Drawing.Size(71, 20);
            this.quantityEdit1.TabIndex = 1;
            // 
            // priceEdit1
            // 
            this.priceEdit1.Location = new System.Drawing.Point(314, 33);
            this.priceEdit1.Name = "priceEdit1";
            this.priceEdit1.Size = new System.Drawing.Size(71, 20);
            this.priceEdit1.TabIndex = 5;
            // 
            // generalLedgerAccountLookUp1
            // 
            this.generalLedgerAccountLookUp1.IntValue = 0;
            this.generalLedgerAccountLookUp1.Location = new System.Drawing.Point(466, 33);
            this.generalLedgerAccountLookUp1.Name = "generalLedgerAccountLookUp1";
            this.generalLedgerAccountLookUp1.ReadOnly = false;
            this.generalLedgerAccountLookUp1.Size = new System.Drawing.Size(154, 20);
            this.generalLedgerAccountLookUp1.TabIndex = 9;
            this.generalLedgerAccountLookUp1.Value = ((object)(0));
            // 
            // branchLookUp_Line
            // 
            this.branchLookUp_Line.IntValue = 0;
            this.branchLookUp_Line.Location = new System.Drawing.Point(466, 73);
            this.branchLookUp_Line.Name = "branchLookUp_Line";
            this.branchLookUp_Line.ReadOnly = false;
            this.branchLookUp_Line.Size = new System.Drawing.Size(154, 20);
            this.branchLookUp_Line.TabIndex = 15;
            this.branchLookUp_Line.Value = ((object)(0));
            // 
            // button_AddLine
            // 
            this.button_AddLine.Location = new System.Drawing.Point(632, 70);
            this.button_AddLine.Name = "button_AddLine";
            this.button_AddLine.Size = new System.Drawing.Size(154, 23);
            this.button_AddLine.TabIndex = 16;
            this.button_AddLine.Text = "&Add Line";
            this.button_AddLine.UseVisualStyleBackColor = true;
            this.button_AddLine.Click += new System.EventHandler(this.button_AddLine_Click);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(466, 53);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(154, 20);
            this.label13.TabIndex = 14;
            this.label13.Text = "Branch (Can be blank)";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(630, 13);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(154, 20);
            this.label9.TabIndex = 10;
            this.label9.Text = "Tax";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(466, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(154, 20);
            this.label8.TabIndex = 8;
            this.label8.Text = "General Ledger";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(395, 13);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(61, 20);
            this.label7.TabIndex = 6;
            this.label7.Text = "Disc %";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(314, 13);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 20);
            this.label6.TabIndex = 4;
            this.label6.Text = "Price";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(84, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(212, 20);
            this.label5.TabIndex = 2;
            this.label5.Text = "Description";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(7, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "Quantity";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // button_DeleteLine
            // 
            this.button_DeleteLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_DeleteLine.Location = new System.Drawing.Point(0, 525);
            this.button_DeleteLine.Name = "button_DeleteLine";
            this.button_DeleteLine.Size = new System.Drawing.Size(215, 23);
            this.button_DeleteLine.TabIndex = 20;
            this.button_DeleteLine.TabStop = false;
            this.button_DeleteLine.Text = "&Delete Highlighted Line";
            this.button_DeleteLine.UseVisualStyleBackColor = true;
            this.button_DeleteLine.Click += new System.EventHandler(this.button_DeleteLine_Click);
            // 
            // dataGridViewBase1
            // 
            this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column9,
            this.Column6,
            this.Column7,
            this.Column8});
            this.dataGridViewBase1.Location = new System.Drawing.Point(0, 343);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(792, 180);
            this.dataGridViewBase1.TabIndex = 19;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "Quantity";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "n1";
            this.Column1.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column1.HeaderText = "Quantity";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "Description";
            this.Column2.HeaderText = "Description";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "Price";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "n3";
            this.Column3.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column3.HeaderText = "Price";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "DiscountPercent";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "n2";
            this.Column4.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column4.HeaderText = "Disc %";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "DiscountedPrice";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "n3";
            this.Column5.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column5.HeaderText = "Discounted Price";
            this.Column5.Name = "Column5";
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "BranchCode";
            this.Column9.HeaderText = "Branch";
            this.Column9.Name = "Column9";
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "ExcludingTaxAmount";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "n2";
            this.Column6.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column6.HeaderText = "Excluding Tax";
            this.Column6.Name = "Column6";
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "IncludingTaxAmount";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "n2";
            this.Column7.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column7.HeaderText = "Including Tax";
            this.Column7.Name = "Column7";
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "TaxCode";
            this.Column8.HeaderText = "TaxCode";
            this.Column8.Name = "Column8";
            // 
            // payableAccountLookUp1
            // 
            this.payableAccountLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "PayableAccount", true));
            this.payableAccountLookUp1.IntValue = 0;
            this.payableAccountLookUp1.Location = new System.Drawing.Point(12, 81);
            this.payableAccountLookUp1.Name = "payableAccountLookUp1";
            this.payableAccountLookUp1.ReadOnly = false;
            this.payableAccountLookUp1.Size = new System.Drawing.Size(373, 20);
            this.payableAccountLookUp1.TabIndex = 1;
            this.payableAccountLookUp1.Value = ((object)(0));
            this.payableAccountLookUp1.Leave += new System.EventHandler(this.payableAccountLookUp1_Leave);
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Veldazo.PayableInvoiceDR);
            // 
            // branchLookUp1
            // 
            this.branchLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Branch", true));
            this.branchLookUp1.IntValue = 0;
            this.branchLookUp1.Location = new System.Drawing.Point(12, 121);
            this.branchLookUp1.Name = "branchLookUp1";
            this.branchLookUp1.ReadOnly = false;
            this.branchLookUp1.Size = new System.Drawing.Size(373, 20);
            this.branchLookUp1.TabIndex = 3;
            this.branchLookUp1.Value = ((object)(0));
            // 
            // generalTextEdit_Description
            // 
            this.generalTextEdit_Description.Location = new System.Drawing.Point(12, 161);
            this.generalTextEdit_Description.Name = "generalTextEdit_Description";
            this.generalTextEdit_Description.Size = new System.Drawing.Size(373, 20);
            this.generalTextEdit_Description.TabIndex = 5;
            // 
            // upperCaseEdit_OurRef
            // 
            this.upperCaseEdit_OurRef.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_OurRef.Location = new System.Drawing.Point(12, 201);
            this.upperCaseEdit_OurRef.Name = "upperCaseEdit_OurRef";
            this.upperCaseEdit_OurRef.Size = new System.Drawing.Size(117, 20);
            this.upperCaseEdit_OurRef.TabIndex = 7;
            // 
            // upperCaseEdit_YourRef
            // 
            this.upperCaseEdit_YourRef.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_YourRef.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "SupplierInvoiceNo", true));
            this.upperCaseEdit_YourRef.Location = new System.Drawing.Point(494, 81);
            this.upperCaseEdit_YourRef.Name = "upperCaseEdit_YourRef";
            this.upperCaseEdit_YourRef.Size = new System.Drawing.Size(100, 20);
            this.upperCaseEdit_YourRef.TabIndex = 9;
            // 
            // dateEdit_Invoice
            // 
            this.dateEdit_Invoice.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "InvoiceDate", true));
            this.dateEdit_Invoice.Location = new System.Drawing.Point(494, 121);
            this.dateEdit_Invoice.Name = "dateEdit_Invoice";
            this.dateEdit_Invoice.Size = new System.Drawing.Size(100, 20);
            this.dateEdit_Invoice.TabIndex = 11;
            this.dateEdit_Invoice.Leave += new System.EventHandler(this.dateEdit_Invoice_Leave);
            // 
            // moneyEdit_IncludingTaxAmount
            // 
            this.moneyEdit_IncludingTaxAmount.BackColor = System.Drawing.Color.White;
            this.moneyEdit_IncludingTaxAmount.ForeColor = System.Drawing.Color.Black;
            this.moneyEdit_IncludingTaxAmount.Location = new System.Drawing.Point(494, 201);
            this.moneyEdit_IncludingTaxAmount.Name = "moneyEdit_IncludingTaxAmount";
            this.moneyEdit_IncludingTaxAmount.Size = new System.Drawing.Size(100, 20);
            this.moneyEdit_IncludingTaxAmount.TabIndex = 15;
            this.moneyEdit_IncludingTaxAmount.Leave += new System.EventHandler(this.moneyEdit_IncludingTaxAmount_Leave);
            // 
            // moneyEdit_Variance
            // 
            this.moneyEdit_Variance.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit_Variance.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit_Variance.Location = new System.Drawing.Point(613, 202);
            this.moneyEdit_Variance.Name = "moneyEdit_Variance";
            this.moneyEdit_Variance.ReadOnly = true;
            this.moneyEdit_Variance.Size = new System.Drawing.Size(100, 20);
            this.moneyEdit_Variance.TabIndex = 17;
            this.moneyEdit_Variance.TabStop = false;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(610, 179);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 20);
            this.label10.TabIndex = 16;
            this.label10.Text = "Variance";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(457, 141);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(137, 20);
            this.label16.TabIndex = 12;
            this.label16.Text = "Override Supplier Due Date";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dateEdit_SupplierDueDate
            // 
            this.dateEdit_SupplierDueDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "DueDate", true));
            this.dateEdit_SupplierDueDate.Location = new System.Drawing.Point(494, 161);
            this.dateEdit_SupplierDueDate.Name = "dateEdit_SupplierDueDate";
            this.dateEdit_SupplierDueDate.Size = new System.Drawing.Size(100, 20);
            this.dateEdit_SupplierDueDate.TabIndex = 13;
            this.dateEdit_SupplierDueDate.Leave += new System.EventHandler(this.dateEdit_SupplierDueDate_Leave);
            // 
            // PayableInvoiceNewSundryInvoice
            // 
            this.AcceptButton = this.button_AddLine;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.dateEdit_SupplierDueDate);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.moneyEdit_Variance);
            this.Controls.Add(this.moneyEdit_IncludingTaxAmount);
            this.Controls.Add(this.dateEdit_Invoice);
            this.Controls.Add(this.upperCaseEdit_YourRef);
            this.Controls.Add(this.upperCaseEdit_OurRef);
            this.Controls.Add(this.generalTextEdit_Description);
            this.Controls.Add(this.branchLookUp1);
            this.Controls.Add(this.payableAccountLookUp1);
            this.Controls.Add(this.dataGridViewBase1);
            this.Controls.Add(this.button_DeleteLine);
            this.Controls.Add(this.groupBox_QuickAdd);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "PayableInvoiceNewSundryInvoice";
            this.Text = "Payable Invoice New Sundry Invoice";
            this.Load += new System.EventHandler(this.PayableInvoiceNewSundryInvoice_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label12, 0);
            this.Controls.SetChildIndex(this.label14, 0);
            this.Controls.SetChildIndex(this.label15, 0);
            this.Controls.SetChildIndex(this.groupBox_QuickAdd, 0);
            this.Controls.SetChildIndex(this.button_DeleteLine, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            this.Controls.SetChildIndex(this.payableAccountLookUp1, 0);
            this.Controls.SetChildIndex(this.branchLookUp1, 0);
            this.Controls.SetChildIndex(this.generalTextEdit_Description, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_OurRef, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_YourRef, 0);
            this.Controls.SetChildIndex(this.dateEdit_Invoice, 0);
            this.Controls.SetChildIndex(this.moneyEdit_IncludingTaxAmount, 0);
            this.Controls.SetChildIndex(this.moneyEdit_Variance, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.label16, 0);
            this.Controls.SetChildIndex(this.dateEdit_SupplierDueDate, 0);
            this.Controls.SetChildIndex(this.label17, 0);
            this.groupBox_QuickAdd.ResumeLayout(false);
            this.groupBox_QuickAdd.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox_QuickAdd;
        private Button button_AddLine;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private Button button_DeleteLine;
        private DataGridViewBase dataGridViewBase1;
        private PayableAccountLookUp payableAccountLookUp1;
        private TaxLookUp taxLookUp1;
        private PercentEdit percentEdit1;
        private GeneralTextEdit generalTextEdit_Line;
        private QuantityEdit quantityEdit1;
        private PriceEdit priceEdit1;
        private GeneralLedgerAccountLookUp generalLedgerAccountLookUp1;
        private BranchLookUp branchLookUp_Line;
        private BranchLookUp branchLookUp1;
        private GeneralTextEdit generalTextEdit_Description;
        private UpperCaseEdit upperCaseEdit_OurRef;
        private UpperCaseEdit upperCaseEdit_YourRef;
        private DateEdit dateEdit_Invoice;
        private MoneyEdit moneyEdit_IncludingTaxAmount;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private MoneyEdit moneyEdit_Variance;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label16;
        private DateEdit dateEdit_SupplierDueDate;
        private TruckLookUp truckLookUp1;
        private System.Windows.Forms.Label label_Truck;
        private System.Windows.Forms.Label label17;
        
    }
}
