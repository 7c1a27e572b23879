/*
 * Edits one stock item held in the public DataSet field, which the caller fills before the form
 * loads. On load it gets the stock service, makes sure a StockBarcode table exists, binds the
 * Stock table to the detail controls through bindingSource1 and the barcode and branch tables to
 * the two grids, then titles the form. Show checks the optional SecurityCrud table before opening.
 * Accept commits every pending edit, saves through the service, hands the returned DataSet to
 * AcceptHandler and only then accepts changes locally; Cancel offers to save first.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Edits a stock item: its codes, descriptions, groups, prices and controls, its barcodes and, for a stored
	/// item, its branches' reorder levels. Accept saves through StockService.SetStockDataSet.
	/// </summary>
	public class StockEdit : BaseEditForm
	{
		private System.ComponentModel.IContainer components;
		private BindingSource bindingSource1;
		private DataGridViewBase dataGridViewBase_Barcodes;
		private DataGridViewBase dataGridViewBase_Branches;
		/// <summary>
		/// Assigned in StockEdit_Load; HandleAccept uses it, so accepting needs the form to have
		/// loaded.
		/// </summary>
		private StockService sService;
		/// <summary>The Stock table (row 0 is the item) with, when loaded, its StockBarcode and StockBranch tables.</summary>
		public DataSet DataSet;
		private UpperCaseEdit upperCaseEdit_Code;
		private System.Windows.Forms.Label label1;
		private UpperCaseEdit upperCaseEdit_AlternateCode;
		private System.Windows.Forms.Label label2;
		private GeneralTextEdit generalTextEdit_DescriptionLineOne;
		private System.Windows.Forms.Label label3;
		private GeneralTextEdit generalTextEdit_Brand;
		private System.Windows.Forms.Label label4;
		private UpperCaseEdit upperCaseEdit_ManufactureMarking;
		private System.Windows.Forms.Label label5;
		private GeneralTextEdit generalTextEdit_UnitDescription;
		private System.Windows.Forms.Label label6;
		private GeneralTextEdit generalTextEdit_AdditionalKeywords;
		private System.Windows.Forms.Label label7;
		private StockGroupLookUp stockGroupLookUp1;
		private System.Windows.Forms.Label label8;
		private DiscountGroupLookUp discountGroupLookUp1;
		private System.Windows.Forms.Label label9;
		private PayableAccountLookUp payableAccountLookUp1;
		private System.Windows.Forms.Label label10;
		private PriceEdit priceEdit_SellingPrice;
		private System.Windows.Forms.Label label11;
		private PriceEdit priceEdit_StandardCostPrice;
		private System.Windows.Forms.Label label12;
		private PriceEdit priceEdit_NegotiatedCostPrice;
		private System.Windows.Forms.Label label13;
		private BaseCombo baseCombo_LifeCycle;
		private System.Windows.Forms.Label label14;
		private BaseCombo baseCombo_StockPolicy;
		private System.Windows.Forms.Label label15;
		private BaseCombo baseCombo_StockControl;
		private System.Windows.Forms.Label label16;
		private BaseCombo baseCombo_PurchaseControl;
		private System.Windows.Forms.Label label17;
		private DateEdit dateEdit_InitialAvailabilityDate;
		private System.Windows.Forms.Label label18;
		private SwitchEdit switchEdit_IsKit;
		private SwitchEdit switchEdit_Active;

		public StockEdit()
		{
			InitializeComponent();
			// The combos are filled here, before StockEdit_Load gives bindingSource1 its data, so
			// their bound SelectedValue is set against filled lists.
			baseCombo_LifeCycle.InitialiseComboUsingEnum(typeof(enumStockLifeCycle), enumStockLifeCycle.New);
			baseCombo_StockPolicy.InitialiseComboUsingEnum(typeof(enumStockPolicy), enumStockPolicy.Normal);
			baseCombo_StockControl.InitialiseComboUsingEnum(typeof(enumStockControl), enumStockControl.FifoQuantity);
			baseCombo_PurchaseControl.InitialiseComboUsingEnum(typeof(enumStockPurchaseControl), enumStockPurchaseControl.Normal);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.dataGridViewBase_Barcodes = new Veldazo.DataGridViewBase();
			this.dataGridViewBase_Branches = new Veldazo.DataGridViewBase();
			this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.upperCaseEdit_AlternateCode = new Veldazo.UpperCaseEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.generalTextEdit_DescriptionLineOne = new Veldazo.GeneralTextEdit();
			this.label3 = new System.Windows.Forms.Label();
			this.generalTextEdit_Brand = new Veldazo.GeneralTextEdit();
			this.label4 = new System.Windows.Forms.Label();
			this.upperCaseEdit_ManufactureMarking = new Veldazo.UpperCaseEdit();
			this.label5 = new System.Windows.Forms.Label();
			this.generalTextEdit_UnitDescription = new Veldazo.GeneralTextEdit();
			this.label6 = new System.Windows.Forms.Label();
			this.generalTextEdit_AdditionalKeywords = new Veldazo.GeneralTextEdit();
			this.label7 = new System.Windows.Forms.Label();
			this.stockGroupLookUp1 = new Veldazo.StockGroupLookUp();
			this.label8 = new System.Windows.Forms.Label();
			this.discountGroupLookUp1 = new Veldazo.DiscountGroupLookUp();
			this.label9 = new System.Windows.Forms.Label();
			this.payableAccountLookUp1 = new Veldazo.PayableAccountLookUp();
			this.label10 = new System.Windows.Forms.Label();
			this.priceEdit_SellingPrice = new Veldazo.PriceEdit();
			this.label11 = new System.Windows.Forms.Label();
			this.priceEdit_StandardCostPrice = new Veldazo.PriceEdit();
			this.label12 = new System.Windows.Forms.Label();
			this.priceEdit_NegotiatedCostPrice = new Veldazo.PriceEdit();
			this.label13 = new System.Windows.Forms.Label();
			this.baseCombo_LifeCycle = new Veldazo.BaseCombo();
			this.label14 = new System.Windows.Forms.Label();
			this.baseCombo_StockPolicy = new Veldazo.BaseCombo();
			this.label15 = new System.Windows.Forms.Label();
			this.baseCombo_StockControl = new Veldazo.BaseCombo();
			this.label16 = new System.Windows.Forms.Label();
			this.baseCombo_PurchaseControl = new Veldazo.BaseCombo();
			this.label17 = new System.Windows.Forms.Label();
			this.dateEdit_InitialAvailabilityDate = new Veldazo.DateEdit();
			this.label18 = new System.Windows.Forms.Label();
			this.switchEdit_IsKit = new Veldazo.SwitchEdit();
			this.switchEdit_Active = new Veldazo.SwitchEdit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Veldazo.StockDR);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(118, 17);
			this.label1.Text = "Code";
			// 
			// upperCaseEdit_Code
			// 
			this.upperCaseEdit_Code.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Code", true));
			this.upperCaseEdit_Code.Location = new System.Drawing.Point(132, 12);
			this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
			this.upperCaseEdit_Code.Size = new System.Drawing.Size(150, 20);
			this.upperCaseEdit_Code.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 41);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(118, 17);
			this.label2.Text = "Alternate Code";
			// 
			// upperCaseEdit_AlternateCode
			// 
			this.upperCaseEdit_AlternateCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AlternateCode", true));
			this.upperCaseEdit_AlternateCode.Location = new System.Drawing.Point(132, 38);
			this.upperCaseEdit_AlternateCode.Name = "upperCaseEdit_AlternateCode";
			this.upperCaseEdit_AlternateCode.Size = new System.Drawing.Size(150, 20);
			this.upperCaseEdit_AlternateCode.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 67);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(118, 17);
			this.label3.Text = "Description";
			// 
			// generalTextEdit_DescriptionLineOne
			// 
			this.generalTextEdit_DescriptionLineOne.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "DescriptionLineOne", true));
			this.generalTextEdit_DescriptionLineOne.Location = new System.Drawing.Point(132, 64);
			this.generalTextEdit_DescriptionLineOne.Name = "generalTextEdit_DescriptionLineOne";
			this.generalTextEdit_DescriptionLineOne.Size = new System.Drawing.Size(260, 20);
			this.generalTextEdit_DescriptionLineOne.TabIndex = 3;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(12, 93);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(118, 17);
			this.label4.Text = "Brand";
			// 
			// generalTextEdit_Brand
			// 
			this.generalTextEdit_Brand.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Brand", true));
			this.generalTextEdit_Brand.Location = new System.Drawing.Point(132, 90);
			this.generalTextEdit_Brand.Name = "generalTextEdit_Brand";
			this.generalTextEdit_Brand.Size = new System.Drawing.Size(150, 20);
			this.generalTextEdit_Brand.TabIndex = 4;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(12, 119);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(118, 17);
			this.label5.Text = "Manufacture Marking";
			// 
			// upperCaseEdit_ManufactureMarking
			// 
			this.upperCaseEdit_ManufactureMarking.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ManufactureMarking", true));
			this.upperCaseEdit_ManufactureMarking.Location = new System.Drawing.Point(132, 116);
			this.upperCaseEdit_ManufactureMarking.Name = "upperCaseEdit_ManufactureMarking";
			this.upperCaseEdit_ManufactureMarking.Size = new System.Drawing.Size(150, 20);
			this.upperCaseEdit_ManufactureMarking.TabIndex = 5;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(12, 145);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(118, 17);
			this.label6.Text = "Unit";
			// 
			// generalTextEdit_UnitDescription
			// 
			this.generalTextEdit_UnitDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "UnitDescription", true));
			this.generalTextEdit_UnitDescription.Location = new System.Drawing.Point(132, 142);
			this.generalTextEdit_UnitDescription.Name = "generalTextEdit_UnitDescription";
			this.generalTextEdit_UnitDescription.Size = new System.Drawing.Size(100, 20);
			this.generalTextEdit_UnitDescription.TabIndex = 6;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(12, 171);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(118, 17);
			this.label7.Text = "Additional Keywords";
			// 
			// generalTextEdit_AdditionalKeywords
			// 
			this.generalTextEdit_AdditionalKeywords.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AdditionalKeywords", true));
			this.generalTextEdit_AdditionalKeywords.Location = new System.Drawing.Point(132, 168);
			this.generalTextEdit_AdditionalKeywords.Name = "generalTextEdit_AdditionalKeywords";
			this.generalTextEdit_AdditionalKeywords.Size = new System.Drawing.Size(260, 20);
			this.generalTextEdit_AdditionalKeywords.TabIndex = 7;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(12, 197);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(118, 17);
			this.label8.Text = "Stock Group";
			// 
			// stockGroupLookUp1
			// 
			this.stockGroupLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "StockGroup", true));
			this.stockGroupLookUp1.Location = new System.Drawing.Point(132, 194);
			this.stockGroupLookUp1.Name = "stockGroupLookUp1";
			this.stockGroupLookUp1.Size = new System.Drawing.Size(260, 20);
			this.stockGroupLookUp1.TabIndex = 8;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(12, 223);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(118, 17);
			this.label9.Text = "Discount Group";
			// 
			// discountGroupLookUp1
			// 
			this.discountGroupLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "OverrideDiscountGroup", true));
			this.discountGroupLookUp1.Location = new System.Drawing.Point(132, 220);
			this.discountGroupLookUp1.Name = "discountGroupLookUp1";
			this.discountGroupLookUp1.Size = new System.Drawing.Size(260, 20);
			this.discountGroupLookUp1.TabIndex = 9;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(12, 249);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(118, 17);
			this.label10.Text = "Preferred Supplier";
			// 
			// payableAccountLookUp1
			// 
			this.payableAccountLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "PreferredPayableAccount", true));
			this.payableAccountLookUp1.Location = new System.Drawing.Point(132, 246);
			this.payableAccountLookUp1.Name = "payableAccountLookUp1";
			this.payableAccountLookUp1.Size = new System.Drawing.Size(260, 20);
			this.payableAccountLookUp1.TabIndex = 10;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(420, 15);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(118, 17);
			this.label11.Text = "Selling Price";
			// 
			// priceEdit_SellingPrice
			// 
			this.priceEdit_SellingPrice.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "SellingPrice", true));
			this.priceEdit_SellingPrice.Location = new System.Drawing.Point(540, 12);
			this.priceEdit_SellingPrice.Name = "priceEdit_SellingPrice";
			this.priceEdit_SellingPrice.Size = new System.Drawing.Size(100, 20);
			this.priceEdit_SellingPrice.TabIndex = 11;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(420, 41);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(118, 17);
			this.label12.Text = "Standard Cost";
			// 
			// priceEdit_StandardCostPrice
			// 
			this.priceEdit_StandardCostPrice.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "StandardCostPrice", true));
			this.priceEdit_StandardCostPrice.Location = new System.Drawing.Point(540, 38);
			this.priceEdit_StandardCostPrice.Name = "priceEdit_StandardCostPrice";
			this.priceEdit_StandardCostPrice.Size = new System.Drawing.Size(100, 20);
			this.priceEdit_StandardCostPrice.TabIndex = 12;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(420, 67);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(118, 17);
			this.label13.Text = "Negotiated Cost";
			// 
			// priceEdit_NegotiatedCostPrice
			// 
			this.priceEdit_NegotiatedCostPrice.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "NegotiatedCostPrice", true));
			this.priceEdit_NegotiatedCostPrice.Location = new System.Drawing.Point(540, 64);
			this.priceEdit_NegotiatedCostPrice.Name = "priceEdit_NegotiatedCostPrice";
			this.priceEdit_NegotiatedCostPrice.Size = new System.Drawing.Size(100, 20);
			this.priceEdit_NegotiatedCostPrice.TabIndex = 13;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(420, 93);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(118, 17);
			this.label14.Text = "Life Cycle";
			// 
			// baseCombo_LifeCycle
			// 
			this.baseCombo_LifeCycle.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "LifeCycle", true));
			this.baseCombo_LifeCycle.Location = new System.Drawing.Point(540, 90);
			this.baseCombo_LifeCycle.Name = "baseCombo_LifeCycle";
			this.baseCombo_LifeCycle.Size = new System.Drawing.Size(150, 20);
			this.baseCombo_LifeCycle.TabIndex = 14;
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(420, 119);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(118, 17);
			this.label15.Text = "Stock Policy";
			// 
			// baseCombo_StockPolicy
			// 
			this.baseCombo_StockPolicy.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "StockPolicy", true));
			this.baseCombo_StockPolicy.Location = new System.Drawing.Point(540, 116);
			this.baseCombo_StockPolicy.Name = "baseCombo_StockPolicy";
			this.baseCombo_StockPolicy.Size = new System.Drawing.Size(150, 20);
			this.baseCombo_StockPolicy.TabIndex = 15;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(420, 145);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(118, 17);
			this.label16.Text = "Stock Control";
			// 
			// baseCombo_StockControl
			// 
			this.baseCombo_StockControl.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "StockControl", true));
			this.baseCombo_StockControl.Location = new System.Drawing.Point(540, 142);
			this.baseCombo_StockControl.Name = "baseCombo_StockControl";
			this.baseCombo_StockControl.Size = new System.Drawing.Size(150, 20);
			this.baseCombo_StockControl.TabIndex = 16;
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(420, 171);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(118, 17);
			this.label17.Text = "Purchase Control";
			// 
			// baseCombo_PurchaseControl
			// 
			this.baseCombo_PurchaseControl.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "PurchaseControl", true));
			this.baseCombo_PurchaseControl.Location = new System.Drawing.Point(540, 168);
			this.baseCombo_PurchaseControl.Name = "baseCombo_PurchaseControl";
			this.baseCombo_PurchaseControl.Size = new System.Drawing.Size(150, 20);
			this.baseCombo_PurchaseControl.TabIndex = 17;
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(420, 197);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(118, 17);
			this.label18.Text = "Initial Availability";
			// 
			// dateEdit_InitialAvailabilityDate
			// 
			this.dateEdit_InitialAvailabilityDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "InitialAvailabilityDate", true));
			this.dateEdit_InitialAvailabilityDate.Location = new System.Drawing.Point(540, 194);
			this.dateEdit_InitialAvailabilityDate.Name = "dateEdit_InitialAvailabilityDate";
			this.dateEdit_InitialAvailabilityDate.Size = new System.Drawing.Size(100, 20);
			this.dateEdit_InitialAvailabilityDate.TabIndex = 18;
			// 
			// switchEdit_IsKit
			// 
			this.switchEdit_IsKit.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "IsKit", true));
			this.switchEdit_IsKit.Location = new System.Drawing.Point(560, 220);
			this.switchEdit_IsKit.Name = "switchEdit_IsKit";
			this.switchEdit_IsKit.Size = new System.Drawing.Size(100, 20);
			this.switchEdit_IsKit.TabIndex = 19;
			this.switchEdit_IsKit.Text = "Kit";
			// 
			// switchEdit_Active
			// 
			this.switchEdit_Active.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "Active", true));
			this.switchEdit_Active.Location = new System.Drawing.Point(560, 246);
			this.switchEdit_Active.Name = "switchEdit_Active";
			this.switchEdit_Active.Size = new System.Drawing.Size(100, 20);
			this.switchEdit_Active.TabIndex = 20;
			this.switchEdit_Active.Text = "Active";
			// 
			// dataGridViewBase_Barcodes
			// 
			this.dataGridViewBase_Barcodes.Location = new System.Drawing.Point(12, 280);
			this.dataGridViewBase_Barcodes.Name = "dataGridViewBase_Barcodes";
			this.dataGridViewBase_Barcodes.Size = new System.Drawing.Size(260, 135);
			this.dataGridViewBase_Barcodes.TabIndex = 30;
			// 
			// dataGridViewBase_Branches
			// 
			this.dataGridViewBase_Branches.Location = new System.Drawing.Point(290, 280);
			this.dataGridViewBase_Branches.Name = "dataGridViewBase_Branches";
			this.dataGridViewBase_Branches.Size = new System.Drawing.Size(490, 135);
			this.dataGridViewBase_Branches.TabIndex = 31;
			// 
			// StockEdit
			// 
			this.ClientSize = new System.Drawing.Size(792, 473);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.upperCaseEdit_Code);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.upperCaseEdit_AlternateCode);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.generalTextEdit_DescriptionLineOne);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.generalTextEdit_Brand);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.upperCaseEdit_ManufactureMarking);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.generalTextEdit_UnitDescription);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.generalTextEdit_AdditionalKeywords);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.stockGroupLookUp1);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.discountGroupLookUp1);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.payableAccountLookUp1);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.priceEdit_SellingPrice);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.priceEdit_StandardCostPrice);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.priceEdit_NegotiatedCostPrice);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.baseCombo_LifeCycle);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.baseCombo_StockPolicy);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.baseCombo_StockControl);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.baseCombo_PurchaseControl);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.dateEdit_InitialAvailabilityDate);
			this.Controls.Add(this.switchEdit_IsKit);
			this.Controls.Add(this.switchEdit_Active);
			this.Controls.Add(this.dataGridViewBase_Barcodes);
			this.Controls.Add(this.dataGridViewBase_Branches);
			this.Name = "StockEdit";
			this.Text = "Stock";
			this.Load += new System.EventHandler(this.StockEdit_Load);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void StockEdit_Load(object sender, EventArgs e)
		{
			sService = ClientApplicationManager.Instance.Factory.GetStockService();
			// When the caller's DataSet has no StockBarcode table, an empty table is added.
			// DataTable.Clone copies only the column layout from GetColumnDefinitions. The barcode
			// grid can then still bind, and barcodes typed for the item are saved with it.
			if (!DataSet.Tables.Contains("StockBarcode"))
			{
				DataTable barcodes = VeldazoDR.GetColumnDefinitions("StockBarcode").Clone();
				barcodes.TableName = "StockBarcode";
				DataSet.Tables.Add(barcodes);
			}
			BindDataSet();
			StockDR stockDR = new StockDR(DataSet);
			// An Oid of zero or less means the item has not been stored. With Oid 0 the title
			// reads "Stock - NEW". With Oid 42 and code ABC it reads "Stock - ABC - " plus the
			// full description, and the status panel shows 42.
			if (stockDR.Oid <= 0)
				Text = Text + " - NEW";
			else
			{
				Text = Text + " - " + stockDR.Code + " - " + stockDR.FullDescription;
				SetStatusPanelOid(stockDR.Oid.ToString());
			}
		}

		private void BindDataSet()
		{
			// The design-time source type StockDR is replaced by the Stock table; the detail
			// controls show its current row, which starts at row 0.
			bindingSource1.DataSource = DataSet.Tables["Stock"];
			dataGridViewBase_Barcodes.AutoGenerateColumns = false;
			// Columns are cleared before they are added, so binding again does not repeat them.
			dataGridViewBase_Barcodes.Columns.Clear();
			dataGridViewBase_Barcodes.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Code", HeaderText = "Barcode", Name = "Code", Width = 200 });
			dataGridViewBase_Barcodes.AllowUserToAddRows = true;
			dataGridViewBase_Barcodes.AllowUserToDeleteRows = true;
			dataGridViewBase_Barcodes.ReadOnly = false;
			dataGridViewBase_Barcodes.DataSource = DataSet.Tables["StockBarcode"];
			// The branch grid is shown only when the caller loaded a StockBranch table. In it,
			// only ReorderLevel and ReorderQuantity can be edited, and no rows can be added.
			dataGridViewBase_Branches.Visible = DataSet.Tables.Contains("StockBranch");
			if (dataGridViewBase_Branches.Visible)
			{
				dataGridViewBase_Branches.AutoGenerateColumns = false;
				dataGridViewBase_Branches.Columns.Clear();
				dataGridViewBase_Branches.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "BranchCode", HeaderText = "Branch", Name = "BranchCode", ReadOnly = true });
				dataGridViewBase_Branches.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "OnHand", HeaderText = "On Hand", Name = "OnHand", ReadOnly = true });
				dataGridViewBase_Branches.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "CurrentAverageCost", HeaderText = "Average Cost", Name = "CurrentAverageCost", ReadOnly = true });
				dataGridViewBase_Branches.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "ReorderLevel", HeaderText = "Reorder Level", Name = "ReorderLevel" });
				dataGridViewBase_Branches.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "ReorderQuantity", HeaderText = "Reorder Quantity", Name = "ReorderQuantity" });
				dataGridViewBase_Branches.AllowUserToAddRows = false;
				dataGridViewBase_Branches.ReadOnly = false;
				dataGridViewBase_Branches.DataSource = DataSet.Tables["StockBranch"];
			}
		}

		/// <summary>Opens the form, read-only when the SecurityCrud table does not allow updating.</summary>
		public new void Show()
		{
			// Without a SecurityCrud table the form opens editable, with no check. Only row 0 is
			// read. A denied Read throws ReadErrorText and the form is not shown. A denied Update
			// opens it read-only, with UpdateErrorText in the status strip.
			if (DataSet.Tables.Contains("SecurityCrud"))
			{
				SecurityCrudDR crud = new SecurityCrudDR(DataSet.Tables["SecurityCrud"].Rows[0]);
				if (!crud.Read)
					throw new Exception(crud.ReadErrorText);
				if (!crud.Update)
				{
					SetFormReadOnly();
					StatusStripText = crud.UpdateErrorText;
				}
			}
			base.Show();
		}

		/// <summary>A cell typed into the grid stays in its row's edit until the current edit ends; the grid's blank new row stays out.</summary>
		private static void EndCurrentRowEdit(DataGridView grid)
		{
			// EndEdit pushes the cell text into the row view, and EndCurrentEdit commits that row
			// to the DataTable. With no rows, nothing is committed. A new row whose Code is empty
			// or only spaces stays uncommitted.
			grid.EndEdit();
			CurrencyManager rows = (CurrencyManager)grid.BindingContext[grid.DataSource];
			DataRowView current = rows.Count > 0 ? rows.Current as DataRowView : null;
			if (current != null && !(current.IsNew && HelperObject.ObjectToString(current["Code"]).Trim().Length == 0))
				rows.EndCurrentEdit();
		}

		public override bool HandleAccept()
		{
			// Every binding is committed before the save, so SetStockDataSet sees each typed
			// value. The branch grid is committed only when its table exists, because otherwise it
			// has no data source.
			bindingSource1.EndEdit();
			EndCurrentRowEdit(dataGridViewBase_Barcodes);
			if (DataSet.Tables.Contains("StockBranch"))
				EndCurrentRowEdit(dataGridViewBase_Branches);
			try
			{
				// AcceptChanges runs only after the save and AcceptHandler both succeed. Any
				// exception puts its message in the status strip and returns false, leaving the
				// row changes pending so Accept can be tried again.
				DataSet saved = sService.SetStockDataSet(DataSet);
				if (AcceptHandler != null)
					AcceptHandler(saved);
				DataSet.AcceptChanges();
				return true;
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
			return false;
		}

		public override bool HandleCancel()
		{
			bindingSource1.EndEdit();
			// Yes returns whatever the save returns, so a failed save keeps the form. Cancel
			// returns false. Any other answer calls CancelHandler with null and returns true.
			DialogResult result = AskToSaveChanges(HelperDataSet.GetMemberChangedDetails(DataSet));
			if (result == DialogResult.Yes)
				return HandleAccept();
			if (result == DialogResult.Cancel)
				return false;
			if (CancelHandler != null)
				CancelHandler(null);
			return true;
		}
	}
}
