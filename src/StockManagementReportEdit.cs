/*
 * Collects parameters for the stock management report and opens its preview. The constructor
 * builds the controls, fills the three combos from enums and, outside design mode, checks the
 * user's security role and restricts the branch lookup. HandleAccept copies each input control's
 * value onto a new report object, then calls Init and ShowPreview. Any exception from those steps
 * goes to the status strip and the form stays open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Veldazo.Report;
namespace Veldazo
{
	/// <summary>
	/// Main StockManagementReport Data Edit Form.
	/// </summary>
	public class StockManagementReportEdit : BaseReportForm
	{
        #region Instance Variables
        private System.ComponentModel.IContainer components = null;
        private BranchLookUp lkupBranch;
        private System.Windows.Forms.Label label1;
        private Veldazo.StockCategoryLookUp lkupStockCategory;
        private Veldazo.StockGroupLookUp lkupStockGroup;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private Veldazo.PayableAccountLookUp lkupPayableAccount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private Veldazo.BinLocationLookUp lkupStartBinLocation;
        private Veldazo.BinLocationLookUp lkupStopBinLocation;
        private System.Windows.Forms.Label label6;
        private SwitchEdit swedtOrderOnly;
        private QuantityEdit edtOverstocked;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private MoneyEdit edtValueOver;
        private SwitchEdit switchEdit_StockAtAllBranches;
        private BaseCombo cmbOrder;
        private System.Windows.Forms.Label label9;
        private DiscountGroupLookUp lkupDiscountGroup;
		private StockLookUp lkupStock;
		private Label label10;
		private Label label11;
		private DateEdit dateEdit_LastSoldBefore;
		private Label label12;
		private Label label13;
		private BaseCombo baseCombo_StockLifeCycle;
    	private Label label14;
    	private QuantityEdit quantityEdit_UnderStockedMonths;
    	private Label label15;
    	private Label label16;
    	private BaseCombo baseCombo_StockPolicy;
    	private Label label17;
    	private SwitchEdit switchEdit_HasBinLocation;
        #endregion Instance Variables
        #region Constructors
        public StockManagementReportEdit()
			: base()
		{
			InitializeComponent();
			// Report order starts at Stock, and HandleAccept casts SelectedValue back to
			// enumReportOrder, so this combo must stay filled from that enum.
			cmbOrder.InitialiseComboUsingEnum(typeof(Veldazo.Report.StockManagementReport.enumReportOrder), Veldazo.Report.StockManagementReport.enumReportOrder.Stock);
			// The initial selection is All. HandleAccept casts SelectedValue back
			// to this enum type, so the combo must keep being filled from this type.
			baseCombo_StockLifeCycle.InitialiseComboUsingEnum(typeof(enumStockLifeCycleSelection), enumStockLifeCycleSelection.All);
			// Same pattern as the life-cycle combo: it starts at All, and
			// HandleAccept casts SelectedValue back to enumStockPolicySelection.
			baseCombo_StockPolicy.InitialiseComboUsingEnum(typeof(enumStockPolicySelection), enumStockPolicySelection.All);
            // The designer runs the constructor too, so the service lookup and the role check only
            // run at run time.
            if (!DesignMode)
            {
                StockService aStockService = ClientApplicationManager.Instance.Factory.GetStockService();
                StockManagerDR aStockServiceManager = aStockService.GetStockManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(aStockServiceManager.StockManagementReportSecurityRole);

				// Limits the branch lookup to the staff member's reporting branches; the other
				// lookups carry no such restriction.
				lkupBranch.RestrictStaffReportingBranch = true;
           }

		}
		#endregion Constructors

		#region Override Functions
        /// <summary>
        /// Returns false whether the preview opened or an exception was caught, so the form stays
        /// open for another run with changed parameters.
        /// </summary>
        public override bool HandleAccept()
        {
        	try
        	{
        		// Set before the report is built and reset in the finally block, so an exception
        		// cannot leave the wait cursor showing.
        		Cursor = Cursors.WaitCursor;
	            Veldazo.Report.StockManagementReport aStockManagementReport = new Veldazo.Report.StockManagementReport();
	            aStockManagementReport.ReportOrder = (Veldazo.Report.StockManagementReport.enumReportOrder)cmbOrder.SelectedValue;
	            // Each lookup starts at IntValue 0 as set in InitializeComponent, and that value
	            // is passed on unchanged when the user picks nothing.
	            aStockManagementReport.BranchOid = lkupBranch.IntValue;
	            aStockManagementReport.StockCategoryOid = lkupStockCategory.IntValue;
	            aStockManagementReport.StockGroupOid = lkupStockGroup.IntValue;
	            aStockManagementReport.StockOid = lkupStock.IntValue;
	            aStockManagementReport.DiscountGroupOid = lkupDiscountGroup.IntValue;
	            aStockManagementReport.PayableAccountOid = lkupPayableAccount.IntValue;
	            aStockManagementReport.StartBinLocationOid = lkupStartBinLocation.IntValue;
	            aStockManagementReport.EndBinLocationOid = lkupStopBinLocation.IntValue;
	            aStockManagementReport.OnOrderOnly = swedtOrderOnly.Checked;
	            // Overstocked and understocked months are both passed, even though the form's "OR"
	            // label shows them as alternatives to the user.
	            aStockManagementReport.OverStockMonths = edtOverstocked.DecimalValue;
	            aStockManagementReport.OverStockValue = edtValueOver.DecimalValue;
	            aStockManagementReport.StockAtAllBranches = switchEdit_StockAtAllBranches.Checked;
	            aStockManagementReport.LastSoldDate = dateEdit_LastSoldBefore.DateTimeValue;
	            // An unexpected SelectedValue makes this cast throw, and the catch below reports
	            // it in the status strip instead of crashing the form.
	            aStockManagementReport.StockLifeCycleSelection = (enumStockLifeCycleSelection)baseCombo_StockLifeCycle.SelectedValue;
	            aStockManagementReport.UnderStockMonths = quantityEdit_UnderStockedMonths.DecimalValue;
	            aStockManagementReport.StockPolicySelection = (enumStockPolicySelection)baseCombo_StockPolicy.SelectedValue;
	            aStockManagementReport.StockHasBinLocation = switchEdit_HasBinLocation.Checked;
	            
	            //Initialises the report object from the parameters defined in the parameters form.
	            aStockManagementReport.Init();
	            //Display the Report Preview.
	            aStockManagementReport.ShowPreview();
			}
			catch (Exception err)
			{
	            // Only the message is shown; the exception is not rethrown, so the form stays
	            // usable.
	            StatusStripText = err.Message;
			}
			finally
			{
		    	Cursor = Cursors.Default;

			}
            
            return false;
        }

        public override bool HandleCancel()
        {
            // Unlike HandleAccept, this returns true.
            return true;
        }
        #endregion Override Functions
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
        	// Components are released only on an explicit dispose, never from a finalizer; the
        	// base class then frees its own resources.
        	if( disposing )
        	{
        		if(components != null)
        		{
        			components.Dispose();
        		}
        	}
        	base.Dispose( disposing );
       	}
       	
       	/// <summary>
       	/// Creates and places every control and sets the tab order. The inherited Accept and Cancel
       	/// buttons are only moved here. Each SetChildIndex call to 0 brings that control to the
       	/// front, so the last one called ends up on top.
       	/// </summary>
       	private void InitializeComponent()
        {
        	lkupBranch = new BranchLookUp();
        	label1 = new System.Windows.Forms.Label();
        	lkupStockCategory = new Veldazo.StockCategoryLookUp();
        	lkupStockGroup = new Veldazo.StockGroupLookUp();
        	label2 = new System.Windows.Forms.Label();
        	label3 = new System.Windows.Forms.Label();
        	lkupPayableAccount = new Veldazo.PayableAccountLookUp();
        	label4 = new System.Windows.Forms.Label();
        	label5 = new System.Windows.Forms.Label();
        	lkupStartBinLocation = new Veldazo.BinLocationLookUp();
        	lkupStopBinLocation = new Veldazo.BinLocationLookUp();
        	label6 = new System.Windows.Forms.Label();
        	swedtOrderOnly = new SwitchEdit();
        	edtOverstocked = new QuantityEdit();
        	label7 = new System.Windows.Forms.Label();
        	label8 = new System.Windows.Forms.Label();
        	edtValueOver = new MoneyEdit();
        	switchEdit_StockAtAllBranches = new SwitchEdit();
        	cmbOrder = new BaseCombo();
        	label9 = new System.Windows.Forms.Label();
        	lkupDiscountGroup = new DiscountGroupLookUp();
        	lkupStock = new Veldazo.StockLookUp();
        	label10 = new System.Windows.Forms.Label();
        	label11 = new System.Windows.Forms.Label();
        	dateEdit_LastSoldBefore = new Veldazo.DateEdit();
        	label12 = new System.Windows.Forms.Label();
        	label13 = new System.Windows.Forms.Label();
        	baseCombo_StockLifeCycle = new Veldazo.BaseCombo();
        	label14 = new System.Windows.Forms.Label();
        	quantityEdit_UnderStockedMonths = new QuantityEdit();
        	label15 = new System.Windows.Forms.Label();
        	label16 = new System.Windows.Forms.Label();
        	baseCombo_StockPolicy = new Veldazo.BaseCombo();
        	label17 = new System.Windows.Forms.Label();
        	switchEdit_HasBinLocation = new Veldazo.SwitchEdit();
        	this.SuspendLayout();
        	// 
        	// button_Cancel
        	// 
        	this.button_Cancel.Location = new System.Drawing.Point(578, 432);
        	this.button_Cancel.TabIndex = 31;
        	// 
        	// button_Accept
        	// 
        	this.button_Accept.Location = new System.Drawing.Point(478, 432);
        	this.button_Accept.TabIndex = 30;
        	// 
        	// lkupBranch
        	// 
        	this.lkupBranch.IntValue = 0;
        	this.lkupBranch.Location = new System.Drawing.Point(12, 94);
        	this.lkupBranch.Name = "lkupBranch";
        	this.lkupBranch.ReadOnly = false;
        	this.lkupBranch.Size = new System.Drawing.Size(282, 20);
        	this.lkupBranch.TabIndex = 3;
        	this.lkupBranch.Value = 0;
        	// 
        	// label1
        	// 
        	this.label1.AutoSize = true;
        	this.label1.Location = new System.Drawing.Point(9, 75);
        	this.label1.Name = "label1";
        	this.label1.Size = new System.Drawing.Size(41, 13);
        	this.label1.TabIndex = 2;
        	this.label1.Text = "Branch";
        	// 
        	// lkupStockCategory
        	// 
        	this.lkupStockCategory.IntValue = 0;
        	this.lkupStockCategory.Location = new System.Drawing.Point(12, 138);
        	this.lkupStockCategory.Name = "lkupStockCategory";
        	this.lkupStockCategory.ReadOnly = false;
        	this.lkupStockCategory.Size = new System.Drawing.Size(282, 20);
        	this.lkupStockCategory.TabIndex = 5;
        	this.lkupStockCategory.Value = 0;
        	// 
        	// lkupStockGroup
        	// 
        	this.lkupStockGroup.IntValue = 0;
        	this.lkupStockGroup.Location = new System.Drawing.Point(12, 183);
        	this.lkupStockGroup.Name = "lkupStockGroup";
        	this.lkupStockGroup.ReadOnly = false;
        	this.lkupStockGroup.Size = new System.Drawing.Size(282, 20);
        	this.lkupStockGroup.TabIndex = 7;
        	this.lkupStockGroup.Value = 0;
        	// 
        	// label2
        	// 
        	this.label2.AutoSize = true;
        	this.label2.Location = new System.Drawing.Point(9, 119);
        	this.label2.Name = "label2";
        	this.label2.Size = new System.Drawing.Size(80, 13);
        	this.label2.TabIndex = 4;
        	this.label2.Text = "Stock Category";
        	// 
        	// label3
        	// 
        	this.label3.AutoSize = true;
        	this.label3.Location = new System.Drawing.Point(9, 164);
        	this.label3.Name = "label3";
        	this.label3.Size = new System.Drawing.Size(67, 13);
        	this.label3.TabIndex = 6;
        	this.label3.Text = "Stock Group";
        	// 
        	// lkupPayableAccount
        	// 
        	this.lkupPayableAccount.IntValue = 0;
        	this.lkupPayableAccount.Location = new System.Drawing.Point(12, 322);
        	this.lkupPayableAccount.Name = "lkupPayableAccount";
        	this.lkupPayableAccount.ReadOnly = false;
        	this.lkupPayableAccount.Size = new System.Drawing.Size(282, 20);
        	this.lkupPayableAccount.TabIndex = 13;
        	this.lkupPayableAccount.Value = 0;
        	// 
        	// label4
        	// 
        	this.label4.AutoSize = true;
        	this.label4.Location = new System.Drawing.Point(9, 304);
        	this.label4.Name = "label4";
        	this.label4.Size = new System.Drawing.Size(91, 13);
        	this.label4.TabIndex = 12;
        	this.label4.Text = "Preferred Supplier";
        	// 
        	// label5
        	// 
        	this.label5.AutoSize = true;
        	this.label5.Location = new System.Drawing.Point(9, 347);
        	this.label5.Name = "label5";
        	this.label5.Size = new System.Drawing.Size(91, 13);
        	this.label5.TabIndex = 14;
        	this.label5.Text = "Start Bin Location";
        	// 
        	// lkupStartBinLocation
        	// 
        	this.lkupStartBinLocation.IntValue = 0;
        	this.lkupStartBinLocation.Location = new System.Drawing.Point(12, 365);
        	this.lkupStartBinLocation.Name = "lkupStartBinLocation";
        	this.lkupStartBinLocation.ReadOnly = false;
        	this.lkupStartBinLocation.Size = new System.Drawing.Size(282, 20);
        	this.lkupStartBinLocation.TabIndex = 15;
        	this.lkupStartBinLocation.Value = 0;
        	// 
        	// lkupStopBinLocation
        	// 
        	this.lkupStopBinLocation.IntValue = 0;
        	this.lkupStopBinLocation.Location = new System.Drawing.Point(12, 408);
        	this.lkupStopBinLocation.Name = "lkupStopBinLocation";
        	this.lkupStopBinLocation.ReadOnly = false;
        	this.lkupStopBinLocation.Size = new System.Drawing.Size(282, 20);
        	this.lkupStopBinLocation.TabIndex = 17;
        	this.lkupStopBinLocation.Value = 0;
        	// 
        	// label6
        	// 
        	this.label6.AutoSize = true;
        	this.label6.Location = new System.Drawing.Point(9, 390);
        	this.label6.Name = "label6";
        	this.label6.Size = new System.Drawing.Size(91, 13);
        	this.label6.TabIndex = 16;
        	this.label6.Text = "Stop Bin Location";
        	// 
        	// swedtOrderOnly
        	// 
        	this.swedtOrderOnly.AutoSize = true;
        	this.swedtOrderOnly.Location = new System.Drawing.Point(531, 12);
        	this.swedtOrderOnly.Name = "swedtOrderOnly";
        	this.swedtOrderOnly.Size = new System.Drawing.Size(147, 17);
        	this.swedtOrderOnly.TabIndex = 18;
        	this.swedtOrderOnly.Text = "On Order Only                  ";
        	this.swedtOrderOnly.UseVisualStyleBackColor = true;
        	// 
        	// edtOverstocked
        	// 
        	this.edtOverstocked.Location = new System.Drawing.Point(355, 94);
        	this.edtOverstocked.Name = "edtOverstocked";
        	this.edtOverstocked.Size = new System.Drawing.Size(144, 20);
        	this.edtOverstocked.TabIndex = 20;
        	// 
        	// label7
        	// 
        	this.label7.AutoSize = true;
        	this.label7.Location = new System.Drawing.Point(355, 79);
        	this.label7.Name = "label7";
        	this.label7.Size = new System.Drawing.Size(106, 13);
        	this.label7.TabIndex = 19;
        	this.label7.Text = "Overstocked Months";
        	// 
        	// label8
        	// 
        	this.label8.AutoSize = true;
        	this.label8.Location = new System.Drawing.Point(355, 122);
        	this.label8.Name = "label8";
        	this.label8.Size = new System.Drawing.Size(135, 13);
        	this.label8.TabIndex = 23;
        	this.label8.Text = "On Shelf Stock Value Over";
        	// 
        	// edtValueOver
        	// 
        	this.edtValueOver.Location = new System.Drawing.Point(355, 138);
        	this.edtValueOver.Name = "edtValueOver";
        	this.edtValueOver.Size = new System.Drawing.Size(144, 20);
        	this.edtValueOver.TabIndex = 24;
        	// 
        	// switchEdit_StockAtAllBranches
        	// 
        	this.switchEdit_StockAtAllBranches.Location = new System.Drawing.Point(355, 183);
        	this.switchEdit_StockAtAllBranches.Name = "switchEdit_StockAtAllBranches";
        	this.switchEdit_StockAtAllBranches.Size = new System.Drawing.Size(129, 20);
        	this.switchEdit_StockAtAllBranches.TabIndex = 25;
        	this.switchEdit_StockAtAllBranches.Text = "Stock At All Branches";
        	this.switchEdit_StockAtAllBranches.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        	this.switchEdit_StockAtAllBranches.UseVisualStyleBackColor = true;
        	// 
        	// cmbOrder
        	// 
        	this.cmbOrder.DataSource = null;
        	this.cmbOrder.DisplayMember = "";
        	this.cmbOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cmbOrder.Location = new System.Drawing.Point(15, 39);
        	this.cmbOrder.Name = "cmbOrder";
        	this.cmbOrder.ReadOnly = false;
        	this.cmbOrder.Size = new System.Drawing.Size(160, 21);
        	this.cmbOrder.TabIndex = 1;
        	this.cmbOrder.ValueMember = "";
        	// 
        	// label9
        	// 
        	this.label9.AutoSize = true;
        	this.label9.Location = new System.Drawing.Point(12, 23);
        	this.label9.Name = "label9";
        	this.label9.Size = new System.Drawing.Size(68, 13);
        	this.label9.TabIndex = 0;
        	this.label9.Text = "Report Order";
        	// 
        	// lkupDiscountGroup
        	// 
        	this.lkupDiscountGroup.IntValue = 0;
        	this.lkupDiscountGroup.Location = new System.Drawing.Point(12, 273);
        	this.lkupDiscountGroup.Name = "lkupDiscountGroup";
        	this.lkupDiscountGroup.ReadOnly = false;
        	this.lkupDiscountGroup.Size = new System.Drawing.Size(282, 20);
        	this.lkupDiscountGroup.TabIndex = 11;
        	this.lkupDiscountGroup.Value = 0;
        	// 
        	// lkupStock
        	// 
        	this.lkupStock.IntValue = 0;
        	this.lkupStock.Location = new System.Drawing.Point(12, 228);
        	this.lkupStock.Name = "lkupStock";
        	this.lkupStock.ReadOnly = false;
        	this.lkupStock.Size = new System.Drawing.Size(282, 20);
        	this.lkupStock.TabIndex = 9;
        	this.lkupStock.Value = 0;
        	// 
        	// label10
        	// 
        	this.label10.AutoSize = true;
        	this.label10.Location = new System.Drawing.Point(12, 212);
        	this.label10.Name = "label10";
        	this.label10.Size = new System.Drawing.Size(38, 13);
        	this.label10.TabIndex = 8;
        	this.label10.Text = "Stock ";
        	// 
        	// label11
        	// 
        	this.label11.AutoSize = true;
        	this.label11.Location = new System.Drawing.Point(12, 254);
        	this.label11.Name = "label11";
        	this.label11.Size = new System.Drawing.Size(84, 13);
        	this.label11.TabIndex = 10;
        	this.label11.Text = "Discount Group ";
        	// 
        	// dateEdit_LastSoldBefore
        	// 
        	this.dateEdit_LastSoldBefore.Location = new System.Drawing.Point(355, 230);
        	this.dateEdit_LastSoldBefore.Name = "dateEdit_LastSoldBefore";
        	this.dateEdit_LastSoldBefore.Size = new System.Drawing.Size(106, 20);
        	this.dateEdit_LastSoldBefore.TabIndex = 27;
        	// 
        	// label12
        	// 
        	this.label12.Location = new System.Drawing.Point(355, 210);
        	this.label12.Name = "label12";
        	this.label12.Size = new System.Drawing.Size(85, 20);
        	this.label12.TabIndex = 26;
        	this.label12.Text = "Last Sold Before";
        	this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        	// 
        	// label13
        	// 
        	this.label13.Location = new System.Drawing.Point(355, 250);
        	this.label13.Name = "label13";
        	this.label13.Size = new System.Drawing.Size(256, 20);
        	this.label13.TabIndex = 28;
        	this.label13.Text = "Stock Life Cycle (Use only if necessary, can be slow)";
        	this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        	// 
        	// baseCombo_StockLifeCycle
        	// 
        	this.baseCombo_StockLifeCycle.DataSource = null;
        	this.baseCombo_StockLifeCycle.DisplayMember = "";
        	this.baseCombo_StockLifeCycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.baseCombo_StockLifeCycle.Location = new System.Drawing.Point(355, 270);
        	this.baseCombo_StockLifeCycle.Name = "baseCombo_StockLifeCycle";
        	this.baseCombo_StockLifeCycle.ReadOnly = false;
        	this.baseCombo_StockLifeCycle.Size = new System.Drawing.Size(262, 21);
        	this.baseCombo_StockLifeCycle.TabIndex = 29;
        	this.baseCombo_StockLifeCycle.ValueMember = "";
        	// 
        	// label14
        	// 
        	this.label14.AutoSize = true;
        	this.label14.Location = new System.Drawing.Point(534, 79);
        	this.label14.Name = "label14";
        	this.label14.Size = new System.Drawing.Size(112, 13);
        	this.label14.TabIndex = 21;
        	this.label14.Text = "Understocked Months";
        	// 
        	// quantityEdit_UnderStockedMonths
        	// 
        	this.quantityEdit_UnderStockedMonths.Location = new System.Drawing.Point(534, 94);
        	this.quantityEdit_UnderStockedMonths.Name = "quantityEdit_UnderStockedMonths";
        	this.quantityEdit_UnderStockedMonths.Size = new System.Drawing.Size(144, 20);
        	this.quantityEdit_UnderStockedMonths.TabIndex = 22;
        	// 
        	// label15
        	// 
        	this.label15.AutoSize = true;
        	this.label15.BackColor = System.Drawing.SystemColors.Info;
        	this.label15.Location = new System.Drawing.Point(505, 97);
        	this.label15.Name = "label15";
        	this.label15.Size = new System.Drawing.Size(23, 13);
        	this.label15.TabIndex = 103;
        	this.label15.Text = "OR";
        	// 
        	// label16
        	// 
        	this.label16.AutoSize = true;
        	this.label16.BackColor = System.Drawing.SystemColors.Info;
        	this.label16.Location = new System.Drawing.Point(355, 52);
        	this.label16.Name = "label16";
        	this.label16.Size = new System.Drawing.Size(319, 26);
        	this.label16.TabIndex = 104;
        	this.label16.Text = "Sales over the past 6 months are used to find the Months of Cover\r\nusing On Hand+O" +
	"n Order divided by Average Monthly Sales.";
        	// 
        	// baseCombo_StockPolicy
        	// 
        	this.baseCombo_StockPolicy.DataSource = null;
        	this.baseCombo_StockPolicy.DisplayMember = "";
        	this.baseCombo_StockPolicy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.baseCombo_StockPolicy.Location = new System.Drawing.Point(355, 321);
        	this.baseCombo_StockPolicy.Name = "baseCombo_StockPolicy";
        	this.baseCombo_StockPolicy.ReadOnly = false;
        	this.baseCombo_StockPolicy.Size = new System.Drawing.Size(139, 21);
        	this.baseCombo_StockPolicy.TabIndex = 106;
        	this.baseCombo_StockPolicy.ValueMember = "";
        	// 
        	// label17
        	// 
        	this.label17.Location = new System.Drawing.Point(355, 301);
        	this.label17.Name = "label17";
        	this.label17.Size = new System.Drawing.Size(139, 20);
        	this.label17.TabIndex = 105;
        	this.label17.Text = "Stock Policy";
        	this.label17.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        	// 
        	// switchEdit_HasBinLocation
        	// 
        	this.switchEdit_HasBinLocation.Location = new System.Drawing.Point(355, 365);
        	this.switchEdit_HasBinLocation.Name = "switchEdit_HasBinLocation";
        	this.switchEdit_HasBinLocation.Size = new System.Drawing.Size(140, 20);
        	this.switchEdit_HasBinLocation.TabIndex = 107;
        	this.switchEdit_HasBinLocation.Text = "Stock Has Bin Location";
        	this.switchEdit_HasBinLocation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        	this.switchEdit_HasBinLocation.UseVisualStyleBackColor = true;
        	// 
        	// StockManagementReportEdit
        	// 
        	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        	this.ClientSize = new System.Drawing.Size(690, 479);
        	this.Controls.Add(this.switchEdit_HasBinLocation);
        	this.Controls.Add(this.baseCombo_StockPolicy);
        	this.Controls.Add(this.label17);
        	this.Controls.Add(this.label16);
        	this.Controls.Add(this.label15);
        	this.Controls.Add(this.label14);
        	this.Controls.Add(this.quantityEdit_UnderStockedMonths);
        	this.Controls.Add(this.label13);
        	this.Controls.Add(this.baseCombo_StockLifeCycle);
        	this.Controls.Add(this.label12);
        	this.Controls.Add(this.dateEdit_LastSoldBefore);
        	this.Controls.Add(this.label11);
        	this.Controls.Add(this.label10);
        	this.Controls.Add(this.lkupStock);
        	this.Controls.Add(this.lkupDiscountGroup);
        	this.Controls.Add(this.cmbOrder);
        	this.Controls.Add(this.label9);
        	this.Controls.Add(this.switchEdit_StockAtAllBranches);
        	this.Controls.Add(this.edtValueOver);
        	this.Controls.Add(this.label8);
        	this.Controls.Add(this.label7);
        	this.Controls.Add(this.edtOverstocked);
        	this.Controls.Add(this.swedtOrderOnly);
        	this.Controls.Add(this.lkupStopBinLocation);
        	this.Controls.Add(this.label6);
        	this.Controls.Add(this.lkupStartBinLocation);
        	this.Controls.Add(this.label5);
        	this.Controls.Add(this.label4);
        	this.Controls.Add(this.lkupPayableAccount);
        	this.Controls.Add(this.label3);
        	this.Controls.Add(this.label2);
        	this.Controls.Add(this.label1);
        	this.Controls.Add(this.lkupBranch);
        	this.Controls.Add(this.lkupStockCategory);
        	this.Controls.Add(this.lkupStockGroup);
        	this.Name = "StockManagementReportEdit";
        	this.Text = "Stock Management Report";
        	this.Controls.SetChildIndex(this.lkupStockGroup, 0);
        	this.Controls.SetChildIndex(this.lkupStockCategory, 0);
        	this.Controls.SetChildIndex(this.lkupBranch, 0);
        	this.Controls.SetChildIndex(this.label1, 0);
        	this.Controls.SetChildIndex(this.button_Accept, 0);
        	this.Controls.SetChildIndex(this.button_Cancel, 0);
        	this.Controls.SetChildIndex(this.label2, 0);
        	this.Controls.SetChildIndex(this.label3, 0);
        	this.Controls.SetChildIndex(this.lkupPayableAccount, 0);
        	this.Controls.SetChildIndex(this.label4, 0);
        	this.Controls.SetChildIndex(this.label5, 0);
        	this.Controls.SetChildIndex(this.lkupStartBinLocation, 0);
        	this.Controls.SetChildIndex(this.label6, 0);
        	this.Controls.SetChildIndex(this.lkupStopBinLocation, 0);
        	this.Controls.SetChildIndex(this.swedtOrderOnly, 0);
        	this.Controls.SetChildIndex(this.edtOverstocked, 0);
        	this.Controls.SetChildIndex(this.label7, 0);
        	this.Controls.SetChildIndex(this.label8, 0);
        	this.Controls.SetChildIndex(this.edtValueOver, 0);
        	this.Controls.SetChildIndex(this.switchEdit_StockAtAllBranches, 0);
        	this.Controls.SetChildIndex(this.label9, 0);
        	this.Controls.SetChildIndex(this.cmbOrder, 0);
        	this.Controls.SetChildIndex(this.lkupDiscountGroup, 0);
        	this.Controls.SetChildIndex(this.lkupStock, 0);
        	this.Controls.SetChildIndex(this.label10, 0);
        	this.Controls.SetChildIndex(this.label11, 0);
        	this.Controls.SetChildIndex(this.dateEdit_LastSoldBefore, 0);
        	this.Controls.SetChildIndex(this.label12, 0);
        	this.Controls.SetChildIndex(this.baseCombo_StockLifeCycle, 0);
        	this.Controls.SetChildIndex(this.label13, 0);
        	this.Controls.SetChildIndex(this.quantityEdit_UnderStockedMonths, 0);
        	this.Controls.SetChildIndex(this.label14, 0);
        	this.Controls.SetChildIndex(this.label15, 0);
        	this.Controls.SetChildIndex(this.label16, 0);
        	this.Controls.SetChildIndex(this.label17, 0);
        	this.Controls.SetChildIndex(this.baseCombo_StockPolicy, 0);
        	this.Controls.SetChildIndex(this.switchEdit_HasBinLocation, 0);
        	this.ResumeLayout(false);
        	this.PerformLayout();

        }
	}
}
