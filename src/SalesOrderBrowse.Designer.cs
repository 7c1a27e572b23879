namespace Veldazo
{
    partial class SalesOrderBrowse
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalesOrderBrowse));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.integerEdit1 = new Veldazo.IntegerEdit();
            this.dateEdit_EndDate = new Veldazo.DateEdit();
            this.dateEdit_StartDate = new Veldazo.DateEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.staffLookup1 = new Veldazo.StaffLookup();
            this.label7 = new System.Windows.Forms.Label();
            this.baseCombo_Status = new Veldazo.BaseCombo();
            this.label6 = new System.Windows.Forms.Label();
            this.branchLookUp1 = new Veldazo.BranchLookUp();
            this.label5 = new System.Windows.Forms.Label();
            this.stockLookUp1 = new Veldazo.StockLookUp();
            this.receivableAccountLookUp1 = new Veldazo.ReceivableAccountLookUp();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.upperCaseEdit_Keywords = new Veldazo.UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.nameEdit_ItemDescription = new Veldazo.NameEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.dataGridView1 = new Veldazo.DataGridViewBase();
            this.baseCombo_InvoiceCreateTime = new Veldazo.BaseCombo();
            this.label11 = new System.Windows.Forms.Label();
            this.baseCombo_MarginStatus = new Veldazo.BaseCombo();
            this.label12 = new System.Windows.Forms.Label();
            this.baseCombo_PackingSlipStatus = new Veldazo.BaseCombo();
            this.label13 = new System.Windows.Forms.Label();
            this.switchEdit_IgnoreLocked = new Veldazo.SwitchEdit();
            this.button_TakeAllOffHold = new System.Windows.Forms.Button();
            this.button_MyOutstandingSalesOrders = new System.Windows.Forms.Button();
            this.switchEdit_Locked = new Veldazo.SwitchEdit();
            this.switchEdit_WithCredits = new Veldazo.SwitchEdit();
            this.label14 = new System.Windows.Forms.Label();
            this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
            this.dateEdit_PSEnd = new Veldazo.DateEdit();
            this.dateEdit_PSStart = new Veldazo.DateEdit();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.switchEdit_ToOrder = new Veldazo.SwitchEdit();
            this.switchEdit_ToSupply = new Veldazo.SwitchEdit();
            this.button_BranchOutstanding = new System.Windows.Forms.Button();
            this.switchEdit_0PricedMisc = new Veldazo.SwitchEdit();
            this.truckLookUp1 = new Veldazo.TruckLookUp();
            this.label_Truck = new System.Windows.Forms.Label();
            this.moneyEdit_TotalExcludingTax = new Veldazo.MoneyEdit();
            this.label_TotalExcluding = new System.Windows.Forms.Label();
            this.colWarningMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReceivableAccount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FleetNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MachineHours = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colClientOrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colClientOrderRef = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInvoiceCreateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEntered = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColBrn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInvoiceStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMarginStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRequiredDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RequiredInvoiceDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLastInvoicedDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFirstDelivered = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLastDelivered = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.BackColor = System.Drawing.Color.White;
            this.button_Search.ForeColor = System.Drawing.Color.Black;
            this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
            this.button_Search.Location = new System.Drawing.Point(390, 557);
            this.button_Search.UseVisualStyleBackColor = false;
            // 
            // button_Clear
            // 
            this.button_Clear.BackColor = System.Drawing.Color.White;
            this.button_Clear.ForeColor = System.Drawing.Color.Black;
            this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
            this.button_Clear.Location = new System.Drawing.Point(490, 557);
            this.button_Clear.UseVisualStyleBackColor = false;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(690, 557);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(590, 557);
            // 
            // integerEdit1
            // 
            this.integerEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.integerEdit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.integerEdit1.Location = new System.Drawing.Point(694, 443);
            this.integerEdit1.Name = "integerEdit1";
            this.integerEdit1.Size = new System.Drawing.Size(95, 20);
            this.integerEdit1.TabIndex = 27;
            // 
            // dateEdit_EndDate
            // 
            this.dateEdit_EndDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateEdit_EndDate.Location = new System.Drawing.Point(490, 466);
            this.dateEdit_EndDate.Name = "dateEdit_EndDate";
            this.dateEdit_EndDate.Size = new System.Drawing.Size(95, 20);
            this.dateEdit_EndDate.TabIndex = 22;
            // 
            // dateEdit_StartDate
            // 
            this.dateEdit_StartDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateEdit_StartDate.Location = new System.Drawing.Point(395, 466);
            this.dateEdit_StartDate.Name = "dateEdit_StartDate";
            this.dateEdit_StartDate.Size = new System.Drawing.Size(95, 20);
            this.dateEdit_StartDate.TabIndex = 21;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label10.Location = new System.Drawing.Point(490, 446);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(95, 20);
            this.label10.TabIndex = 23;
            this.label10.Text = "S/O End Date";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label9.Location = new System.Drawing.Point(695, 420);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(95, 20);
            this.label9.TabIndex = 26;
            this.label9.Text = "Top Number";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label8.Location = new System.Drawing.Point(395, 446);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(95, 20);
            this.label8.TabIndex = 21;
            this.label8.Text = "S/O Start Date";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // staffLookup1
            // 
            this.staffLookup1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.staffLookup1.IntValue = 0;
            this.staffLookup1.Location = new System.Drawing.Point(395, 426);
            this.staffLookup1.Name = "staffLookup1";
            this.staffLookup1.ReadOnly = false;
            this.staffLookup1.Size = new System.Drawing.Size(190, 20);
            this.staffLookup1.TabIndex = 20;
            this.staffLookup1.Value = ((object)(0));
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.Location = new System.Drawing.Point(395, 406);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(190, 20);
            this.label7.TabIndex = 19;
            this.label7.Text = "Staff";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // baseCombo_Status
            // 
            this.baseCombo_Status.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.baseCombo_Status.DataSource = null;
            this.baseCombo_Status.DisplayMember = "";
            this.baseCombo_Status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_Status.Location = new System.Drawing.Point(199, 387);
            this.baseCombo_Status.Name = "baseCombo_Status";
            this.baseCombo_Status.ReadOnly = false;
            this.baseCombo_Status.Size = new System.Drawing.Size(190, 20);
            this.baseCombo_Status.TabIndex = 10;
            this.baseCombo_Status.ValueMember = "";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.Location = new System.Drawing.Point(199, 407);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(190, 20);
            this.label6.TabIndex = 11;
            this.label6.Text = "Invoice Create Time";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // branchLookUp1
            // 
            this.branchLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.branchLookUp1.IntValue = 0;
            this.branchLookUp1.Location = new System.Drawing.Point(395, 387);
            this.branchLookUp1.Name = "branchLookUp1";
            this.branchLookUp1.ReadOnly = false;
            this.branchLookUp1.Size = new System.Drawing.Size(190, 20);
            this.branchLookUp1.TabIndex = 18;
            this.branchLookUp1.Value = ((object)(0));
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.Location = new System.Drawing.Point(395, 367);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(190, 20);
            this.label5.TabIndex = 17;
            this.label5.Text = "Branch";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // stockLookUp1
            // 
            this.stockLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.stockLookUp1.IntValue = 0;
            this.stockLookUp1.Location = new System.Drawing.Point(3, 507);
            this.stockLookUp1.Name = "stockLookUp1";
            this.stockLookUp1.ReadOnly = false;
            this.stockLookUp1.Size = new System.Drawing.Size(190, 20);
            this.stockLookUp1.TabIndex = 6;
            this.stockLookUp1.Value = ((object)(0));
            // 
            // receivableAccountLookUp1
            // 
            this.receivableAccountLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.receivableAccountLookUp1.IntValue = 0;
            this.receivableAccountLookUp1.Location = new System.Drawing.Point(3, 467);
            this.receivableAccountLookUp1.Name = "receivableAccountLookUp1";
            this.receivableAccountLookUp1.ReadOnly = false;
            this.receivableAccountLookUp1.Size = new System.Drawing.Size(190, 20);
            this.receivableAccountLookUp1.TabIndex = 4;
            this.receivableAccountLookUp1.Value = ((object)(0));
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Location = new System.Drawing.Point(3, 487);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(190, 20);
            this.label3.TabIndex = 5;
            this.label3.Text = "Stock";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(3, 447);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(190, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "Receivable Account";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // upperCaseEdit_Keywords
            // 
            this.upperCaseEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(3, 427);
            this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
            this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(190, 20);
            this.upperCaseEdit_Keywords.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(3, 407);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(190, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Keywords (Code, Client Order No)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // nameEdit_ItemDescription
            // 
            this.nameEdit_ItemDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nameEdit_ItemDescription.Location = new System.Drawing.Point(3, 547);
            this.nameEdit_ItemDescription.Name = "nameEdit_ItemDescription";
            this.nameEdit_ItemDescription.Size = new System.Drawing.Size(190, 20);
            this.nameEdit_ItemDescription.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.Location = new System.Drawing.Point(3, 527);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(190, 20);
            this.label4.TabIndex = 7;
            this.label4.Text = "Line Item Description";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colWarningMessage,
            this.Code,
            this.colReceivableAccount,
            this.FleetNo,
            this.MachineHours,
            this.colClientOrderNo,
            this.colClientOrderRef,
            this.colInvoiceCreateTime,
            this.colEntered,
            this.ColBrn,
            this.colStatus,
            this.Column1,
            this.colInvoiceStatus,
            this.colMarginStatus,
            this.colRequiredDate,
            this.RequiredInvoiceDate,
            this.colLastInvoicedDate,
            this.colFirstDelivered,
            this.colLastDelivered,
            this.colTotal});
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.Location = new System.Drawing.Point(0, 3);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(792, 361);
            this.dataGridView1.TabIndex = 0;
            // 
            // baseCombo_InvoiceCreateTime
            // 
            this.baseCombo_InvoiceCreateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.baseCombo_InvoiceCreateTime.DataSource = null;
            this.baseCombo_InvoiceCreateTime.DisplayMember = "";
            this.baseCombo_InvoiceCreateTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_InvoiceCreateTime.Location = new System.Drawing.Point(199, 427);
            this.baseCombo_InvoiceCreateTime.Name = "baseCombo_InvoiceCreateTime";
            this.baseCombo_InvoiceCreateTime.ReadOnly = false;
            this.baseCombo_InvoiceCreateTime.Size = new System.Drawing.Size(190, 20);
            this.baseCombo_InvoiceCreateTime.TabIndex = 12;
            this.baseCombo_InvoiceCreateTime.ValueMember = "";
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label11.Location = new System.Drawing.Point(199, 367);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(190, 20);
            this.label11.TabIndex = 9;
            this.label11.Text = "Status";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // baseCombo_MarginStatus
            // 
            this.baseCombo_MarginStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.baseCombo_MarginStatus.DataSource = null;
            this.baseCombo_MarginStatus.DisplayMember = "";
            this.baseCombo_MarginStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_MarginStatus.Location = new System.Drawing.Point(199, 467);
            this.baseCombo_MarginStatus.Name = "baseCombo_MarginStatus";
            this.baseCombo_MarginStatus.ReadOnly = false;
            this.baseCombo_MarginStatus.Size = new System.Drawing.Size(190, 20);
            this.baseCombo_MarginStatus.TabIndex = 14;
            this.baseCombo_MarginStatus.ValueMember = "";
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label12.Location = new System.Drawing.Point(199, 447);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(190, 20);
            this.label12.TabIndex = 13;
            this.label12.Text = "Margin Status";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // baseCombo_PackingSlipStatus
            // 
            this.baseCombo_PackingSlipStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.baseCombo_PackingSlipStatus.DataSource = null;
            this.baseCombo_PackingSlipStatus.DisplayMember = "";
            this.baseCombo_PackingSlipStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_PackingSlipStatus.Location = new System.Drawing.Point(199, 507);
            this.baseCombo_PackingSlipStatus.Name = "baseCombo_PackingSlipStatus";
            this.baseCombo_PackingSlipStatus.ReadOnly = false;
            this.baseCombo_PackingSlipStatus.Size = new System.Drawing.Size(190, 20);
            this.baseCombo_PackingSlipStatus.TabIndex = 16;
            this.baseCombo_PackingSlipStatus.ValueMember = "";
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label13.Location = new System.Drawing.Point(199, 487);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(190, 20);
            this.label13.TabIndex = 15;
            this.label13.Text = "Packing Slip Status";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // switchEdit_IgnoreLocked
            // 
            this.switchEdit_IgnoreLocked.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_IgnoreLocked.Location = new System.Drawing.Point(591, 389);
            this.switchEdit_IgnoreLocked.Name = "switchEdit_IgnoreLocked";
            this.switchEdit_IgnoreLocked.Size = new System.Drawing.Size(95, 17);
            this.switchEdit_IgnoreLocked.TabIndex = 25;
            this.switchEdit_IgnoreLocked.Text = "Ignore Locked";
            this.switchEdit_IgnoreLocked.UseVisualStyleBackColor = true;
            // 
            // button_TakeAllOffHold
            // 
            this.button_TakeAllOffHold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_TakeAllOffHold.Location = new System.Drawing.Point(694, 478);
            this.button_TakeAllOffHold.Name = "button_TakeAllOffHold";
            this.button_TakeAllOffHold.Size = new System.Drawing.Size(96, 23);
            this.button_TakeAllOffHold.TabIndex = 28;
            this.button_TakeAllOffHold.Text = "Take All Off Hold";
            this.button_TakeAllOffHold.UseVisualStyleBackColor = true;
            this.button_TakeAllOffHold.Click += new System.EventHandler(this.button_TakeAllOffHold_Click);
            // 
            // button_MyOutstandingSalesOrders
            // 
            this.button_MyOutstandingSalesOrders.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_MyOutstandingSalesOrders.Location = new System.Drawing.Point(591, 507);
            this.button_MyOutstandingSalesOrders.Name = "button_MyOutstandingSalesOrders";
            this.button_MyOutstandingSalesOrders.Size = new System.Drawing.Size(199, 23);
            this.button_MyOutstandingSalesOrders.TabIndex = 29;
            this.button_MyOutstandingSalesOrders.Text = "My Outstanding Sales Orders";
            this.button_MyOutstandingSalesOrders.UseVisualStyleBackColor = true;
            this.button_MyOutstandingSalesOrders.Click += new System.EventHandler(this.button_MyOutstandingSalesOrders_Click);
            // 
            // switchEdit_Locked
            // 
            this.switchEdit_Locked.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_Locked.Location = new System.Drawing.Point(591, 408);
            this.switchEdit_Locked.Name = "switchEdit_Locked";
            this.switchEdit_Locked.Size = new System.Drawing.Size(95, 17);
            this.switchEdit_Locked.TabIndex = 103;
            this.switchEdit_Locked.Text = "Locked";
            this.switchEdit_Locked.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.switchEdit_Locked.UseVisualStyleBackColor = true;
            // 
            // switchEdit_WithCredits
            // 
            this.switchEdit_WithCredits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_WithCredits.Location = new System.Drawing.Point(591, 427);
            this.switchEdit_WithCredits.Name = "switchEdit_WithCredits";
            this.switchEdit_WithCredits.Size = new System.Drawing.Size(95, 17);
            this.switchEdit_WithCredits.TabIndex = 104;
            this.switchEdit_WithCredits.Text = "With Credits";
            this.switchEdit_WithCredits.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label14.Location = new System.Drawing.Point(3, 367);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(190, 20);
            this.label14.TabIndex = 1;
            this.label14.Text = "Sales Order (Code)";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // upperCaseEdit_Code
            // 
            this.upperCaseEdit_Code.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Code.Location = new System.Drawing.Point(3, 387);
            this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
            this.upperCaseEdit_Code.Size = new System.Drawing.Size(190, 20);
            this.upperCaseEdit_Code.TabIndex = 1;
            // 
            // dateEdit_PSEnd
            // 
            this.dateEdit_PSEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateEdit_PSEnd.Location = new System.Drawing.Point(490, 507);
            this.dateEdit_PSEnd.Name = "dateEdit_PSEnd";
            this.dateEdit_PSEnd.Size = new System.Drawing.Size(95, 20);
            this.dateEdit_PSEnd.TabIndex = 24;
            // 
            // dateEdit_PSStart
            // 
            this.dateEdit_PSStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateEdit_PSStart.Location = new System.Drawing.Point(395, 507);
            this.dateEdit_PSStart.Name = "dateEdit_PSStart";
            this.dateEdit_PSStart.Size = new System.Drawing.Size(95, 20);
            this.dateEdit_PSStart.TabIndex = 23;
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label15.Location = new System.Drawing.Point(490, 487);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(95, 20);
            this.label15.TabIndex = 107;
            this.label15.Text = "P/S End Date";
            this.label15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label16.Location = new System.Drawing.Point(395, 487);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(95, 20);
            this.label16.TabIndex = 105;
            this.label16.Text = "P/S Start Date";
            this.label16.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // switchEdit_ToOrder
            // 
            this.switchEdit_ToOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_ToOrder.Location = new System.Drawing.Point(591, 446);
            this.switchEdit_ToOrder.Name = "switchEdit_ToOrder";
            this.switchEdit_ToOrder.Size = new System.Drawing.Size(95, 17);
            this.switchEdit_ToOrder.TabIndex = 108;
            this.switchEdit_ToOrder.Text = "To Order";
            this.switchEdit_ToOrder.UseVisualStyleBackColor = true;
            // 
            // switchEdit_ToSupply
            // 
            this.switchEdit_ToSupply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_ToSupply.Location = new System.Drawing.Point(591, 465);
            this.switchEdit_ToSupply.Name = "switchEdit_ToSupply";
            this.switchEdit_ToSupply.Size = new System.Drawing.Size(95, 17);
            this.switchEdit_ToSupply.TabIndex = 109;
            this.switchEdit_ToSupply.Text = "To Supply";
            this.switchEdit_ToSupply.UseVisualStyleBackColor = true;
            // 
            // button_BranchOutstanding
            // 
            this.button_BranchOutstanding.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_BranchOutstanding.Location = new System.Drawing.Point(591, 530);
            this.button_BranchOutstanding.Name = "button_BranchOutstanding";
            this.button_BranchOutstanding.Size = new System.Drawing.Size(199, 23);
            this.button_BranchOutstanding.TabIndex = 30;
            this.button_BranchOutstanding.Text = "Branch Outstanding Sales Orders";
            this.button_BranchOutstanding.UseVisualStyleBackColor = true;
            this.button_BranchOutstanding.Click += new System.EventHandler(this.button1_Click);
            // 
            // switchEdit_0PricedMisc
            // 
            this.switchEdit_0PricedMisc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_0PricedMisc.Location = new System.Drawing.Point(591, 484);
            this.switchEdit_0PricedMisc.Name = "switchEdit_0PricedMisc";
            this.switchEdit_0PricedMisc.Size = new System.Drawing.Size(95, 17);
            this.switchEdit_0PricedMisc.TabIndex = 110;
            this.switchEdit_0PricedMisc.Text = "0 Priced Misc";
            this.switchEdit_0PricedMisc.UseVisualStyleBackColor = true;
            // 
            // truckLookUp1
            // 
            this.truckLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.truckLookUp1.IntValue = 0;
            this.truckLookUp1.Location = new System.Drawing.Point(199, 547);
            this.truckLookUp1.Name = "truckLookUp1";
            this.truckLookUp1.ReadOnly = false;
            this.truckLookUp1.Size = new System.Drawing.Size(185, 20);
            this.truckLookUp1.TabIndex = 18;
            this.truckLookUp1.Value = ((object)(0));
            // 
            // label_Truck
            // 
            this.label_Truck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_Truck.Location = new System.Drawing.Point(199, 529);
            this.label_Truck.Name = "label_Truck";
            this.label_Truck.Size = new System.Drawing.Size(185, 18);
            this.label_Truck.TabIndex = 17;
            this.label_Truck.Text = "Fleet No";
            this.label_Truck.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // moneyEdit_TotalExcludingTax
            // 
            this.moneyEdit_TotalExcludingTax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.moneyEdit_TotalExcludingTax.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit_TotalExcludingTax.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit_TotalExcludingTax.Location = new System.Drawing.Point(698, 389);
            this.moneyEdit_TotalExcludingTax.Name = "moneyEdit_TotalExcludingTax";
            this.moneyEdit_TotalExcludingTax.ReadOnly = true;
            this.moneyEdit_TotalExcludingTax.Size = new System.Drawing.Size(90, 20);
            this.moneyEdit_TotalExcludingTax.TabIndex = 112;
            this.moneyEdit_TotalExcludingTax.TabStop = false;
            // 
            // label_TotalExcluding
            // 
            this.label_TotalExcluding.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_TotalExcluding.Location = new System.Drawing.Point(698, 369);
            this.label_TotalExcluding.Name = "label_TotalExcluding";
            this.label_TotalExcluding.Size = new System.Drawing.Size(90, 20);
            this.label_TotalExcluding.TabIndex = 111;
            this.label_TotalExcluding.Text = "Total Excl";
            this.label_TotalExcluding.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // colWarningMessage
            // 
            this.colWarningMessage.DataPropertyName = "WarningMessage";
            this.colWarningMessage.FillWeight = 5F;
            this.colWarningMessage.HeaderText = "Warning Message";
            this.colWarningMessage.Name = "colWarningMessage";
            this.colWarningMessage.ReadOnly = true;
            // 
            // Code
            // 
            this.Code.DataPropertyName = "Code";
            this.Code.FillWeight = 50F;
            this.Code.HeaderText = "Code";
            this.Code.MinimumWidth = 80;
            this.Code.Name = "Code";
            this.Code.Width = 80;
            // 
            // colReceivableAccount
            // 
            this.colReceivableAccount.DataPropertyName = "ReceivableDescription";
            this.colReceivableAccount.FillWeight = 200F;
            this.colReceivableAccount.HeaderText = "Receivable Account";
            this.colReceivableAccount.Name = "colReceivableAccount";
            this.colReceivableAccount.ReadOnly = true;
            // 
            // FleetNo
            // 
            this.FleetNo.DataPropertyName = "TruckCode";
            this.FleetNo.HeaderText = "Fleet No";
            this.FleetNo.Name = "FleetNo";
            // 
            // MachineHours
            // 
            this.MachineHours.DataPropertyName = "MachineHours";
            this.MachineHours.HeaderText = "Machine Hours";
            this.MachineHours.Name = "MachineHours";
            // 
            // colClientOrderNo
            // 
            this.colClientOrderNo.DataPropertyName = "ClientOrderNo";
            this.colClientOrderNo.HeaderText = "Client Order No";
            this.colClientOrderNo.Name = "colClientOrderNo";
            this.colClientOrderNo.ReadOnly = true;
            // 
            // colClientOrderRef
            // 
            this.colClientOrderRef.DataPropertyName = "ClientOrderReference";
            this.colClientOrderRef.FillWeight = 150F;
            this.colClientOrderRef.HeaderText = "Client Order Ref";
            this.colClientOrderRef.Name = "colClientOrderRef";
            this.colClientOrderRef.ReadOnly = true;
            // 
            // colInvoiceCreateTime
            // 
            this.colInvoiceCreateTime.DataPropertyName = "InvoiceCreateTimeString";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            this.colInvoiceCreateTime.DefaultCellStyle = dataGridViewCellStyle3;
            this.colInvoiceCreateTime.FillWeight = 50F;
            this.colInvoiceCreateTime.HeaderText = "Create Invoice Time";
            this.colInvoiceCreateTime.Name = "colInvoiceCreateTime";
            this.colInvoiceCreateTime.ReadOnly = true;
            // 
            // colEntered
            // 
            this.colEntered.DataPropertyName = "EnteredDatetime";
            dataGridViewCellStyle1.Format = "dd-MMM-yy";
            this.colEntered.DefaultCellStyle = dataGridViewCellStyle1;
            this.colEntered.FillWeight = 65F;
            this.colEntered.HeaderText = "Entered";
            this.colEntered.Name = "colEntered";
            this.colEntered.ReadOnly = true;
            // 
            // ColBrn
            // 
            this.ColBrn.DataPropertyName = "BranchCode";
            this.ColBrn.FillWeight = 30F;
            this.ColBrn.HeaderText = "Brn";
            this.ColBrn.Name = "ColBrn";
            this.ColBrn.ReadOnly = true;
            // 
            // colStatus
            // 
            this.colStatus.DataPropertyName = "StatusString";
            this.colStatus.FillWeight = 75F;
            this.colStatus.HeaderText = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "LockedByStaffCode";
            this.Column1.FillWeight = 30F;
            this.Column1.HeaderText = "Locked By";
            this.Column1.Name = "Column1";
            // 
            // colInvoiceStatus
            // 
            this.colInvoiceStatus.DataPropertyName = "InvoiceStatusString";
            this.colInvoiceStatus.FillWeight = 70F;
            this.colInvoiceStatus.HeaderText = "Invoice Status";
            this.colInvoiceStatus.Name = "colInvoiceStatus";
            this.colInvoiceStatus.ReadOnly = true;
            // 
            // colMarginStatus
            // 
            this.colMarginStatus.DataPropertyName = "MarginStatusString";
            this.colMarginStatus.FillWeight = 75F;
            this.colMarginStatus.HeaderText = "Margin Status";
            this.colMarginStatus.Name = "colMarginStatus";
            this.colMarginStatus.ReadOnly = true;
            // 
            // colRequiredDate
            // 
            this.colRequiredDate.DataPropertyName = "RequiredDate";
            dataGridViewCellStyle2.Format = "dd-MMM-yy";
            dataGridViewCellStyle2.NullValue = null;
            this.colRequiredDate.DefaultCellStyle = dataGridViewCellStyle2;
            this.colRequiredDate.FillWeight = 65F;
            this.colRequiredDate.HeaderText = "Required";
            this.colRequiredDate.Name = "colRequiredDate";
            this.colRequiredDate.ReadOnly = true;
            // 
            // RequiredInvoiceDate
            // 
            this.RequiredInvoiceDate.DataPropertyName = "RequiredInvoiceDate";
            this.RequiredInvoiceDate.HeaderText = "Invoice Required";
            this.RequiredInvoiceDate.Name = "RequiredInvoiceDate";
            // 
            // colLastInvoicedDate
            // 
            this.colLastInvoicedDate.DataPropertyName = "LastInvoicedDate";
            dataGridViewCellStyle4.Format = "dd-MMM-yy";
            dataGridViewCellStyle4.NullValue = null;
            this.colLastInvoicedDate.DefaultCellStyle = dataGridViewCellStyle4;
            this.colLastInvoicedDate.FillWeight = 65F;
            this.colLastInvoicedDate.HeaderText = "Last Invoice Date";
            this.colLastInvoicedDate.Name = "colLastInvoicedDate";
            this.colLastInvoicedDate.Visible = false;
            // 
            // colFirstDelivered
            // 
            this.colFirstDelivered.DataPropertyName = "FirstDeliveredDate";
            dataGridViewCellStyle5.Format = "dd-MMM-yy";
            this.colFirstDelivered.DefaultCellStyle = dataGridViewCellStyle5;
            this.colFirstDelivered.FillWeight = 65F;
            this.colFirstDelivered.HeaderText = "First Delivered";
            this.colFirstDelivered.Name = "colFirstDelivered";
            this.colFirstDelivered.ReadOnly = true;
            // 
            // colLastDelivered
            // 
            this.colLastDelivered.DataPropertyName = "LastDeliveredDate";
            dataGridViewCellStyle6.Format = "dd-MMM-yy";
            this.colLastDelivered.DefaultCellStyle = dataGridViewCellStyle6;
            this.colLastDelivered.FillWeight = 60F;
            this.colLastDelivered.HeaderText = "Last Delivered";
            this.colLastDelivered.Name = "colLastDelivered";
            this.colLastDelivered.ReadOnly = true;
            // 
            // colTotal
            // 
            this.colTotal.DataPropertyName = "Total";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            dataGridViewCellStyle7.NullValue = null;
            this.colTotal.DefaultCellStyle = dataGridViewCellStyle7;
            this.colTotal.HeaderText = "Total(Exc)";
            this.colTotal.Name = "colTotal";
            this.colTotal.ReadOnly = true;
            // 
            // SalesOrderBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 604);
            this.Controls.Add(this.moneyEdit_TotalExcludingTax);
            this.Controls.Add(this.label_TotalExcluding);
            this.Controls.Add(this.truckLookUp1);
            this.Controls.Add(this.label_Truck);
            this.Controls.Add(this.switchEdit_0PricedMisc);
            this.Controls.Add(this.button_BranchOutstanding);
            this.Controls.Add(this.switchEdit_ToSupply);
            this.Controls.Add(this.switchEdit_ToOrder);
            this.Controls.Add(this.dateEdit_PSEnd);
            this.Controls.Add(this.dateEdit_PSStart);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.upperCaseEdit_Code);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.switchEdit_WithCredits);
            this.Controls.Add(this.switchEdit_Locked);
            this.Controls.Add(this.button_MyOutstandingSalesOrders);
            this.Controls.Add(this.button_TakeAllOffHold);
            this.Controls.Add(this.switchEdit_IgnoreLocked);
            this.Controls.Add(this.baseCombo_PackingSlipStatus);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.baseCombo_MarginStatus);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.baseCombo_InvoiceCreateTime);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.nameEdit_ItemDescription);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.integerEdit1);
            this.Controls.Add(this.dateEdit_EndDate);
            this.Controls.Add(this.dateEdit_StartDate);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.staffLookup1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.baseCombo_Status);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.branchLookUp1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.stockLookUp1);
            this.Controls.Add(this.receivableAccountLookUp1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.upperCaseEdit_Keywords);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label11);
            this.Name = "SalesOrderBrowse";
            this.Text = "Sales Order Browse";
            this.Load += new System.EventHandler(this.SalesOrderBrowse_Load_1);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.button_Clear, 0);
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Keywords, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.receivableAccountLookUp1, 0);
            this.Controls.SetChildIndex(this.stockLookUp1, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.branchLookUp1, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.baseCombo_Status, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.staffLookup1, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.dateEdit_StartDate, 0);
            this.Controls.SetChildIndex(this.dateEdit_EndDate, 0);
            this.Controls.SetChildIndex(this.integerEdit1, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.nameEdit_ItemDescription, 0);
            this.Controls.SetChildIndex(this.dataGridView1, 0);
            this.Controls.SetChildIndex(this.baseCombo_InvoiceCreateTime, 0);
            this.Controls.SetChildIndex(this.label12, 0);
            this.Controls.SetChildIndex(this.baseCombo_MarginStatus, 0);
            this.Controls.SetChildIndex(this.label13, 0);
            this.Controls.SetChildIndex(this.baseCombo_PackingSlipStatus, 0);
            this.Controls.SetChildIndex(this.switchEdit_IgnoreLocked, 0);
            this.Controls.SetChildIndex(this.button_TakeAllOffHold, 0);
            this.Controls.SetChildIndex(this.button_MyOutstandingSalesOrders, 0);
            this.Controls.SetChildIndex(this.switchEdit_Locked, 0);
            this.Controls.SetChildIndex(this.switchEdit_WithCredits, 0);
            this.Controls.SetChildIndex(this.label14, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
            this.Controls.SetChildIndex(this.label16, 0);
            this.Controls.SetChildIndex(this.label15, 0);
            this.Controls.SetChildIndex(this.dateEdit_PSStart, 0);
            this.Controls.SetChildIndex(this.dateEdit_PSEnd, 0);
            this.Controls.SetChildIndex(this.switchEdit_ToOrder, 0);
            this.Controls.SetChildIndex(this.switchEdit_ToSupply, 0);
            this.Controls.SetChildIndex(this.button_BranchOutstanding, 0);
            this.Controls.SetChildIndex(this.switchEdit_0PricedMisc, 0);
            this.Controls.SetChildIndex(this.label_Truck, 0);
            this.Controls.SetChildIndex(this.truckLookUp1, 0);
            this.Controls.SetChildIndex(this.label_TotalExcluding, 0);
            this.Controls.SetChildIndex(this.moneyEdit_TotalExcludingTax, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Data.DataTable DataTable;
        private System.ComponentModel.IContainer components = null;
        private IntegerEdit integerEdit1;
        private DateEdit dateEdit_EndDate;
        private DateEdit dateEdit_StartDate;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private StaffLookup staffLookup1;
        private System.Windows.Forms.Label label7;
        private BaseCombo baseCombo_Status;
        private System.Windows.Forms.Label label6;
        private BranchLookUp branchLookUp1;
        private System.Windows.Forms.Label label5;
        private StockLookUp stockLookUp1;
        private ReceivableAccountLookUp receivableAccountLookUp1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        public UpperCaseEdit upperCaseEdit_Keywords;
        private System.Windows.Forms.Label label2;
        private NameEdit nameEdit_ItemDescription;
        private System.Windows.Forms.Label label4;
        private DataGridViewBase dataGridView1;
        private BaseCombo baseCombo_InvoiceCreateTime;
        private System.Windows.Forms.Label label11;
        private BaseCombo baseCombo_MarginStatus;
        private System.Windows.Forms.Label label12;
        private BaseCombo baseCombo_PackingSlipStatus;
        private System.Windows.Forms.Label label13;
        private SwitchEdit switchEdit_IgnoreLocked;
        private System.Windows.Forms.Button button_TakeAllOffHold;
        private System.Windows.Forms.Button button_MyOutstandingSalesOrders;
        private SwitchEdit switchEdit_Locked;
        private SwitchEdit switchEdit_WithCredits;
        private System.Windows.Forms.Label label14;
        public UpperCaseEdit upperCaseEdit_Code;
        private DateEdit dateEdit_PSEnd;
        private DateEdit dateEdit_PSStart;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private SwitchEdit switchEdit_ToOrder;
        private SwitchEdit switchEdit_ToSupply;
        private System.Windows.Forms.Button button_BranchOutstanding;
        private SwitchEdit switchEdit_0PricedMisc;
        private TruckLookUp truckLookUp1;
        private System.Windows.Forms.Label label_Truck;
        private MoneyEdit moneyEdit_TotalExcludingTax;
        private System.Windows.Forms.Label label_TotalExcluding;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWarningMessage;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReceivableAccount;
        private System.Windows.Forms.DataGridViewTextBoxColumn FleetNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn MachineHours;
        private System.Windows.Forms.DataGridViewTextBoxColumn colClientOrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colClientOrderRef;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInvoiceCreateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEntered;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColBrn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInvoiceStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMarginStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRequiredDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn RequiredInvoiceDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLastInvoicedDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFirstDelivered;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLastDelivered;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotal;
    }
}
