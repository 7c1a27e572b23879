using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
    public partial class SalesOrderMarginEdit : Veldazo.BaseEditForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.BindingSource bindingSource_SalesOrder;
		private Veldazo.DataGridViewBase dataGridViewBase_Lines;
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.Label label51;
		private Veldazo.StaffLookup staffLookup_MarginApprovedBy;
		private System.Windows.Forms.Label label50;
		private Veldazo.PercentEdit percentEdit_Margin;
		private Button button_ConfirmMargin;
		private Veldazo.BaseCombo baseCombo_MarginStatus;
		private Button button_ConfirmMarginNoPoints;
		private System.Windows.Forms.Label label53;
		private Veldazo.MoneyEdit moneyEdit_TotalExcludingTax;
		private System.Windows.Forms.BindingSource bindingSource_SalesOrderLines;
		private Button button_SaveAndEditNext;
		private Veldazo.UpperCaseEdit upperCaseEdit_ClientOrderNo;
		private Veldazo.MemoEdit memoEdit_InternalNotes;
		private System.Windows.Forms.Label label5;
		private Veldazo.MemoEdit memoEdit_ClientNotes;
		private System.Windows.Forms.Label label13;
		private Veldazo.DateTimeReadOnly dateTimeReadOnly_EnteredDateTime;
		private Veldazo.BaseCombo baseCombo_InvoiceStatus;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label24;
		private Veldazo.NameEdit nameEdit_Code;
		private Veldazo.NameEdit nameEdit_ClientOrderReference;
		private Veldazo.BaseCombo baseCombo_PackingSlipStatus;
		private Veldazo.BaseCombo baseCombo_Status;
		private Veldazo.ReceivableAccountLookUp receivableAccountLookUp_ReceivableAccount;
		private Veldazo.BranchLookUp branchLookUp_Branch;
		public Veldazo.StaffLookup staffLookup_EnteredByStaff;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label7;
		private Veldazo.MoneyEdit moneyEdit_TotalIncludingTax;
		private System.Windows.Forms.Label label54;
		private Button button_Bought;
		private Button button_Sold;
		private DataGridViewTextBoxColumn colPriceRef;
		private DataGridViewTextBoxColumn ColStockCode;
		private DataGridViewTextBoxColumn colItem;
		private DataGridViewTextBoxColumn colOrdered;
		private DataGridViewTextBoxColumn colQuantity;
		private DataGridViewTextBoxColumn colBackOrder;
		private DataGridViewTextBoxColumn colPrice;
		private DataGridViewTextBoxColumn colDiscountPercent;
		private DataGridViewTextBoxColumn colNettPrice;
		private DataGridViewTextBoxColumn colCostPrice;
		private DataGridViewTextBoxColumn colCostPriceMarginReport;
		private DataGridViewTextBoxColumn colTotal;
		private DataGridViewTextBoxColumn colSort;
		private Button button_ViewStock;
		private Button button_HoldOnOff;
		private BaseCombo baseCombo_InvoiceCreateTime1;
		private SwitchEdit switchEdit1;
		private System.Windows.Forms.Label label56;
		private DateEdit dateEdit1;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalesOrderMarginEdit));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			this.bindingSource_SalesOrder = new System.Windows.Forms.BindingSource(this.components);
			this.dataGridViewBase_Lines = new Veldazo.DataGridViewBase();
			this.colPriceRef = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColStockCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colOrdered = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colBackOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDiscountPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colNettPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCostPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCostPriceMarginReport = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colSort = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.button_SaveAndEditNext = new Button();
			this.button_ConfirmMarginNoPoints = new Button();
			this.button_ConfirmMargin = new Button();
			this.baseCombo_MarginStatus = new Veldazo.BaseCombo();
			this.label51 = new System.Windows.Forms.Label();
			this.staffLookup_MarginApprovedBy = new Veldazo.StaffLookup();
			this.label50 = new System.Windows.Forms.Label();
			this.percentEdit_Margin = new Veldazo.PercentEdit();
			this.label49 = new System.Windows.Forms.Label();
			this.label53 = new System.Windows.Forms.Label();
			this.moneyEdit_TotalExcludingTax = new Veldazo.MoneyEdit();
			this.bindingSource_SalesOrderLines = new System.Windows.Forms.BindingSource(this.components);
			this.upperCaseEdit_ClientOrderNo = new Veldazo.UpperCaseEdit();
			this.memoEdit_InternalNotes = new Veldazo.MemoEdit();
			this.label5 = new System.Windows.Forms.Label();
			this.memoEdit_ClientNotes = new Veldazo.MemoEdit();
			this.label13 = new System.Windows.Forms.Label();
			this.dateTimeReadOnly_EnteredDateTime = new Veldazo.DateTimeReadOnly();
			this.baseCombo_InvoiceStatus = new Veldazo.BaseCombo();
			this.label27 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.nameEdit_Code = new Veldazo.NameEdit();
			this.nameEdit_ClientOrderReference = new Veldazo.NameEdit();
			this.baseCombo_PackingSlipStatus = new Veldazo.BaseCombo();
			this.baseCombo_Status = new Veldazo.BaseCombo();
			this.receivableAccountLookUp_ReceivableAccount = new Veldazo.ReceivableAccountLookUp();
			this.branchLookUp_Branch = new Veldazo.BranchLookUp();
			this.staffLookup_EnteredByStaff = new Veldazo.StaffLookup();
			this.label12 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.moneyEdit_TotalIncludingTax = new Veldazo.MoneyEdit();
			this.label54 = new System.Windows.Forms.Label();
			this.button_Bought = new Button();
			this.button_Sold = new Button();
			this.button_ViewStock = new Button();
			this.button_HoldOnOff = new Button();
			this.baseCombo_InvoiceCreateTime1 = new Veldazo.BaseCombo();
			this.switchEdit1 = new Veldazo.SwitchEdit();
			this.label56 = new System.Windows.Forms.Label();
			this.dateEdit1 = new Veldazo.DateEdit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource_SalesOrder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Lines)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource_SalesOrderLines)).BeginInit();
			this.SuspendLayout();
			//
			// button_Cancel
			//
			this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
			this.button_Cancel.Location = new System.Drawing.Point(680, 539);
			//
			// button_Accept
			//
			this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
			this.button_Accept.Location = new System.Drawing.Point(580, 539);
			//
			// bindingSource_SalesOrder
			//
			this.bindingSource_SalesOrder.DataSource = typeof(Veldazo.SalesOrderDR);
			//
			// dataGridViewBase_Lines
			//
			this.dataGridViewBase_Lines.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.dataGridViewBase_Lines.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewBase_Lines.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colPriceRef, 
			this.ColStockCode, 
			this.colItem, 
			this.colOrdered, 
			this.colQuantity, 
			this.colBackOrder, 
			this.colPrice, 
			this.colDiscountPercent, 
			this.colNettPrice, 
			this.colCostPrice, 
			this.colCostPriceMarginReport, 
			this.colTotal, 
			this.colSort});
			this.dataGridViewBase_Lines.Location = new System.Drawing.Point(0, 266);
			this.dataGridViewBase_Lines.Name = "dataGridViewBase_Lines";
			this.dataGridViewBase_Lines.RowHeadersVisible = false;
			this.dataGridViewBase_Lines.Size = new System.Drawing.Size(792, 280);
			this.dataGridViewBase_Lines.TabIndex = 37;
			this.dataGridViewBase_Lines.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewBase_Lines_CellFormatting);
			this.dataGridViewBase_Lines.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewBase_Lines_CellValidating);
			//
			// colPriceRef
			//
			this.colPriceRef.DataPropertyName = "PricingReference";
			this.colPriceRef.HeaderText = "Price Ref";
			this.colPriceRef.MaxInputLength = 70;
			this.colPriceRef.MinimumWidth = 20;
			this.colPriceRef.Name = "colPriceRef";
			this.colPriceRef.ReadOnly = true;
			this.colPriceRef.Width = 65;
			//
			// ColStockCode
			//
			this.ColStockCode.DataPropertyName = "StockCode";
			this.ColStockCode.HeaderText = "Stock Code";
			this.ColStockCode.MinimumWidth = 20;
			this.ColStockCode.Name = "ColStockCode";
			this.ColStockCode.ReadOnly = true;
			this.ColStockCode.Width = 80;
			//
			// colItem
			//
			this.colItem.DataPropertyName = "StockCodeDescriptionAndClientNotes";
			this.colItem.FillWeight = 400F;
			this.colItem.HeaderText = "Item Description and Client Notes";
			this.colItem.MinimumWidth = 20;
			this.colItem.Name = "colItem";
			this.colItem.ReadOnly = true;
			this.colItem.Width = 270;
			//
			// colOrdered
			//
			this.colOrdered.DataPropertyName = "Quantity";
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle1.Format = "N1";
			this.colOrdered.DefaultCellStyle = dataGridViewCellStyle1;
			this.colOrdered.HeaderText = "Ordered";
			this.colOrdered.MinimumWidth = 20;
			this.colOrdered.Name = "colOrdered";
			this.colOrdered.ReadOnly = true;
			this.colOrdered.Width = 50;
			//
			// colQuantity
			//
			this.colQuantity.DataPropertyName = "SuppliedQuantity";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle3.Format = "N1";
			this.colQuantity.DefaultCellStyle = dataGridViewCellStyle3;
			this.colQuantity.HeaderText = "Already Supplied";
			this.colQuantity.MinimumWidth = 20;
			this.colQuantity.Name = "colQuantity";
			this.colQuantity.ReadOnly = true;
			this.colQuantity.Width = 50;
			//
			// colBackOrder
			//
			this.colBackOrder.DataPropertyName = "NotYetSuppliedQuantity";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle4.Format = "N1";
			dataGridViewCellStyle4.NullValue = null;
			this.colBackOrder.DefaultCellStyle = dataGridViewCellStyle4;
			this.colBackOrder.HeaderText = "Back Order";
			this.colBackOrder.MinimumWidth = 20;
			this.colBackOrder.Name = "colBackOrder";
			this.colBackOrder.ReadOnly = true;
			this.colBackOrder.Width = 50;
			//
			// colPrice
			//
			this.colPrice.DataPropertyName = "Price";
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle5.Format = "N3";
			this.colPrice.DefaultCellStyle = dataGridViewCellStyle5;
			this.colPrice.HeaderText = "Price";
			this.colPrice.MinimumWidth = 20;
			this.colPrice.Name = "colPrice";
			this.colPrice.Width = 55;
			//
			// colDiscountPercent
			//
			this.colDiscountPercent.DataPropertyName = "DiscountPercent";
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle6.Format = "N2";
			this.colDiscountPercent.DefaultCellStyle = dataGridViewCellStyle6;
			this.colDiscountPercent.HeaderText = "D%";
			this.colDiscountPercent.MinimumWidth = 20;
			this.colDiscountPercent.Name = "colDiscountPercent";
			this.colDiscountPercent.Width = 40;
			//
			// colNettPrice
			//
			this.colNettPrice.DataPropertyName = "DiscountedPrice";
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle7.Format = "N2";
			this.colNettPrice.DefaultCellStyle = dataGridViewCellStyle7;
			this.colNettPrice.HeaderText = "Nett Price";
			this.colNettPrice.MinimumWidth = 20;
			this.colNettPrice.Name = "colNettPrice";
			this.colNettPrice.ReadOnly = true;
			this.colNettPrice.Width = 55;
			//
			// colCostPrice
			//
			this.colCostPrice.DataPropertyName = "CostPriceMarginReport";
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle8.Format = "N2";
			this.colCostPrice.DefaultCellStyle = dataGridViewCellStyle8;
			this.colCostPrice.HeaderText = "Cost Price";
			this.colCostPrice.MinimumWidth = 20;
			this.colCostPrice.Name = "colCostPrice";
			this.colCostPrice.Width = 55;
			//
			// colCostPriceMarginReport
			//
			this.colCostPriceMarginReport.DataPropertyName = "Margin";
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle9.Format = "N2";
			this.colCostPriceMarginReport.DefaultCellStyle = dataGridViewCellStyle9;
			this.colCostPriceMarginReport.HeaderText = "Margin";
			this.colCostPriceMarginReport.MinimumWidth = 20;
			this.colCostPriceMarginReport.Name = "colCostPriceMarginReport";
			this.colCostPriceMarginReport.ReadOnly = true;
			this.colCostPriceMarginReport.Width = 50;
			//
			// colTotal
			//
			this.colTotal.DataPropertyName = "ExcludingTaxAmount";
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle10.Format = "N2";
			this.colTotal.DefaultCellStyle = dataGridViewCellStyle10;
			this.colTotal.HeaderText = "Total (exc)";
			this.colTotal.MinimumWidth = 20;
			this.colTotal.Name = "colTotal";
			this.colTotal.ReadOnly = true;
			this.colTotal.Width = 80;
			//
			// colSort
			//
			this.colSort.DataPropertyName = "SortOrder";
			this.colSort.HeaderText = "Sort";
			this.colSort.MinimumWidth = 20;
			this.colSort.Name = "colSort";
			this.colSort.Visible = false;
			this.colSort.Width = 20;
			//
			// button_SaveAndEditNext
			//
			this.button_SaveAndEditNext.Location = new System.Drawing.Point(581, 188);
			this.button_SaveAndEditNext.Name = "button_SaveAndEditNext";
			this.button_SaveAndEditNext.Size = new System.Drawing.Size(199, 23);
			this.button_SaveAndEditNext.TabIndex = 0;
			this.button_SaveAndEditNext.Text = "Confirm Margin && Save && &Next";
			this.button_SaveAndEditNext.UseVisualStyleBackColor = true;
			this.button_SaveAndEditNext.Click += new System.EventHandler(this.button_SaveAndEditNext_Click);
			//
			// button_ConfirmMarginNoPoints
			//
			this.button_ConfirmMarginNoPoints.Location = new System.Drawing.Point(580, 163);
			this.button_ConfirmMarginNoPoints.Name = "button_ConfirmMarginNoPoints";
			this.button_ConfirmMarginNoPoints.Size = new System.Drawing.Size(199, 23);
			this.button_ConfirmMarginNoPoints.TabIndex = 35;
			this.button_ConfirmMarginNoPoints.Text = "Confirm Margin - No Points && Save";
			this.button_ConfirmMarginNoPoints.UseVisualStyleBackColor = true;
			this.button_ConfirmMarginNoPoints.Click += new System.EventHandler(this.button_ConfirmMarginNoPoints_Click);
			//
			// button_ConfirmMargin
			//
			this.button_ConfirmMargin.Location = new System.Drawing.Point(582, 136);
			this.button_ConfirmMargin.Name = "button_ConfirmMargin";
			this.button_ConfirmMargin.Size = new System.Drawing.Size(199, 23);
			this.button_ConfirmMargin.TabIndex = 34;
			this.button_ConfirmMargin.Text = "Confirm Margin && Save";
			this.button_ConfirmMargin.UseVisualStyleBackColor = true;
			this.button_ConfirmMargin.Click += new System.EventHandler(this.button_ConfirmMargin_Click);
			//
			// baseCombo_MarginStatus
			//
			this.baseCombo_MarginStatus.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource_SalesOrder, "MarginStatus", true));
			this.baseCombo_MarginStatus.DataSource = null;
			this.baseCombo_MarginStatus.DisplayMember = "";
			this.baseCombo_MarginStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_MarginStatus.Location = new System.Drawing.Point(582, 109);
			this.baseCombo_MarginStatus.Name = "baseCombo_MarginStatus";
			this.baseCombo_MarginStatus.ReadOnly = true;
			this.baseCombo_MarginStatus.Size = new System.Drawing.Size(199, 21);
			this.baseCombo_MarginStatus.TabIndex = 33;
			this.baseCombo_MarginStatus.TabStop = false;
			this.baseCombo_MarginStatus.ValueMember = "";
			//
			// label51
			//
			this.label51.Location = new System.Drawing.Point(582, 89);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(199, 20);
			this.label51.TabIndex = 32;
			this.label51.Text = "Margin Status";
			this.label51.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// staffLookup_MarginApprovedBy
			//
			this.staffLookup_MarginApprovedBy.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_SalesOrder, "MarginApprovedBy", true));
			this.staffLookup_MarginApprovedBy.IntValue = 0;
			this.staffLookup_MarginApprovedBy.Location = new System.Drawing.Point(582, 69);
			this.staffLookup_MarginApprovedBy.Name = "staffLookup_MarginApprovedBy";
			this.staffLookup_MarginApprovedBy.ReadOnly = true;
			this.staffLookup_MarginApprovedBy.Size = new System.Drawing.Size(199, 20);
			this.staffLookup_MarginApprovedBy.TabIndex = 31;
			this.staffLookup_MarginApprovedBy.TabStop = false;
			this.staffLookup_MarginApprovedBy.Value = 0;
			//
			// label50
			//
			this.label50.Location = new System.Drawing.Point(582, 49);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(199, 20);
			this.label50.TabIndex = 30;
			this.label50.Text = "Margin Approved By";
			this.label50.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// percentEdit_Margin
			//
			this.percentEdit_Margin.BackColor = System.Drawing.Color.DimGray;
			this.percentEdit_Margin.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_SalesOrder, "Margin", true));
			this.percentEdit_Margin.ForeColor = System.Drawing.Color.Magenta;
			this.percentEdit_Margin.Location = new System.Drawing.Point(582, 29);
			this.percentEdit_Margin.Name = "percentEdit_Margin";
			this.percentEdit_Margin.ReadOnly = true;
			this.percentEdit_Margin.Size = new System.Drawing.Size(122, 20);
			this.percentEdit_Margin.TabIndex = 29;
			this.percentEdit_Margin.TabStop = false;
			//
			// label49
			//
			this.label49.Location = new System.Drawing.Point(582, 9);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(122, 20);
			this.label49.TabIndex = 28;
			this.label49.Text = "Margin";
			this.label49.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// label53
			//
			this.label53.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.label53.Location = new System.Drawing.Point(16, -125);
			this.label53.Name = "label53";
			this.label53.Size = new System.Drawing.Size(136, 20);
			this.label53.TabIndex = 1;
			this.label53.Text = "Total S/O (Exc tax)";
			this.label53.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// moneyEdit_TotalExcludingTax
			//
			this.moneyEdit_TotalExcludingTax.BackColor = System.Drawing.Color.DimGray;
			this.moneyEdit_TotalExcludingTax.ForeColor = System.Drawing.Color.Magenta;
			this.moneyEdit_TotalExcludingTax.Location = new System.Drawing.Point(440, 29);
			this.moneyEdit_TotalExcludingTax.Name = "moneyEdit_TotalExcludingTax";
			this.moneyEdit_TotalExcludingTax.ReadOnly = true;
			this.moneyEdit_TotalExcludingTax.Size = new System.Drawing.Size(122, 20);
			this.moneyEdit_TotalExcludingTax.TabIndex = 25;
			this.moneyEdit_TotalExcludingTax.TabStop = false;
			//
			// bindingSource_SalesOrderLines
			//
			this.bindingSource_SalesOrderLines.DataSource = typeof(Veldazo.SalesOrderLineDR);
			//
			// upperCaseEdit_ClientOrderNo
			//
			this.upperCaseEdit_ClientOrderNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_ClientOrderNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_SalesOrder, "ClientOrderNo", true));
			this.upperCaseEdit_ClientOrderNo.Location = new System.Drawing.Point(179, 109);
			this.upperCaseEdit_ClientOrderNo.MaxLength = 70;
			this.upperCaseEdit_ClientOrderNo.Name = "upperCaseEdit_ClientOrderNo";
			this.upperCaseEdit_ClientOrderNo.Size = new System.Drawing.Size(100, 20);
			this.upperCaseEdit_ClientOrderNo.TabIndex = 17;
			this.upperCaseEdit_ClientOrderNo.Leave += new System.EventHandler(this.upperCaseEdit_ClientOrderNo_Leave_1);
			//
			// memoEdit_InternalNotes
			//
			this.memoEdit_InternalNotes.AcceptsReturn = true;
			this.memoEdit_InternalNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_SalesOrder, "InternalNotes", true));
			this.memoEdit_InternalNotes.Location = new System.Drawing.Point(179, 206);
			this.memoEdit_InternalNotes.MaxLength = 1990;
			this.memoEdit_InternalNotes.Multiline = true;
			this.memoEdit_InternalNotes.Name = "memoEdit_InternalNotes";
			this.memoEdit_InternalNotes.Size = new System.Drawing.Size(241, 37);
			this.memoEdit_InternalNotes.TabIndex = 23;
			this.memoEdit_InternalNotes.TabStop = false;
			//
			// label5
			//
			this.label5.Location = new System.Drawing.Point(179, 186);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(129, 20);
			this.label5.TabIndex = 22;
			this.label5.Text = "Internal Notes";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// memoEdit_ClientNotes
			//
			this.memoEdit_ClientNotes.AcceptsReturn = true;
			this.memoEdit_ClientNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_SalesOrder, "ClientNotes", true));
			this.memoEdit_ClientNotes.Location = new System.Drawing.Point(179, 149);
			this.memoEdit_ClientNotes.MaxLength = 1990;
			this.memoEdit_ClientNotes.Multiline = true;
			this.memoEdit_ClientNotes.Name = "memoEdit_ClientNotes";
			this.memoEdit_ClientNotes.Size = new System.Drawing.Size(241, 37);
			this.memoEdit_ClientNotes.TabIndex = 21;
			this.memoEdit_ClientNotes.TabStop = false;
			//
			// label13
			//
			this.label13.Location = new System.Drawing.Point(303, 89);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(117, 20);
			this.label13.TabIndex = 18;
			this.label13.Text = "Client Reference";
			this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// dateTimeReadOnly_EnteredDateTime
			//
			this.dateTimeReadOnly_EnteredDateTime.BackColor = System.Drawing.Color.DimGray;
			this.dateTimeReadOnly_EnteredDateTime.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_SalesOrder, "EnteredDateTime", true));
			this.dateTimeReadOnly_EnteredDateTime.ForeColor = System.Drawing.Color.Magenta;
			this.dateTimeReadOnly_EnteredDateTime.Location = new System.Drawing.Point(16, 109);
			this.dateTimeReadOnly_EnteredDateTime.Name = "dateTimeReadOnly_EnteredDateTime";
			this.dateTimeReadOnly_EnteredDateTime.ReadOnly = true;
			this.dateTimeReadOnly_EnteredDateTime.Size = new System.Drawing.Size(136, 20);
			this.dateTimeReadOnly_EnteredDateTime.TabIndex = 5;
			this.dateTimeReadOnly_EnteredDateTime.TabStop = false;
			//
			// baseCombo_InvoiceStatus
			//
			this.baseCombo_InvoiceStatus.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource_SalesOrder, "InvoiceStatus", true));
			this.baseCombo_InvoiceStatus.DataSource = null;
			this.baseCombo_InvoiceStatus.DisplayMember = "";
			this.baseCombo_InvoiceStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_InvoiceStatus.Location = new System.Drawing.Point(16, 231);
			this.baseCombo_InvoiceStatus.Name = "baseCombo_InvoiceStatus";
			this.baseCombo_InvoiceStatus.ReadOnly = true;
			this.baseCombo_InvoiceStatus.Size = new System.Drawing.Size(136, 21);
			this.baseCombo_InvoiceStatus.TabIndex = 11;
			this.baseCombo_InvoiceStatus.TabStop = false;
			this.baseCombo_InvoiceStatus.ValueMember = "";
			//
			// label27
			//
			this.label27.Location = new System.Drawing.Point(16, 86);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(136, 20);
			this.label27.TabIndex = 4;
			this.label27.Text = "Entered Date Time";
			this.label27.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// label26
			//
			this.label26.Location = new System.Drawing.Point(16, 211);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(136, 20);
			this.label26.TabIndex = 10;
			this.label26.Text = "Invoice Status";
			this.label26.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// label25
			//
			this.label25.Location = new System.Drawing.Point(16, 170);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(136, 20);
			this.label25.TabIndex = 8;
			this.label25.Text = "Packing Slip Status";
			this.label25.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// label24
			//
			this.label24.Location = new System.Drawing.Point(16, 129);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(136, 20);
			this.label24.TabIndex = 6;
			this.label24.Text = "S/O Status";
			this.label24.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// nameEdit_Code
			//
			this.nameEdit_Code.BackColor = System.Drawing.Color.DimGray;
			this.nameEdit_Code.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_SalesOrder, "Code", true));
			this.nameEdit_Code.ForeColor = System.Drawing.Color.Magenta;
			this.nameEdit_Code.Location = new System.Drawing.Point(16, 29);
			this.nameEdit_Code.Name = "nameEdit_Code";
			this.nameEdit_Code.ReadOnly = true;
			this.nameEdit_Code.Size = new System.Drawing.Size(136, 20);
			this.nameEdit_Code.TabIndex = 2;
			this.nameEdit_Code.TabStop = false;
			//
			// nameEdit_ClientOrderReference
			//
			this.nameEdit_ClientOrderReference.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_SalesOrder, "ClientOrderReference", true));
			this.nameEdit_ClientOrderReference.Location = new System.Drawing.Point(303, 109);
			this.nameEdit_ClientOrderReference.MaxLength = 70;
			this.nameEdit_ClientOrderReference.Name = "nameEdit_ClientOrderReference";
			this.nameEdit_ClientOrderReference.Size = new System.Drawing.Size(117, 20);
			this.nameEdit_ClientOrderReference.TabIndex = 19;
			this.nameEdit_ClientOrderReference.TabStop = false;
			//
			// baseCombo_PackingSlipStatus
			//
			this.baseCombo_PackingSlipStatus.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource_SalesOrder, "PackingSlipStatus", true));
			this.baseCombo_PackingSlipStatus.DataSource = null;
			this.baseCombo_PackingSlipStatus.DisplayMember = "";
			this.baseCombo_PackingSlipStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_PackingSlipStatus.Location = new System.Drawing.Point(16, 190);
			this.baseCombo_PackingSlipStatus.Name = "baseCombo_PackingSlipStatus";
			this.baseCombo_PackingSlipStatus.ReadOnly = true;
			this.baseCombo_PackingSlipStatus.Size = new System.Drawing.Size(136, 21);
			this.baseCombo_PackingSlipStatus.TabIndex = 9;
			this.baseCombo_PackingSlipStatus.TabStop = false;
			this.baseCombo_PackingSlipStatus.ValueMember = "";
			//
			// baseCombo_Status
			//
			this.baseCombo_Status.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource_SalesOrder, "Status", true));
			this.baseCombo_Status.DataSource = null;
			this.baseCombo_Status.DisplayMember = "";
			this.baseCombo_Status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_Status.Location = new System.Drawing.Point(16, 149);
			this.baseCombo_Status.Name = "baseCombo_Status";
			this.baseCombo_Status.ReadOnly = true;
			this.baseCombo_Status.Size = new System.Drawing.Size(136, 21);
			this.baseCombo_Status.TabIndex = 7;
			this.baseCombo_Status.TabStop = false;
			this.baseCombo_Status.ValueMember = "";
			//
			// receivableAccountLookUp_ReceivableAccount
			//
			this.receivableAccountLookUp_ReceivableAccount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_SalesOrder, "ReceivableAccount", true));
			this.receivableAccountLookUp_ReceivableAccount.IntValue = 0;
			this.receivableAccountLookUp_ReceivableAccount.Location = new System.Drawing.Point(179, 69);
			this.receivableAccountLookUp_ReceivableAccount.Name = "receivableAccountLookUp_ReceivableAccount";
			this.receivableAccountLookUp_ReceivableAccount.ReadOnly = false;
			this.receivableAccountLookUp_ReceivableAccount.Size = new System.Drawing.Size(241, 20);
			this.receivableAccountLookUp_ReceivableAccount.TabIndex = 15;
			this.receivableAccountLookUp_ReceivableAccount.Value = 0;
			this.receivableAccountLookUp_ReceivableAccount.Leave += new System.EventHandler(this.receivableAccountLookUp_ReceivableAccount_Leave_1);
			//
			// branchLookUp_Branch
			//
			this.branchLookUp_Branch.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_SalesOrder, "Branch", true));
			this.branchLookUp_Branch.IntValue = 0;
			this.branchLookUp_Branch.Location = new System.Drawing.Point(179, 29);
			this.branchLookUp_Branch.Name = "branchLookUp_Branch";
			this.branchLookUp_Branch.ReadOnly = true;
			this.branchLookUp_Branch.Size = new System.Drawing.Size(241, 20);
			this.branchLookUp_Branch.TabIndex = 13;
			this.branchLookUp_Branch.TabStop = false;
			this.branchLookUp_Branch.Value = 0;
			this.branchLookUp_Branch.Leave += new System.EventHandler(this.branchLookUp_Branch_Leave);
			//
			// staffLookup_EnteredByStaff
			//
			this.staffLookup_EnteredByStaff.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_SalesOrder, "EnteredByStaff", true));
			this.staffLookup_EnteredByStaff.IntValue = 0;
			this.staffLookup_EnteredByStaff.Location = new System.Drawing.Point(16, 69);
			this.staffLookup_EnteredByStaff.Name = "staffLookup_EnteredByStaff";
			this.staffLookup_EnteredByStaff.ReadOnly = true;
			this.staffLookup_EnteredByStaff.Size = new System.Drawing.Size(136, 20);
			this.staffLookup_EnteredByStaff.TabIndex = 3;
			this.staffLookup_EnteredByStaff.TabStop = false;
			this.staffLookup_EnteredByStaff.Value = 0;
			//
			// label12
			//
			this.label12.Location = new System.Drawing.Point(16, 9);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(136, 20);
			this.label12.TabIndex = 0;
			this.label12.Text = "S/O Number";
			this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// label6
			//
			this.label6.Location = new System.Drawing.Point(179, 89);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(100, 20);
			this.label6.TabIndex = 16;
			this.label6.Text = "Client Order No";
			this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// label4
			//
			this.label4.Location = new System.Drawing.Point(179, 129);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(241, 20);
			this.label4.TabIndex = 20;
			this.label4.Text = "Client Notes";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// label3
			//
			this.label3.Location = new System.Drawing.Point(179, 49);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(241, 20);
			this.label3.TabIndex = 14;
			this.label3.Text = "Receivable Account";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// label2
			//
			this.label2.Location = new System.Drawing.Point(179, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(241, 20);
			this.label2.TabIndex = 12;
			this.label2.Text = "Branch";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// label1
			//
			this.label1.Location = new System.Drawing.Point(16, 49);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(136, 20);
			this.label1.TabIndex = 2;
			this.label1.Text = " Entered by";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// label7
			//
			this.label7.Location = new System.Drawing.Point(440, 9);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(122, 20);
			this.label7.TabIndex = 24;
			this.label7.Text = "Total (Exc tax)";
			this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// moneyEdit_TotalIncludingTax
			//
			this.moneyEdit_TotalIncludingTax.BackColor = System.Drawing.Color.DimGray;
			this.moneyEdit_TotalIncludingTax.ForeColor = System.Drawing.Color.Magenta;
			this.moneyEdit_TotalIncludingTax.Location = new System.Drawing.Point(440, 69);
			this.moneyEdit_TotalIncludingTax.Name = "moneyEdit_TotalIncludingTax";
			this.moneyEdit_TotalIncludingTax.ReadOnly = true;
			this.moneyEdit_TotalIncludingTax.Size = new System.Drawing.Size(122, 20);
			this.moneyEdit_TotalIncludingTax.TabIndex = 27;
			this.moneyEdit_TotalIncludingTax.TabStop = false;
			//
			// label54
			//
			this.label54.Location = new System.Drawing.Point(440, 49);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(122, 20);
			this.label54.TabIndex = 26;
			this.label54.Text = "Total (Inc tax)";
			this.label54.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// button_Bought
			//
			this.button_Bought.Location = new System.Drawing.Point(440, 147);
			this.button_Bought.Name = "button_Bought";
			this.button_Bought.Size = new System.Drawing.Size(122, 23);
			this.button_Bought.TabIndex = 103;
			this.button_Bought.Text = "Bought";
			this.button_Bought.UseVisualStyleBackColor = true;
			this.button_Bought.Click += new System.EventHandler(this.button_Bought_Click);
			//
			// button_Sold
			//
			this.button_Sold.Location = new System.Drawing.Point(440, 178);
			this.button_Sold.Name = "button_Sold";
			this.button_Sold.Size = new System.Drawing.Size(122, 23);
			this.button_Sold.TabIndex = 104;
			this.button_Sold.Text = "Sold";
			this.button_Sold.UseVisualStyleBackColor = true;
			this.button_Sold.Click += new System.EventHandler(this.button_Sold_Click);
			//
			// button_ViewStock
			//
			this.button_ViewStock.Location = new System.Drawing.Point(440, 212);
			this.button_ViewStock.Name = "button_ViewStock";
			this.button_ViewStock.Size = new System.Drawing.Size(122, 23);
			this.button_ViewStock.TabIndex = 105;
			this.button_ViewStock.Text = "View Stock";
			this.button_ViewStock.UseVisualStyleBackColor = true;
			this.button_ViewStock.Click += new System.EventHandler(this.button_ViewStock_Click);
			//
			// button_HoldOnOff
			//
			this.button_HoldOnOff.Location = new System.Drawing.Point(440, 121);
			this.button_HoldOnOff.Name = "button_HoldOnOff";
			this.button_HoldOnOff.Size = new System.Drawing.Size(122, 20);
			this.button_HoldOnOff.TabIndex = 106;
			this.button_HoldOnOff.TabStop = false;
			this.button_HoldOnOff.Text = "Hold On/Off";
			this.button_HoldOnOff.UseVisualStyleBackColor = true;
			this.button_HoldOnOff.Click += new System.EventHandler(this.button_HoldOnOff_Click);
			//
			// baseCombo_InvoiceCreateTime1
			//
			this.baseCombo_InvoiceCreateTime1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource_SalesOrder, "InvoiceCreateTime", true));
			this.baseCombo_InvoiceCreateTime1.DataSource = null;
			this.baseCombo_InvoiceCreateTime1.DisplayMember = "";
			this.baseCombo_InvoiceCreateTime1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_InvoiceCreateTime1.Location = new System.Drawing.Point(440, 95);
			this.baseCombo_InvoiceCreateTime1.Name = "baseCombo_InvoiceCreateTime1";
			this.baseCombo_InvoiceCreateTime1.ReadOnly = true;
			this.baseCombo_InvoiceCreateTime1.Size = new System.Drawing.Size(122, 21);
			this.baseCombo_InvoiceCreateTime1.TabIndex = 107;
			this.baseCombo_InvoiceCreateTime1.TabStop = false;
			this.baseCombo_InvoiceCreateTime1.ValueMember = "";
			//
			// switchEdit1
			//
			this.switchEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_SalesOrder, "MustInvoiceInCurrentReceivableMonth", true));
			this.switchEdit1.Location = new System.Drawing.Point(580, 214);
			this.switchEdit1.Name = "switchEdit1";
			this.switchEdit1.Size = new System.Drawing.Size(199, 20);
			this.switchEdit1.TabIndex = 1;
			this.switchEdit1.Text = "Invoice in Current Receivable Month";
			this.switchEdit1.UseVisualStyleBackColor = true;
			//
			// label56
			//
			this.label56.Location = new System.Drawing.Point(565, 240);
			this.label56.Name = "label56";
			this.label56.Size = new System.Drawing.Size(115, 20);
			this.label56.TabIndex = 109;
			this.label56.Text = "Required Invoice Date";
			this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// dateEdit1
			//
			this.dateEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_SalesOrder, "RequiredInvoiceDate", true));
			this.dateEdit1.Location = new System.Drawing.Point(679, 240);
			this.dateEdit1.Name = "dateEdit1";
			this.dateEdit1.Size = new System.Drawing.Size(100, 20);
			this.dateEdit1.TabIndex = 108;
			this.dateEdit1.Leave += new System.EventHandler(this.dateEdit1_Leave);
			//
			// SalesOrderMarginEdit
			//
			this.AcceptButton = null;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 573);
			this.Controls.Add(this.label56);
			this.Controls.Add(this.dateEdit1);
			this.Controls.Add(this.switchEdit1);
			this.Controls.Add(this.baseCombo_InvoiceCreateTime1);
			this.Controls.Add(this.button_HoldOnOff);
			this.Controls.Add(this.button_ViewStock);
			this.Controls.Add(this.button_Sold);
			this.Controls.Add(this.button_Bought);
			this.Controls.Add(this.moneyEdit_TotalIncludingTax);
			this.Controls.Add(this.label54);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.upperCaseEdit_ClientOrderNo);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.memoEdit_InternalNotes);
			this.Controls.Add(this.nameEdit_ClientOrderReference);
			this.Controls.Add(this.dataGridViewBase_Lines);
			this.Controls.Add(this.receivableAccountLookUp_ReceivableAccount);
			this.Controls.Add(this.dateTimeReadOnly_EnteredDateTime);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.memoEdit_ClientNotes);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.branchLookUp_Branch);
			this.Controls.Add(this.label27);
			this.Controls.Add(this.staffLookup_EnteredByStaff);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.button_SaveAndEditNext);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.button_ConfirmMarginNoPoints);
			this.Controls.Add(this.baseCombo_InvoiceStatus);
			this.Controls.Add(this.label26);
			this.Controls.Add(this.label24);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.nameEdit_Code);
			this.Controls.Add(this.label25);
			this.Controls.Add(this.baseCombo_MarginStatus);
			this.Controls.Add(this.label51);
			this.Controls.Add(this.button_ConfirmMargin);
			this.Controls.Add(this.staffLookup_MarginApprovedBy);
			this.Controls.Add(this.baseCombo_PackingSlipStatus);
			this.Controls.Add(this.baseCombo_Status);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.moneyEdit_TotalExcludingTax);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label53);
			this.Controls.Add(this.label50);
			this.Controls.Add(this.label49);
			this.Controls.Add(this.percentEdit_Margin);
			this.MinimumSize = new System.Drawing.Size(0, 0);
			this.Name = "SalesOrderMarginEdit";
			this.Text = "Sales Order Margin Edit";
			this.Load += new System.EventHandler(this.SalesOrderEdit_Load);
			this.Controls.SetChildIndex(this.percentEdit_Margin, 0);
			this.Controls.SetChildIndex(this.label49, 0);
			this.Controls.SetChildIndex(this.label50, 0);
			this.Controls.SetChildIndex(this.label53, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.moneyEdit_TotalExcludingTax, 0);
			this.Controls.SetChildIndex(this.label12, 0);
			this.Controls.SetChildIndex(this.baseCombo_Status, 0);
			this.Controls.SetChildIndex(this.baseCombo_PackingSlipStatus, 0);
			this.Controls.SetChildIndex(this.staffLookup_MarginApprovedBy, 0);
			this.Controls.SetChildIndex(this.button_ConfirmMargin, 0);
			this.Controls.SetChildIndex(this.label51, 0);
			this.Controls.SetChildIndex(this.baseCombo_MarginStatus, 0);
			this.Controls.SetChildIndex(this.label25, 0);
			this.Controls.SetChildIndex(this.nameEdit_Code, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label24, 0);
			this.Controls.SetChildIndex(this.label26, 0);
			this.Controls.SetChildIndex(this.baseCombo_InvoiceStatus, 0);
			this.Controls.SetChildIndex(this.button_ConfirmMarginNoPoints, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.button_SaveAndEditNext, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.staffLookup_EnteredByStaff, 0);
			this.Controls.SetChildIndex(this.label27, 0);
			this.Controls.SetChildIndex(this.branchLookUp_Branch, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			this.Controls.SetChildIndex(this.memoEdit_ClientNotes, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.dateTimeReadOnly_EnteredDateTime, 0);
			this.Controls.SetChildIndex(this.receivableAccountLookUp_ReceivableAccount, 0);
			this.Controls.SetChildIndex(this.dataGridViewBase_Lines, 0);
			this.Controls.SetChildIndex(this.nameEdit_ClientOrderReference, 0);
			this.Controls.SetChildIndex(this.memoEdit_InternalNotes, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.label13, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit_ClientOrderNo, 0);
			this.Controls.SetChildIndex(this.label7, 0);
			this.Controls.SetChildIndex(this.label54, 0);
			this.Controls.SetChildIndex(this.moneyEdit_TotalIncludingTax, 0);
			this.Controls.SetChildIndex(this.button_Bought, 0);
			this.Controls.SetChildIndex(this.button_Sold, 0);
			this.Controls.SetChildIndex(this.button_ViewStock, 0);
			this.Controls.SetChildIndex(this.button_HoldOnOff, 0);
			this.Controls.SetChildIndex(this.baseCombo_InvoiceCreateTime1, 0);
			this.Controls.SetChildIndex(this.switchEdit1, 0);
			this.Controls.SetChildIndex(this.dateEdit1, 0);
			this.Controls.SetChildIndex(this.label56, 0);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource_SalesOrder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Lines)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource_SalesOrderLines)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
