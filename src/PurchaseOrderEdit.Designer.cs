namespace Veldazo
{
    partial class PurchaseOrderEdit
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PurchaseOrderEdit));
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
        this.tabControl1 = new System.Windows.Forms.TabControl();
        this.tabPage_Primary = new System.Windows.Forms.TabPage();
        this.textBox1 = new System.Windows.Forms.TextBox();
        this.button_EditSalesOrder = new Veldazo.Button();
        this.groupBox2 = new System.Windows.Forms.GroupBox();
        this.upperCaseEdit4 = new Veldazo.UpperCaseEdit();
        this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
        this.salesOrderLookUp1 = new Veldazo.SalesOrderLookUp();
        this.receivableAccountLookUp1 = new Veldazo.ReceivableAccountLookUp();
        this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
        this.bindingSource_PurchaseOrderLine = new System.Windows.Forms.BindingSource(this.components);
        this.dateEdit_Sent = new Veldazo.DateEdit();
        this.button_Preview = new Veldazo.Button();
        this.button_Send = new Veldazo.Button();
        this.upperCaseEdit3 = new Veldazo.UpperCaseEdit();
        this.contactPointLookUp1 = new Veldazo.ContactPointLookUp();
        this.baseCombo_DeliveryType = new Veldazo.BaseCombo();
        this.upperCaseEdit2 = new Veldazo.UpperCaseEdit();
        this.upperCaseEdit1 = new Veldazo.UpperCaseEdit();
        this.baseCombo_Status = new Veldazo.BaseCombo();
        this.dateEdit2 = new Veldazo.DateEdit();
        this.dateEdit1 = new Veldazo.DateEdit();
        this.branchLookUp1 = new Veldazo.BranchLookUp();
        this.memoEdit_InternalNotes = new Veldazo.MemoEdit();
        this.payableAccountLookUp1 = new Veldazo.PayableAccountLookUp();
        this.staffLookup1 = new Veldazo.StaffLookup();
        this.button_IncorrectDelete = new Veldazo.Button();
        this.button_MarkAsSent = new Veldazo.Button();
        this.button_Analyse = new Veldazo.Button();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.label26 = new System.Windows.Forms.Label();
        this.payablePackSizeComboBox1 = new Veldazo.Payable.PayablePackSizeComboBox();
        this.button_NationalStock = new Veldazo.Button();
        this.quantityEdit_OnHand = new Veldazo.QuantityEdit();
        this.label21 = new System.Windows.Forms.Label();
        this.button_Bought = new Veldazo.Button();
        this.stockLookUp1 = new Veldazo.StockLookUp();
        this.quantityEdit_6MonthSales = new Veldazo.QuantityEdit();
        this.quantityEdit_3MonthSales = new Veldazo.QuantityEdit();
        this.priceEdit_LinePrice = new Veldazo.PriceEdit();
        this.quantityEdit_LineQuantity = new Veldazo.QuantityEdit();
        this.generalTextEdit_LineNotes = new Veldazo.GeneralTextEdit();
        this.button_AddStock = new Veldazo.Button();
        this.label9 = new System.Windows.Forms.Label();
        this.label8 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.label5 = new System.Windows.Forms.Label();
        this.label39 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.label13 = new System.Windows.Forms.Label();
        this.label7 = new System.Windows.Forms.Label();
        this.label10 = new System.Windows.Forms.Label();
        this.label6 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.label19 = new System.Windows.Forms.Label();
        this.label17 = new System.Windows.Forms.Label();
        this.label16 = new System.Windows.Forms.Label();
        this.label12 = new System.Windows.Forms.Label();
        this.label11 = new System.Windows.Forms.Label();
        this.label15 = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this.tabPage_Additional = new System.Windows.Forms.TabPage();
        this.nameEdit_OrderedBy = new Veldazo.NameEdit();
        this.label60 = new System.Windows.Forms.Label();
        this.truckLookUp1 = new Veldazo.TruckLookUp();
        this.label_Truck = new System.Windows.Forms.Label();
        this.memoEdit3 = new Veldazo.MemoEdit();
        this.memoEdit2 = new Veldazo.MemoEdit();
        this.dateEdit3 = new Veldazo.DateEdit();
        this.label14 = new System.Windows.Forms.Label();
        this.label18 = new System.Windows.Forms.Label();
        this.label20 = new System.Windows.Forms.Label();
        this.tabPage_DeliveryNotes = new System.Windows.Forms.TabPage();
        this.button_PreviewDeliveryNote = new Veldazo.Button();
        this.button_PrintDeliveryNote = new Veldazo.Button();
        this.dataGridViewBase_DeliveryNote = new Veldazo.DataGridViewBase();
        this.colInvoiceStatusString = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.SupplierDeliveryNote = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.SupplierGoodsReturnedAuthority = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.ReceivedDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.ReceivedInByStaffString = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.DNExcludingTaxAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.DNIncludingTaxAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.BranchCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.tabPage_QuickInvoice = new System.Windows.Forms.TabPage();
        this.button_SupplierApproveInvoice = new Veldazo.Button();
        this.moneyEdit_SupplierInvoiceAmount = new Veldazo.MoneyEdit();
        this.label25 = new System.Windows.Forms.Label();
        this.dateEdit_SupplierInvoiceDate = new Veldazo.DateEdit();
        this.label23 = new System.Windows.Forms.Label();
        this.upperCaseEdit_SupplierInvoiceNo = new Veldazo.UpperCaseEdit();
        this.label24 = new System.Windows.Forms.Label();
        this.label22 = new System.Windows.Forms.Label();
        this.label41 = new System.Windows.Forms.Label();
        this.label40 = new System.Windows.Forms.Label();
        this.moneyEdit_ExcludingTotal = new Veldazo.MoneyEdit();
        this.moneyEdit_IncludingTotal = new Veldazo.MoneyEdit();
        this.bindingSource_DeliveryNote = new System.Windows.Forms.BindingSource(this.components);
        this.colSupplierContractRef = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colStockCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colStockFullDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colSuppliedQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colNotYetSuppliedQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colDiscountPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colDiscountedPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colExcludingTaxAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colIncludingTaxAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colSupplierNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colSortOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.tabControl1.SuspendLayout();
        this.tabPage_Primary.SuspendLayout();
        this.groupBox2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindingSource_PurchaseOrderLine)).BeginInit();
        this.groupBox1.SuspendLayout();
        this.tabPage_Additional.SuspendLayout();
        this.tabPage_DeliveryNotes.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_DeliveryNote)).BeginInit();
        this.tabPage_QuickInvoice.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.bindingSource_DeliveryNote)).BeginInit();
        this.SuspendLayout();
        // 
        // button_Cancel
        // 
        this.button_Cancel.Location = new System.Drawing.Point(690, 526);
        // 
        // button_Accept
        // 
        this.button_Accept.Location = new System.Drawing.Point(590, 526);
        // 
        // tabControl1
        // 
        this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.tabControl1.Controls.Add(this.tabPage_Primary);
        this.tabControl1.Controls.Add(this.tabPage_Additional);
        this.tabControl1.Controls.Add(this.tabPage_DeliveryNotes);
        this.tabControl1.Controls.Add(this.tabPage_QuickInvoice);
        this.tabControl1.Location = new System.Drawing.Point(0, 0);
        this.tabControl1.Name = "tabControl1";
        this.tabControl1.SelectedIndex = 0;
        this.tabControl1.Size = new System.Drawing.Size(792, 520);
        this.tabControl1.TabIndex = 0;
        // 
        // tabPage_Primary
        // 
        this.tabPage_Primary.Controls.Add(this.textBox1);
        this.tabPage_Primary.Controls.Add(this.button_EditSalesOrder);
        this.tabPage_Primary.Controls.Add(this.groupBox2);
        this.tabPage_Primary.Controls.Add(this.dataGridViewBase1);
        this.tabPage_Primary.Controls.Add(this.dateEdit_Sent);
        this.tabPage_Primary.Controls.Add(this.button_Preview);
        this.tabPage_Primary.Controls.Add(this.button_Send);
        this.tabPage_Primary.Controls.Add(this.upperCaseEdit3);
        this.tabPage_Primary.Controls.Add(this.contactPointLookUp1);
        this.tabPage_Primary.Controls.Add(this.baseCombo_DeliveryType);
        this.tabPage_Primary.Controls.Add(this.upperCaseEdit2);
        this.tabPage_Primary.Controls.Add(this.upperCaseEdit1);
        this.tabPage_Primary.Controls.Add(this.baseCombo_Status);
        this.tabPage_Primary.Controls.Add(this.dateEdit2);
        this.tabPage_Primary.Controls.Add(this.dateEdit1);
        this.tabPage_Primary.Controls.Add(this.branchLookUp1);
        this.tabPage_Primary.Controls.Add(this.memoEdit_InternalNotes);
        this.tabPage_Primary.Controls.Add(this.payableAccountLookUp1);
        this.tabPage_Primary.Controls.Add(this.staffLookup1);
        this.tabPage_Primary.Controls.Add(this.button_IncorrectDelete);
        this.tabPage_Primary.Controls.Add(this.button_MarkAsSent);
        this.tabPage_Primary.Controls.Add(this.button_Analyse);
        this.tabPage_Primary.Controls.Add(this.groupBox1);
        this.tabPage_Primary.Controls.Add(this.label13);
        this.tabPage_Primary.Controls.Add(this.label7);
        this.tabPage_Primary.Controls.Add(this.label10);
        this.tabPage_Primary.Controls.Add(this.label6);
        this.tabPage_Primary.Controls.Add(this.label2);
        this.tabPage_Primary.Controls.Add(this.label19);
        this.tabPage_Primary.Controls.Add(this.label17);
        this.tabPage_Primary.Controls.Add(this.label16);
        this.tabPage_Primary.Controls.Add(this.label12);
        this.tabPage_Primary.Controls.Add(this.label11);
        this.tabPage_Primary.Controls.Add(this.label15);
        this.tabPage_Primary.Controls.Add(this.label1);
        this.tabPage_Primary.Location = new System.Drawing.Point(4, 22);
        this.tabPage_Primary.Name = "tabPage_Primary";
        this.tabPage_Primary.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage_Primary.Size = new System.Drawing.Size(784, 494);
        this.tabPage_Primary.TabIndex = 0;
        this.tabPage_Primary.Text = "Primary";
        this.tabPage_Primary.UseVisualStyleBackColor = true;
        // 
        // textBox1
        // 
        this.textBox1.Location = new System.Drawing.Point(625, 187);
        this.textBox1.Name = "textBox1";
        this.textBox1.Size = new System.Drawing.Size(100, 20);
        this.textBox1.TabIndex = 74;
        // 
        // button_EditSalesOrder
        // 
        this.button_EditSalesOrder.Location = new System.Drawing.Point(265, 80);
        this.button_EditSalesOrder.Name = "button_EditSalesOrder";
        this.button_EditSalesOrder.Size = new System.Drawing.Size(93, 20);
        this.button_EditSalesOrder.TabIndex = 73;
        this.button_EditSalesOrder.TabStop = false;
        this.button_EditSalesOrder.Text = "Edit Sales Order";
        this.button_EditSalesOrder.UseVisualStyleBackColor = true;
        this.button_EditSalesOrder.Click += new System.EventHandler(this.button_EditSalesOrder_Click);
        // 
        // groupBox2
        // 
        this.groupBox2.Controls.Add(this.upperCaseEdit4);
        this.groupBox2.Controls.Add(this.salesOrderLookUp1);
        this.groupBox2.Controls.Add(this.receivableAccountLookUp1);
        this.groupBox2.Location = new System.Drawing.Point(0, 166);
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.Size = new System.Drawing.Size(600, 42);
        this.groupBox2.TabIndex = 19;
        this.groupBox2.TabStop = false;
        this.groupBox2.Text = "Receivable Account (All goods for this client) or add goods to Sales Order  and  enter the Client Order No";
        // 
        // upperCaseEdit4
        // 
        this.upperCaseEdit4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.upperCaseEdit4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ReceivableClientOrderNo", true));
        this.upperCaseEdit4.Location = new System.Drawing.Point(491, 19);
        this.upperCaseEdit4.Name = "upperCaseEdit4";
        this.upperCaseEdit4.Size = new System.Drawing.Size(95, 20);
        this.upperCaseEdit4.TabIndex = 2;
        // 
        // bindingSource1
        // 
        this.bindingSource1.DataSource = typeof(Veldazo.PurchaseOrderDR);
        // 
        // salesOrderLookUp1
        // 
        this.salesOrderLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "SalesOrder", true));
        this.salesOrderLookUp1.IntValue = 0;
        this.salesOrderLookUp1.Location = new System.Drawing.Point(348, 19);
        this.salesOrderLookUp1.Name = "salesOrderLookUp1";
        this.salesOrderLookUp1.ReadOnly = false;
        this.salesOrderLookUp1.Size = new System.Drawing.Size(123, 20);
        this.salesOrderLookUp1.TabIndex = 1;
        this.salesOrderLookUp1.Value = 0;
        // 
        // receivableAccountLookUp1
        // 
        this.receivableAccountLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ReceivableAccount", true));
        this.receivableAccountLookUp1.IntValue = 0;
        this.receivableAccountLookUp1.Location = new System.Drawing.Point(11, 19);
        this.receivableAccountLookUp1.Name = "receivableAccountLookUp1";
        this.receivableAccountLookUp1.ReadOnly = false;
        this.receivableAccountLookUp1.Size = new System.Drawing.Size(311, 20);
        this.receivableAccountLookUp1.TabIndex = 0;
        this.receivableAccountLookUp1.Value = 0;
        // 
        // dataGridViewBase1
        // 
        this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.dataGridViewBase1.AutoGenerateColumns = false;
        this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSupplierContractRef,
            this.colStockCode,
            this.colStockFullDescription,
            this.colQuantity,
            this.colSuppliedQuantity,
            this.colNotYetSuppliedQuantity,
            this.colPrice,
            this.colDiscountPercent,
            this.colDiscountedPrice,
            this.colExcludingTaxAmount,
            this.colIncludingTaxAmount,
            this.Column1,
            this.colSupplierNotes,
            this.colSortOrder});
        this.dataGridViewBase1.DataSource = this.bindingSource_PurchaseOrderLine;
        this.dataGridViewBase1.Location = new System.Drawing.Point(0, 296);
        this.dataGridViewBase1.Name = "dataGridViewBase1";
        this.dataGridViewBase1.Size = new System.Drawing.Size(784, 198);
        this.dataGridViewBase1.TabIndex = 72;
        this.dataGridViewBase1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewBase1_CellValidating);
        this.dataGridViewBase1.DoubleClick += new System.EventHandler(this.HandleEditEventPurchaseOrderLine);
        // 
        // dateEdit_Sent
        // 
        this.dateEdit_Sent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.dateEdit_Sent.BackColor = System.Drawing.Color.DimGray;
        this.dateEdit_Sent.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "TransportDateTime", true));
        this.dateEdit_Sent.ForeColor = System.Drawing.Color.Magenta;
        this.dateEdit_Sent.Location = new System.Drawing.Point(688, 115);
        this.dateEdit_Sent.Name = "dateEdit_Sent";
        this.dateEdit_Sent.ReadOnly = true;
        this.dateEdit_Sent.Size = new System.Drawing.Size(86, 20);
        this.dateEdit_Sent.TabIndex = 28;
        this.dateEdit_Sent.TabStop = false;
        // 
        // button_Preview
        // 
        this.button_Preview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.button_Preview.Location = new System.Drawing.Point(606, 166);
        this.button_Preview.Name = "button_Preview";
        this.button_Preview.Size = new System.Drawing.Size(168, 23);
        this.button_Preview.TabIndex = 29;
        this.button_Preview.Text = "Save && Preview";
        this.button_Preview.UseVisualStyleBackColor = true;
        this.button_Preview.Click += new System.EventHandler(this.button_Preview_Click);
        // 
        // button_Send
        // 
        this.button_Send.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.button_Send.Location = new System.Drawing.Point(606, 85);
        this.button_Send.Name = "button_Send";
        this.button_Send.Size = new System.Drawing.Size(75, 23);
        this.button_Send.TabIndex = 27;
        this.button_Send.Text = "Send";
        this.button_Send.UseVisualStyleBackColor = true;
        this.button_Send.Click += new System.EventHandler(this.button_Send_Click);
        // 
        // upperCaseEdit3
        // 
        this.upperCaseEdit3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.upperCaseEdit3.BackColor = System.Drawing.Color.DimGray;
        this.upperCaseEdit3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.upperCaseEdit3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "PurchaseOrderNo", true));
        this.upperCaseEdit3.ForeColor = System.Drawing.Color.Magenta;
        this.upperCaseEdit3.Location = new System.Drawing.Point(606, 20);
        this.upperCaseEdit3.Name = "upperCaseEdit3";
        this.upperCaseEdit3.ReadOnly = true;
        this.upperCaseEdit3.Size = new System.Drawing.Size(168, 20);
        this.upperCaseEdit3.TabIndex = 21;
        // 
        // contactPointLookUp1
        // 
        this.contactPointLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.contactPointLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "TransportContactPoint", true));
        this.contactPointLookUp1.IntValue = 0;
        this.contactPointLookUp1.Location = new System.Drawing.Point(376, 101);
        this.contactPointLookUp1.Name = "contactPointLookUp1";
        this.contactPointLookUp1.ReadOnly = false;
        this.contactPointLookUp1.Size = new System.Drawing.Size(209, 20);
        this.contactPointLookUp1.TabIndex = 17;
        this.contactPointLookUp1.Value = 0;
        // 
        // baseCombo_DeliveryType
        // 
        this.baseCombo_DeliveryType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.baseCombo_DeliveryType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "PurchaseOrderDeliveryType", true));
        this.baseCombo_DeliveryType.DataSource = null;
        this.baseCombo_DeliveryType.DisplayMember = "";
        this.baseCombo_DeliveryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.baseCombo_DeliveryType.Location = new System.Drawing.Point(377, 141);
        this.baseCombo_DeliveryType.Name = "baseCombo_DeliveryType";
        this.baseCombo_DeliveryType.ReadOnly = false;
        this.baseCombo_DeliveryType.Size = new System.Drawing.Size(209, 21);
        this.baseCombo_DeliveryType.TabIndex = 18;
        this.baseCombo_DeliveryType.ValueMember = "";
        // 
        // upperCaseEdit2
        // 
        this.upperCaseEdit2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.upperCaseEdit2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.upperCaseEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Code", true));
        this.upperCaseEdit2.Location = new System.Drawing.Point(488, 57);
        this.upperCaseEdit2.Name = "upperCaseEdit2";
        this.upperCaseEdit2.Size = new System.Drawing.Size(98, 20);
        this.upperCaseEdit2.TabIndex = 15;
        // 
        // upperCaseEdit1
        // 
        this.upperCaseEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.upperCaseEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.upperCaseEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "SupplierContractRef", true));
        this.upperCaseEdit1.Location = new System.Drawing.Point(377, 57);
        this.upperCaseEdit1.Name = "upperCaseEdit1";
        this.upperCaseEdit1.Size = new System.Drawing.Size(98, 20);
        this.upperCaseEdit1.TabIndex = 13;
        // 
        // baseCombo_Status
        // 
        this.baseCombo_Status.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.baseCombo_Status.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "PurchaseOrderStatus", true));
        this.baseCombo_Status.DataSource = null;
        this.baseCombo_Status.DisplayMember = "";
        this.baseCombo_Status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.baseCombo_Status.Location = new System.Drawing.Point(606, 57);
        this.baseCombo_Status.Name = "baseCombo_Status";
        this.baseCombo_Status.ReadOnly = true;
        this.baseCombo_Status.Size = new System.Drawing.Size(168, 21);
        this.baseCombo_Status.TabIndex = 23;
        this.baseCombo_Status.ValueMember = "";
        // 
        // dateEdit2
        // 
        this.dateEdit2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.dateEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ExpectedDeliveryDate", true));
        this.dateEdit2.Location = new System.Drawing.Point(487, 20);
        this.dateEdit2.Name = "dateEdit2";
        this.dateEdit2.Size = new System.Drawing.Size(98, 20);
        this.dateEdit2.TabIndex = 11;
        // 
        // dateEdit1
        // 
        this.dateEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.dateEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "OrderDate", true));
        this.dateEdit1.Location = new System.Drawing.Point(377, 20);
        this.dateEdit1.Name = "dateEdit1";
        this.dateEdit1.Size = new System.Drawing.Size(98, 20);
        this.dateEdit1.TabIndex = 10;
        // 
        // branchLookUp1
        // 
        this.branchLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Branch", true));
        this.branchLookUp1.IntValue = 0;
        this.branchLookUp1.Location = new System.Drawing.Point(190, 20);
        this.branchLookUp1.Name = "branchLookUp1";
        this.branchLookUp1.ReadOnly = false;
        this.branchLookUp1.Size = new System.Drawing.Size(168, 20);
        this.branchLookUp1.TabIndex = 3;
        this.branchLookUp1.Value = 0;
        // 
        // memoEdit_InternalNotes
        // 
        this.memoEdit_InternalNotes.AcceptsReturn = true;
        this.memoEdit_InternalNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "InternalNotes", true));
        this.memoEdit_InternalNotes.Location = new System.Drawing.Point(11, 103);
        this.memoEdit_InternalNotes.MaxLength = 255;
        this.memoEdit_InternalNotes.Multiline = true;
        this.memoEdit_InternalNotes.Name = "memoEdit_InternalNotes";
        this.memoEdit_InternalNotes.Size = new System.Drawing.Size(347, 59);
        this.memoEdit_InternalNotes.TabIndex = 7;
        this.memoEdit_InternalNotes.Leave += new System.EventHandler(this.memoEdit_InternalNotes_Leave);
        // 
        // payableAccountLookUp1
        // 
        this.payableAccountLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "PayableAccount", true));
        this.payableAccountLookUp1.IntValue = 0;
        this.payableAccountLookUp1.Location = new System.Drawing.Point(11, 57);
        this.payableAccountLookUp1.Name = "payableAccountLookUp1";
        this.payableAccountLookUp1.ReadOnly = false;
        this.payableAccountLookUp1.Size = new System.Drawing.Size(347, 20);
        this.payableAccountLookUp1.TabIndex = 5;
        this.payableAccountLookUp1.Value = 0;
        this.payableAccountLookUp1.Leave += new System.EventHandler(this.payableAccountLookUp1_Leave);
        // 
        // staffLookup1
        // 
        this.staffLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Staff", true));
        this.staffLookup1.IntValue = 0;
        this.staffLookup1.Location = new System.Drawing.Point(11, 20);
        this.staffLookup1.Name = "staffLookup1";
        this.staffLookup1.ReadOnly = false;
        this.staffLookup1.Size = new System.Drawing.Size(168, 20);
        this.staffLookup1.TabIndex = 1;
        this.staffLookup1.Value = 0;
        // 
        // button_IncorrectDelete
        // 
        this.button_IncorrectDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.button_IncorrectDelete.Location = new System.Drawing.Point(606, 139);
        this.button_IncorrectDelete.Name = "button_IncorrectDelete";
        this.button_IncorrectDelete.Size = new System.Drawing.Size(168, 23);
        this.button_IncorrectDelete.TabIndex = 26;
        this.button_IncorrectDelete.Text = "Incorrect (Delete P/O)";
        this.button_IncorrectDelete.UseVisualStyleBackColor = true;
        this.button_IncorrectDelete.Click += new System.EventHandler(this.button_IncorrectDelete_Click);
        // 
        // button_MarkAsSent
        // 
        this.button_MarkAsSent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.button_MarkAsSent.Location = new System.Drawing.Point(696, 85);
        this.button_MarkAsSent.Name = "button_MarkAsSent";
        this.button_MarkAsSent.Size = new System.Drawing.Size(78, 23);
        this.button_MarkAsSent.TabIndex = 25;
        this.button_MarkAsSent.Text = "Mark as Sent";
        this.button_MarkAsSent.UseVisualStyleBackColor = true;
        this.button_MarkAsSent.Click += new System.EventHandler(this.button_MarkAsSent_Click);
        // 
        // button_Analyse
        // 
        this.button_Analyse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.button_Analyse.Location = new System.Drawing.Point(606, 112);
        this.button_Analyse.Name = "button_Analyse";
        this.button_Analyse.Size = new System.Drawing.Size(78, 23);
        this.button_Analyse.TabIndex = 24;
        this.button_Analyse.Text = "Analyse P/O";
        this.button_Analyse.UseVisualStyleBackColor = true;
        this.button_Analyse.Click += new System.EventHandler(this.button_Analyse_Click);
        // 
        // groupBox1
        // 
        this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.groupBox1.Controls.Add(this.label26);
        this.groupBox1.Controls.Add(this.payablePackSizeComboBox1);
        this.groupBox1.Controls.Add(this.button_NationalStock);
        this.groupBox1.Controls.Add(this.quantityEdit_OnHand);
        this.groupBox1.Controls.Add(this.label21);
        this.groupBox1.Controls.Add(this.button_Bought);
        this.groupBox1.Controls.Add(this.stockLookUp1);
        this.groupBox1.Controls.Add(this.quantityEdit_6MonthSales);
        this.groupBox1.Controls.Add(this.quantityEdit_3MonthSales);
        this.groupBox1.Controls.Add(this.priceEdit_LinePrice);
        this.groupBox1.Controls.Add(this.quantityEdit_LineQuantity);
        this.groupBox1.Controls.Add(this.generalTextEdit_LineNotes);
        this.groupBox1.Controls.Add(this.button_AddStock);
        this.groupBox1.Controls.Add(this.label9);
        this.groupBox1.Controls.Add(this.label8);
        this.groupBox1.Controls.Add(this.label3);
        this.groupBox1.Controls.Add(this.label5);
        this.groupBox1.Controls.Add(this.label39);
        this.groupBox1.Controls.Add(this.label4);
        this.groupBox1.Location = new System.Drawing.Point(0, 210);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(784, 82);
        this.groupBox1.TabIndex = 30;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "Add Stock";
        // 
        // label26
        // 
        this.label26.Location = new System.Drawing.Point(563, 59);
        this.label26.Name = "label26";
        this.label26.Size = new System.Drawing.Size(61, 20);
        this.label26.TabIndex = 17;
        this.label26.Text = "Pack Size";
        this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // payablePackSizeComboBox1
        // 
        this.payablePackSizeComboBox1.FormattingEnabled = true;
        this.payablePackSizeComboBox1.Location = new System.Drawing.Point(625, 58);
        this.payablePackSizeComboBox1.Name = "payablePackSizeComboBox1";
        this.payablePackSizeComboBox1.Size = new System.Drawing.Size(72, 21);
        this.payablePackSizeComboBox1.TabIndex = 11;
        // 
        // button_NationalStock
        // 
        this.button_NationalStock.Location = new System.Drawing.Point(409, 58);
        this.button_NationalStock.Name = "button_NationalStock";
        this.button_NationalStock.Size = new System.Drawing.Size(40, 21);
        this.button_NationalStock.TabIndex = 15;
        this.button_NationalStock.TabStop = false;
        this.button_NationalStock.Text = "&NPF";
        this.button_NationalStock.UseVisualStyleBackColor = true;
        this.button_NationalStock.Click += new System.EventHandler(this.button_NationalStock_Click);
        // 
        // quantityEdit_OnHand
        // 
        this.quantityEdit_OnHand.BackColor = System.Drawing.Color.DimGray;
        this.quantityEdit_OnHand.ForeColor = System.Drawing.Color.Magenta;
        this.quantityEdit_OnHand.Location = new System.Drawing.Point(517, 35);
        this.quantityEdit_OnHand.Name = "quantityEdit_OnHand";
        this.quantityEdit_OnHand.ReadOnly = true;
        this.quantityEdit_OnHand.Size = new System.Drawing.Size(69, 20);
        this.quantityEdit_OnHand.TabIndex = 7;
        this.quantityEdit_OnHand.TabStop = false;
        // 
        // label21
        // 
        this.label21.Location = new System.Drawing.Point(517, 12);
        this.label21.Name = "label21";
        this.label21.Size = new System.Drawing.Size(56, 20);
        this.label21.TabIndex = 14;
        this.label21.Text = "On Hand";
        this.label21.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // button_Bought
        // 
        this.button_Bought.Location = new System.Drawing.Point(348, 12);
        this.button_Bought.Name = "button_Bought";
        this.button_Bought.Size = new System.Drawing.Size(52, 23);
        this.button_Bought.TabIndex = 13;
        this.button_Bought.TabStop = false;
        this.button_Bought.Text = "&Bought";
        this.button_Bought.UseVisualStyleBackColor = true;
        this.button_Bought.Click += new System.EventHandler(this.button_Bought_Click);
        // 
        // stockLookUp1
        // 
        this.stockLookUp1.IntValue = 0;
        this.stockLookUp1.Location = new System.Drawing.Point(53, 13);
        this.stockLookUp1.Name = "stockLookUp1";
        this.stockLookUp1.ReadOnly = false;
        this.stockLookUp1.Size = new System.Drawing.Size(295, 20);
        this.stockLookUp1.TabIndex = 1;
        this.stockLookUp1.Value = 0;
        this.stockLookUp1.Leave += new System.EventHandler(this.stockLookUp1_Leave);
        // 
        // quantityEdit_6MonthSales
        // 
        this.quantityEdit_6MonthSales.BackColor = System.Drawing.Color.DimGray;
        this.quantityEdit_6MonthSales.ForeColor = System.Drawing.Color.Magenta;
        this.quantityEdit_6MonthSales.Location = new System.Drawing.Point(441, 35);
        this.quantityEdit_6MonthSales.Name = "quantityEdit_6MonthSales";
        this.quantityEdit_6MonthSales.ReadOnly = true;
        this.quantityEdit_6MonthSales.Size = new System.Drawing.Size(69, 20);
        this.quantityEdit_6MonthSales.TabIndex = 7;
        this.quantityEdit_6MonthSales.TabStop = false;
        // 
        // quantityEdit_3MonthSales
        // 
        this.quantityEdit_3MonthSales.BackColor = System.Drawing.Color.DimGray;
        this.quantityEdit_3MonthSales.ForeColor = System.Drawing.Color.Magenta;
        this.quantityEdit_3MonthSales.Location = new System.Drawing.Point(441, 13);
        this.quantityEdit_3MonthSales.Name = "quantityEdit_3MonthSales";
        this.quantityEdit_3MonthSales.ReadOnly = true;
        this.quantityEdit_3MonthSales.Size = new System.Drawing.Size(69, 20);
        this.quantityEdit_3MonthSales.TabIndex = 5;
        this.quantityEdit_3MonthSales.TabStop = false;
        // 
        // priceEdit_LinePrice
        // 
        this.priceEdit_LinePrice.Location = new System.Drawing.Point(625, 35);
        this.priceEdit_LinePrice.Name = "priceEdit_LinePrice";
        this.priceEdit_LinePrice.Size = new System.Drawing.Size(73, 20);
        this.priceEdit_LinePrice.TabIndex = 10;
        // 
        // quantityEdit_LineQuantity
        // 
        this.quantityEdit_LineQuantity.Location = new System.Drawing.Point(624, 13);
        this.quantityEdit_LineQuantity.Name = "quantityEdit_LineQuantity";
        this.quantityEdit_LineQuantity.Size = new System.Drawing.Size(73, 20);
        this.quantityEdit_LineQuantity.TabIndex = 9;
        // 
        // generalTextEdit_LineNotes
        // 
        this.generalTextEdit_LineNotes.AcceptsReturn = true;
        this.generalTextEdit_LineNotes.Location = new System.Drawing.Point(53, 35);
        this.generalTextEdit_LineNotes.MaxLength = 254;
        this.generalTextEdit_LineNotes.Multiline = true;
        this.generalTextEdit_LineNotes.Name = "generalTextEdit_LineNotes";
        this.generalTextEdit_LineNotes.Size = new System.Drawing.Size(347, 42);
        this.generalTextEdit_LineNotes.TabIndex = 3;
        this.generalTextEdit_LineNotes.TabStop = false;
        // 
        // button_AddStock
        // 
        this.button_AddStock.Location = new System.Drawing.Point(703, 13);
        this.button_AddStock.Name = "button_AddStock";
        this.button_AddStock.Size = new System.Drawing.Size(75, 23);
        this.button_AddStock.TabIndex = 12;
        this.button_AddStock.Text = "&Add (to P/O)";
        this.button_AddStock.UseVisualStyleBackColor = true;
        this.button_AddStock.Click += new System.EventHandler(this.button_AddStock_Click);
        // 
        // label9
        // 
        this.label9.Location = new System.Drawing.Point(406, 35);
        this.label9.Name = "label9";
        this.label9.Size = new System.Drawing.Size(35, 20);
        this.label9.TabIndex = 6;
        this.label9.Text = "6 Mth";
        this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label8
        // 
        this.label8.Location = new System.Drawing.Point(406, 13);
        this.label8.Name = "label8";
        this.label8.Size = new System.Drawing.Size(35, 20);
        this.label8.TabIndex = 4;
        this.label8.Text = "3 Mth";
        this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label3
        // 
        this.label3.Location = new System.Drawing.Point(577, 35);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(47, 20);
        this.label3.TabIndex = 10;
        this.label3.Text = "Price";
        this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label5
        // 
        this.label5.Location = new System.Drawing.Point(8, 13);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(38, 20);
        this.label5.TabIndex = 0;
        this.label5.Text = "Stock";
        this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label39
        // 
        this.label39.Location = new System.Drawing.Point(8, 35);
        this.label39.Name = "label39";
        this.label39.Size = new System.Drawing.Size(38, 20);
        this.label39.TabIndex = 2;
        this.label39.Text = "Notes";
        this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label4
        // 
        this.label4.Location = new System.Drawing.Point(577, 13);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(47, 20);
        this.label4.TabIndex = 8;
        this.label4.Text = "Quantity";
        this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label13
        // 
        this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.label13.Location = new System.Drawing.Point(487, 3);
        this.label13.Name = "label13";
        this.label13.Size = new System.Drawing.Size(98, 17);
        this.label13.TabIndex = 10;
        this.label13.Text = "Expected Date";
        this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // label7
        // 
        this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.label7.Location = new System.Drawing.Point(377, 124);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(209, 17);
        this.label7.TabIndex = 18;
        this.label7.Text = "Delivery Type";
        this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // label10
        // 
        this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.label10.Location = new System.Drawing.Point(488, 40);
        this.label10.Name = "label10";
        this.label10.Size = new System.Drawing.Size(98, 17);
        this.label10.TabIndex = 14;
        this.label10.Text = "P/O Code";
        this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // label6
        // 
        this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.label6.Location = new System.Drawing.Point(606, 40);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(168, 17);
        this.label6.TabIndex = 22;
        this.label6.Text = "Status";
        this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // label2
        // 
        this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.label2.Location = new System.Drawing.Point(374, 83);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(209, 17);
        this.label2.TabIndex = 16;
        this.label2.Text = "Send Order To";
        this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // label19
        // 
        this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.label19.Location = new System.Drawing.Point(377, 40);
        this.label19.Name = "label19";
        this.label19.Size = new System.Drawing.Size(98, 17);
        this.label19.TabIndex = 12;
        this.label19.Text = "Supplier Cont Ref";
        this.label19.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // label17
        // 
        this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.label17.Location = new System.Drawing.Point(377, 3);
        this.label17.Name = "label17";
        this.label17.Size = new System.Drawing.Size(98, 17);
        this.label17.TabIndex = 8;
        this.label17.Text = "Order Date";
        this.label17.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // label16
        // 
        this.label16.Location = new System.Drawing.Point(11, 40);
        this.label16.Name = "label16";
        this.label16.Size = new System.Drawing.Size(347, 17);
        this.label16.TabIndex = 4;
        this.label16.Text = "Supplier (Payable Account)";
        this.label16.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // label12
        // 
        this.label12.Location = new System.Drawing.Point(190, 3);
        this.label12.Name = "label12";
        this.label12.Size = new System.Drawing.Size(168, 17);
        this.label12.TabIndex = 2;
        this.label12.Text = "Branch";
        this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // label11
        // 
        this.label11.Location = new System.Drawing.Point(11, 3);
        this.label11.Name = "label11";
        this.label11.Size = new System.Drawing.Size(168, 17);
        this.label11.TabIndex = 0;
        this.label11.Text = "Ordered by";
        this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // label15
        // 
        this.label15.Location = new System.Drawing.Point(11, 83);
        this.label15.Name = "label15";
        this.label15.Size = new System.Drawing.Size(78, 17);
        this.label15.TabIndex = 6;
        this.label15.Text = "Internal Notes";
        this.label15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // label1
        // 
        this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.label1.Location = new System.Drawing.Point(606, 3);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(168, 17);
        this.label1.TabIndex = 20;
        this.label1.Text = "Purchase Order No";
        this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // tabPage_Additional
        // 
        this.tabPage_Additional.Controls.Add(this.nameEdit_OrderedBy);
        this.tabPage_Additional.Controls.Add(this.label60);
        this.tabPage_Additional.Controls.Add(this.truckLookUp1);
        this.tabPage_Additional.Controls.Add(this.label_Truck);
        this.tabPage_Additional.Controls.Add(this.memoEdit3);
        this.tabPage_Additional.Controls.Add(this.memoEdit2);
        this.tabPage_Additional.Controls.Add(this.dateEdit3);
        this.tabPage_Additional.Controls.Add(this.label14);
        this.tabPage_Additional.Controls.Add(this.label18);
        this.tabPage_Additional.Controls.Add(this.label20);
        this.tabPage_Additional.Location = new System.Drawing.Point(4, 22);
        this.tabPage_Additional.Name = "tabPage_Additional";
        this.tabPage_Additional.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage_Additional.Size = new System.Drawing.Size(784, 494);
        this.tabPage_Additional.TabIndex = 1;
        this.tabPage_Additional.Text = "Additional Details";
        this.tabPage_Additional.UseVisualStyleBackColor = true;
        // 
        // nameEdit_OrderedBy
        // 
        this.nameEdit_OrderedBy.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ReceivableClientOrderedBy", true));
        this.nameEdit_OrderedBy.Location = new System.Drawing.Point(19, 202);
        this.nameEdit_OrderedBy.MaxLength = 70;
        this.nameEdit_OrderedBy.Name = "nameEdit_OrderedBy";
        this.nameEdit_OrderedBy.Size = new System.Drawing.Size(339, 20);
        this.nameEdit_OrderedBy.TabIndex = 5;
        // 
        // label60
        // 
        this.label60.Location = new System.Drawing.Point(19, 187);
        this.label60.Name = "label60";
        this.label60.Size = new System.Drawing.Size(339, 13);
        this.label60.TabIndex = 4;
        this.label60.Text = "Ordered By ";
        this.label60.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // truckLookUp1
        // 
        this.truckLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Truck", true));
        this.truckLookUp1.IntValue = 0;
        this.truckLookUp1.Location = new System.Drawing.Point(390, 115);
        this.truckLookUp1.Name = "truckLookUp1";
        this.truckLookUp1.ReadOnly = false;
        this.truckLookUp1.Size = new System.Drawing.Size(348, 20);
        this.truckLookUp1.TabIndex = 9;
        this.truckLookUp1.Value = 0;
        // 
        // label_Truck
        // 
        this.label_Truck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.label_Truck.Location = new System.Drawing.Point(390, 97);
        this.label_Truck.Name = "label_Truck";
        this.label_Truck.Size = new System.Drawing.Size(348, 18);
        this.label_Truck.TabIndex = 8;
        this.label_Truck.Text = "Fleet No";
        this.label_Truck.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // memoEdit3
        // 
        this.memoEdit3.AcceptsReturn = true;
        this.memoEdit3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "SpecialDeliveryAddress", true));
        this.memoEdit3.Location = new System.Drawing.Point(19, 117);
        this.memoEdit3.MaxLength = 250;
        this.memoEdit3.Multiline = true;
        this.memoEdit3.Name = "memoEdit3";
        this.memoEdit3.Size = new System.Drawing.Size(339, 53);
        this.memoEdit3.TabIndex = 3;
        // 
        // memoEdit2
        // 
        this.memoEdit2.AcceptsReturn = true;
        this.memoEdit2.BackColor = System.Drawing.Color.PaleGoldenrod;
        this.memoEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "SupplierNotes", true));
        this.memoEdit2.Location = new System.Drawing.Point(19, 44);
        this.memoEdit2.MaxLength = 250;
        this.memoEdit2.Multiline = true;
        this.memoEdit2.Name = "memoEdit2";
        this.memoEdit2.Size = new System.Drawing.Size(339, 53);
        this.memoEdit2.TabIndex = 1;
        // 
        // dateEdit3
        // 
        this.dateEdit3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ExpectedPaymentDate", true));
        this.dateEdit3.Location = new System.Drawing.Point(390, 44);
        this.dateEdit3.Name = "dateEdit3";
        this.dateEdit3.Size = new System.Drawing.Size(131, 20);
        this.dateEdit3.TabIndex = 7;
        // 
        // label14
        // 
        this.label14.Location = new System.Drawing.Point(19, 97);
        this.label14.Name = "label14";
        this.label14.Size = new System.Drawing.Size(339, 20);
        this.label14.TabIndex = 2;
        this.label14.Text = "Special Delivery Address";
        this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // label18
        // 
        this.label18.Location = new System.Drawing.Point(19, 24);
        this.label18.Name = "label18";
        this.label18.Size = new System.Drawing.Size(339, 20);
        this.label18.TabIndex = 0;
        this.label18.Text = "Supplier Notes";
        this.label18.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // label20
        // 
        this.label20.Location = new System.Drawing.Point(390, 24);
        this.label20.Name = "label20";
        this.label20.Size = new System.Drawing.Size(131, 20);
        this.label20.TabIndex = 6;
        this.label20.Text = "Expected Payment Date";
        this.label20.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // tabPage_DeliveryNotes
        // 
        this.tabPage_DeliveryNotes.Controls.Add(this.button_PreviewDeliveryNote);
        this.tabPage_DeliveryNotes.Controls.Add(this.button_PrintDeliveryNote);
        this.tabPage_DeliveryNotes.Controls.Add(this.dataGridViewBase_DeliveryNote);
        this.tabPage_DeliveryNotes.Location = new System.Drawing.Point(4, 22);
        this.tabPage_DeliveryNotes.Name = "tabPage_DeliveryNotes";
        this.tabPage_DeliveryNotes.Size = new System.Drawing.Size(784, 494);
        this.tabPage_DeliveryNotes.TabIndex = 2;
        this.tabPage_DeliveryNotes.Text = "Delivery Notes and/or Returned Goods";
        this.tabPage_DeliveryNotes.UseVisualStyleBackColor = true;
        // 
        // button_PreviewDeliveryNote
        // 
        this.button_PreviewDeliveryNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.button_PreviewDeliveryNote.Location = new System.Drawing.Point(634, 468);
        this.button_PreviewDeliveryNote.Name = "button_PreviewDeliveryNote";
        this.button_PreviewDeliveryNote.Size = new System.Drawing.Size(147, 23);
        this.button_PreviewDeliveryNote.TabIndex = 2;
        this.button_PreviewDeliveryNote.Text = "Preview Delivery Note";
        this.button_PreviewDeliveryNote.UseVisualStyleBackColor = true;
        this.button_PreviewDeliveryNote.Click += new System.EventHandler(this.button_PreviewDeliveryNote_Click);
        // 
        // button_PrintDeliveryNote
        // 
        this.button_PrintDeliveryNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.button_PrintDeliveryNote.Location = new System.Drawing.Point(457, 468);
        this.button_PrintDeliveryNote.Name = "button_PrintDeliveryNote";
        this.button_PrintDeliveryNote.Size = new System.Drawing.Size(147, 23);
        this.button_PrintDeliveryNote.TabIndex = 1;
        this.button_PrintDeliveryNote.Text = "Print Delivery Note";
        this.button_PrintDeliveryNote.UseVisualStyleBackColor = true;
        this.button_PrintDeliveryNote.Click += new System.EventHandler(this.button_PrintDeliveryNote_Click);
        // 
        // dataGridViewBase_DeliveryNote
        // 
        this.dataGridViewBase_DeliveryNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.dataGridViewBase_DeliveryNote.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dataGridViewBase_DeliveryNote.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colInvoiceStatusString,
            this.SupplierDeliveryNote,
            this.SupplierGoodsReturnedAuthority,
            this.ReceivedDateTime,
            this.ReceivedInByStaffString,
            this.DNExcludingTaxAmount,
            this.DNIncludingTaxAmount,
            this.BranchCode});
        this.dataGridViewBase_DeliveryNote.Location = new System.Drawing.Point(0, 0);
        this.dataGridViewBase_DeliveryNote.Name = "dataGridViewBase_DeliveryNote";
        this.dataGridViewBase_DeliveryNote.Size = new System.Drawing.Size(786, 462);
        this.dataGridViewBase_DeliveryNote.TabIndex = 0;
        this.dataGridViewBase_DeliveryNote.DoubleClick += new System.EventHandler(this.dataGridViewBase_DeliveryNote_DoubleClick);
        // 
        // colInvoiceStatusString
        // 
        this.colInvoiceStatusString.DataPropertyName = "PayableInvoiceStatusString";
        this.colInvoiceStatusString.HeaderText = "Invoice Status";
        this.colInvoiceStatusString.Name = "colInvoiceStatusString";
        this.colInvoiceStatusString.ReadOnly = true;
        // 
        // SupplierDeliveryNote
        // 
        this.SupplierDeliveryNote.DataPropertyName = "SupplierDeliveryNote";
        this.SupplierDeliveryNote.HeaderText = "Supplier Delivery Note";
        this.SupplierDeliveryNote.Name = "SupplierDeliveryNote";
        // 
        // SupplierGoodsReturnedAuthority
        // 
        this.SupplierGoodsReturnedAuthority.DataPropertyName = "SupplierGoodsReturnAuthority";
        this.SupplierGoodsReturnedAuthority.HeaderText = "Supplier GRA";
        this.SupplierGoodsReturnedAuthority.Name = "SupplierGoodsReturnedAuthority";
        // 
        // ReceivedDateTime
        // 
        this.ReceivedDateTime.DataPropertyName = "ReceivedDateTime";
        dataGridViewCellStyle1.Format = "d-MMM-yy hh:mm tt";
        this.ReceivedDateTime.DefaultCellStyle = dataGridViewCellStyle1;
        this.ReceivedDateTime.HeaderText = "Received";
        this.ReceivedDateTime.Name = "ReceivedDateTime";
        // 
        // ReceivedInByStaffString
        // 
        this.ReceivedInByStaffString.DataPropertyName = "StaffDescription";
        this.ReceivedInByStaffString.FillWeight = 200F;
        this.ReceivedInByStaffString.HeaderText = "Received In By";
        this.ReceivedInByStaffString.Name = "ReceivedInByStaffString";
        // 
        // DNExcludingTaxAmount
        // 
        this.DNExcludingTaxAmount.DataPropertyName = "ExcludingTaxAmount";
        dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle2.Format = "n2";
        this.DNExcludingTaxAmount.DefaultCellStyle = dataGridViewCellStyle2;
        this.DNExcludingTaxAmount.HeaderText = "Excluding Tax";
        this.DNExcludingTaxAmount.Name = "DNExcludingTaxAmount";
        // 
        // DNIncludingTaxAmount
        // 
        this.DNIncludingTaxAmount.DataPropertyName = "IncludingTaxAmount";
        dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle3.Format = "n2";
        this.DNIncludingTaxAmount.DefaultCellStyle = dataGridViewCellStyle3;
        this.DNIncludingTaxAmount.HeaderText = "Including Tax";
        this.DNIncludingTaxAmount.Name = "DNIncludingTaxAmount";
        // 
        // BranchCode
        // 
        this.BranchCode.DataPropertyName = "BranchCode";
        this.BranchCode.HeaderText = "Branch";
        this.BranchCode.Name = "BranchCode";
        // 
        // tabPage_QuickInvoice
        // 
        this.tabPage_QuickInvoice.Controls.Add(this.button_SupplierApproveInvoice);
        this.tabPage_QuickInvoice.Controls.Add(this.moneyEdit_SupplierInvoiceAmount);
        this.tabPage_QuickInvoice.Controls.Add(this.label25);
        this.tabPage_QuickInvoice.Controls.Add(this.dateEdit_SupplierInvoiceDate);
        this.tabPage_QuickInvoice.Controls.Add(this.label23);
        this.tabPage_QuickInvoice.Controls.Add(this.upperCaseEdit_SupplierInvoiceNo);
        this.tabPage_QuickInvoice.Controls.Add(this.label24);
        this.tabPage_QuickInvoice.Controls.Add(this.label22);
        this.tabPage_QuickInvoice.Location = new System.Drawing.Point(4, 22);
        this.tabPage_QuickInvoice.Name = "tabPage_QuickInvoice";
        this.tabPage_QuickInvoice.Size = new System.Drawing.Size(784, 494);
        this.tabPage_QuickInvoice.TabIndex = 3;
        this.tabPage_QuickInvoice.Text = "Quick Invoice Approval";
        this.tabPage_QuickInvoice.UseVisualStyleBackColor = true;
        // 
        // button_SupplierApproveInvoice
        // 
        this.button_SupplierApproveInvoice.Location = new System.Drawing.Point(388, 143);
        this.button_SupplierApproveInvoice.Name = "button_SupplierApproveInvoice";
        this.button_SupplierApproveInvoice.Size = new System.Drawing.Size(119, 23);
        this.button_SupplierApproveInvoice.TabIndex = 6;
        this.button_SupplierApproveInvoice.Text = "Approve Invoice";
        this.button_SupplierApproveInvoice.UseVisualStyleBackColor = true;
        this.button_SupplierApproveInvoice.Click += new System.EventHandler(this.button_SupplierApproveInvoice_Click);
        // 
        // moneyEdit_SupplierInvoiceAmount
        // 
        this.moneyEdit_SupplierInvoiceAmount.Location = new System.Drawing.Point(388, 73);
        this.moneyEdit_SupplierInvoiceAmount.Name = "moneyEdit_SupplierInvoiceAmount";
        this.moneyEdit_SupplierInvoiceAmount.Size = new System.Drawing.Size(119, 20);
        this.moneyEdit_SupplierInvoiceAmount.TabIndex = 3;
        // 
        // label25
        // 
        this.label25.Location = new System.Drawing.Point(388, 53);
        this.label25.Name = "label25";
        this.label25.Size = new System.Drawing.Size(119, 20);
        this.label25.TabIndex = 2;
        this.label25.Text = "Supplier Invoice Total";
        this.label25.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // dateEdit_SupplierInvoiceDate
        // 
        this.dateEdit_SupplierInvoiceDate.Location = new System.Drawing.Point(388, 113);
        this.dateEdit_SupplierInvoiceDate.Name = "dateEdit_SupplierInvoiceDate";
        this.dateEdit_SupplierInvoiceDate.Size = new System.Drawing.Size(119, 20);
        this.dateEdit_SupplierInvoiceDate.TabIndex = 5;
        // 
        // label23
        // 
        this.label23.Location = new System.Drawing.Point(388, 93);
        this.label23.Name = "label23";
        this.label23.Size = new System.Drawing.Size(119, 20);
        this.label23.TabIndex = 4;
        this.label23.Text = "Supplier Invoice Date";
        this.label23.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // upperCaseEdit_SupplierInvoiceNo
        // 
        this.upperCaseEdit_SupplierInvoiceNo.BackColor = System.Drawing.Color.PaleGoldenrod;
        this.upperCaseEdit_SupplierInvoiceNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.upperCaseEdit_SupplierInvoiceNo.Location = new System.Drawing.Point(388, 33);
        this.upperCaseEdit_SupplierInvoiceNo.Name = "upperCaseEdit_SupplierInvoiceNo";
        this.upperCaseEdit_SupplierInvoiceNo.Size = new System.Drawing.Size(119, 20);
        this.upperCaseEdit_SupplierInvoiceNo.TabIndex = 1;
        // 
        // label24
        // 
        this.label24.Location = new System.Drawing.Point(388, 13);
        this.label24.Name = "label24";
        this.label24.Size = new System.Drawing.Size(119, 20);
        this.label24.TabIndex = 0;
        this.label24.Text = "Supplier Invoice No";
        this.label24.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // label22
        // 
        this.label22.Location = new System.Drawing.Point(8, 13);
        this.label22.Name = "label22";
        this.label22.Size = new System.Drawing.Size(325, 100);
        this.label22.TabIndex = 0;
        this.label22.Text = resources.GetString("label22.Text");
        this.label22.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // label41
        // 
        this.label41.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.label41.Location = new System.Drawing.Point(209, 527);
        this.label41.Name = "label41";
        this.label41.Size = new System.Drawing.Size(92, 20);
        this.label41.TabIndex = 4;
        this.label41.Text = "Total (Including)";
        this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label40
        // 
        this.label40.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.label40.Location = new System.Drawing.Point(1, 526);
        this.label40.Name = "label40";
        this.label40.Size = new System.Drawing.Size(92, 20);
        this.label40.TabIndex = 2;
        this.label40.Text = "Total (Excluding)";
        this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // moneyEdit_ExcludingTotal
        // 
        this.moneyEdit_ExcludingTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.moneyEdit_ExcludingTotal.BackColor = System.Drawing.Color.DimGray;
        this.moneyEdit_ExcludingTotal.ForeColor = System.Drawing.Color.Magenta;
        this.moneyEdit_ExcludingTotal.Location = new System.Drawing.Point(109, 526);
        this.moneyEdit_ExcludingTotal.Name = "moneyEdit_ExcludingTotal";
        this.moneyEdit_ExcludingTotal.ReadOnly = true;
        this.moneyEdit_ExcludingTotal.Size = new System.Drawing.Size(100, 20);
        this.moneyEdit_ExcludingTotal.TabIndex = 3;
        this.moneyEdit_ExcludingTotal.TabStop = false;
        // 
        // moneyEdit_IncludingTotal
        // 
        this.moneyEdit_IncludingTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.moneyEdit_IncludingTotal.BackColor = System.Drawing.Color.DimGray;
        this.moneyEdit_IncludingTotal.ForeColor = System.Drawing.Color.Magenta;
        this.moneyEdit_IncludingTotal.Location = new System.Drawing.Point(308, 525);
        this.moneyEdit_IncludingTotal.Name = "moneyEdit_IncludingTotal";
        this.moneyEdit_IncludingTotal.ReadOnly = true;
        this.moneyEdit_IncludingTotal.Size = new System.Drawing.Size(100, 20);
        this.moneyEdit_IncludingTotal.TabIndex = 5;
        this.moneyEdit_IncludingTotal.TabStop = false;
        // 
        // bindingSource_DeliveryNote
        // 
        this.bindingSource_DeliveryNote.AllowNew = false;
        // 
        // colSupplierContractRef
        // 
        this.colSupplierContractRef.DataPropertyName = "SupplierContractRef";
        this.colSupplierContractRef.HeaderText = "Supplier Contract Ref";
        this.colSupplierContractRef.MinimumWidth = 50;
        this.colSupplierContractRef.Name = "colSupplierContractRef";
        this.colSupplierContractRef.Width = 50;
        // 
        // colStockCode
        // 
        this.colStockCode.DataPropertyName = "StockCode";
        this.colStockCode.HeaderText = "Stock Code";
        this.colStockCode.MinimumWidth = 80;
        this.colStockCode.Name = "colStockCode";
        this.colStockCode.ReadOnly = true;
        this.colStockCode.Width = 80;
        // 
        // colStockFullDescription
        // 
        this.colStockFullDescription.DataPropertyName = "StockCodeDescriptionAndSupplierNotes";
        this.colStockFullDescription.HeaderText = "Item description and supplier notes";
        this.colStockFullDescription.MinimumWidth = 270;
        this.colStockFullDescription.Name = "colStockFullDescription";
        this.colStockFullDescription.ReadOnly = true;
        this.colStockFullDescription.Width = 270;
        // 
        // colQuantity
        // 
        this.colQuantity.DataPropertyName = "Quantity";
        dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle4.Format = "n1";
        this.colQuantity.DefaultCellStyle = dataGridViewCellStyle4;
        this.colQuantity.HeaderText = "Quantity";
        this.colQuantity.MinimumWidth = 50;
        this.colQuantity.Name = "colQuantity";
        this.colQuantity.Width = 50;
        // 
        // colSuppliedQuantity
        // 
        this.colSuppliedQuantity.DataPropertyName = "SuppliedQuantity";
        dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle5.Format = "n1";
        this.colSuppliedQuantity.DefaultCellStyle = dataGridViewCellStyle5;
        this.colSuppliedQuantity.HeaderText = "Supplied";
        this.colSuppliedQuantity.MinimumWidth = 50;
        this.colSuppliedQuantity.Name = "colSuppliedQuantity";
        this.colSuppliedQuantity.ReadOnly = true;
        this.colSuppliedQuantity.Width = 50;
        // 
        // colNotYetSuppliedQuantity
        // 
        this.colNotYetSuppliedQuantity.DataPropertyName = "NotYetSuppliedQuantity";
        dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle6.Format = "n1";
        this.colNotYetSuppliedQuantity.DefaultCellStyle = dataGridViewCellStyle6;
        this.colNotYetSuppliedQuantity.HeaderText = "Not Yet Supplied";
        this.colNotYetSuppliedQuantity.MinimumWidth = 50;
        this.colNotYetSuppliedQuantity.Name = "colNotYetSuppliedQuantity";
        this.colNotYetSuppliedQuantity.ReadOnly = true;
        this.colNotYetSuppliedQuantity.Width = 50;
        // 
        // colPrice
        // 
        this.colPrice.DataPropertyName = "Price";
        dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle7.Format = "n3";
        this.colPrice.DefaultCellStyle = dataGridViewCellStyle7;
        this.colPrice.HeaderText = "Price";
        this.colPrice.MinimumWidth = 50;
        this.colPrice.Name = "colPrice";
        this.colPrice.Width = 50;
        // 
        // colDiscountPercent
        // 
        this.colDiscountPercent.DataPropertyName = "DiscountPercent";
        dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle8.Format = "n2";
        this.colDiscountPercent.DefaultCellStyle = dataGridViewCellStyle8;
        this.colDiscountPercent.HeaderText = "Disc%";
        this.colDiscountPercent.MinimumWidth = 45;
        this.colDiscountPercent.Name = "colDiscountPercent";
        this.colDiscountPercent.Width = 45;
        // 
        // colDiscountedPrice
        // 
        this.colDiscountedPrice.DataPropertyName = "DiscountedPrice";
        dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle9.Format = "n3";
        this.colDiscountedPrice.DefaultCellStyle = dataGridViewCellStyle9;
        this.colDiscountedPrice.HeaderText = "Discounted Price";
        this.colDiscountedPrice.MinimumWidth = 50;
        this.colDiscountedPrice.Name = "colDiscountedPrice";
        this.colDiscountedPrice.ReadOnly = true;
        this.colDiscountedPrice.Width = 50;
        // 
        // colExcludingTaxAmount
        // 
        this.colExcludingTaxAmount.DataPropertyName = "ExcludingTaxAmount";
        dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle10.Format = "n2";
        this.colExcludingTaxAmount.DefaultCellStyle = dataGridViewCellStyle10;
        this.colExcludingTaxAmount.HeaderText = "Excluding Tax";
        this.colExcludingTaxAmount.MinimumWidth = 80;
        this.colExcludingTaxAmount.Name = "colExcludingTaxAmount";
        this.colExcludingTaxAmount.ReadOnly = true;
        this.colExcludingTaxAmount.Width = 80;
        // 
        // colIncludingTaxAmount
        // 
        this.colIncludingTaxAmount.DataPropertyName = "IncludingTaxAmount";
        dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle11.Format = "n2";
        this.colIncludingTaxAmount.DefaultCellStyle = dataGridViewCellStyle11;
        this.colIncludingTaxAmount.HeaderText = "Including Tax";
        this.colIncludingTaxAmount.MinimumWidth = 80;
        this.colIncludingTaxAmount.Name = "colIncludingTaxAmount";
        this.colIncludingTaxAmount.ReadOnly = true;
        this.colIncludingTaxAmount.Width = 80;
        // 
        // Column1
        // 
        this.Column1.DataPropertyName = "SupplierPackSize";
        this.Column1.HeaderText = "Pack Size";
        this.Column1.MinimumWidth = 80;
        this.Column1.Name = "Column1";
        this.Column1.Width = 80;
        // 
        // colSupplierNotes
        // 
        this.colSupplierNotes.DataPropertyName = "SupplierNotes";
        this.colSupplierNotes.HeaderText = "Supplier Notes";
        this.colSupplierNotes.MinimumWidth = 120;
        this.colSupplierNotes.Name = "colSupplierNotes";
        this.colSupplierNotes.Width = 120;
        // 
        // colSortOrder
        // 
        this.colSortOrder.DataPropertyName = "SortOrder";
        this.colSortOrder.HeaderText = "Sort Order";
        this.colSortOrder.MinimumWidth = 40;
        this.colSortOrder.Name = "colSortOrder";
        this.colSortOrder.Width = 40;
        // 
        // PurchaseOrderEdit
        // 
        this.AcceptButton = this.button_AddStock;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(792, 573);
        this.Controls.Add(this.moneyEdit_IncludingTotal);
        this.Controls.Add(this.moneyEdit_ExcludingTotal);
        this.Controls.Add(this.label41);
        this.Controls.Add(this.label40);
        this.Controls.Add(this.tabControl1);
        this.MinimumSize = new System.Drawing.Size(0, 0);
        this.Name = "PurchaseOrderEdit";
        this.Text = "Purchase Order";
        this.Load += new System.EventHandler(this.PurchaseOrderEdit_Load_1);
        this.Shown += new System.EventHandler(this.PurchaseOrderEdit_Shown);
        this.Controls.SetChildIndex(this.tabControl1, 0);
        this.Controls.SetChildIndex(this.button_Accept, 0);
        this.Controls.SetChildIndex(this.button_Cancel, 0);
        this.Controls.SetChildIndex(this.label40, 0);
        this.Controls.SetChildIndex(this.label41, 0);
        this.Controls.SetChildIndex(this.moneyEdit_ExcludingTotal, 0);
        this.Controls.SetChildIndex(this.moneyEdit_IncludingTotal, 0);
        this.tabControl1.ResumeLayout(false);
        this.tabPage_Primary.ResumeLayout(false);
        this.tabPage_Primary.PerformLayout();
        this.groupBox2.ResumeLayout(false);
        this.groupBox2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindingSource_PurchaseOrderLine)).EndInit();
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        this.tabPage_Additional.ResumeLayout(false);
        this.tabPage_Additional.PerformLayout();
        this.tabPage_DeliveryNotes.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_DeliveryNote)).EndInit();
        this.tabPage_QuickInvoice.ResumeLayout(false);
        this.tabPage_QuickInvoice.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.bindingSource_DeliveryNote)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
      }

      #endregion

      private System.Windows.Forms.TabControl tabControl1;
      private System.Windows.Forms.TabPage tabPage_Primary;
      private System.Windows.Forms.TabPage tabPage_Additional;
      private System.Windows.Forms.TabPage tabPage_DeliveryNotes;
      private Button button_IncorrectDelete;
      private Button button_MarkAsSent;
      private Button button_Analyse;
      private System.Windows.Forms.GroupBox groupBox1;
      private Button button_AddStock;
      private System.Windows.Forms.Label label9;
      private System.Windows.Forms.Label label8;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.Label label5;
      private System.Windows.Forms.Label label39;
      private System.Windows.Forms.Label label4;
      private System.Windows.Forms.Label label13;
      private System.Windows.Forms.Label label7;
      private System.Windows.Forms.Label label10;
      private System.Windows.Forms.Label label6;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.Label label19;
      private System.Windows.Forms.Label label17;
      private System.Windows.Forms.Label label16;
      private System.Windows.Forms.Label label12;
      private System.Windows.Forms.Label label11;
      private System.Windows.Forms.Label label15;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.Label label41;
      private System.Windows.Forms.Label label40;
      private UpperCaseEdit upperCaseEdit3;
      private ContactPointLookUp contactPointLookUp1;
      private BaseCombo baseCombo_DeliveryType;
      private UpperCaseEdit upperCaseEdit2;
      private UpperCaseEdit upperCaseEdit1;
      private BaseCombo baseCombo_Status;
      private DateEdit dateEdit2;
      private DateEdit dateEdit1;
      private BranchLookUp branchLookUp1;
      private MemoEdit memoEdit_InternalNotes;
      private PayableAccountLookUp payableAccountLookUp1;
      public StaffLookup staffLookup1;
      private QuantityEdit quantityEdit_6MonthSales;
      private QuantityEdit quantityEdit_3MonthSales;
      private PriceEdit priceEdit_LinePrice;
      private QuantityEdit quantityEdit_LineQuantity;
      private GeneralTextEdit generalTextEdit_LineNotes;
      private DateEdit dateEdit_Sent;
      private Button button_Preview;
      private Button button_Send;
      private MoneyEdit moneyEdit_ExcludingTotal;
      private MoneyEdit moneyEdit_IncludingTotal;
      private DataGridViewBase dataGridViewBase1;
      private StockLookUp stockLookUp1;
      private System.Windows.Forms.BindingSource bindingSource1;
      private System.Windows.Forms.BindingSource bindingSource_PurchaseOrderLine;
      private MemoEdit memoEdit3;
      private MemoEdit memoEdit2;
      private DateEdit dateEdit3;
      private System.Windows.Forms.Label label14;
      private System.Windows.Forms.Label label18;
      private System.Windows.Forms.Label label20;
      private Button button_PreviewDeliveryNote;
      private Button button_PrintDeliveryNote;
      private DataGridViewBase dataGridViewBase_DeliveryNote;
      private System.Windows.Forms.BindingSource bindingSource_DeliveryNote;
      private Button button_Bought;
      private QuantityEdit quantityEdit_OnHand;
      private System.Windows.Forms.Label label21;
      private ReceivableAccountLookUp receivableAccountLookUp1;
      private SalesOrderLookUp salesOrderLookUp1;
      private System.Windows.Forms.GroupBox groupBox2;
      private UpperCaseEdit upperCaseEdit4;
      private TruckLookUp truckLookUp1;
      private System.Windows.Forms.Label label_Truck;
      private System.Windows.Forms.TabPage tabPage_QuickInvoice;
      private System.Windows.Forms.Label label22;
      private MoneyEdit moneyEdit_SupplierInvoiceAmount;
      private System.Windows.Forms.Label label25;
      private DateEdit dateEdit_SupplierInvoiceDate;
      private System.Windows.Forms.Label label23;
      private UpperCaseEdit upperCaseEdit_SupplierInvoiceNo;
      private System.Windows.Forms.Label label24;
      private Button button_SupplierApproveInvoice;
      private Button button_EditSalesOrder;
      private Button button_NationalStock;
      private System.Windows.Forms.DataGridViewTextBoxColumn colInvoiceStatusString;
      private System.Windows.Forms.DataGridViewTextBoxColumn SupplierDeliveryNote;
      private System.Windows.Forms.DataGridViewTextBoxColumn SupplierGoodsReturnedAuthority;
      private System.Windows.Forms.DataGridViewTextBoxColumn ReceivedDateTime;
      private System.Windows.Forms.DataGridViewTextBoxColumn ReceivedInByStaffString;
      private System.Windows.Forms.DataGridViewTextBoxColumn DNExcludingTaxAmount;
      private System.Windows.Forms.DataGridViewTextBoxColumn DNIncludingTaxAmount;
      private System.Windows.Forms.DataGridViewTextBoxColumn BranchCode;
      private System.Windows.Forms.TextBox textBox1;
      private NameEdit nameEdit_OrderedBy;
      private System.Windows.Forms.Label label60;
      private System.Windows.Forms.Label label26;
      private Veldazo.Payable.PayablePackSizeComboBox payablePackSizeComboBox1;
      private System.Windows.Forms.DataGridViewTextBoxColumn colSupplierContractRef;
      private System.Windows.Forms.DataGridViewTextBoxColumn colStockCode;
      private System.Windows.Forms.DataGridViewTextBoxColumn colStockFullDescription;
      private System.Windows.Forms.DataGridViewTextBoxColumn colQuantity;
      private System.Windows.Forms.DataGridViewTextBoxColumn colSuppliedQuantity;
      private System.Windows.Forms.DataGridViewTextBoxColumn colNotYetSuppliedQuantity;
      private System.Windows.Forms.DataGridViewTextBoxColumn colPrice;
      private System.Windows.Forms.DataGridViewTextBoxColumn colDiscountPercent;
      private System.Windows.Forms.DataGridViewTextBoxColumn colDiscountedPrice;
      private System.Windows.Forms.DataGridViewTextBoxColumn colExcludingTaxAmount;
      private System.Windows.Forms.DataGridViewTextBoxColumn colIncludingTaxAmount;
      private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
      private System.Windows.Forms.DataGridViewTextBoxColumn colSupplierNotes;
      private System.Windows.Forms.DataGridViewTextBoxColumn colSortOrder;
    }
}
