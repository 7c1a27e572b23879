using System;
using System.Windows.Forms;

namespace Veldazo
{
	public partial class SalesOrderEdit
	{
		private System.Windows.Forms.Label label61;
		private System.Windows.Forms.Label label62;
		private System.Windows.Forms.Label label63;
		private System.Windows.Forms.Label label64;
		private System.Windows.Forms.Label label65;

		/// <summary>
		/// Creates the controls that SalesOrderEdit.cs declares, with their bindings and event wiring.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage_SalesOrder = new System.Windows.Forms.TabPage();
			this.tabPage_CashSalePaymentDetails = new System.Windows.Forms.TabPage();
			this.bindingSource_SalesOrder = new System.Windows.Forms.BindingSource(this.components);
			this.groupBox_SalesOrderDetails = new System.Windows.Forms.GroupBox();
			this.button_LockOnOff = new Button();
			this.button_HoldOnOff = new Button();
			this.button_InvoiceAndPrint = new Button();
			this.baseCombo_PackingSlipStatus = new Veldazo.BaseCombo();
			this.baseCombo_Status = new Veldazo.BaseCombo();
			this.dateEdit_RequiredDate = new Veldazo.DateEdit();
			this.receivableAccountLookUp_ReceivableAccount = new Veldazo.ReceivableAccountLookUp();
			this.branchLookUp_Branch = new Veldazo.BranchLookUp();
			this.label12 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.button_AddSupplied = new Button();
			this.quantityEdit_Quantity = new Veldazo.QuantityEdit();
			this.nameEdit_CopyLineClientNotes = new Veldazo.NameEdit();
			this.label19 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.dataGridViewBase_Lines = new Veldazo.DataGridViewBase();
			this.label23 = new System.Windows.Forms.Label();
			this.nameEdit_ClientOrderReference = new Veldazo.NameEdit();
			this.nameEdit_Code = new Veldazo.NameEdit();
			this.label25 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.baseCombo_InvoiceStatus = new Veldazo.BaseCombo();
			this.dateTimeReadOnly_EnteredDateTime = new Veldazo.DateTimeReadOnly();
			this.label13 = new System.Windows.Forms.Label();
			this.nameEdit_TakenBy = new Veldazo.NameEdit();
			this.memoEdit_ClientNotes = new Veldazo.MemoEdit();
			this.memoEdit_InternalNotes = new Veldazo.MemoEdit();
			this.label5 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.receivableAccountDeliveryAddressLookUp_DeliveryAddress = new Veldazo.ReceivableAccountDeliveryAddressLookUp();
			this.switchEdit_HoldUntilComplete = new Veldazo.SwitchEdit();
			this.button_ApproOnOff = new Button();
			this.button_AddStock = new Button();
			this.button_AddToFollow = new Button();
			this.button_SupplyAvailable = new Button();
			this.label10 = new System.Windows.Forms.Label();
			this.baseCombo_CashSalePaymentMethod = new Veldazo.BaseCombo();
			this.moneyEdit_ExpectedInvoiceTotal = new Veldazo.MoneyEdit();
			this.label11 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.baseCombo_CashSaleSecondaryPaymentMethod = new Veldazo.BaseCombo();
			this.moneyEdit_AmountTendered = new Veldazo.MoneyEdit();
			this.label14 = new System.Windows.Forms.Label();
			this.moneyEdit_PrimaryPaymentAmount = new Veldazo.MoneyEdit();
			this.label28 = new System.Windows.Forms.Label();
			this.moneyEdit_CashSaleAdjustedInvoiceTotal = new Veldazo.MoneyEdit();
			this.label21 = new System.Windows.Forms.Label();
			this.moneyEdit_ChangeAmount = new Veldazo.MoneyEdit();
			this.label20 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.upperCaseEdit_ChequeBank = new Veldazo.UpperCaseEdit();
			this.label30 = new System.Windows.Forms.Label();
			this.upperCaseEdit_ChequeDrawer = new Veldazo.UpperCaseEdit();
			this.label32 = new System.Windows.Forms.Label();
			this.upperCaseEdit_ChequeBranch = new Veldazo.UpperCaseEdit();
			this.label31 = new System.Windows.Forms.Label();
			this.moneyEdit_SecondaryPaymentAmount = new Veldazo.MoneyEdit();
			this.label33 = new System.Windows.Forms.Label();
			this.memoEdit_OverrideBillToAddress = new Veldazo.MemoEdit();
			this.label35 = new System.Windows.Forms.Label();
			this.nameEdit_OverrideBillToName = new Veldazo.NameEdit();
			this.label34 = new System.Windows.Forms.Label();
			this.button_SavePrintInvoiceRecordReceipt = new Button();
			this.tabPage_PromotionPointPackingSlipsInvoices = new System.Windows.Forms.TabPage();
			this.label37 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.baseCombo_PackingSlipFormat = new Veldazo.BaseCombo();
			this.label40 = new System.Windows.Forms.Label();
			this.baseCombo_InvoiceCreateTime = new Veldazo.BaseCombo();
			this.label39 = new System.Windows.Forms.Label();
			this.memoEdit_OverrideDeliveryAddress = new Veldazo.MemoEdit();
			this.label42 = new System.Windows.Forms.Label();
			this.label41 = new System.Windows.Forms.Label();
			this.rateEdit_OverridePointsValue = new Veldazo.RateEdit();
			this.label43 = new System.Windows.Forms.Label();
			this.salesPromotionLookUp_SalesPromotion = new Veldazo.SalesPromotionLookUp();
			this.baseCombo_PointsMethod = new Veldazo.BaseCombo();
			this.label46 = new System.Windows.Forms.Label();
			this.label45 = new System.Windows.Forms.Label();
			this.label44 = new System.Windows.Forms.Label();
			this.dateEditReadOnly_FirstInvoicedDate = new Veldazo.DateEditReadOnly();
			this.label47 = new System.Windows.Forms.Label();
			this.dateEditReadOnly_LastDeliveredDate = new Veldazo.DateEditReadOnly();
			this.dateEditReadOnly_FirstDeliveredDate = new Veldazo.DateEditReadOnly();
			this.dateEditReadOnly_LastInvoicedDate = new Veldazo.DateEditReadOnly();
			this.label48 = new System.Windows.Forms.Label();
			this.dataGridViewBase_PackingSlips = new Veldazo.DataGridViewBase();
			this.button_PrintPackingSlip = new Button();
			this.button_PreviewPackingSlip = new Button();
			this.button_PreviewConsolidatedPackingSlip = new Button();
			this.button_PrintConsolidatedPackingSlip = new Button();
			this.groupBox_SendConsolidedPackingSlips = new System.Windows.Forms.GroupBox();
			this.button_SendConsolidatedPackingSlips = new Button();
			this.contactPointLookUp1 = new Veldazo.ContactPointLookUp();
			this.button_SavePrintConsolidatePackingSlipCreateInvoice = new Button();
			this.button_PreviewInvoice = new Button();
			this.dataGridViewBase_Invoices = new Veldazo.DataGridViewBase();
			this.button_CopySalesOrder = new Button();
			this.button_PrintPickList = new Button();
			this.tabPage_Margin = new System.Windows.Forms.TabPage();
			this.dataGridViewBase_MarginAnalysis = new Veldazo.DataGridViewBase();
			this.label49 = new System.Windows.Forms.Label();
			this.label51 = new System.Windows.Forms.Label();
			this.staffLookup_MarginApprovedBy = new Veldazo.StaffLookup();
			this.label50 = new System.Windows.Forms.Label();
			this.percentEdit_Margin = new Veldazo.PercentEdit();
			this.button_ConfirmMargin = new Button();
			this.baseCombo_MarginStatus = new Veldazo.BaseCombo();
			this.button_ConfirmMarginNoPoints = new Button();
			this.tabPage_OrderGoods = new System.Windows.Forms.TabPage();
			this.dataGridViewBase_AssociatedPurchaseOrders = new Veldazo.DataGridViewBase();
			this.dataGridViewBase_ToOrder = new Veldazo.DataGridViewBase();
			this.button_SetSupplier = new Button();
			this.label52 = new System.Windows.Forms.Label();
			this.payableAccountLookUp_POPayableAccount = new Veldazo.PayableAccountLookUp();
			this.button_ResetReviewedStatus = new Button();
			this.button_CreatePurchaseOrders = new Button();
			this.label53 = new System.Windows.Forms.Label();
			this.moneyEdit_TotalExcludingTax = new Veldazo.MoneyEdit();
			this.moneyEdit_TotalIncludingTax = new Veldazo.MoneyEdit();
			this.label54 = new System.Windows.Forms.Label();
			this.moneyEdit_ExpectedCashSaleTotal = new Veldazo.MoneyEdit();
			this.label55 = new System.Windows.Forms.Label();
			this.bindingSource_SalesOrderLines = new System.Windows.Forms.BindingSource(this.components);
			this.receivableAccountLookUp_OverrideBillToReceivableAccount = new Veldazo.ReceivableAccountLookUp();
			this.upperCaseEdit_LineOrderNo = new Veldazo.UpperCaseEdit();
			this.upperCaseEdit_UnitDescription = new Veldazo.UpperCaseEdit();
			this.baseCombo_InvoiceCreateTime1 = new Veldazo.BaseCombo();
			this.stockLookUp_Stock = new Veldazo.StockLookUp();
			this.upperCaseEdit_ClientOrderNo = new Veldazo.UpperCaseEdit();
			this.generalTextEdit_LastCashSaleDetails = new Veldazo.GeneralTextEdit();
			this.staffLookup_EnteredByStaff = new Veldazo.StaffLookup();
			this.button_NationalStock = new Button();
			this.button_SaveAndEditNext = new Button();
			this.staffLookup_PackingSlipStaff = new Veldazo.StaffLookup();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.button_SendInvoice = new Button();
			this.contactPointLookUp_ForInvoice = new Veldazo.ContactPointLookUp();
			this.label22 = new System.Windows.Forms.Label();
			this.salesQuoteLookUp1 = new Veldazo.SalesQuoteLookUp();
			this.truckLookUp1 = new Veldazo.TruckLookUp();
			this.label_Truck = new System.Windows.Forms.Label();
			this.button_PrintInvoice = new Button();
			this.button_PrintJobCard = new Button();
			this.button_PrintSalesOrderInvoice = new Button();
			this.button_EmailSalesOrder = new Button();
			this.label38 = new System.Windows.Forms.Label();
			this.generalTextEdit_EmailSalesOrderDetails = new Veldazo.GeneralTextEdit();
			this.button_PreviewSalesOrderInvoice = new Button();
			this.switchEdit_InvoiceInCurrentReceivableMonth = new Veldazo.SwitchEdit();
			this.label56 = new System.Windows.Forms.Label();
			this.dateEdit_RequiredInvoiceDate = new Veldazo.DateEdit();
			this.label57 = new System.Windows.Forms.Label();
			this.staffLookup_LastApprovedBy = new Veldazo.StaffLookup();
			this.label58 = new System.Windows.Forms.Label();
			this.dateTimeReadOnly_MarginApprovedDateTime = new Veldazo.DateTimeReadOnly();
			this.baseCombo_SalesOrderBackOrderPackingSlipWatermarkSelection = new Veldazo.BaseCombo();
			this.label59 = new System.Windows.Forms.Label();
			this.nameEdit_OrderedBy = new Veldazo.NameEdit();
			this.label60 = new System.Windows.Forms.Label();
			this.colWarningMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColOverrideClientOrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColStockCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colOrdered = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDeliveredToday = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colBackOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDiscountPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colNettPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colTotalInc = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colAdditionalClientNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colPriceRef = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colSort = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCostPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCostPriceMarginReport = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column9 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.colTakenBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDispatchedDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colInvoiceCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colInvoiceBillToReceivableAccount = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colInvoiceAccountTransactionDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colInvoiceDeliveryDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colPriceRefMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colStockMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colOrderedMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colPriceMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDiscountPercentMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colNettPriceMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCostPriceMarginReportMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colMarginMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colSellAmountMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCostAmountMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCodeAO = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colOrderDateAO = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colPurchaseOrderStatusAO = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colBranchAO = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colPayableAccountAO = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colStaffAO = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colSupplierNotesAO = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colInternalNotesAO = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colSortOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColReviewCheckBokColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.colStockCodeOG = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label61 = new System.Windows.Forms.Label();
			this.label62 = new System.Windows.Forms.Label();
			this.label63 = new System.Windows.Forms.Label();
			this.label64 = new System.Windows.Forms.Label();
			this.label65 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Lines)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_PackingSlips)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Invoices)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_MarginAnalysis)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_AssociatedPurchaseOrders)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_ToOrder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource_SalesOrder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource_SalesOrderLines)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.SuspendLayout();
			//
			// tabControl1
			//
			this.tabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tabControl1.Controls.AddRange(new System.Windows.Forms.Control[] {this.tabPage_SalesOrder, this.tabPage_CashSalePaymentDetails, this.tabPage_PromotionPointPackingSlipsInvoices, this.tabPage_Margin, this.tabPage_OrderGoods});
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(1100, 700);
			this.tabControl1.TabIndex = 0;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.baseTabControl1_SelectedIndexChanged_1);
			//
			// tabPage_SalesOrder
			//
			this.tabPage_SalesOrder.Name = "tabPage_SalesOrder";
			this.tabPage_SalesOrder.Text = "Sales Order";
			//
			// tabPage_CashSalePaymentDetails
			//
			this.tabPage_CashSalePaymentDetails.Name = "tabPage_CashSalePaymentDetails";
			this.tabPage_CashSalePaymentDetails.Text = "Cash Sale Payment";
			//
			// tabPage_PromotionPointPackingSlipsInvoices
			//
			this.tabPage_PromotionPointPackingSlipsInvoices.Name = "tabPage_PromotionPointPackingSlipsInvoices";
			this.tabPage_PromotionPointPackingSlipsInvoices.Text = "Points, Packing Slips, Invoices";
			//
			// tabPage_Margin
			//
			this.tabPage_Margin.Name = "tabPage_Margin";
			this.tabPage_Margin.Text = "Margin";
			//
			// tabPage_OrderGoods
			//
			this.tabPage_OrderGoods.Name = "tabPage_OrderGoods";
			this.tabPage_OrderGoods.Text = "Order Goods";
			//
			// label12
			//
			this.label12.Location = new System.Drawing.Point(8, 21);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(140, 13);
			this.label12.TabIndex = 1;
			this.label12.Text = "Account";
			this.label12.AutoSize = true;
			//
			// receivableAccountLookUp_ReceivableAccount
			//
			this.receivableAccountLookUp_ReceivableAccount.Location = new System.Drawing.Point(153, 18);
			this.receivableAccountLookUp_ReceivableAccount.Name = "receivableAccountLookUp_ReceivableAccount";
			this.receivableAccountLookUp_ReceivableAccount.Size = new System.Drawing.Size(200, 20);
			this.receivableAccountLookUp_ReceivableAccount.TabIndex = 2;
			this.receivableAccountLookUp_ReceivableAccount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_SalesOrder, "ReceivableAccount", true));
			this.receivableAccountLookUp_ReceivableAccount.Leave += new System.EventHandler(this.receivableAccountLookUp_ReceivableAccount_Leave_1);
			//
			// label9
			//
			this.label9.Location = new System.Drawing.Point(368, 21);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(140, 13);
			this.label9.TabIndex = 3;
			this.label9.Text = "Delivery Address";
			this.label9.AutoSize = true;
			//
			// receivableAccountDeliveryAddressLookUp_DeliveryAddress
			//
			this.receivableAccountDeliveryAddressLookUp_DeliveryAddress.Location = new System.Drawing.Point(513, 18);
			this.receivableAccountDeliveryAddressLookUp_DeliveryAddress.Name = "receivableAccountDeliveryAddressLookUp_DeliveryAddress";
			this.receivableAccountDeliveryAddressLookUp_DeliveryAddress.Size = new System.Drawing.Size(200, 20);
			this.receivableAccountDeliveryAddressLookUp_DeliveryAddress.TabIndex = 4;
			this.receivableAccountDeliveryAddressLookUp_DeliveryAddress.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_SalesOrder, "DeliveryAddress", true));
			//
			// label7
			//
			this.label7.Location = new System.Drawing.Point(728, 21);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(140, 13);
			this.label7.TabIndex = 5;
			this.label7.Text = "Branch";
			this.label7.AutoSize = true;
			//
			// branchLookUp_Branch
			//
			this.branchLookUp_Branch.Location = new System.Drawing.Point(873, 18);
			this.branchLookUp_Branch.Name = "branchLookUp_Branch";
			this.branchLookUp_Branch.Size = new System.Drawing.Size(200, 20);
			this.branchLookUp_Branch.TabIndex = 6;
			this.branchLookUp_Branch.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_SalesOrder, "Branch", true));
			this.branchLookUp_Branch.Leave += new System.EventHandler(this.branchLookUp_Branch_Leave);
			//
			// label6
			//
			this.label6.Location = new System.Drawing.Point(8, 45);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(140, 13);
			this.label6.TabIndex = 7;
			this.label6.Text = "Code";
			this.label6.AutoSize = true;
			//
			// nameEdit_Code
			//
			this.nameEdit_Code.Location = new System.Drawing.Point(153, 42);
			this.nameEdit_Code.Name = "nameEdit_Code";
			this.nameEdit_Code.Size = new System.Drawing.Size(200, 20);
			this.nameEdit_Code.TabIndex = 8;
			this.nameEdit_Code.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_SalesOrder, "Code", true));
			//
			// label4
			//
			this.label4.Location = new System.Drawing.Point(368, 45);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(140, 13);
			this.label4.TabIndex = 9;
			this.label4.Text = "Client Order No";
			this.label4.AutoSize = true;
			//
			// upperCaseEdit_ClientOrderNo
			//
			this.upperCaseEdit_ClientOrderNo.Location = new System.Drawing.Point(513, 42);
			this.upperCaseEdit_ClientOrderNo.Name = "upperCaseEdit_ClientOrderNo";
			this.upperCaseEdit_ClientOrderNo.Size = new System.Drawing.Size(200, 20);
			this.upperCaseEdit_ClientOrderNo.TabIndex = 10;
			this.upperCaseEdit_ClientOrderNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_SalesOrder, "ClientOrderNo", true));
			this.upperCaseEdit_ClientOrderNo.Leave += new System.EventHandler(this.upperCaseEdit_ClientOrderNo_Leave_1);
			//
			// label3
			//
			this.label3.Location = new System.Drawing.Point(728, 45);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(140, 13);
			this.label3.TabIndex = 11;
			this.label3.Text = "Client Reference";
			this.label3.AutoSize = true;
			//
			// nameEdit_ClientOrderReference
			//
			this.nameEdit_ClientOrderReference.Location = new System.Drawing.Point(873, 42);
			this.nameEdit_ClientOrderReference.Name = "nameEdit_ClientOrderReference";
			this.nameEdit_ClientOrderReference.Size = new System.Drawing.Size(200, 20);
			this.nameEdit_ClientOrderReference.TabIndex = 12;
			this.nameEdit_ClientOrderReference.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_SalesOrder, "ClientOrderReference", true));
			//
			// label2
			//
			this.label2.Location = new System.Drawing.Point(8, 69);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(140, 13);
			this.label2.TabIndex = 13;
			this.label2.Text = "Taken By";
			this.label2.AutoSize = true;
			//
			// nameEdit_TakenBy
			//
			this.nameEdit_TakenBy.Location = new System.Drawing.Point(153, 66);
			this.nameEdit_TakenBy.Name = "nameEdit_TakenBy";
			this.nameEdit_TakenBy.Size = new System.Drawing.Size(200, 20);
			this.nameEdit_TakenBy.TabIndex = 14;
			this.nameEdit_TakenBy.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_SalesOrder, "TakenBy", true));
			//
			// label1
			//
			this.label1.Location = new System.Drawing.Point(368, 69);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(140, 13);
			this.label1.TabIndex = 15;
			this.label1.Text = "Ordered By";
			this.label1.AutoSize = true;
			//
			// nameEdit_OrderedBy
			//
			this.nameEdit_OrderedBy.Location = new System.Drawing.Point(513, 66);
			this.nameEdit_OrderedBy.Name = "nameEdit_OrderedBy";
			this.nameEdit_OrderedBy.Size = new System.Drawing.Size(200, 20);
			this.nameEdit_OrderedBy.TabIndex = 16;
			this.nameEdit_OrderedBy.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_SalesOrder, "OrderedBy", true));
			//
			// label19
			//
			this.label19.Location = new System.Drawing.Point(728, 69);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(140, 13);
			this.label19.TabIndex = 17;
			this.label19.Text = "Entered By Staff";
			this.label19.AutoSize = true;
			//
			// staffLookup_EnteredByStaff
			//
			this.staffLookup_EnteredByStaff.Location = new System.Drawing.Point(873, 66);
			this.staffLookup_EnteredByStaff.Name = "staffLookup_EnteredByStaff";
			this.staffLookup_EnteredByStaff.Size = new System.Drawing.Size(200, 20);
			this.staffLookup_EnteredByStaff.TabIndex = 18;
			this.staffLookup_EnteredByStaff.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_SalesOrder, "EnteredByStaff", true));
			this.staffLookup_EnteredByStaff.Leave += new System.EventHandler(this.staffLookup_EnteredByStaff_Leave);
			//
			// label18
			//
			this.label18.Location = new System.Drawing.Point(8, 93);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(140, 13);
			this.label18.TabIndex = 19;
			this.label18.Text = "Packing Slip Staff";
			this.label18.AutoSize = true;
			//
			// staffLookup_PackingSlipStaff
			//
			this.staffLookup_PackingSlipStaff.Location = new System.Drawing.Point(153, 90);
			this.staffLookup_PackingSlipStaff.Name = "staffLookup_PackingSlipStaff";
			this.staffLookup_PackingSlipStaff.Size = new System.Drawing.Size(200, 20);
			this.staffLookup_PackingSlipStaff.TabIndex = 20;
			this.staffLookup_PackingSlipStaff.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_SalesOrder, "ThisPackingSlipStaff", true));
			this.staffLookup_PackingSlipStaff.Leave += new System.EventHandler(this.staffLookup_PackingSlipStaff_Leave);
			//
			// label17
			//
			this.label17.Location = new System.Drawing.Point(368, 93);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(140, 13);
			this.label17.TabIndex = 21;
			this.label17.Text = "Required Date";
			this.label17.AutoSize = true;
			//
			// dateEdit_RequiredDate
			//
			this.dateEdit_RequiredDate.Location = new System.Drawing.Point(513, 90);
			this.dateEdit_RequiredDate.Name = "dateEdit_RequiredDate";
			this.dateEdit_RequiredDate.Size = new System.Drawing.Size(200, 20);
			this.dateEdit_RequiredDate.TabIndex = 22;
			this.dateEdit_RequiredDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_SalesOrder, "RequiredDate", true));
			//
			// label16
			//
			this.label16.Location = new System.Drawing.Point(728, 93);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(140, 13);
			this.label16.TabIndex = 23;
			this.label16.Text = "Invoice Date";
			this.label16.AutoSize = true;
			//
			// dateEdit_RequiredInvoiceDate
			//
			this.dateEdit_RequiredInvoiceDate.Location = new System.Drawing.Point(873, 90);
			this.dateEdit_RequiredInvoiceDate.Name = "dateEdit_RequiredInvoiceDate";
			this.dateEdit_RequiredInvoiceDate.Size = new System.Drawing.Size(200, 20);
			this.dateEdit_RequiredInvoiceDate.TabIndex = 24;
			this.dateEdit_RequiredInvoiceDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_SalesOrder, "RequiredInvoiceDate", true));
			this.dateEdit_RequiredInvoiceDate.Leave += new System.EventHandler(this.dateEdit_RequiredInvoiceDate_Leave);
			//
			// label23
			//
			this.label23.Location = new System.Drawing.Point(8, 117);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(140, 13);
			this.label23.TabIndex = 25;
			this.label23.Text = "Invoice This Month";
			this.label23.AutoSize = true;
			//
			// switchEdit_InvoiceInCurrentReceivableMonth
			//
			this.switchEdit_InvoiceInCurrentReceivableMonth.Location = new System.Drawing.Point(153, 114);
			this.switchEdit_InvoiceInCurrentReceivableMonth.Name = "switchEdit_InvoiceInCurrentReceivableMonth";
			this.switchEdit_InvoiceInCurrentReceivableMonth.Size = new System.Drawing.Size(200, 20);
			this.switchEdit_InvoiceInCurrentReceivableMonth.TabIndex = 26;
			this.switchEdit_InvoiceInCurrentReceivableMonth.Text = "";
			this.switchEdit_InvoiceInCurrentReceivableMonth.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_SalesOrder, "MustInvoiceInCurrentReceivableMonth", true));
			//
			// label25
			//
			this.label25.Location = new System.Drawing.Point(368, 117);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(140, 13);
			this.label25.TabIndex = 27;
			this.label25.Text = "Status";
			this.label25.AutoSize = true;
			//
			// baseCombo_Status
			//
			this.baseCombo_Status.Location = new System.Drawing.Point(513, 114);
			this.baseCombo_Status.Name = "baseCombo_Status";
			this.baseCombo_Status.Size = new System.Drawing.Size(200, 20);
			this.baseCombo_Status.TabIndex = 28;
			this.baseCombo_Status.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource_SalesOrder, "Status", true));
			//
			// label24
			//
			this.label24.Location = new System.Drawing.Point(728, 117);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(140, 13);
			this.label24.TabIndex = 29;
			this.label24.Text = "Packing Slip Status";
			this.label24.AutoSize = true;
			//
			// baseCombo_PackingSlipStatus
			//
			this.baseCombo_PackingSlipStatus.Location = new System.Drawing.Point(873, 114);
			this.baseCombo_PackingSlipStatus.Name = "baseCombo_PackingSlipStatus";
			this.baseCombo_PackingSlipStatus.Size = new System.Drawing.Size(200, 20);
			this.baseCombo_PackingSlipStatus.TabIndex = 30;
			this.baseCombo_PackingSlipStatus.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource_SalesOrder, "PackingSlipStatus", true));
			//
			// label26
			//
			this.label26.Location = new System.Drawing.Point(8, 141);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(140, 13);
			this.label26.TabIndex = 31;
			this.label26.Text = "Invoice Status";
			this.label26.AutoSize = true;
			//
			// baseCombo_InvoiceStatus
			//
			this.baseCombo_InvoiceStatus.Location = new System.Drawing.Point(153, 138);
			this.baseCombo_InvoiceStatus.Name = "baseCombo_InvoiceStatus";
			this.baseCombo_InvoiceStatus.Size = new System.Drawing.Size(200, 20);
			this.baseCombo_InvoiceStatus.TabIndex = 32;
			this.baseCombo_InvoiceStatus.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource_SalesOrder, "InvoiceStatus", true));
			//
			// label27
			//
			this.label27.Location = new System.Drawing.Point(368, 141);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(140, 13);
			this.label27.TabIndex = 33;
			this.label27.Text = "Invoice Create Time";
			this.label27.AutoSize = true;
			//
			// baseCombo_InvoiceCreateTime1
			//
			this.baseCombo_InvoiceCreateTime1.Location = new System.Drawing.Point(513, 138);
			this.baseCombo_InvoiceCreateTime1.Name = "baseCombo_InvoiceCreateTime1";
			this.baseCombo_InvoiceCreateTime1.Size = new System.Drawing.Size(200, 20);
			this.baseCombo_InvoiceCreateTime1.TabIndex = 34;
			this.baseCombo_InvoiceCreateTime1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource_SalesOrder, "InvoiceCreateTime", true));
			//
			// label13
			//
			this.label13.Location = new System.Drawing.Point(728, 141);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(140, 13);
			this.label13.TabIndex = 35;
			this.label13.Text = "Entered Date Time";
			this.label13.AutoSize = true;
			//
			// dateTimeReadOnly_EnteredDateTime
			//
			this.dateTimeReadOnly_EnteredDateTime.Location = new System.Drawing.Point(873, 138);
			this.dateTimeReadOnly_EnteredDateTime.Name = "dateTimeReadOnly_EnteredDateTime";
			this.dateTimeReadOnly_EnteredDateTime.Size = new System.Drawing.Size(200, 20);
			this.dateTimeReadOnly_EnteredDateTime.TabIndex = 36;
			this.dateTimeReadOnly_EnteredDateTime.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_SalesOrder, "EnteredDateTime", true));
			//
			// label5
			//
			this.label5.Location = new System.Drawing.Point(8, 165);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(140, 13);
			this.label5.TabIndex = 37;
			this.label5.Text = "Hold Until Complete";
			this.label5.AutoSize = true;
			//
			// switchEdit_HoldUntilComplete
			//
			this.switchEdit_HoldUntilComplete.Location = new System.Drawing.Point(153, 162);
			this.switchEdit_HoldUntilComplete.Name = "switchEdit_HoldUntilComplete";
			this.switchEdit_HoldUntilComplete.Size = new System.Drawing.Size(200, 20);
			this.switchEdit_HoldUntilComplete.TabIndex = 38;
			this.switchEdit_HoldUntilComplete.Text = "";
			this.switchEdit_HoldUntilComplete.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_SalesOrder, "HoldDeliveryUntilComplete", true));
			//
			// label8
			//
			this.label8.Location = new System.Drawing.Point(368, 165);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(140, 13);
			this.label8.TabIndex = 39;
			this.label8.Text = "Sales Quote";
			this.label8.AutoSize = true;
			//
			// salesQuoteLookUp1
			//
			this.salesQuoteLookUp1.Location = new System.Drawing.Point(513, 162);
			this.salesQuoteLookUp1.Name = "salesQuoteLookUp1";
			this.salesQuoteLookUp1.Size = new System.Drawing.Size(200, 20);
			this.salesQuoteLookUp1.TabIndex = 40;
			this.salesQuoteLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_SalesOrder, "SalesQuote", true));
			//
			// label_Truck
			//
			this.label_Truck.Location = new System.Drawing.Point(728, 165);
			this.label_Truck.Name = "label_Truck";
			this.label_Truck.Size = new System.Drawing.Size(140, 13);
			this.label_Truck.TabIndex = 41;
			this.label_Truck.Text = "Truck";
			this.label_Truck.AutoSize = true;
			//
			// truckLookUp1
			//
			this.truckLookUp1.Location = new System.Drawing.Point(873, 162);
			this.truckLookUp1.Name = "truckLookUp1";
			this.truckLookUp1.Size = new System.Drawing.Size(200, 20);
			this.truckLookUp1.TabIndex = 42;
			this.truckLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_SalesOrder, "Truck", true));
			//
			// label10
			//
			this.label10.Location = new System.Drawing.Point(8, 189);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(140, 13);
			this.label10.TabIndex = 43;
			this.label10.Text = "Client Notes";
			this.label10.AutoSize = true;
			//
			// memoEdit_ClientNotes
			//
			this.memoEdit_ClientNotes.Location = new System.Drawing.Point(153, 186);
			this.memoEdit_ClientNotes.Name = "memoEdit_ClientNotes";
			this.memoEdit_ClientNotes.Size = new System.Drawing.Size(200, 40);
			this.memoEdit_ClientNotes.TabIndex = 44;
			this.memoEdit_ClientNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_SalesOrder, "ClientNotes", true));
			//
			// label11
			//
			this.label11.Location = new System.Drawing.Point(368, 189);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(140, 13);
			this.label11.TabIndex = 45;
			this.label11.Text = "Internal Notes";
			this.label11.AutoSize = true;
			//
			// memoEdit_InternalNotes
			//
			this.memoEdit_InternalNotes.Location = new System.Drawing.Point(513, 186);
			this.memoEdit_InternalNotes.Name = "memoEdit_InternalNotes";
			this.memoEdit_InternalNotes.Size = new System.Drawing.Size(200, 40);
			this.memoEdit_InternalNotes.TabIndex = 46;
			this.memoEdit_InternalNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_SalesOrder, "InternalNotes", true));
			//
			// groupBox_SalesOrderDetails
			//
			this.groupBox_SalesOrderDetails.Location = new System.Drawing.Point(4, 4);
			this.groupBox_SalesOrderDetails.Name = "groupBox_SalesOrderDetails";
			this.groupBox_SalesOrderDetails.Size = new System.Drawing.Size(1085, 238);
			this.groupBox_SalesOrderDetails.TabIndex = 47;
			this.groupBox_SalesOrderDetails.Text = "Sales Order";
			//
			// label15
			//
			this.label15.Location = new System.Drawing.Point(8, 21);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(140, 13);
			this.label15.TabIndex = 48;
			this.label15.Text = "Stock";
			this.label15.AutoSize = true;
			//
			// stockLookUp_Stock
			//
			this.stockLookUp_Stock.Location = new System.Drawing.Point(153, 18);
			this.stockLookUp_Stock.Name = "stockLookUp_Stock";
			this.stockLookUp_Stock.Size = new System.Drawing.Size(200, 20);
			this.stockLookUp_Stock.TabIndex = 49;
			this.stockLookUp_Stock.Leave += new System.EventHandler(this.stockLookUp_Stock_Leave);
			//
			// label14
			//
			this.label14.Location = new System.Drawing.Point(368, 21);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(140, 13);
			this.label14.TabIndex = 50;
			this.label14.Text = "Quantity";
			this.label14.AutoSize = true;
			//
			// quantityEdit_Quantity
			//
			this.quantityEdit_Quantity.Location = new System.Drawing.Point(513, 18);
			this.quantityEdit_Quantity.Name = "quantityEdit_Quantity";
			this.quantityEdit_Quantity.Size = new System.Drawing.Size(200, 20);
			this.quantityEdit_Quantity.TabIndex = 51;
			this.quantityEdit_Quantity.Leave += new System.EventHandler(this.quantityEdit_Quantity_Leave);
			//
			// label28
			//
			this.label28.Location = new System.Drawing.Point(728, 21);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(140, 13);
			this.label28.TabIndex = 52;
			this.label28.Text = "Unit Description";
			this.label28.AutoSize = true;
			//
			// upperCaseEdit_UnitDescription
			//
			this.upperCaseEdit_UnitDescription.Location = new System.Drawing.Point(873, 18);
			this.upperCaseEdit_UnitDescription.Name = "upperCaseEdit_UnitDescription";
			this.upperCaseEdit_UnitDescription.Size = new System.Drawing.Size(200, 20);
			this.upperCaseEdit_UnitDescription.TabIndex = 53;
			//
			// label21
			//
			this.label21.Location = new System.Drawing.Point(8, 45);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(140, 13);
			this.label21.TabIndex = 54;
			this.label21.Text = "Client Notes";
			this.label21.AutoSize = true;
			//
			// nameEdit_CopyLineClientNotes
			//
			this.nameEdit_CopyLineClientNotes.Location = new System.Drawing.Point(153, 42);
			this.nameEdit_CopyLineClientNotes.Name = "nameEdit_CopyLineClientNotes";
			this.nameEdit_CopyLineClientNotes.Size = new System.Drawing.Size(200, 20);
			this.nameEdit_CopyLineClientNotes.TabIndex = 55;
			//
			// label20
			//
			this.label20.Location = new System.Drawing.Point(368, 45);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(140, 13);
			this.label20.TabIndex = 56;
			this.label20.Text = "Line Order No";
			this.label20.AutoSize = true;
			//
			// upperCaseEdit_LineOrderNo
			//
			this.upperCaseEdit_LineOrderNo.Location = new System.Drawing.Point(513, 42);
			this.upperCaseEdit_LineOrderNo.Name = "upperCaseEdit_LineOrderNo";
			this.upperCaseEdit_LineOrderNo.Size = new System.Drawing.Size(200, 20);
			this.upperCaseEdit_LineOrderNo.TabIndex = 57;
			//
			// button_AddSupplied
			//
			this.button_AddSupplied.Location = new System.Drawing.Point(8, 66);
			this.button_AddSupplied.Name = "button_AddSupplied";
			this.button_AddSupplied.Size = new System.Drawing.Size(150, 23);
			this.button_AddSupplied.TabIndex = 58;
			this.button_AddSupplied.Text = "Add Supplied";
			this.button_AddSupplied.Click += new System.EventHandler(this.button_AddSupplied_Click);
			//
			// button_AddToFollow
			//
			this.button_AddToFollow.Location = new System.Drawing.Point(163, 66);
			this.button_AddToFollow.Name = "button_AddToFollow";
			this.button_AddToFollow.Size = new System.Drawing.Size(150, 23);
			this.button_AddToFollow.TabIndex = 59;
			this.button_AddToFollow.Text = "Add To Follow";
			this.button_AddToFollow.Click += new System.EventHandler(this.button_AddToFollow_Click_1);
			//
			// button_AddStock
			//
			this.button_AddStock.Location = new System.Drawing.Point(318, 66);
			this.button_AddStock.Name = "button_AddStock";
			this.button_AddStock.Size = new System.Drawing.Size(150, 23);
			this.button_AddStock.TabIndex = 60;
			this.button_AddStock.Text = "Add Stock";
			this.button_AddStock.Click += new System.EventHandler(this.button_AddStock_Click_1);
			//
			// button_NationalStock
			//
			this.button_NationalStock.Location = new System.Drawing.Point(473, 66);
			this.button_NationalStock.Name = "button_NationalStock";
			this.button_NationalStock.Size = new System.Drawing.Size(150, 23);
			this.button_NationalStock.TabIndex = 61;
			this.button_NationalStock.Text = "National Stock";
			this.button_NationalStock.Click += new System.EventHandler(this.button_NationalStock_Click);
			//
			// button_SupplyAvailable
			//
			this.button_SupplyAvailable.Location = new System.Drawing.Point(628, 66);
			this.button_SupplyAvailable.Name = "button_SupplyAvailable";
			this.button_SupplyAvailable.Size = new System.Drawing.Size(150, 23);
			this.button_SupplyAvailable.TabIndex = 62;
			this.button_SupplyAvailable.Text = "Supply Available";
			this.button_SupplyAvailable.Click += new System.EventHandler(this.button_SupplyAvailable_Click_1);
			//
			// groupBox1
			//
			this.groupBox1.Location = new System.Drawing.Point(4, 246);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(1085, 97);
			this.groupBox1.TabIndex = 63;
			this.groupBox1.Text = "Add Line";
			//
			// dataGridViewBase_Lines
			//
			this.dataGridViewBase_Lines.AllowUserToAddRows = false;
			this.dataGridViewBase_Lines.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.dataGridViewBase_Lines.AutoGenerateColumns = false;
			this.dataGridViewBase_Lines.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colWarningMessage, 
			this.ColOverrideClientOrderNo, 
			this.ColStockCode, 
			this.colItem, 
			this.colOrdered, 
			this.colDeliveredToday, 
			this.colQuantity, 
			this.colBackOrder, 
			this.colPrice, 
			this.colDiscountPercent, 
			this.colNettPrice, 
			this.colTotal, 
			this.colTotalInc, 
			this.colAdditionalClientNotes, 
			this.colPriceRef, 
			this.colSort, 
			this.colCostPrice, 
			this.colCostPriceMarginReport});
			this.dataGridViewBase_Lines.Location = new System.Drawing.Point(4, 349);
			this.dataGridViewBase_Lines.Name = "dataGridViewBase_Lines";
			this.dataGridViewBase_Lines.Size = new System.Drawing.Size(1085, 240);
			this.dataGridViewBase_Lines.TabIndex = 64;
			this.dataGridViewBase_Lines.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewBase_Lines_CellFormatting);
			this.dataGridViewBase_Lines.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewBase_Lines_CellValidating);
			//
			// colWarningMessage
			//
			this.colWarningMessage.DataPropertyName = "WarningMessageString";
			this.colWarningMessage.HeaderText = "Warning";
			this.colWarningMessage.Name = "colWarningMessage";
			this.colWarningMessage.MinimumWidth = 60;
			this.colWarningMessage.Width = 60;
			//
			// ColOverrideClientOrderNo
			//
			this.ColOverrideClientOrderNo.DataPropertyName = "OverrideClientOrderNo";
			this.ColOverrideClientOrderNo.HeaderText = "Order No";
			this.ColOverrideClientOrderNo.Name = "ColOverrideClientOrderNo";
			this.ColOverrideClientOrderNo.MinimumWidth = 60;
			this.ColOverrideClientOrderNo.Width = 60;
			//
			// ColStockCode
			//
			this.ColStockCode.DataPropertyName = "StockCode";
			this.ColStockCode.HeaderText = "Code";
			this.ColStockCode.Name = "ColStockCode";
			this.ColStockCode.MinimumWidth = 60;
			this.ColStockCode.Width = 60;
			//
			// colItem
			//
			this.colItem.DataPropertyName = "StockCodeDescriptionAndClientNotes";
			this.colItem.HeaderText = "Item";
			this.colItem.Name = "colItem";
			this.colItem.MinimumWidth = 200;
			this.colItem.Width = 200;
			//
			// colOrdered
			//
			this.colOrdered.DataPropertyName = "Quantity";
			this.colOrdered.HeaderText = "Ordered";
			this.colOrdered.Name = "colOrdered";
			this.colOrdered.MinimumWidth = 60;
			this.colOrdered.Width = 60;
			//
			// colDeliveredToday
			//
			this.colDeliveredToday.DataPropertyName = "DeliveredToday";
			this.colDeliveredToday.HeaderText = "Today";
			this.colDeliveredToday.Name = "colDeliveredToday";
			this.colDeliveredToday.MinimumWidth = 60;
			this.colDeliveredToday.Width = 60;
			//
			// colQuantity
			//
			this.colQuantity.DataPropertyName = "SuppliedQuantity";
			this.colQuantity.HeaderText = "Supplied";
			this.colQuantity.Name = "colQuantity";
			this.colQuantity.MinimumWidth = 60;
			this.colQuantity.Width = 60;
			//
			// colBackOrder
			//
			this.colBackOrder.DataPropertyName = "NotYetSuppliedQuantity";
			this.colBackOrder.HeaderText = "To Follow";
			this.colBackOrder.Name = "colBackOrder";
			this.colBackOrder.MinimumWidth = 60;
			this.colBackOrder.Width = 60;
			//
			// colPrice
			//
			this.colPrice.DataPropertyName = "Price";
			this.colPrice.HeaderText = "Price";
			this.colPrice.Name = "colPrice";
			this.colPrice.MinimumWidth = 60;
			this.colPrice.Width = 60;
			//
			// colDiscountPercent
			//
			this.colDiscountPercent.DataPropertyName = "DiscountPercent";
			this.colDiscountPercent.HeaderText = "Disc %";
			this.colDiscountPercent.Name = "colDiscountPercent";
			this.colDiscountPercent.MinimumWidth = 60;
			this.colDiscountPercent.Width = 60;
			//
			// colNettPrice
			//
			this.colNettPrice.DataPropertyName = "DiscountedPrice";
			this.colNettPrice.HeaderText = "Nett Price";
			this.colNettPrice.Name = "colNettPrice";
			this.colNettPrice.MinimumWidth = 60;
			this.colNettPrice.Width = 60;
			//
			// colTotal
			//
			this.colTotal.DefaultCellStyle = Veldazo.MoneyEdit.GetDataGridViewCellStyle;
			this.colTotal.DataPropertyName = "ExcludingTaxAmount";
			this.colTotal.HeaderText = "Total";
			this.colTotal.Name = "colTotal";
			this.colTotal.MinimumWidth = 60;
			this.colTotal.Width = 60;
			//
			// colTotalInc
			//
			this.colTotalInc.DefaultCellStyle = Veldazo.MoneyEdit.GetDataGridViewCellStyle;
			this.colTotalInc.DataPropertyName = "IncludingTaxAmount";
			this.colTotalInc.HeaderText = "Total Inc";
			this.colTotalInc.Name = "colTotalInc";
			this.colTotalInc.MinimumWidth = 60;
			this.colTotalInc.Width = 60;
			//
			// colAdditionalClientNotes
			//
			this.colAdditionalClientNotes.DataPropertyName = "ClientNotes";
			this.colAdditionalClientNotes.HeaderText = "Client Notes";
			this.colAdditionalClientNotes.Name = "colAdditionalClientNotes";
			this.colAdditionalClientNotes.MinimumWidth = 200;
			this.colAdditionalClientNotes.Width = 200;
			//
			// colPriceRef
			//
			this.colPriceRef.DataPropertyName = "PricingReference";
			this.colPriceRef.HeaderText = "Price Ref";
			this.colPriceRef.Name = "colPriceRef";
			this.colPriceRef.MinimumWidth = 60;
			this.colPriceRef.Width = 60;
			//
			// colSort
			//
			this.colSort.DataPropertyName = "SortOrder";
			this.colSort.HeaderText = "Sort";
			this.colSort.Name = "colSort";
			this.colSort.MinimumWidth = 60;
			this.colSort.Width = 60;
			//
			// colCostPrice
			//
			this.colCostPrice.DataPropertyName = "CostPriceMarginReport";
			this.colCostPrice.HeaderText = "Cost";
			this.colCostPrice.Name = "colCostPrice";
			this.colCostPrice.MinimumWidth = 60;
			this.colCostPrice.Width = 60;
			//
			// colCostPriceMarginReport
			//
			this.colCostPriceMarginReport.DataPropertyName = "Margin";
			this.colCostPriceMarginReport.HeaderText = "Margin";
			this.colCostPriceMarginReport.Name = "colCostPriceMarginReport";
			this.colCostPriceMarginReport.MinimumWidth = 60;
			this.colCostPriceMarginReport.Width = 60;
			//
			// label29
			//
			this.label29.Location = new System.Drawing.Point(4, 598);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(140, 13);
			this.label29.TabIndex = 65;
			this.label29.Text = "Total Excluding Tax";
			this.label29.AutoSize = true;
			//
			// moneyEdit_TotalExcludingTax
			//
			this.moneyEdit_TotalExcludingTax.Location = new System.Drawing.Point(149, 595);
			this.moneyEdit_TotalExcludingTax.Name = "moneyEdit_TotalExcludingTax";
			this.moneyEdit_TotalExcludingTax.Size = new System.Drawing.Size(200, 20);
			this.moneyEdit_TotalExcludingTax.TabIndex = 66;
			//
			// label30
			//
			this.label30.Location = new System.Drawing.Point(364, 598);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(140, 13);
			this.label30.TabIndex = 67;
			this.label30.Text = "Total Including Tax";
			this.label30.AutoSize = true;
			//
			// moneyEdit_TotalIncludingTax
			//
			this.moneyEdit_TotalIncludingTax.Location = new System.Drawing.Point(509, 595);
			this.moneyEdit_TotalIncludingTax.Name = "moneyEdit_TotalIncludingTax";
			this.moneyEdit_TotalIncludingTax.Size = new System.Drawing.Size(200, 20);
			this.moneyEdit_TotalIncludingTax.TabIndex = 68;
			//
			// button_HoldOnOff
			//
			this.button_HoldOnOff.Location = new System.Drawing.Point(4, 619);
			this.button_HoldOnOff.Name = "button_HoldOnOff";
			this.button_HoldOnOff.Size = new System.Drawing.Size(130, 23);
			this.button_HoldOnOff.TabIndex = 69;
			this.button_HoldOnOff.Text = "Hold On Off";
			this.button_HoldOnOff.Click += new System.EventHandler(this.button_HoldOnOff_Click_1);
			//
			// button_ApproOnOff
			//
			this.button_ApproOnOff.Location = new System.Drawing.Point(139, 619);
			this.button_ApproOnOff.Name = "button_ApproOnOff";
			this.button_ApproOnOff.Size = new System.Drawing.Size(130, 23);
			this.button_ApproOnOff.TabIndex = 70;
			this.button_ApproOnOff.Text = "Appro On Off";
			this.button_ApproOnOff.Click += new System.EventHandler(this.button_ApproOnOff_Click_1);
			//
			// button_LockOnOff
			//
			this.button_LockOnOff.Location = new System.Drawing.Point(274, 619);
			this.button_LockOnOff.Name = "button_LockOnOff";
			this.button_LockOnOff.Size = new System.Drawing.Size(130, 23);
			this.button_LockOnOff.TabIndex = 71;
			this.button_LockOnOff.Text = "Lock On Off";
			this.button_LockOnOff.Click += new System.EventHandler(this.button_LockOnOff_Click_1);
			//
			// button_InvoiceAndPrint
			//
			this.button_InvoiceAndPrint.Location = new System.Drawing.Point(409, 619);
			this.button_InvoiceAndPrint.Name = "button_InvoiceAndPrint";
			this.button_InvoiceAndPrint.Size = new System.Drawing.Size(130, 23);
			this.button_InvoiceAndPrint.TabIndex = 72;
			this.button_InvoiceAndPrint.Text = "Invoice And Print";
			this.button_InvoiceAndPrint.Click += new System.EventHandler(this.button_InvoiceAndPrint_Click);
			//
			// button_CopySalesOrder
			//
			this.button_CopySalesOrder.Location = new System.Drawing.Point(544, 619);
			this.button_CopySalesOrder.Name = "button_CopySalesOrder";
			this.button_CopySalesOrder.Size = new System.Drawing.Size(130, 23);
			this.button_CopySalesOrder.TabIndex = 73;
			this.button_CopySalesOrder.Text = "Copy Sales Order";
			this.button_CopySalesOrder.Click += new System.EventHandler(this.button_CopySalesOrder_Click_1);
			//
			// button_PrintPickList
			//
			this.button_PrintPickList.Location = new System.Drawing.Point(679, 619);
			this.button_PrintPickList.Name = "button_PrintPickList";
			this.button_PrintPickList.Size = new System.Drawing.Size(130, 23);
			this.button_PrintPickList.TabIndex = 74;
			this.button_PrintPickList.Text = "Print Pick List";
			this.button_PrintPickList.Click += new System.EventHandler(this.button_PrintPickList_Click_1);
			//
			// button_PrintJobCard
			//
			this.button_PrintJobCard.Location = new System.Drawing.Point(814, 619);
			this.button_PrintJobCard.Name = "button_PrintJobCard";
			this.button_PrintJobCard.Size = new System.Drawing.Size(130, 23);
			this.button_PrintJobCard.TabIndex = 75;
			this.button_PrintJobCard.Text = "Print Job Card";
			this.button_PrintJobCard.Click += new System.EventHandler(this.button_PrintJobCard_Click);
			//
			// button_SaveAndEditNext
			//
			this.button_SaveAndEditNext.Location = new System.Drawing.Point(949, 619);
			this.button_SaveAndEditNext.Name = "button_SaveAndEditNext";
			this.button_SaveAndEditNext.Size = new System.Drawing.Size(130, 23);
			this.button_SaveAndEditNext.TabIndex = 76;
			this.button_SaveAndEditNext.Text = "Save And Edit Next";
			this.button_SaveAndEditNext.Click += new System.EventHandler(this.button_SaveAndEditNext_Click);
			//
			// label32
			//
			this.label32.Location = new System.Drawing.Point(8, 11);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(140, 13);
			this.label32.TabIndex = 77;
			this.label32.Text = "Invoice Total";
			this.label32.AutoSize = true;
			//
			// moneyEdit_ExpectedInvoiceTotal
			//
			this.moneyEdit_ExpectedInvoiceTotal.Location = new System.Drawing.Point(153, 8);
			this.moneyEdit_ExpectedInvoiceTotal.Name = "moneyEdit_ExpectedInvoiceTotal";
			this.moneyEdit_ExpectedInvoiceTotal.Size = new System.Drawing.Size(200, 20);
			this.moneyEdit_ExpectedInvoiceTotal.TabIndex = 78;
			//
			// label31
			//
			this.label31.Location = new System.Drawing.Point(368, 11);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(140, 13);
			this.label31.TabIndex = 79;
			this.label31.Text = "Cash Sale Total";
			this.label31.AutoSize = true;
			//
			// moneyEdit_ExpectedCashSaleTotal
			//
			this.moneyEdit_ExpectedCashSaleTotal.Location = new System.Drawing.Point(513, 8);
			this.moneyEdit_ExpectedCashSaleTotal.Name = "moneyEdit_ExpectedCashSaleTotal";
			this.moneyEdit_ExpectedCashSaleTotal.Size = new System.Drawing.Size(200, 20);
			this.moneyEdit_ExpectedCashSaleTotal.TabIndex = 80;
			//
			// label33
			//
			this.label33.Location = new System.Drawing.Point(8, 35);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(140, 13);
			this.label33.TabIndex = 81;
			this.label33.Text = "Adjusted Total";
			this.label33.AutoSize = true;
			//
			// moneyEdit_CashSaleAdjustedInvoiceTotal
			//
			this.moneyEdit_CashSaleAdjustedInvoiceTotal.Location = new System.Drawing.Point(153, 32);
			this.moneyEdit_CashSaleAdjustedInvoiceTotal.Name = "moneyEdit_CashSaleAdjustedInvoiceTotal";
			this.moneyEdit_CashSaleAdjustedInvoiceTotal.Size = new System.Drawing.Size(200, 20);
			this.moneyEdit_CashSaleAdjustedInvoiceTotal.TabIndex = 82;
			//
			// label35
			//
			this.label35.Location = new System.Drawing.Point(368, 35);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(140, 13);
			this.label35.TabIndex = 83;
			this.label35.Text = "Payment Method";
			this.label35.AutoSize = true;
			//
			// baseCombo_CashSalePaymentMethod
			//
			this.baseCombo_CashSalePaymentMethod.Location = new System.Drawing.Point(513, 32);
			this.baseCombo_CashSalePaymentMethod.Name = "baseCombo_CashSalePaymentMethod";
			this.baseCombo_CashSalePaymentMethod.Size = new System.Drawing.Size(200, 20);
			this.baseCombo_CashSalePaymentMethod.TabIndex = 84;
			this.baseCombo_CashSalePaymentMethod.SelectedIndexChanged += new System.EventHandler(this.baseCombo_CashSalePaymentMethod_SelectedIndexChanged);
			//
			// label34
			//
			this.label34.Location = new System.Drawing.Point(8, 59);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(140, 13);
			this.label34.TabIndex = 85;
			this.label34.Text = "Primary Amount";
			this.label34.AutoSize = true;
			//
			// moneyEdit_PrimaryPaymentAmount
			//
			this.moneyEdit_PrimaryPaymentAmount.Location = new System.Drawing.Point(153, 56);
			this.moneyEdit_PrimaryPaymentAmount.Name = "moneyEdit_PrimaryPaymentAmount";
			this.moneyEdit_PrimaryPaymentAmount.Size = new System.Drawing.Size(200, 20);
			this.moneyEdit_PrimaryPaymentAmount.TabIndex = 86;
			//
			// label37
			//
			this.label37.Location = new System.Drawing.Point(368, 59);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(140, 13);
			this.label37.TabIndex = 87;
			this.label37.Text = "Amount Tendered";
			this.label37.AutoSize = true;
			//
			// moneyEdit_AmountTendered
			//
			this.moneyEdit_AmountTendered.Location = new System.Drawing.Point(513, 56);
			this.moneyEdit_AmountTendered.Name = "moneyEdit_AmountTendered";
			this.moneyEdit_AmountTendered.Size = new System.Drawing.Size(200, 20);
			this.moneyEdit_AmountTendered.TabIndex = 88;
			this.moneyEdit_AmountTendered.Leave += new System.EventHandler(this.moneyEdit_AmountTendered_Leave);
			this.moneyEdit_AmountTendered.TextChanged += new System.EventHandler(this.moneyEdit_AmountTendered_TextChanged_1);
			//
			// label36
			//
			this.label36.Location = new System.Drawing.Point(8, 83);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(140, 13);
			this.label36.TabIndex = 89;
			this.label36.Text = "Change Amount";
			this.label36.AutoSize = true;
			//
			// moneyEdit_ChangeAmount
			//
			this.moneyEdit_ChangeAmount.Location = new System.Drawing.Point(153, 80);
			this.moneyEdit_ChangeAmount.Name = "moneyEdit_ChangeAmount";
			this.moneyEdit_ChangeAmount.Size = new System.Drawing.Size(200, 20);
			this.moneyEdit_ChangeAmount.TabIndex = 90;
			//
			// label40
			//
			this.label40.Location = new System.Drawing.Point(368, 83);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(140, 13);
			this.label40.TabIndex = 91;
			this.label40.Text = "Secondary Method";
			this.label40.AutoSize = true;
			//
			// baseCombo_CashSaleSecondaryPaymentMethod
			//
			this.baseCombo_CashSaleSecondaryPaymentMethod.Location = new System.Drawing.Point(513, 80);
			this.baseCombo_CashSaleSecondaryPaymentMethod.Name = "baseCombo_CashSaleSecondaryPaymentMethod";
			this.baseCombo_CashSaleSecondaryPaymentMethod.Size = new System.Drawing.Size(200, 20);
			this.baseCombo_CashSaleSecondaryPaymentMethod.TabIndex = 92;
			//
			// label39
			//
			this.label39.Location = new System.Drawing.Point(8, 107);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(140, 13);
			this.label39.TabIndex = 93;
			this.label39.Text = "Secondary Amount";
			this.label39.AutoSize = true;
			//
			// moneyEdit_SecondaryPaymentAmount
			//
			this.moneyEdit_SecondaryPaymentAmount.Location = new System.Drawing.Point(153, 104);
			this.moneyEdit_SecondaryPaymentAmount.Name = "moneyEdit_SecondaryPaymentAmount";
			this.moneyEdit_SecondaryPaymentAmount.Size = new System.Drawing.Size(200, 20);
			this.moneyEdit_SecondaryPaymentAmount.TabIndex = 94;
			this.moneyEdit_SecondaryPaymentAmount.Leave += new System.EventHandler(this.moneyEdit_SecondaryPaymentAmount_Leave);
			//
			// label42
			//
			this.label42.Location = new System.Drawing.Point(368, 107);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(140, 13);
			this.label42.TabIndex = 95;
			this.label42.Text = "Cheque Drawer";
			this.label42.AutoSize = true;
			//
			// upperCaseEdit_ChequeDrawer
			//
			this.upperCaseEdit_ChequeDrawer.Location = new System.Drawing.Point(513, 104);
			this.upperCaseEdit_ChequeDrawer.Name = "upperCaseEdit_ChequeDrawer";
			this.upperCaseEdit_ChequeDrawer.Size = new System.Drawing.Size(200, 20);
			this.upperCaseEdit_ChequeDrawer.TabIndex = 96;
			//
			// label41
			//
			this.label41.Location = new System.Drawing.Point(8, 131);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(140, 13);
			this.label41.TabIndex = 97;
			this.label41.Text = "Cheque Bank";
			this.label41.AutoSize = true;
			//
			// upperCaseEdit_ChequeBank
			//
			this.upperCaseEdit_ChequeBank.Location = new System.Drawing.Point(153, 128);
			this.upperCaseEdit_ChequeBank.Name = "upperCaseEdit_ChequeBank";
			this.upperCaseEdit_ChequeBank.Size = new System.Drawing.Size(200, 20);
			this.upperCaseEdit_ChequeBank.TabIndex = 98;
			//
			// label43
			//
			this.label43.Location = new System.Drawing.Point(368, 131);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(140, 13);
			this.label43.TabIndex = 99;
			this.label43.Text = "Cheque Branch";
			this.label43.AutoSize = true;
			//
			// upperCaseEdit_ChequeBranch
			//
			this.upperCaseEdit_ChequeBranch.Location = new System.Drawing.Point(513, 128);
			this.upperCaseEdit_ChequeBranch.Name = "upperCaseEdit_ChequeBranch";
			this.upperCaseEdit_ChequeBranch.Size = new System.Drawing.Size(200, 20);
			this.upperCaseEdit_ChequeBranch.TabIndex = 100;
			//
			// label46
			//
			this.label46.Location = new System.Drawing.Point(8, 155);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(140, 13);
			this.label46.TabIndex = 101;
			this.label46.Text = "Last Payment";
			this.label46.AutoSize = true;
			//
			// generalTextEdit_LastCashSaleDetails
			//
			this.generalTextEdit_LastCashSaleDetails.Location = new System.Drawing.Point(153, 152);
			this.generalTextEdit_LastCashSaleDetails.Name = "generalTextEdit_LastCashSaleDetails";
			this.generalTextEdit_LastCashSaleDetails.Size = new System.Drawing.Size(200, 20);
			this.generalTextEdit_LastCashSaleDetails.TabIndex = 102;
			this.generalTextEdit_LastCashSaleDetails.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_SalesOrder, "LastCashSalePaymentDetails", true));
			//
			// button_SavePrintInvoiceRecordReceipt
			//
			this.button_SavePrintInvoiceRecordReceipt.Location = new System.Drawing.Point(368, 152);
			this.button_SavePrintInvoiceRecordReceipt.Name = "button_SavePrintInvoiceRecordReceipt";
			this.button_SavePrintInvoiceRecordReceipt.Size = new System.Drawing.Size(200, 23);
			this.button_SavePrintInvoiceRecordReceipt.TabIndex = 103;
			this.button_SavePrintInvoiceRecordReceipt.Text = "Save, Print, Record Receipt";
			this.button_SavePrintInvoiceRecordReceipt.Click += new System.EventHandler(this.button_SavePrintInvoiceRecordReceipt_Click_1);
			//
			// label45
			//
			this.label45.Location = new System.Drawing.Point(8, 11);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(140, 13);
			this.label45.TabIndex = 104;
			this.label45.Text = "Bill To Account";
			this.label45.AutoSize = true;
			//
			// receivableAccountLookUp_OverrideBillToReceivableAccount
			//
			this.receivableAccountLookUp_OverrideBillToReceivableAccount.Location = new System.Drawing.Point(153, 8);
			this.receivableAccountLookUp_OverrideBillToReceivableAccount.Name = "receivableAccountLookUp_OverrideBillToReceivableAccount";
			this.receivableAccountLookUp_OverrideBillToReceivableAccount.Size = new System.Drawing.Size(200, 20);
			this.receivableAccountLookUp_OverrideBillToReceivableAccount.TabIndex = 105;
			this.receivableAccountLookUp_OverrideBillToReceivableAccount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_SalesOrder, "OverrideBillToReceivableAccount", true));
			//
			// label44
			//
			this.label44.Location = new System.Drawing.Point(368, 11);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(140, 13);
			this.label44.TabIndex = 106;
			this.label44.Text = "Bill To Name";
			this.label44.AutoSize = true;
			//
			// nameEdit_OverrideBillToName
			//
			this.nameEdit_OverrideBillToName.Location = new System.Drawing.Point(513, 8);
			this.nameEdit_OverrideBillToName.Name = "nameEdit_OverrideBillToName";
			this.nameEdit_OverrideBillToName.Size = new System.Drawing.Size(200, 20);
			this.nameEdit_OverrideBillToName.TabIndex = 107;
			this.nameEdit_OverrideBillToName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_SalesOrder, "OverrideBillToName", true));
			//
			// label47
			//
			this.label47.Location = new System.Drawing.Point(728, 11);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(140, 13);
			this.label47.TabIndex = 108;
			this.label47.Text = "Bill To Address";
			this.label47.AutoSize = true;
			//
			// memoEdit_OverrideBillToAddress
			//
			this.memoEdit_OverrideBillToAddress.Location = new System.Drawing.Point(873, 8);
			this.memoEdit_OverrideBillToAddress.Name = "memoEdit_OverrideBillToAddress";
			this.memoEdit_OverrideBillToAddress.Size = new System.Drawing.Size(200, 40);
			this.memoEdit_OverrideBillToAddress.TabIndex = 109;
			this.memoEdit_OverrideBillToAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_SalesOrder, "OverrideBillToAddress", true));
			//
			// label48
			//
			this.label48.Location = new System.Drawing.Point(8, 35);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(140, 13);
			this.label48.TabIndex = 110;
			this.label48.Text = "Delivery Address";
			this.label48.AutoSize = true;
			//
			// memoEdit_OverrideDeliveryAddress
			//
			this.memoEdit_OverrideDeliveryAddress.Location = new System.Drawing.Point(153, 32);
			this.memoEdit_OverrideDeliveryAddress.Name = "memoEdit_OverrideDeliveryAddress";
			this.memoEdit_OverrideDeliveryAddress.Size = new System.Drawing.Size(200, 40);
			this.memoEdit_OverrideDeliveryAddress.TabIndex = 111;
			this.memoEdit_OverrideDeliveryAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_SalesOrder, "OverrideDeliveryAddress", true));
			//
			// label49
			//
			this.label49.Location = new System.Drawing.Point(368, 35);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(140, 13);
			this.label49.TabIndex = 112;
			this.label49.Text = "Packing Slip Format";
			this.label49.AutoSize = true;
			//
			// baseCombo_PackingSlipFormat
			//
			this.baseCombo_PackingSlipFormat.Location = new System.Drawing.Point(513, 32);
			this.baseCombo_PackingSlipFormat.Name = "baseCombo_PackingSlipFormat";
			this.baseCombo_PackingSlipFormat.Size = new System.Drawing.Size(200, 20);
			this.baseCombo_PackingSlipFormat.TabIndex = 113;
			this.baseCombo_PackingSlipFormat.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource_SalesOrder, "PackingSlipFormat", true));
			//
			// label51
			//
			this.label51.Location = new System.Drawing.Point(728, 55);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(140, 13);
			this.label51.TabIndex = 114;
			this.label51.Text = "Invoice Create Time";
			this.label51.AutoSize = true;
			//
			// baseCombo_InvoiceCreateTime
			//
			this.baseCombo_InvoiceCreateTime.Location = new System.Drawing.Point(873, 52);
			this.baseCombo_InvoiceCreateTime.Name = "baseCombo_InvoiceCreateTime";
			this.baseCombo_InvoiceCreateTime.Size = new System.Drawing.Size(200, 20);
			this.baseCombo_InvoiceCreateTime.TabIndex = 115;
			this.baseCombo_InvoiceCreateTime.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource_SalesOrder, "InvoiceCreateTime", true));
			//
			// label50
			//
			this.label50.Location = new System.Drawing.Point(8, 79);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(140, 13);
			this.label50.TabIndex = 116;
			this.label50.Text = "Back Order Watermark";
			this.label50.AutoSize = true;
			//
			// baseCombo_SalesOrderBackOrderPackingSlipWatermarkSelection
			//
			this.baseCombo_SalesOrderBackOrderPackingSlipWatermarkSelection.Location = new System.Drawing.Point(153, 76);
			this.baseCombo_SalesOrderBackOrderPackingSlipWatermarkSelection.Name = "baseCombo_SalesOrderBackOrderPackingSlipWatermarkSelection";
			this.baseCombo_SalesOrderBackOrderPackingSlipWatermarkSelection.Size = new System.Drawing.Size(200, 20);
			this.baseCombo_SalesOrderBackOrderPackingSlipWatermarkSelection.TabIndex = 117;
			this.baseCombo_SalesOrderBackOrderPackingSlipWatermarkSelection.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource_SalesOrder, "SalesOrderBackOrderPackingSlipWatermarkSelection", true));
			//
			// label52
			//
			this.label52.Location = new System.Drawing.Point(368, 59);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(140, 13);
			this.label52.TabIndex = 118;
			this.label52.Text = "Points Method";
			this.label52.AutoSize = true;
			//
			// baseCombo_PointsMethod
			//
			this.baseCombo_PointsMethod.Location = new System.Drawing.Point(513, 56);
			this.baseCombo_PointsMethod.Name = "baseCombo_PointsMethod";
			this.baseCombo_PointsMethod.Size = new System.Drawing.Size(200, 20);
			this.baseCombo_PointsMethod.TabIndex = 119;
			this.baseCombo_PointsMethod.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource_SalesOrder, "PointsCalculationMethod", true));
			//
			// label53
			//
			this.label53.Location = new System.Drawing.Point(728, 79);
			this.label53.Name = "label53";
			this.label53.Size = new System.Drawing.Size(140, 13);
			this.label53.TabIndex = 120;
			this.label53.Text = "Points Value";
			this.label53.AutoSize = true;
			//
			// rateEdit_OverridePointsValue
			//
			this.rateEdit_OverridePointsValue.Location = new System.Drawing.Point(873, 76);
			this.rateEdit_OverridePointsValue.Name = "rateEdit_OverridePointsValue";
			this.rateEdit_OverridePointsValue.Size = new System.Drawing.Size(200, 20);
			this.rateEdit_OverridePointsValue.TabIndex = 121;
			this.rateEdit_OverridePointsValue.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_SalesOrder, "OverridePointsValue", true));
			//
			// label54
			//
			this.label54.Location = new System.Drawing.Point(8, 103);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(140, 13);
			this.label54.TabIndex = 122;
			this.label54.Text = "Sales Promotion";
			this.label54.AutoSize = true;
			//
			// salesPromotionLookUp_SalesPromotion
			//
			this.salesPromotionLookUp_SalesPromotion.Location = new System.Drawing.Point(153, 100);
			this.salesPromotionLookUp_SalesPromotion.Name = "salesPromotionLookUp_SalesPromotion";
			this.salesPromotionLookUp_SalesPromotion.Size = new System.Drawing.Size(200, 20);
			this.salesPromotionLookUp_SalesPromotion.TabIndex = 123;
			this.salesPromotionLookUp_SalesPromotion.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_SalesOrder, "SalesPromotion", true));
			//
			// label55
			//
			this.label55.Location = new System.Drawing.Point(368, 83);
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size(140, 13);
			this.label55.TabIndex = 124;
			this.label55.Text = "First Delivered Date";
			this.label55.AutoSize = true;
			//
			// dateEditReadOnly_FirstDeliveredDate
			//
			this.dateEditReadOnly_FirstDeliveredDate.Location = new System.Drawing.Point(513, 80);
			this.dateEditReadOnly_FirstDeliveredDate.Name = "dateEditReadOnly_FirstDeliveredDate";
			this.dateEditReadOnly_FirstDeliveredDate.Size = new System.Drawing.Size(200, 20);
			this.dateEditReadOnly_FirstDeliveredDate.TabIndex = 125;
			this.dateEditReadOnly_FirstDeliveredDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_SalesOrder, "FirstDeliveredDate", true));
			//
			// label22
			//
			this.label22.Location = new System.Drawing.Point(728, 103);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(140, 13);
			this.label22.TabIndex = 126;
			this.label22.Text = "Last Delivered Date";
			this.label22.AutoSize = true;
			//
			// dateEditReadOnly_LastDeliveredDate
			//
			this.dateEditReadOnly_LastDeliveredDate.Location = new System.Drawing.Point(873, 100);
			this.dateEditReadOnly_LastDeliveredDate.Name = "dateEditReadOnly_LastDeliveredDate";
			this.dateEditReadOnly_LastDeliveredDate.Size = new System.Drawing.Size(200, 20);
			this.dateEditReadOnly_LastDeliveredDate.TabIndex = 127;
			this.dateEditReadOnly_LastDeliveredDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_SalesOrder, "LastDeliveredDate", true));
			//
			// label38
			//
			this.label38.Location = new System.Drawing.Point(8, 127);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(140, 13);
			this.label38.TabIndex = 128;
			this.label38.Text = "First Invoiced Date";
			this.label38.AutoSize = true;
			//
			// dateEditReadOnly_FirstInvoicedDate
			//
			this.dateEditReadOnly_FirstInvoicedDate.Location = new System.Drawing.Point(153, 124);
			this.dateEditReadOnly_FirstInvoicedDate.Name = "dateEditReadOnly_FirstInvoicedDate";
			this.dateEditReadOnly_FirstInvoicedDate.Size = new System.Drawing.Size(200, 20);
			this.dateEditReadOnly_FirstInvoicedDate.TabIndex = 129;
			this.dateEditReadOnly_FirstInvoicedDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_SalesOrder, "FirstInvoicedDate", true));
			//
			// label56
			//
			this.label56.Location = new System.Drawing.Point(368, 107);
			this.label56.Name = "label56";
			this.label56.Size = new System.Drawing.Size(140, 13);
			this.label56.TabIndex = 130;
			this.label56.Text = "Last Invoiced Date";
			this.label56.AutoSize = true;
			//
			// dateEditReadOnly_LastInvoicedDate
			//
			this.dateEditReadOnly_LastInvoicedDate.Location = new System.Drawing.Point(513, 104);
			this.dateEditReadOnly_LastInvoicedDate.Name = "dateEditReadOnly_LastInvoicedDate";
			this.dateEditReadOnly_LastInvoicedDate.Size = new System.Drawing.Size(200, 20);
			this.dateEditReadOnly_LastInvoicedDate.TabIndex = 131;
			this.dateEditReadOnly_LastInvoicedDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_SalesOrder, "LastInvoicedDate", true));
			//
			// label57
			//
			this.label57.Location = new System.Drawing.Point(728, 127);
			this.label57.Name = "label57";
			this.label57.Size = new System.Drawing.Size(140, 13);
			this.label57.TabIndex = 132;
			this.label57.Text = "Email To";
			this.label57.AutoSize = true;
			//
			// generalTextEdit_EmailSalesOrderDetails
			//
			this.generalTextEdit_EmailSalesOrderDetails.Location = new System.Drawing.Point(873, 124);
			this.generalTextEdit_EmailSalesOrderDetails.Name = "generalTextEdit_EmailSalesOrderDetails";
			this.generalTextEdit_EmailSalesOrderDetails.Size = new System.Drawing.Size(200, 20);
			this.generalTextEdit_EmailSalesOrderDetails.TabIndex = 133;
			//
			// dataGridViewBase_PackingSlips
			//
			this.dataGridViewBase_PackingSlips.AllowUserToAddRows = false;
			this.dataGridViewBase_PackingSlips.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
			this.dataGridViewBase_PackingSlips.AutoGenerateColumns = false;
			this.dataGridViewBase_PackingSlips.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Column1, 
			this.colCode, 
			this.Column9, 
			this.colTakenBy, 
			this.colDispatchedDateTime});
			this.dataGridViewBase_PackingSlips.Location = new System.Drawing.Point(8, 152);
			this.dataGridViewBase_PackingSlips.Name = "dataGridViewBase_PackingSlips";
			this.dataGridViewBase_PackingSlips.Size = new System.Drawing.Size(530, 180);
			this.dataGridViewBase_PackingSlips.TabIndex = 134;
			//
			// Column1
			//
			this.Column1.DataPropertyName = "PackingSlipNoString";
			this.Column1.HeaderText = "Packing Slip";
			this.Column1.Name = "Column1";
			this.Column1.MinimumWidth = 60;
			this.Column1.Width = 60;
			//
			// colCode
			//
			this.colCode.DataPropertyName = "InvoiceStatus";
			this.colCode.HeaderText = "Invoice Status";
			this.colCode.Name = "colCode";
			this.colCode.MinimumWidth = 60;
			this.colCode.Width = 60;
			//
			// Column9
			//
			this.Column9.DataPropertyName = "Printed";
			this.Column9.HeaderText = "Printed";
			this.Column9.Name = "Column9";
			this.Column9.Width = 60;
			//
			// colTakenBy
			//
			this.colTakenBy.DataPropertyName = "TakenBy";
			this.colTakenBy.HeaderText = "Taken By";
			this.colTakenBy.Name = "colTakenBy";
			this.colTakenBy.MinimumWidth = 60;
			this.colTakenBy.Width = 60;
			//
			// colDispatchedDateTime
			//
			this.colDispatchedDateTime.DataPropertyName = "DispatchedDateTime";
			this.colDispatchedDateTime.HeaderText = "Dispatched";
			this.colDispatchedDateTime.Name = "colDispatchedDateTime";
			this.colDispatchedDateTime.MinimumWidth = 60;
			this.colDispatchedDateTime.Width = 60;
			//
			// dataGridViewBase_Invoices
			//
			this.dataGridViewBase_Invoices.AllowUserToAddRows = false;
			this.dataGridViewBase_Invoices.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
			this.dataGridViewBase_Invoices.AutoGenerateColumns = false;
			this.dataGridViewBase_Invoices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colInvoiceCode, 
			this.colInvoiceBillToReceivableAccount, 
			this.colInvoiceAccountTransactionDate, 
			this.colInvoiceDeliveryDate});
			this.dataGridViewBase_Invoices.Location = new System.Drawing.Point(548, 152);
			this.dataGridViewBase_Invoices.Name = "dataGridViewBase_Invoices";
			this.dataGridViewBase_Invoices.Size = new System.Drawing.Size(530, 180);
			this.dataGridViewBase_Invoices.TabIndex = 135;
			//
			// colInvoiceCode
			//
			this.colInvoiceCode.DataPropertyName = "Code";
			this.colInvoiceCode.HeaderText = "Invoice";
			this.colInvoiceCode.Name = "colInvoiceCode";
			this.colInvoiceCode.MinimumWidth = 60;
			this.colInvoiceCode.Width = 60;
			//
			// colInvoiceBillToReceivableAccount
			//
			this.colInvoiceBillToReceivableAccount.DataPropertyName = "BillToAccountName";
			this.colInvoiceBillToReceivableAccount.HeaderText = "Bill To";
			this.colInvoiceBillToReceivableAccount.Name = "colInvoiceBillToReceivableAccount";
			this.colInvoiceBillToReceivableAccount.MinimumWidth = 200;
			this.colInvoiceBillToReceivableAccount.Width = 200;
			//
			// colInvoiceAccountTransactionDate
			//
			this.colInvoiceAccountTransactionDate.DataPropertyName = "TransactionDate";
			this.colInvoiceAccountTransactionDate.HeaderText = "Date";
			this.colInvoiceAccountTransactionDate.Name = "colInvoiceAccountTransactionDate";
			this.colInvoiceAccountTransactionDate.MinimumWidth = 60;
			this.colInvoiceAccountTransactionDate.Width = 60;
			//
			// colInvoiceDeliveryDate
			//
			this.colInvoiceDeliveryDate.DataPropertyName = "InvoiceDeliveredDateTime";
			this.colInvoiceDeliveryDate.HeaderText = "Delivered";
			this.colInvoiceDeliveryDate.Name = "colInvoiceDeliveryDate";
			this.colInvoiceDeliveryDate.MinimumWidth = 60;
			this.colInvoiceDeliveryDate.Width = 60;
			//
			// button_PrintPackingSlip
			//
			this.button_PrintPackingSlip.Location = new System.Drawing.Point(8, 338);
			this.button_PrintPackingSlip.Name = "button_PrintPackingSlip";
			this.button_PrintPackingSlip.Size = new System.Drawing.Size(170, 23);
			this.button_PrintPackingSlip.TabIndex = 136;
			this.button_PrintPackingSlip.Text = "Print Packing Slip";
			this.button_PrintPackingSlip.Click += new System.EventHandler(this.button_PrintPackingSlip_Click_1);
			//
			// button_PreviewPackingSlip
			//
			this.button_PreviewPackingSlip.Location = new System.Drawing.Point(183, 338);
			this.button_PreviewPackingSlip.Name = "button_PreviewPackingSlip";
			this.button_PreviewPackingSlip.Size = new System.Drawing.Size(170, 23);
			this.button_PreviewPackingSlip.TabIndex = 137;
			this.button_PreviewPackingSlip.Text = "Preview Packing Slip";
			this.button_PreviewPackingSlip.Click += new System.EventHandler(this.button_PreviewPackingSlip_Click_1);
			//
			// button_PrintConsolidatedPackingSlip
			//
			this.button_PrintConsolidatedPackingSlip.Location = new System.Drawing.Point(358, 338);
			this.button_PrintConsolidatedPackingSlip.Name = "button_PrintConsolidatedPackingSlip";
			this.button_PrintConsolidatedPackingSlip.Size = new System.Drawing.Size(170, 23);
			this.button_PrintConsolidatedPackingSlip.TabIndex = 138;
			this.button_PrintConsolidatedPackingSlip.Text = "Print Consolidated";
			this.button_PrintConsolidatedPackingSlip.Click += new System.EventHandler(this.button_PrintConsolidatedPackingSlip_Click_1);
			//
			// button_PreviewConsolidatedPackingSlip
			//
			this.button_PreviewConsolidatedPackingSlip.Location = new System.Drawing.Point(533, 338);
			this.button_PreviewConsolidatedPackingSlip.Name = "button_PreviewConsolidatedPackingSlip";
			this.button_PreviewConsolidatedPackingSlip.Size = new System.Drawing.Size(170, 23);
			this.button_PreviewConsolidatedPackingSlip.TabIndex = 139;
			this.button_PreviewConsolidatedPackingSlip.Text = "Preview Consolidated Packing Slip";
			this.button_PreviewConsolidatedPackingSlip.Click += new System.EventHandler(this.button_PreviewConsolidatedPackingSlip_Click_1);
			//
			// button_SavePrintConsolidatePackingSlipCreateInvoice
			//
			this.button_SavePrintConsolidatePackingSlipCreateInvoice.Location = new System.Drawing.Point(708, 338);
			this.button_SavePrintConsolidatePackingSlipCreateInvoice.Name = "button_SavePrintConsolidatePackingSlipCreateInvoice";
			this.button_SavePrintConsolidatePackingSlipCreateInvoice.Size = new System.Drawing.Size(170, 23);
			this.button_SavePrintConsolidatePackingSlipCreateInvoice.TabIndex = 140;
			this.button_SavePrintConsolidatePackingSlipCreateInvoice.Text = "Save, Print, Invoice";
			this.button_SavePrintConsolidatePackingSlipCreateInvoice.Click += new System.EventHandler(this.button_SavePrintConsolidatePackingSlipCreateInvoice_Click_1);
			//
			// button_PreviewInvoice
			//
			this.button_PreviewInvoice.Location = new System.Drawing.Point(883, 338);
			this.button_PreviewInvoice.Name = "button_PreviewInvoice";
			this.button_PreviewInvoice.Size = new System.Drawing.Size(170, 23);
			this.button_PreviewInvoice.TabIndex = 141;
			this.button_PreviewInvoice.Text = "Preview Invoice";
			this.button_PreviewInvoice.Click += new System.EventHandler(this.button_PreviewInvoice_Click_1);
			//
			// button_PrintInvoice
			//
			this.button_PrintInvoice.Location = new System.Drawing.Point(8, 365);
			this.button_PrintInvoice.Name = "button_PrintInvoice";
			this.button_PrintInvoice.Size = new System.Drawing.Size(170, 23);
			this.button_PrintInvoice.TabIndex = 142;
			this.button_PrintInvoice.Text = "Print Invoice";
			this.button_PrintInvoice.Click += new System.EventHandler(this.button_PrintInvoice_Click);
			//
			// button_PrintSalesOrderInvoice
			//
			this.button_PrintSalesOrderInvoice.Location = new System.Drawing.Point(183, 365);
			this.button_PrintSalesOrderInvoice.Name = "button_PrintSalesOrderInvoice";
			this.button_PrintSalesOrderInvoice.Size = new System.Drawing.Size(170, 23);
			this.button_PrintSalesOrderInvoice.TabIndex = 143;
			this.button_PrintSalesOrderInvoice.Text = "Print Sales Order Invoice";
			this.button_PrintSalesOrderInvoice.Click += new System.EventHandler(this.button_PrintSalesOrderInvoice_Click);
			//
			// button_PreviewSalesOrderInvoice
			//
			this.button_PreviewSalesOrderInvoice.Location = new System.Drawing.Point(358, 365);
			this.button_PreviewSalesOrderInvoice.Name = "button_PreviewSalesOrderInvoice";
			this.button_PreviewSalesOrderInvoice.Size = new System.Drawing.Size(170, 23);
			this.button_PreviewSalesOrderInvoice.TabIndex = 144;
			this.button_PreviewSalesOrderInvoice.Text = "Preview Sales Order Invoice";
			this.button_PreviewSalesOrderInvoice.Click += new System.EventHandler(this.button_PreviewSalesOrderInvoice_Click);
			//
			// button_EmailSalesOrder
			//
			this.button_EmailSalesOrder.Location = new System.Drawing.Point(533, 365);
			this.button_EmailSalesOrder.Name = "button_EmailSalesOrder";
			this.button_EmailSalesOrder.Size = new System.Drawing.Size(170, 23);
			this.button_EmailSalesOrder.TabIndex = 145;
			this.button_EmailSalesOrder.Text = "Email Sales Order";
			this.button_EmailSalesOrder.Click += new System.EventHandler(this.button_EmailSalesOrder_Click);
			//
			// label58
			//
			this.label58.Location = new System.Drawing.Point(8, 21);
			this.label58.Name = "label58";
			this.label58.Size = new System.Drawing.Size(140, 13);
			this.label58.TabIndex = 146;
			this.label58.Text = "Contact Point";
			this.label58.AutoSize = true;
			//
			// contactPointLookUp1
			//
			this.contactPointLookUp1.Location = new System.Drawing.Point(153, 18);
			this.contactPointLookUp1.Name = "contactPointLookUp1";
			this.contactPointLookUp1.Size = new System.Drawing.Size(200, 20);
			this.contactPointLookUp1.TabIndex = 147;
			this.contactPointLookUp1.Enter += new System.EventHandler(this.contactPointLookUp1_Enter);
			//
			// button_SendConsolidatedPackingSlips
			//
			this.button_SendConsolidatedPackingSlips.Location = new System.Drawing.Point(8, 44);
			this.button_SendConsolidatedPackingSlips.Name = "button_SendConsolidatedPackingSlips";
			this.button_SendConsolidatedPackingSlips.Size = new System.Drawing.Size(250, 23);
			this.button_SendConsolidatedPackingSlips.TabIndex = 148;
			this.button_SendConsolidatedPackingSlips.Text = "Send Consolidated Packing Slips";
			this.button_SendConsolidatedPackingSlips.Click += new System.EventHandler(this.button_SendConsolidatedPackingSlips_Click);
			//
			// groupBox_SendConsolidedPackingSlips
			//
			this.groupBox_SendConsolidedPackingSlips.Location = new System.Drawing.Point(8, 396);
			this.groupBox_SendConsolidedPackingSlips.Name = "groupBox_SendConsolidedPackingSlips";
			this.groupBox_SendConsolidedPackingSlips.Size = new System.Drawing.Size(530, 75);
			this.groupBox_SendConsolidedPackingSlips.TabIndex = 149;
			this.groupBox_SendConsolidedPackingSlips.Text = "Send Consolidated Packing Slips";
			//
			// label59
			//
			this.label59.Location = new System.Drawing.Point(8, 21);
			this.label59.Name = "label59";
			this.label59.Size = new System.Drawing.Size(140, 13);
			this.label59.TabIndex = 150;
			this.label59.Text = "Contact Point";
			this.label59.AutoSize = true;
			//
			// contactPointLookUp_ForInvoice
			//
			this.contactPointLookUp_ForInvoice.Location = new System.Drawing.Point(153, 18);
			this.contactPointLookUp_ForInvoice.Name = "contactPointLookUp_ForInvoice";
			this.contactPointLookUp_ForInvoice.Size = new System.Drawing.Size(200, 20);
			this.contactPointLookUp_ForInvoice.TabIndex = 151;
			//
			// button_SendInvoice
			//
			this.button_SendInvoice.Location = new System.Drawing.Point(8, 44);
			this.button_SendInvoice.Name = "button_SendInvoice";
			this.button_SendInvoice.Size = new System.Drawing.Size(250, 23);
			this.button_SendInvoice.TabIndex = 152;
			this.button_SendInvoice.Text = "Send Invoice";
			this.button_SendInvoice.Click += new System.EventHandler(this.button_SendInvoice_Click);
			//
			// groupBox2
			//
			this.groupBox2.Location = new System.Drawing.Point(548, 396);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(530, 75);
			this.groupBox2.TabIndex = 153;
			this.groupBox2.Text = "Send Invoice";
			//
			// label60
			//
			this.label60.Location = new System.Drawing.Point(8, 11);
			this.label60.Name = "label60";
			this.label60.Size = new System.Drawing.Size(140, 13);
			this.label60.TabIndex = 154;
			this.label60.Text = "Margin Status";
			this.label60.AutoSize = true;
			//
			// baseCombo_MarginStatus
			//
			this.baseCombo_MarginStatus.Location = new System.Drawing.Point(153, 8);
			this.baseCombo_MarginStatus.Name = "baseCombo_MarginStatus";
			this.baseCombo_MarginStatus.Size = new System.Drawing.Size(200, 20);
			this.baseCombo_MarginStatus.TabIndex = 155;
			this.baseCombo_MarginStatus.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource_SalesOrder, "MarginStatus", true));
			//
			// label61
			//
			this.label61.Location = new System.Drawing.Point(368, 11);
			this.label61.Name = "label61";
			this.label61.Size = new System.Drawing.Size(140, 13);
			this.label61.TabIndex = 156;
			this.label61.Text = "Margin";
			this.label61.AutoSize = true;
			//
			// percentEdit_Margin
			//
			this.percentEdit_Margin.Location = new System.Drawing.Point(513, 8);
			this.percentEdit_Margin.Name = "percentEdit_Margin";
			this.percentEdit_Margin.Size = new System.Drawing.Size(200, 20);
			this.percentEdit_Margin.TabIndex = 157;
			this.percentEdit_Margin.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_SalesOrder, "Margin", true));
			//
			// label62
			//
			this.label62.Location = new System.Drawing.Point(728, 11);
			this.label62.Name = "label62";
			this.label62.Size = new System.Drawing.Size(140, 13);
			this.label62.TabIndex = 158;
			this.label62.Text = "Margin Approved By";
			this.label62.AutoSize = true;
			//
			// staffLookup_MarginApprovedBy
			//
			this.staffLookup_MarginApprovedBy.Location = new System.Drawing.Point(873, 8);
			this.staffLookup_MarginApprovedBy.Name = "staffLookup_MarginApprovedBy";
			this.staffLookup_MarginApprovedBy.Size = new System.Drawing.Size(200, 20);
			this.staffLookup_MarginApprovedBy.TabIndex = 159;
			this.staffLookup_MarginApprovedBy.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_SalesOrder, "MarginApprovedBy", true));
			//
			// label63
			//
			this.label63.Location = new System.Drawing.Point(8, 35);
			this.label63.Name = "label63";
			this.label63.Size = new System.Drawing.Size(140, 13);
			this.label63.TabIndex = 160;
			this.label63.Text = "Last Approved By";
			this.label63.AutoSize = true;
			//
			// staffLookup_LastApprovedBy
			//
			this.staffLookup_LastApprovedBy.Location = new System.Drawing.Point(153, 32);
			this.staffLookup_LastApprovedBy.Name = "staffLookup_LastApprovedBy";
			this.staffLookup_LastApprovedBy.Size = new System.Drawing.Size(200, 20);
			this.staffLookup_LastApprovedBy.TabIndex = 161;
			this.staffLookup_LastApprovedBy.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_SalesOrder, "LastMarginApprovedBy", true));
			//
			// label64
			//
			this.label64.Location = new System.Drawing.Point(368, 35);
			this.label64.Name = "label64";
			this.label64.Size = new System.Drawing.Size(140, 13);
			this.label64.TabIndex = 162;
			this.label64.Text = "Approved Date";
			this.label64.AutoSize = true;
			//
			// dateTimeReadOnly_MarginApprovedDateTime
			//
			this.dateTimeReadOnly_MarginApprovedDateTime.Location = new System.Drawing.Point(513, 32);
			this.dateTimeReadOnly_MarginApprovedDateTime.Name = "dateTimeReadOnly_MarginApprovedDateTime";
			this.dateTimeReadOnly_MarginApprovedDateTime.Size = new System.Drawing.Size(200, 20);
			this.dateTimeReadOnly_MarginApprovedDateTime.TabIndex = 163;
			this.dateTimeReadOnly_MarginApprovedDateTime.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource_SalesOrder, "LastMarginApprovedDateTime", true));
			//
			// button_ConfirmMargin
			//
			this.button_ConfirmMargin.Location = new System.Drawing.Point(8, 56);
			this.button_ConfirmMargin.Name = "button_ConfirmMargin";
			this.button_ConfirmMargin.Size = new System.Drawing.Size(200, 23);
			this.button_ConfirmMargin.TabIndex = 164;
			this.button_ConfirmMargin.Text = "Confirm Margin";
			this.button_ConfirmMargin.Click += new System.EventHandler(this.button_ConfirmMargin_Click);
			//
			// button_ConfirmMarginNoPoints
			//
			this.button_ConfirmMarginNoPoints.Location = new System.Drawing.Point(213, 56);
			this.button_ConfirmMarginNoPoints.Name = "button_ConfirmMarginNoPoints";
			this.button_ConfirmMarginNoPoints.Size = new System.Drawing.Size(200, 23);
			this.button_ConfirmMarginNoPoints.TabIndex = 165;
			this.button_ConfirmMarginNoPoints.Text = "Confirm Margin - No Points";
			this.button_ConfirmMarginNoPoints.Click += new System.EventHandler(this.button_ConfirmMarginNoPoints_Click);
			//
			// dataGridViewBase_MarginAnalysis
			//
			this.dataGridViewBase_MarginAnalysis.AllowUserToAddRows = false;
			this.dataGridViewBase_MarginAnalysis.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.dataGridViewBase_MarginAnalysis.AutoGenerateColumns = false;
			this.dataGridViewBase_MarginAnalysis.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colPriceRefMT, 
			this.colStockMT, 
			this.colOrderedMT, 
			this.colPriceMT, 
			this.colDiscountPercentMT, 
			this.colNettPriceMT, 
			this.colCostPriceMarginReportMT, 
			this.colMarginMT, 
			this.colSellAmountMT, 
			this.colCostAmountMT});
			this.dataGridViewBase_MarginAnalysis.Location = new System.Drawing.Point(8, 87);
			this.dataGridViewBase_MarginAnalysis.Name = "dataGridViewBase_MarginAnalysis";
			this.dataGridViewBase_MarginAnalysis.Size = new System.Drawing.Size(1075, 400);
			this.dataGridViewBase_MarginAnalysis.TabIndex = 166;
			//
			// colPriceRefMT
			//
			this.colPriceRefMT.DataPropertyName = "PricingReference";
			this.colPriceRefMT.HeaderText = "Price Ref";
			this.colPriceRefMT.Name = "colPriceRefMT";
			this.colPriceRefMT.MinimumWidth = 60;
			this.colPriceRefMT.Width = 60;
			//
			// colStockMT
			//
			this.colStockMT.DataPropertyName = "StockCodeDescriptionAndClientNotes";
			this.colStockMT.HeaderText = "Item";
			this.colStockMT.Name = "colStockMT";
			this.colStockMT.MinimumWidth = 200;
			this.colStockMT.Width = 200;
			//
			// colOrderedMT
			//
			this.colOrderedMT.DataPropertyName = "Quantity";
			this.colOrderedMT.HeaderText = "Ordered";
			this.colOrderedMT.Name = "colOrderedMT";
			this.colOrderedMT.MinimumWidth = 60;
			this.colOrderedMT.Width = 60;
			//
			// colPriceMT
			//
			this.colPriceMT.DataPropertyName = "Price";
			this.colPriceMT.HeaderText = "Price";
			this.colPriceMT.Name = "colPriceMT";
			this.colPriceMT.MinimumWidth = 60;
			this.colPriceMT.Width = 60;
			//
			// colDiscountPercentMT
			//
			this.colDiscountPercentMT.DataPropertyName = "DiscountPercent";
			this.colDiscountPercentMT.HeaderText = "Disc %";
			this.colDiscountPercentMT.Name = "colDiscountPercentMT";
			this.colDiscountPercentMT.MinimumWidth = 60;
			this.colDiscountPercentMT.Width = 60;
			//
			// colNettPriceMT
			//
			this.colNettPriceMT.DataPropertyName = "DiscountedPrice";
			this.colNettPriceMT.HeaderText = "Nett Price";
			this.colNettPriceMT.Name = "colNettPriceMT";
			this.colNettPriceMT.MinimumWidth = 60;
			this.colNettPriceMT.Width = 60;
			//
			// colCostPriceMarginReportMT
			//
			this.colCostPriceMarginReportMT.DataPropertyName = "CostPriceMarginReport";
			this.colCostPriceMarginReportMT.HeaderText = "Cost";
			this.colCostPriceMarginReportMT.Name = "colCostPriceMarginReportMT";
			this.colCostPriceMarginReportMT.MinimumWidth = 60;
			this.colCostPriceMarginReportMT.Width = 60;
			//
			// colMarginMT
			//
			this.colMarginMT.DataPropertyName = "Margin";
			this.colMarginMT.HeaderText = "Margin";
			this.colMarginMT.Name = "colMarginMT";
			this.colMarginMT.MinimumWidth = 60;
			this.colMarginMT.Width = 60;
			//
			// colSellAmountMT
			//
			this.colSellAmountMT.DataPropertyName = "ExcludingTaxAmount";
			this.colSellAmountMT.HeaderText = "Sell Amount";
			this.colSellAmountMT.Name = "colSellAmountMT";
			this.colSellAmountMT.MinimumWidth = 60;
			this.colSellAmountMT.Width = 60;
			//
			// colCostAmountMT
			//
			this.colCostAmountMT.DataPropertyName = "CostAmount";
			this.colCostAmountMT.HeaderText = "Cost Amount";
			this.colCostAmountMT.Name = "colCostAmountMT";
			this.colCostAmountMT.MinimumWidth = 60;
			this.colCostAmountMT.Width = 60;
			//
			// label65
			//
			this.label65.Location = new System.Drawing.Point(8, 11);
			this.label65.Name = "label65";
			this.label65.Size = new System.Drawing.Size(140, 13);
			this.label65.TabIndex = 167;
			this.label65.Text = "Supplier";
			this.label65.AutoSize = true;
			//
			// payableAccountLookUp_POPayableAccount
			//
			this.payableAccountLookUp_POPayableAccount.Location = new System.Drawing.Point(153, 8);
			this.payableAccountLookUp_POPayableAccount.Name = "payableAccountLookUp_POPayableAccount";
			this.payableAccountLookUp_POPayableAccount.Size = new System.Drawing.Size(200, 20);
			this.payableAccountLookUp_POPayableAccount.TabIndex = 168;
			//
			// button_SetSupplier
			//
			this.button_SetSupplier.Location = new System.Drawing.Point(8, 32);
			this.button_SetSupplier.Name = "button_SetSupplier";
			this.button_SetSupplier.Size = new System.Drawing.Size(200, 23);
			this.button_SetSupplier.TabIndex = 169;
			this.button_SetSupplier.Text = "Set Supplier";
			this.button_SetSupplier.Click += new System.EventHandler(this.button_SetSupplier_Click_1);
			//
			// button_ResetReviewedStatus
			//
			this.button_ResetReviewedStatus.Location = new System.Drawing.Point(213, 32);
			this.button_ResetReviewedStatus.Name = "button_ResetReviewedStatus";
			this.button_ResetReviewedStatus.Size = new System.Drawing.Size(200, 23);
			this.button_ResetReviewedStatus.TabIndex = 170;
			this.button_ResetReviewedStatus.Text = "Reset Reviewed Status";
			this.button_ResetReviewedStatus.Click += new System.EventHandler(this.button_ResetReviewedStatus_Click);
			//
			// button_CreatePurchaseOrders
			//
			this.button_CreatePurchaseOrders.Location = new System.Drawing.Point(418, 32);
			this.button_CreatePurchaseOrders.Name = "button_CreatePurchaseOrders";
			this.button_CreatePurchaseOrders.Size = new System.Drawing.Size(200, 23);
			this.button_CreatePurchaseOrders.TabIndex = 171;
			this.button_CreatePurchaseOrders.Text = "Create Purchase Orders";
			this.button_CreatePurchaseOrders.Click += new System.EventHandler(this.button_CreatePurchaseOrders_Click);
			//
			// dataGridViewBase_ToOrder
			//
			this.dataGridViewBase_ToOrder.AllowUserToAddRows = false;
			this.dataGridViewBase_ToOrder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.dataGridViewBase_ToOrder.AutoGenerateColumns = false;
			this.dataGridViewBase_ToOrder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colSortOrder, 
			this.ColReviewCheckBokColumn, 
			this.colStockCodeOG, 
			this.Column3, 
			this.Column4, 
			this.Column8, 
			this.Column5, 
			this.Column6, 
			this.Column7});
			this.dataGridViewBase_ToOrder.Location = new System.Drawing.Point(8, 63);
			this.dataGridViewBase_ToOrder.Name = "dataGridViewBase_ToOrder";
			this.dataGridViewBase_ToOrder.Size = new System.Drawing.Size(1075, 300);
			this.dataGridViewBase_ToOrder.TabIndex = 172;
			this.dataGridViewBase_ToOrder.Click += new System.EventHandler(this.dataGridViewBase_ToOrder_Click);
			this.dataGridViewBase_ToOrder.DoubleClick += new System.EventHandler(this.dataGridViewBase_ToOrder_DoubleClick);
			//
			// colSortOrder
			//
			this.colSortOrder.DataPropertyName = "SortOrder";
			this.colSortOrder.HeaderText = "Sort";
			this.colSortOrder.Name = "colSortOrder";
			this.colSortOrder.MinimumWidth = 60;
			this.colSortOrder.Width = 60;
			//
			// ColReviewCheckBokColumn
			//
			this.ColReviewCheckBokColumn.DataPropertyName = "Reviewed";
			this.ColReviewCheckBokColumn.HeaderText = "Reviewed";
			this.ColReviewCheckBokColumn.Name = "ColReviewCheckBokColumn";
			this.ColReviewCheckBokColumn.Width = 60;
			//
			// colStockCodeOG
			//
			this.colStockCodeOG.DataPropertyName = "StockCode";
			this.colStockCodeOG.HeaderText = "Stock";
			this.colStockCodeOG.Name = "colStockCodeOG";
			this.colStockCodeOG.MinimumWidth = 60;
			this.colStockCodeOG.Width = 60;
			//
			// Column3
			//
			this.Column3.DataPropertyName = "SupplierNotes";
			this.Column3.HeaderText = "Notes";
			this.Column3.Name = "Column3";
			this.Column3.MinimumWidth = 200;
			this.Column3.Width = 200;
			//
			// Column4
			//
			this.Column4.DataPropertyName = "Quantity";
			this.Column4.HeaderText = "Quantity";
			this.Column4.Name = "Column4";
			this.Column4.MinimumWidth = 60;
			this.Column4.Width = 60;
			//
			// Column8
			//
			this.Column8.DataPropertyName = "ProposedMinimumOrderQuantity";
			this.Column8.HeaderText = "MOQ";
			this.Column8.Name = "Column8";
			this.Column8.MinimumWidth = 60;
			this.Column8.Width = 60;
			//
			// Column5
			//
			this.Column5.DataPropertyName = "ProposedSupplierAccountDescription";
			this.Column5.HeaderText = "Supplier";
			this.Column5.Name = "Column5";
			this.Column5.MinimumWidth = 200;
			this.Column5.Width = 200;
			//
			// Column6
			//
			this.Column6.DataPropertyName = "Price";
			this.Column6.HeaderText = "Price";
			this.Column6.Name = "Column6";
			this.Column6.MinimumWidth = 60;
			this.Column6.Width = 60;
			//
			// Column7
			//
			this.Column7.DataPropertyName = "DiscountPercent";
			this.Column7.HeaderText = "Disc %";
			this.Column7.Name = "Column7";
			this.Column7.MinimumWidth = 60;
			this.Column7.Width = 60;
			//
			// dataGridViewBase_AssociatedPurchaseOrders
			//
			this.dataGridViewBase_AssociatedPurchaseOrders.AllowUserToAddRows = false;
			this.dataGridViewBase_AssociatedPurchaseOrders.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.dataGridViewBase_AssociatedPurchaseOrders.AutoGenerateColumns = false;
			this.dataGridViewBase_AssociatedPurchaseOrders.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colCodeAO, 
			this.colOrderDateAO, 
			this.colPurchaseOrderStatusAO, 
			this.colBranchAO, 
			this.colPayableAccountAO, 
			this.colStaffAO, 
			this.colSupplierNotesAO, 
			this.colInternalNotesAO});
			this.dataGridViewBase_AssociatedPurchaseOrders.Location = new System.Drawing.Point(8, 369);
			this.dataGridViewBase_AssociatedPurchaseOrders.Name = "dataGridViewBase_AssociatedPurchaseOrders";
			this.dataGridViewBase_AssociatedPurchaseOrders.Size = new System.Drawing.Size(1075, 200);
			this.dataGridViewBase_AssociatedPurchaseOrders.TabIndex = 173;
			//
			// colCodeAO
			//
			this.colCodeAO.DataPropertyName = "Code";
			this.colCodeAO.HeaderText = "Code";
			this.colCodeAO.Name = "colCodeAO";
			this.colCodeAO.MinimumWidth = 60;
			this.colCodeAO.Width = 60;
			//
			// colOrderDateAO
			//
			this.colOrderDateAO.DataPropertyName = "OrderDate";
			this.colOrderDateAO.HeaderText = "Order Date";
			this.colOrderDateAO.Name = "colOrderDateAO";
			this.colOrderDateAO.MinimumWidth = 60;
			this.colOrderDateAO.Width = 60;
			//
			// colPurchaseOrderStatusAO
			//
			this.colPurchaseOrderStatusAO.DataPropertyName = "PurchaseOrderStatusString";
			this.colPurchaseOrderStatusAO.HeaderText = "Status";
			this.colPurchaseOrderStatusAO.Name = "colPurchaseOrderStatusAO";
			this.colPurchaseOrderStatusAO.MinimumWidth = 60;
			this.colPurchaseOrderStatusAO.Width = 60;
			//
			// colBranchAO
			//
			this.colBranchAO.DataPropertyName = "BranchCode";
			this.colBranchAO.HeaderText = "Branch";
			this.colBranchAO.Name = "colBranchAO";
			this.colBranchAO.MinimumWidth = 60;
			this.colBranchAO.Width = 60;
			//
			// colPayableAccountAO
			//
			this.colPayableAccountAO.DataPropertyName = "PayableAccountName";
			this.colPayableAccountAO.HeaderText = "Supplier";
			this.colPayableAccountAO.Name = "colPayableAccountAO";
			this.colPayableAccountAO.MinimumWidth = 200;
			this.colPayableAccountAO.Width = 200;
			//
			// colStaffAO
			//
			this.colStaffAO.DataPropertyName = "StaffCode";
			this.colStaffAO.HeaderText = "Staff";
			this.colStaffAO.Name = "colStaffAO";
			this.colStaffAO.MinimumWidth = 60;
			this.colStaffAO.Width = 60;
			//
			// colSupplierNotesAO
			//
			this.colSupplierNotesAO.DataPropertyName = "SupplierNotes";
			this.colSupplierNotesAO.HeaderText = "Supplier Notes";
			this.colSupplierNotesAO.Name = "colSupplierNotesAO";
			this.colSupplierNotesAO.MinimumWidth = 200;
			this.colSupplierNotesAO.Width = 200;
			//
			// colInternalNotesAO
			//
			this.colInternalNotesAO.DataPropertyName = "InternalNotes";
			this.colInternalNotesAO.HeaderText = "Internal Notes";
			this.colInternalNotesAO.Name = "colInternalNotesAO";
			this.colInternalNotesAO.MinimumWidth = 200;
			this.colInternalNotesAO.Width = 200;
			this.groupBox_SalesOrderDetails.Controls.AddRange(new System.Windows.Forms.Control[] {this.label12, this.receivableAccountLookUp_ReceivableAccount, this.label9, this.receivableAccountDeliveryAddressLookUp_DeliveryAddress, this.label7, this.branchLookUp_Branch, this.label6, this.nameEdit_Code, this.label4, this.upperCaseEdit_ClientOrderNo, this.label3, this.nameEdit_ClientOrderReference, this.label2, this.nameEdit_TakenBy, this.label1, this.nameEdit_OrderedBy, this.label19, this.staffLookup_EnteredByStaff, this.label18, this.staffLookup_PackingSlipStaff, this.label17, this.dateEdit_RequiredDate, this.label16, this.dateEdit_RequiredInvoiceDate, this.label23, this.switchEdit_InvoiceInCurrentReceivableMonth, this.label25, this.baseCombo_Status, this.label24, this.baseCombo_PackingSlipStatus, this.label26, this.baseCombo_InvoiceStatus, this.label27, this.baseCombo_InvoiceCreateTime1, this.label13, this.dateTimeReadOnly_EnteredDateTime, this.label5, this.switchEdit_HoldUntilComplete, this.label8, this.salesQuoteLookUp1, this.label_Truck, this.truckLookUp1, this.label10, this.memoEdit_ClientNotes, this.label11, this.memoEdit_InternalNotes});
			this.tabPage_SalesOrder.Controls.AddRange(new System.Windows.Forms.Control[] {this.groupBox_SalesOrderDetails, this.groupBox1, this.dataGridViewBase_Lines, this.label29, this.moneyEdit_TotalExcludingTax, this.label30, this.moneyEdit_TotalIncludingTax, this.button_HoldOnOff, this.button_ApproOnOff, this.button_LockOnOff, this.button_InvoiceAndPrint, this.button_CopySalesOrder, this.button_PrintPickList, this.button_PrintJobCard, this.button_SaveAndEditNext});
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {this.label15, this.stockLookUp_Stock, this.label14, this.quantityEdit_Quantity, this.label28, this.upperCaseEdit_UnitDescription, this.label21, this.nameEdit_CopyLineClientNotes, this.label20, this.upperCaseEdit_LineOrderNo, this.button_AddSupplied, this.button_AddToFollow, this.button_AddStock, this.button_NationalStock, this.button_SupplyAvailable});
			this.tabPage_CashSalePaymentDetails.Controls.AddRange(new System.Windows.Forms.Control[] {this.label32, this.moneyEdit_ExpectedInvoiceTotal, this.label31, this.moneyEdit_ExpectedCashSaleTotal, this.label33, this.moneyEdit_CashSaleAdjustedInvoiceTotal, this.label35, this.baseCombo_CashSalePaymentMethod, this.label34, this.moneyEdit_PrimaryPaymentAmount, this.label37, this.moneyEdit_AmountTendered, this.label36, this.moneyEdit_ChangeAmount, this.label40, this.baseCombo_CashSaleSecondaryPaymentMethod, this.label39, this.moneyEdit_SecondaryPaymentAmount, this.label42, this.upperCaseEdit_ChequeDrawer, this.label41, this.upperCaseEdit_ChequeBank, this.label43, this.upperCaseEdit_ChequeBranch, this.label46, this.generalTextEdit_LastCashSaleDetails, this.button_SavePrintInvoiceRecordReceipt});
			this.tabPage_PromotionPointPackingSlipsInvoices.Controls.AddRange(new System.Windows.Forms.Control[] {this.label45, this.receivableAccountLookUp_OverrideBillToReceivableAccount, this.label44, this.nameEdit_OverrideBillToName, this.label47, this.memoEdit_OverrideBillToAddress, this.label48, this.memoEdit_OverrideDeliveryAddress, this.label49, this.baseCombo_PackingSlipFormat, this.label51, this.baseCombo_InvoiceCreateTime, this.label50, this.baseCombo_SalesOrderBackOrderPackingSlipWatermarkSelection, this.label52, this.baseCombo_PointsMethod, this.label53, this.rateEdit_OverridePointsValue, this.label54, this.salesPromotionLookUp_SalesPromotion, this.label55, this.dateEditReadOnly_FirstDeliveredDate, this.label22, this.dateEditReadOnly_LastDeliveredDate, this.label38, this.dateEditReadOnly_FirstInvoicedDate, this.label56, this.dateEditReadOnly_LastInvoicedDate, this.label57, this.generalTextEdit_EmailSalesOrderDetails, this.dataGridViewBase_PackingSlips, this.dataGridViewBase_Invoices, this.button_PrintPackingSlip, this.button_PreviewPackingSlip, this.button_PrintConsolidatedPackingSlip, this.button_PreviewConsolidatedPackingSlip, this.button_SavePrintConsolidatePackingSlipCreateInvoice, this.button_PreviewInvoice, this.button_PrintInvoice, this.button_PrintSalesOrderInvoice, this.button_PreviewSalesOrderInvoice, this.button_EmailSalesOrder, this.groupBox_SendConsolidedPackingSlips, this.groupBox2});
			this.groupBox_SendConsolidedPackingSlips.Controls.AddRange(new System.Windows.Forms.Control[] {this.label58, this.contactPointLookUp1, this.button_SendConsolidatedPackingSlips});
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {this.label59, this.contactPointLookUp_ForInvoice, this.button_SendInvoice});
			this.tabPage_Margin.Controls.AddRange(new System.Windows.Forms.Control[] {this.label60, this.baseCombo_MarginStatus, this.label61, this.percentEdit_Margin, this.label62, this.staffLookup_MarginApprovedBy, this.label63, this.staffLookup_LastApprovedBy, this.label64, this.dateTimeReadOnly_MarginApprovedDateTime, this.button_ConfirmMargin, this.button_ConfirmMarginNoPoints, this.dataGridViewBase_MarginAnalysis});
			this.tabPage_OrderGoods.Controls.AddRange(new System.Windows.Forms.Control[] {this.label65, this.payableAccountLookUp_POPayableAccount, this.button_SetSupplier, this.button_ResetReviewedStatus, this.button_CreatePurchaseOrders, this.dataGridViewBase_ToOrder, this.dataGridViewBase_AssociatedPurchaseOrders});
			//
			// SalesOrderEdit
			//
			this.ClientSize = new System.Drawing.Size(1100, 760);
			this.Controls.Add(this.tabControl1);
			this.Name = "SalesOrderEdit";
			this.Text = "Sales Order";
			this.Load += new System.EventHandler(this.SalesOrderEdit_Load);
			//
			// button_Accept
			//
			this.button_Accept.Location = new System.Drawing.Point(890, 710);
			//
			// button_Cancel
			//
			this.button_Cancel.Location = new System.Drawing.Point(990, 710);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Lines)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_PackingSlips)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Invoices)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_MarginAnalysis)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_AssociatedPurchaseOrders)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_ToOrder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource_SalesOrder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource_SalesOrderLines)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
