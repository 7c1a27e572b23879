/*
 * Collects the filter settings for a stock listing report, then builds and previews that report.
 * The constructor loads each drop-down from an enum with a default selection. Outside design mode,
 * it then checks that the user holds the stock manager's report security role. HandleAccept copies
 * every control's value onto a new report object, initialises it and shows a preview. Errors are
 * reported on the status strip. Accept always returns false, and Cancel always returns true.
 */
using System;
using System.Windows.Forms;

namespace Veldazo {
	public class StockListingReportEdit : Veldazo.BaseReportForm {
		private System.ComponentModel.IContainer components;
		private Veldazo.BaseCombo cmbReportOrder;
		private System.Windows.Forms.Label label1;
		private Veldazo.StockCategoryLookUp lkupStockCategory;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private Veldazo.StockGroupLookUp lkupStockGroup;
		private Veldazo.DiscountGroupLookUp lkupDiscountGroup;
		private Veldazo.PayableAccountLookUp lkupPreferredSupplier;
		private Veldazo.DateEdit edtLastSellingChange;
		private Veldazo.DateEdit edtLastPowerbaseChange;
		private Veldazo.DateEdit edtLastPowerbaseUpdate;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private Veldazo.BaseCombo cmbLifeCycle;
		private Veldazo.BaseCombo cmbPolicy;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private Veldazo.SwitchEdit switchEdit_NoPowerbaseCode;
		private System.Windows.Forms.Label label11;
		private Veldazo.BaseCombo baseCombo_StockPurchaseControl;
		private Veldazo.SwitchEdit switchEdit_No_NPF_Link;
		private Veldazo.SwitchEdit switchEdit_NoBinLocations;
		private Veldazo.SwitchEdit switchEdit_NoKits;
		private Veldazo.SwitchEdit switchEdit_IgnoreMiscStock;
		private Veldazo.SwitchEdit switchEdit_DoNotDisplay;
		private Veldazo.SwitchEdit switchEdit_Obsolete;
		private Veldazo.SwitchEdit switchEdit_NoStockBranch;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private Veldazo.DateMonthEndEdit dateMonthEndEdit_InactiveSince;
		private System.Windows.Forms.Label label14;
		private Veldazo.DateMonthEndEdit dateMonthEndEdit_EndInitialAvailabilityDate;
		private System.Windows.Forms.Label label15;
		private Veldazo.SwitchEdit switchEdit_NoKitComponents;
		private Veldazo.SwitchEdit switchEdit_NoOnHand;

		/// <summary>
		/// Releases the components container only on an explicit dispose. The base form's Dispose
		/// then runs in every case.
		/// </summary>
		protected override void Dispose(bool disposing)	{
			if( disposing && components != null ) {
                components.Dispose();
            }
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.cmbReportOrder = new Veldazo.BaseCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.lkupStockCategory = new Veldazo.StockCategoryLookUp();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lkupStockGroup = new Veldazo.StockGroupLookUp();
            this.lkupDiscountGroup = new Veldazo.DiscountGroupLookUp();
            this.lkupPreferredSupplier = new Veldazo.PayableAccountLookUp();
            this.edtLastSellingChange = new Veldazo.DateEdit();
            this.edtLastPowerbaseChange = new Veldazo.DateEdit();
            this.edtLastPowerbaseUpdate = new Veldazo.DateEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbLifeCycle = new Veldazo.BaseCombo();
            this.cmbPolicy = new Veldazo.BaseCombo();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.switchEdit_NoPowerbaseCode = new Veldazo.SwitchEdit();
            this.label11 = new System.Windows.Forms.Label();
            this.baseCombo_StockPurchaseControl = new Veldazo.BaseCombo();
            this.switchEdit_No_NPF_Link = new Veldazo.SwitchEdit();
            this.switchEdit_NoBinLocations = new Veldazo.SwitchEdit();
            this.switchEdit_NoKits = new Veldazo.SwitchEdit();
            this.switchEdit_IgnoreMiscStock = new Veldazo.SwitchEdit();
            this.switchEdit_DoNotDisplay = new Veldazo.SwitchEdit();
            this.switchEdit_Obsolete = new Veldazo.SwitchEdit();
            this.switchEdit_NoStockBranch = new Veldazo.SwitchEdit();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.dateMonthEndEdit_InactiveSince = new Veldazo.DateMonthEndEdit();
            this.label14 = new System.Windows.Forms.Label();
            this.dateMonthEndEdit_EndInitialAvailabilityDate = new Veldazo.DateMonthEndEdit();
            this.label15 = new System.Windows.Forms.Label();
            this.switchEdit_NoKitComponents = new Veldazo.SwitchEdit();
            this.switchEdit_NoOnHand = new Veldazo.SwitchEdit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point( 673, 361 );
            this.button_Cancel.TabIndex = 39;
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point( 573, 361 );
            this.button_Accept.TabIndex = 38;
            // 
            // cmbReportOrder
            // 
            this.cmbReportOrder.DataSource = null;
            this.cmbReportOrder.DisplayMember = "";
            this.cmbReportOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReportOrder.Location = new System.Drawing.Point( 12, 25 );
            this.cmbReportOrder.Name = "cmbReportOrder";
            this.cmbReportOrder.ReadOnly = false;
            this.cmbReportOrder.Size = new System.Drawing.Size( 121, 21 );
            this.cmbReportOrder.TabIndex = 1;
            this.cmbReportOrder.ValueMember = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 9, 9 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 68, 13 );
            this.label1.TabIndex = 0;
            this.label1.Text = "Report Order";
            // 
            // lkupStockCategory
            // 
            this.lkupStockCategory.IntValue = 0;
            this.lkupStockCategory.Location = new System.Drawing.Point( 12, 65 );
            this.lkupStockCategory.Name = "lkupStockCategory";
            this.lkupStockCategory.ReadOnly = false;
            this.lkupStockCategory.Size = new System.Drawing.Size( 514, 20 );
            this.lkupStockCategory.TabIndex = 3;
            this.lkupStockCategory.Value = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point( 9, 49 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 80, 13 );
            this.label2.TabIndex = 2;
            this.label2.Text = "Stock Category";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point( 9, 88 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 67, 13 );
            this.label3.TabIndex = 4;
            this.label3.Text = "Stock Group";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point( 9, 127 );
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size( 81, 13 );
            this.label4.TabIndex = 6;
            this.label4.Text = "Discount Group";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point( 9, 166 );
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size( 91, 13 );
            this.label5.TabIndex = 8;
            this.label5.Text = "Preferred Supplier";
            // 
            // lkupStockGroup
            // 
            this.lkupStockGroup.IntValue = 0;
            this.lkupStockGroup.Location = new System.Drawing.Point( 12, 104 );
            this.lkupStockGroup.Name = "lkupStockGroup";
            this.lkupStockGroup.ReadOnly = false;
            this.lkupStockGroup.Size = new System.Drawing.Size( 514, 20 );
            this.lkupStockGroup.TabIndex = 5;
            this.lkupStockGroup.Value = 0;
            // 
            // lkupDiscountGroup
            // 
            this.lkupDiscountGroup.IntValue = 0;
            this.lkupDiscountGroup.Location = new System.Drawing.Point( 12, 143 );
            this.lkupDiscountGroup.Name = "lkupDiscountGroup";
            this.lkupDiscountGroup.ReadOnly = false;
            this.lkupDiscountGroup.Size = new System.Drawing.Size( 514, 20 );
            this.lkupDiscountGroup.TabIndex = 7;
            this.lkupDiscountGroup.Value = 0;
            // 
            // lkupPreferredSupplier
            // 
            this.lkupPreferredSupplier.IntValue = 0;
            this.lkupPreferredSupplier.Location = new System.Drawing.Point( 12, 182 );
            this.lkupPreferredSupplier.Name = "lkupPreferredSupplier";
            this.lkupPreferredSupplier.ReadOnly = false;
            this.lkupPreferredSupplier.Size = new System.Drawing.Size( 514, 20 );
            this.lkupPreferredSupplier.TabIndex = 9;
            this.lkupPreferredSupplier.Value = 0;
            // 
            // edtLastSellingChange
            // 
            this.edtLastSellingChange.Location = new System.Drawing.Point( 12, 227 );
            this.edtLastSellingChange.Name = "edtLastSellingChange";
            this.edtLastSellingChange.Size = new System.Drawing.Size( 143, 20 );
            this.edtLastSellingChange.TabIndex = 11;
            // 
            // edtLastPowerbaseChange
            // 
            this.edtLastPowerbaseChange.Location = new System.Drawing.Point( 12, 272 );
            this.edtLastPowerbaseChange.Name = "edtLastPowerbaseChange";
            this.edtLastPowerbaseChange.Size = new System.Drawing.Size( 143, 20 );
            this.edtLastPowerbaseChange.TabIndex = 13;
            // 
            // edtLastPowerbaseUpdate
            // 
            this.edtLastPowerbaseUpdate.Location = new System.Drawing.Point( 12, 320 );
            this.edtLastPowerbaseUpdate.Name = "edtLastPowerbaseUpdate";
            this.edtLastPowerbaseUpdate.Size = new System.Drawing.Size( 143, 20 );
            this.edtLastPowerbaseUpdate.TabIndex = 15;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point( 9, 211 );
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size( 162, 13 );
            this.label6.TabIndex = 10;
            this.label6.Text = "Last Selling Price Change Before";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point( 9, 256 );
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size( 184, 13 );
            this.label7.TabIndex = 12;
            this.label7.Text = "Last Pricefeed Price Change Before";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point( 9, 304 );
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size( 155, 13 );
            this.label8.TabIndex = 14;
            this.label8.Text = "Last Pricefeed Update Before";
            // 
            // cmbLifeCycle
            // 
            this.cmbLifeCycle.DataSource = null;
            this.cmbLifeCycle.DisplayMember = "";
            this.cmbLifeCycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLifeCycle.Location = new System.Drawing.Point( 211, 226 );
            this.cmbLifeCycle.Name = "cmbLifeCycle";
            this.cmbLifeCycle.ReadOnly = false;
            this.cmbLifeCycle.Size = new System.Drawing.Size( 143, 21 );
            this.cmbLifeCycle.TabIndex = 18;
            this.cmbLifeCycle.ValueMember = "";
            // 
            // cmbPolicy
            // 
            this.cmbPolicy.DataSource = null;
            this.cmbPolicy.DisplayMember = "";
            this.cmbPolicy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPolicy.Location = new System.Drawing.Point( 211, 274 );
            this.cmbPolicy.Name = "cmbPolicy";
            this.cmbPolicy.ReadOnly = false;
            this.cmbPolicy.Size = new System.Drawing.Size( 143, 21 );
            this.cmbPolicy.TabIndex = 20;
            this.cmbPolicy.ValueMember = "";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point( 208, 210 );
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size( 84, 13 );
            this.label9.TabIndex = 17;
            this.label9.Text = "Stock Life Cycle";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point( 208, 258 );
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size( 66, 13 );
            this.label10.TabIndex = 19;
            this.label10.Text = "Stock Policy";
            // 
            // switchEdit_NoPowerbaseCode
            // 
            this.switchEdit_NoPowerbaseCode.AutoSize = true;
            this.switchEdit_NoPowerbaseCode.Location = new System.Drawing.Point( 633, 73 );
            this.switchEdit_NoPowerbaseCode.Name = "switchEdit_NoPowerbaseCode";
            this.switchEdit_NoPowerbaseCode.Size = new System.Drawing.Size( 126, 17 );
            this.switchEdit_NoPowerbaseCode.TabIndex = 25;
            this.switchEdit_NoPowerbaseCode.Text = "NO Powerbase Code";
            this.switchEdit_NoPowerbaseCode.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point( 208, 304 );
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size( 119, 13 );
            this.label11.TabIndex = 21;
            this.label11.Text = "Stock Purchase Control";
            // 
            // baseCombo_StockPurchaseControl
            // 
            this.baseCombo_StockPurchaseControl.DataSource = null;
            this.baseCombo_StockPurchaseControl.DisplayMember = "";
            this.baseCombo_StockPurchaseControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_StockPurchaseControl.Location = new System.Drawing.Point( 211, 320 );
            this.baseCombo_StockPurchaseControl.Name = "baseCombo_StockPurchaseControl";
            this.baseCombo_StockPurchaseControl.ReadOnly = false;
            this.baseCombo_StockPurchaseControl.Size = new System.Drawing.Size( 143, 21 );
            this.baseCombo_StockPurchaseControl.TabIndex = 22;
            this.baseCombo_StockPurchaseControl.ValueMember = "";
            // 
            // switchEdit_No_NPF_Link
            // 
            this.switchEdit_No_NPF_Link.AutoSize = true;
            this.switchEdit_No_NPF_Link.Location = new System.Drawing.Point( 606, 97 );
            this.switchEdit_No_NPF_Link.Name = "switchEdit_No_NPF_Link";
            this.switchEdit_No_NPF_Link.Size = new System.Drawing.Size( 153, 17 );
            this.switchEdit_No_NPF_Link.TabIndex = 26;
            this.switchEdit_No_NPF_Link.Text = "NO National Price File Link";
            this.switchEdit_No_NPF_Link.UseVisualStyleBackColor = true;
            // 
            // switchEdit_NoBinLocations
            // 
            this.switchEdit_NoBinLocations.AutoSize = true;
            this.switchEdit_NoBinLocations.Location = new System.Drawing.Point( 650, 49 );
            this.switchEdit_NoBinLocations.Name = "switchEdit_NoBinLocations";
            this.switchEdit_NoBinLocations.Size = new System.Drawing.Size( 109, 17 );
            this.switchEdit_NoBinLocations.TabIndex = 24;
            this.switchEdit_NoBinLocations.Text = "NO Bin Locations";
            this.switchEdit_NoBinLocations.UseVisualStyleBackColor = true;
            // 
            // switchEdit_NoKits
            // 
            this.switchEdit_NoKits.AutoSize = true;
            this.switchEdit_NoKits.Location = new System.Drawing.Point( 697, 121 );
            this.switchEdit_NoKits.Name = "switchEdit_NoKits";
            this.switchEdit_NoKits.Size = new System.Drawing.Size( 62, 17 );
            this.switchEdit_NoKits.TabIndex = 27;
            this.switchEdit_NoKits.Text = "NO Kits";
            this.switchEdit_NoKits.UseVisualStyleBackColor = true;
            // 
            // switchEdit_IgnoreMiscStock
            // 
            this.switchEdit_IgnoreMiscStock.AutoSize = true;
            this.switchEdit_IgnoreMiscStock.Location = new System.Drawing.Point( 661, 25 );
            this.switchEdit_IgnoreMiscStock.Name = "switchEdit_IgnoreMiscStock";
            this.switchEdit_IgnoreMiscStock.Size = new System.Drawing.Size( 98, 17 );
            this.switchEdit_IgnoreMiscStock.TabIndex = 23;
            this.switchEdit_IgnoreMiscStock.Text = "NO Misc Stock";
            this.switchEdit_IgnoreMiscStock.UseVisualStyleBackColor = true;
            // 
            // switchEdit_DoNotDisplay
            // 
            this.switchEdit_DoNotDisplay.AutoSize = true;
            this.switchEdit_DoNotDisplay.Location = new System.Drawing.Point( 535, 169 );
            this.switchEdit_DoNotDisplay.Name = "switchEdit_DoNotDisplay";
            this.switchEdit_DoNotDisplay.Size = new System.Drawing.Size( 224, 17 );
            this.switchEdit_DoNotDisplay.TabIndex = 29;
            this.switchEdit_DoNotDisplay.Text = "NO \'Do Not Display On External Price List\'";
            this.switchEdit_DoNotDisplay.UseVisualStyleBackColor = true;
            // 
            // switchEdit_Obsolete
            // 
            this.switchEdit_Obsolete.AutoSize = true;
            this.switchEdit_Obsolete.Location = new System.Drawing.Point( 691, 217 );
            this.switchEdit_Obsolete.Name = "switchEdit_Obsolete";
            this.switchEdit_Obsolete.Size = new System.Drawing.Size( 68, 17 );
            this.switchEdit_Obsolete.TabIndex = 31;
            this.switchEdit_Obsolete.Text = "Obsolete";
            this.switchEdit_Obsolete.UseVisualStyleBackColor = true;
            // 
            // switchEdit_NoStockBranch
            // 
            this.switchEdit_NoStockBranch.AutoSize = true;
            this.switchEdit_NoStockBranch.Location = new System.Drawing.Point( 611, 298 );
            this.switchEdit_NoStockBranch.Name = "switchEdit_NoStockBranch";
            this.switchEdit_NoStockBranch.Size = new System.Drawing.Size( 148, 17 );
            this.switchEdit_NoStockBranch.TabIndex = 35;
            this.switchEdit_NoStockBranch.Text = "NO Stock Branch Record";
            this.switchEdit_NoStockBranch.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point( 575, 246 );
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size( 75, 13 );
            this.label12.TabIndex = 32;
            this.label12.Text = "Inactive Since";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.SystemColors.Info;
            this.label13.Location = new System.Drawing.Point( 525, 266 );
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size( 234, 26 );
            this.label13.TabIndex = 34;
            this.label13.Text = "Not Newer, No Stock, No Sales, No Purchases,\r\nNo Stock Branch Month Record";
            // 
            // dateMonthEndEdit_InactiveSince
            // 
            this.dateMonthEndEdit_InactiveSince.Location = new System.Drawing.Point( 659, 243 );
            this.dateMonthEndEdit_InactiveSince.Name = "dateMonthEndEdit_InactiveSince";
            this.dateMonthEndEdit_InactiveSince.Size = new System.Drawing.Size( 100, 20 );
            this.dateMonthEndEdit_InactiveSince.TabIndex = 33;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.SystemColors.Info;
            this.label14.Location = new System.Drawing.Point( 139, 20 );
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size( 433, 26 );
            this.label14.TabIndex = 16;
            this.label14.Text = "This report can be used to make .csv lists of potential Stock records to bulk del" +
    "ete.\r\nAfter exporting as .csv, remove the title rows and change the heading Cod" +
    "e to StockCode.\r\n";
            // 
            // dateMonthEndEdit_EndInitialAvailabilityDate
            // 
            this.dateMonthEndEdit_EndInitialAvailabilityDate.Location = new System.Drawing.Point( 659, 321 );
            this.dateMonthEndEdit_EndInitialAvailabilityDate.Name = "dateMonthEndEdit_EndInitialAvailabilityDate";
            this.dateMonthEndEdit_EndInitialAvailabilityDate.Size = new System.Drawing.Size( 100, 20 );
            this.dateMonthEndEdit_EndInitialAvailabilityDate.TabIndex = 37;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point( 524, 324 );
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size( 131, 13 );
            this.label15.TabIndex = 36;
            this.label15.Text = "End Initial Availability Date";
            // 
            // switchEdit_NoKitComponents
            // 
            this.switchEdit_NoKitComponents.AutoSize = true;
            this.switchEdit_NoKitComponents.Location = new System.Drawing.Point( 640, 145 );
            this.switchEdit_NoKitComponents.Name = "switchEdit_NoKitComponents";
            this.switchEdit_NoKitComponents.Size = new System.Drawing.Size( 119, 17 );
            this.switchEdit_NoKitComponents.TabIndex = 28;
            this.switchEdit_NoKitComponents.Text = "NO Kit Components";
            this.switchEdit_NoKitComponents.UseVisualStyleBackColor = true;
            // 
            // switchEdit_NoOnHand
            // 
            this.switchEdit_NoOnHand.AutoSize = true;
            this.switchEdit_NoOnHand.Location = new System.Drawing.Point( 671, 193 );
            this.switchEdit_NoOnHand.Name = "switchEdit_NoOnHand";
            this.switchEdit_NoOnHand.Size = new System.Drawing.Size( 88, 17 );
            this.switchEdit_NoOnHand.TabIndex = 30;
            this.switchEdit_NoOnHand.Text = "NO On Hand";
            this.switchEdit_NoOnHand.UseVisualStyleBackColor = true;
            // 
            // StockListingReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 785, 408 );
            this.Controls.Add( this.switchEdit_NoOnHand );
            this.Controls.Add( this.switchEdit_NoKitComponents );
            this.Controls.Add( this.label15 );
            this.Controls.Add( this.dateMonthEndEdit_EndInitialAvailabilityDate );
            this.Controls.Add( this.label14 );
            this.Controls.Add( this.dateMonthEndEdit_InactiveSince );
            this.Controls.Add( this.label13 );
            this.Controls.Add( this.label12 );
            this.Controls.Add( this.switchEdit_NoStockBranch );
            this.Controls.Add( this.switchEdit_Obsolete );
            this.Controls.Add( this.switchEdit_DoNotDisplay );
            this.Controls.Add( this.switchEdit_IgnoreMiscStock );
            this.Controls.Add( this.switchEdit_NoKits );
            this.Controls.Add( this.switchEdit_NoBinLocations );
            this.Controls.Add( this.switchEdit_No_NPF_Link );
            this.Controls.Add( this.baseCombo_StockPurchaseControl );
            this.Controls.Add( this.label11 );
            this.Controls.Add( this.switchEdit_NoPowerbaseCode );
            this.Controls.Add( this.label10 );
            this.Controls.Add( this.label9 );
            this.Controls.Add( this.cmbPolicy );
            this.Controls.Add( this.cmbLifeCycle );
            this.Controls.Add( this.label8 );
            this.Controls.Add( this.label7 );
            this.Controls.Add( this.label6 );
            this.Controls.Add( this.edtLastPowerbaseUpdate );
            this.Controls.Add( this.edtLastPowerbaseChange );
            this.Controls.Add( this.edtLastSellingChange );
            this.Controls.Add( this.lkupPreferredSupplier );
            this.Controls.Add( this.lkupDiscountGroup );
            this.Controls.Add( this.lkupStockGroup );
            this.Controls.Add( this.label5 );
            this.Controls.Add( this.label4 );
            this.Controls.Add( this.label3 );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.cmbReportOrder );
            this.Controls.Add( this.lkupStockCategory );
            this.Name = "StockListingReportEdit";
            this.Text = "Stock Listing Report";
            this.Controls.SetChildIndex( this.lkupStockCategory, 0 );
            this.Controls.SetChildIndex( this.cmbReportOrder, 0 );
            this.Controls.SetChildIndex( this.label1, 0 );
            this.Controls.SetChildIndex( this.button_Accept, 0 );
            this.Controls.SetChildIndex( this.button_Cancel, 0 );
            this.Controls.SetChildIndex( this.label2, 0 );
            this.Controls.SetChildIndex( this.label3, 0 );
            this.Controls.SetChildIndex( this.label4, 0 );
            this.Controls.SetChildIndex( this.label5, 0 );
            this.Controls.SetChildIndex( this.lkupStockGroup, 0 );
            this.Controls.SetChildIndex( this.lkupDiscountGroup, 0 );
            this.Controls.SetChildIndex( this.lkupPreferredSupplier, 0 );
            this.Controls.SetChildIndex( this.edtLastSellingChange, 0 );
            this.Controls.SetChildIndex( this.edtLastPowerbaseChange, 0 );
            this.Controls.SetChildIndex( this.edtLastPowerbaseUpdate, 0 );
            this.Controls.SetChildIndex( this.label6, 0 );
            this.Controls.SetChildIndex( this.label7, 0 );
            this.Controls.SetChildIndex( this.label8, 0 );
            this.Controls.SetChildIndex( this.cmbLifeCycle, 0 );
            this.Controls.SetChildIndex( this.cmbPolicy, 0 );
            this.Controls.SetChildIndex( this.label9, 0 );
            this.Controls.SetChildIndex( this.label10, 0 );
            this.Controls.SetChildIndex( this.switchEdit_NoPowerbaseCode, 0 );
            this.Controls.SetChildIndex( this.label11, 0 );
            this.Controls.SetChildIndex( this.baseCombo_StockPurchaseControl, 0 );
            this.Controls.SetChildIndex( this.switchEdit_No_NPF_Link, 0 );
            this.Controls.SetChildIndex( this.switchEdit_NoBinLocations, 0 );
            this.Controls.SetChildIndex( this.switchEdit_NoKits, 0 );
            this.Controls.SetChildIndex( this.switchEdit_IgnoreMiscStock, 0 );
            this.Controls.SetChildIndex( this.switchEdit_DoNotDisplay, 0 );
            this.Controls.SetChildIndex( this.switchEdit_Obsolete, 0 );
            this.Controls.SetChildIndex( this.switchEdit_NoStockBranch, 0 );
            this.Controls.SetChildIndex( this.label12, 0 );
            this.Controls.SetChildIndex( this.label13, 0 );
            this.Controls.SetChildIndex( this.dateMonthEndEdit_InactiveSince, 0 );
            this.Controls.SetChildIndex( this.label14, 0 );
            this.Controls.SetChildIndex( this.dateMonthEndEdit_EndInitialAvailabilityDate, 0 );
            this.Controls.SetChildIndex( this.label15, 0 );
            this.Controls.SetChildIndex( this.switchEdit_NoKitComponents, 0 );
            this.Controls.SetChildIndex( this.switchEdit_NoOnHand, 0 );
            this.ResumeLayout( false );
            this.PerformLayout();

		}
		#endregion

		public StockListingReportEdit()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Each combo's items come from an enum, and each starts on a chosen member such as
			// StockCode or All. HandleAccept casts SelectedValue back to these same enum types, so
			// the type passed here and the cast used there must stay in step.
			this.cmbReportOrder.InitialiseComboUsingEnum( typeof(Veldazo.Report.StockListingReport.enumReportOrder), Veldazo.Report.StockListingReport.enumReportOrder.StockCode );
			this.cmbLifeCycle.InitialiseComboUsingEnum( typeof(Veldazo.enumStockLifeCycleSelection), Veldazo.enumStockLifeCycleSelection.All );
			this.cmbPolicy.InitialiseComboUsingEnum( typeof(Veldazo.enumStockPolicySelection), Veldazo.enumStockPolicySelection.All );
			this.baseCombo_StockPurchaseControl.InitialiseComboUsingEnum( typeof(Veldazo.enumStockPurchaseControlSelection), Veldazo.enumStockPurchaseControlSelection.All );

			//
			// Check the currently logged on user has the correct security to view this report
			//
			if( false == this.DesignMode )
			{
				// Fetches the stock manager record through the client factory's stock service and
				// passes its ReportSecurityRole to the user role check. The check is skipped when
				// DesignMode is true.
				Veldazo.StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
				Veldazo.StockManagerDR theManagerDR = stockService.GetStockManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole( theManagerDR.ReportSecurityRole );
			}
        }

		#region Form Handlers

		public override bool HandleAccept()
		{
			try
			{
				// The wait cursor is set inside the try, so the finally block restores the default
				// cursor even if building or previewing the report throws.
				Cursor = Cursors.WaitCursor;

				Veldazo.Report.StockListingReport theReport = new Veldazo.Report.StockListingReport();
				// Each criterion is copied straight from its control with no validation here.
				// Combos give enum values, lookups give IntValue (initialised to 0 in the
				// designer), date editors give DateTimeValue, and switches give Checked.
				theReport.ReportOrder = (Report.StockListingReport.enumReportOrder)cmbReportOrder.SelectedValue;
				theReport.StockCategoryOid = lkupStockCategory.IntValue;
				theReport.StockGroupOid = lkupStockGroup.IntValue;
				theReport.DiscountGroupOid = lkupDiscountGroup.IntValue;
				theReport.PayableAccountOid = lkupPreferredSupplier.IntValue;
				theReport.LastSellingPriceChangeDate = edtLastSellingChange.DateTimeValue;
				theReport.LastPowerbaseChangeDate = edtLastPowerbaseChange.DateTimeValue;
				theReport.LastPowerbaseUpdateDate = edtLastPowerbaseUpdate.DateTimeValue;
				theReport.StockLifeCycleSelection = (enumStockLifeCycleSelection)cmbLifeCycle.SelectedValue;
				theReport.StockPolicySelection = (enumStockPolicySelection)cmbPolicy.SelectedValue;
				theReport.NoPowerbaseCode = switchEdit_NoPowerbaseCode.Checked;
				theReport.StockPurchaseControlSelection = (enumStockPurchaseControlSelection)baseCombo_StockPurchaseControl.SelectedValue;
				theReport.NoNPFlink = switchEdit_No_NPF_Link.Checked;
				theReport.noBinLocations = switchEdit_NoBinLocations.Checked;
				// The checkbox labelled "NO 'Do Not Display On External Price List'" feeds the
				// ignoreDoNotDisplayOnExternalPriceList flag.
				theReport.ignoreDoNotDisplayOnExternalPriceList = switchEdit_DoNotDisplay.Checked;
				theReport.ignoreKits = switchEdit_NoKits.Checked;
				theReport.ignoreMiscStock = switchEdit_IgnoreMiscStock.Checked;
				theReport.Obsolete = switchEdit_Obsolete.Checked;
				theReport.NoStockBranch = switchEdit_NoStockBranch.Checked;
				theReport.InactiveSinceMonth = dateMonthEndEdit_InactiveSince.DateTimeValue;
				theReport.EndInitialAvailabilityDate = dateMonthEndEdit_EndInitialAvailabilityDate.DateTimeValue;
				theReport.ignoreKitComponents = switchEdit_NoKitComponents.Checked;
				theReport.NoOnHand = switchEdit_NoOnHand.Checked;
				// Init is called only after every criterion has been assigned, and before
				// ShowPreview.
				theReport.Init();

				theReport.ShowPreview();

			}
			catch( Exception ex )
			{
				// Any exception from the casts, Init or ShowPreview is caught here. Only its
				// message is kept, shown on the status strip, and it is not rethrown.
				StatusStripText = ex.Message;
			}
			finally
			{
				Cursor = Cursors.Default;
			}

			// Returns false whether the preview succeeded or an error was caught.
			return false;
        }

		public override bool HandleCancel() {
            // Cancel returns true unconditionally, with no other work.
            return true;
		}

		#endregion
	}
}
