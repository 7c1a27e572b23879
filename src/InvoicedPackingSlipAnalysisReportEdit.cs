/*
 * A parameter form for the invoiced packing slip analysis report. The constructor fills the two
 * order combos from the report's enums. Outside design mode, it also checks the user's security
 * role, which is read from the receivable manager record, and restricts the branch lookup. On
 * accept, each date range, switch and lookup value is copied onto a new report object, and then
 * the report is initialised and previewed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	public class InvoicedPackingSlipAnalysisReportEdit : BaseReportForm
	{
		/// <summary>
		/// This holds the designer-created components and is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private BaseCombo cmbReportOrder;
		private BaseCombo cmbReportOrder2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private SwitchEdit swedtSummaryOnly;
		private DateRangeEdit edtInvoiceDateRange;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// The constructor turns on RestrictStaffReportingBranch for this lookup at run time.
		/// </summary>
		private BranchLookUp lkupBranch;
		private ReceivableAccountLookUp lkupReceivableAccount;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private ReceivableAccountLookUp lkupBillToReceivableAccount;
		private StaffLookup lkupAccountStaff;
		private System.Windows.Forms.Label label7;
		private RegionLookup lkupRegion;
		private System.Windows.Forms.Label label8;
		private DepartmentLookUp lkupDepartment;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private PayableAccountLookUp lkupPreferredSupplier;
		private StaffLookup lkupPackingSlipStaff;
		private System.Windows.Forms.Label label11;
		private ReceivableContractGroupLookUp lkupReceivableContractGroup;
		private System.Windows.Forms.Label label12;
		private DiscountGroupLookUp lkupDiscountGroup;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private StockCategoryLookUp lkupStockCategory;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private StockGroupLookUp lkupStockGroup;
		private StockLookUp lkupStock;
		private IndustryLookUp lkupIndustry;
		private System.Windows.Forms.Label label17;
		private ChannelLookup lkupChannel;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private TradingChainLookUp lkupTradingChain;
		private System.Windows.Forms.Label label20;
		private DateRangeEdit edtShipmentDateRange;

		public InvoicedPackingSlipAnalysisReportEdit()
		{
			InitializeComponent();

			// The defaults are StockOrder for the first combo and NONE for the second.
			// HandleAccept casts SelectedValue back to these same enum types, so the combo values
			// must keep those types.
			cmbReportOrder.InitialiseComboUsingEnum(typeof(Veldazo.Report.InvoicedPackingSlipAnalysisReport.enumReportOrder),
				Veldazo.Report.InvoicedPackingSlipAnalysisReport.enumReportOrder.StockOrder);
			cmbReportOrder2.InitialiseComboUsingEnum(typeof(Veldazo.Report.InvoicedPackingSlipAnalysisReport.enumReportOrder2),
				Veldazo.Report.InvoicedPackingSlipAnalysisReport.enumReportOrder2.NONE);

			// The service lookup and the role check run only outside design mode.
			if  (!DesignMode)
			{
				ReceivableService service = ClientApplicationManager.Instance.Factory.GetReceivableService();
				ReceivableManagerDR dr = service.GetReceivableManagerDR();
				// The required role name is read from the receivable manager record rather than
				// being fixed in this form.
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(dr.InvoiceAnalysisReportSecurityRole);

				lkupBranch.RestrictStaffReportingBranch = true;
			}
		}


		public override bool HandleAccept()
		{
			try
			{
				// The wait cursor covers both building and previewing the report; the finally
				// block restores it even when an exception is caught.
				this.Cursor = Cursors.WaitCursor;

				Veldazo.Report.InvoicedPackingSlipAnalysisReport report = new Veldazo.Report.InvoicedPackingSlipAnalysisReport();
				report.ReportOrder = (Veldazo.Report.InvoicedPackingSlipAnalysisReport.enumReportOrder)cmbReportOrder.SelectedValue;
				report.ReportOrder2 = (Veldazo.Report.InvoicedPackingSlipAnalysisReport.enumReportOrder2)cmbReportOrder2.SelectedValue;

				// Each date range is passed as its actual begin date and actual end date, set on
				// two separate report properties.
				report.InvoiceDateStart = edtInvoiceDateRange.DateRange.ActualBeginDate;
				report.InvoiceDateEnd = edtInvoiceDateRange.DateRange.ActualEndDate;

				report.ShipmentDateStart = edtShipmentDateRange.DateRange.ActualBeginDate;
				report.ShipmentDateEnd = edtShipmentDateRange.DateRange.ActualEndDate;

				report.SummaryOnly = swedtSummaryOnly.Checked;

				// A lookup the user leaves empty keeps the IntValue of 0 set in
				// InitializeComponent, and that value is passed to the report unchanged.
				report.BranchOid = lkupBranch.IntValue;
				report.ReceivableAccountOid =  lkupReceivableAccount.IntValue;
				report.BillToReceivableAccountOid = lkupBillToReceivableAccount.IntValue;
				report.AccountStaffOid =  lkupAccountStaff.IntValue;
				report.RegionOid = lkupRegion.IntValue;
				report.DepartmentOid = lkupDepartment.IntValue;

				report.PreferredPayableAccountOid = lkupPreferredSupplier.IntValue;
				report.PackingSlipStaffOid = lkupPackingSlipStaff.IntValue;
				report.ReceivableContractGroupOid = lkupReceivableContractGroup.IntValue;
				report.DiscountGroupOid = lkupDiscountGroup.IntValue;
				report.StockCategoryOid = lkupStockCategory.IntValue;
				report.StockGroupOid = lkupStockGroup.IntValue;
				report.StockOid = lkupStock.IntValue;
				report.IndustryOid = lkupIndustry.IntValue;
				report.ChannelOid = lkupChannel.IntValue;
				report.TradingChainOid = lkupTradingChain.IntValue;

				// Init is called only after every filter and order property has been set, and the
				// preview is shown after that.
				report.Init();
				report.ShowPreview();
			}			
			catch (Exception ex)
			{
				// An exception from any step, including Init or the preview, is shown in the
				// status strip instead of being thrown.
				StatusStripText = ex.Message;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}

			// This returns false whether the preview succeeded or an error was caught.
			return false;
		}

		public override bool HandleCancel()
		{
			// Cancel does no other work and always returns true.
			return true;
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is disposed only when disposing is true; base.Dispose runs in
			// both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.cmbReportOrder = new Veldazo.BaseCombo();
			this.cmbReportOrder2 = new Veldazo.BaseCombo();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.swedtSummaryOnly = new Veldazo.SwitchEdit();
			this.edtInvoiceDateRange = new Veldazo.DateRangeEdit();
			this.label3 = new System.Windows.Forms.Label();
			this.lkupBranch = new Veldazo.BranchLookUp();
			this.lkupReceivableAccount = new Veldazo.ReceivableAccountLookUp();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.lkupBillToReceivableAccount = new Veldazo.ReceivableAccountLookUp();
			this.lkupAccountStaff = new Veldazo.StaffLookup();
			this.label7 = new System.Windows.Forms.Label();
			this.lkupRegion = new Veldazo.RegionLookup();
			this.label8 = new System.Windows.Forms.Label();
			this.lkupDepartment = new Veldazo.DepartmentLookUp();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.lkupPreferredSupplier = new Veldazo.PayableAccountLookUp();
			this.lkupPackingSlipStaff = new Veldazo.StaffLookup();
			this.label11 = new System.Windows.Forms.Label();
			this.lkupReceivableContractGroup = new Veldazo.ReceivableContractGroupLookUp();
			this.label12 = new System.Windows.Forms.Label();
			this.lkupDiscountGroup = new Veldazo.DiscountGroupLookUp();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.lkupStockCategory = new Veldazo.StockCategoryLookUp();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.lkupStockGroup = new Veldazo.StockGroupLookUp();
			this.lkupStock = new Veldazo.StockLookUp();
			this.lkupIndustry = new Veldazo.IndustryLookUp();
			this.label17 = new System.Windows.Forms.Label();
			this.lkupChannel = new Veldazo.ChannelLookup();
			this.label18 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.lkupTradingChain = new Veldazo.TradingChainLookUp();
			this.label20 = new System.Windows.Forms.Label();
			this.edtShipmentDateRange = new Veldazo.DateRangeEdit();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(623, 452);
			this.button_Cancel.TabIndex = 102;
			// 
			// button_Accept
			// 
			this.button_Accept.Location = new System.Drawing.Point(517, 452);
			this.button_Accept.TabIndex = 101;
			// 
			// cmbReportOrder
			// 
			this.cmbReportOrder.DataSource = null;
			this.cmbReportOrder.DisplayMember = "";
			this.cmbReportOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbReportOrder.Location = new System.Drawing.Point(15, 25);
			this.cmbReportOrder.Name = "cmbReportOrder";
			this.cmbReportOrder.ReadOnly = false;
			this.cmbReportOrder.Size = new System.Drawing.Size(145, 21);
			this.cmbReportOrder.TabIndex = 0;
			this.cmbReportOrder.ValueMember = "";
			// 
			// cmbReportOrder2
			// 
			this.cmbReportOrder2.DataSource = null;
			this.cmbReportOrder2.DisplayMember = "";
			this.cmbReportOrder2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbReportOrder2.Location = new System.Drawing.Point(175, 25);
			this.cmbReportOrder2.Name = "cmbReportOrder2";
			this.cmbReportOrder2.ReadOnly = false;
			this.cmbReportOrder2.Size = new System.Drawing.Size(145, 21);
			this.cmbReportOrder2.TabIndex = 1;
			this.cmbReportOrder2.ValueMember = "";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(68, 13);
			this.label1.TabIndex = 105;
			this.label1.Text = "Report Order";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(172, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(77, 13);
			this.label2.TabIndex = 106;
			this.label2.Text = "Report Order 2";
			// 
			// swedtSummaryOnly
			// 
			this.swedtSummaryOnly.AutoSize = true;
			this.swedtSummaryOnly.Location = new System.Drawing.Point(218, 52);
			this.swedtSummaryOnly.Name = "swedtSummaryOnly";
			this.swedtSummaryOnly.Size = new System.Drawing.Size(102, 17);
			this.swedtSummaryOnly.TabIndex = 2;
			this.swedtSummaryOnly.Text = "Summary Only   ";
			this.swedtSummaryOnly.UseVisualStyleBackColor = true;
			// 
			// edtInvoiceDateRange
			// 
			this.edtInvoiceDateRange.Location = new System.Drawing.Point(15, 92);
			this.edtInvoiceDateRange.Name = "edtInvoiceDateRange";
			this.edtInvoiceDateRange.Size = new System.Drawing.Size(145, 60);
			this.edtInvoiceDateRange.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 76);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(103, 13);
			this.label3.TabIndex = 109;
			this.label3.Text = "Invoice Date Range";
			// 
			// lkupBranch
			// 
			this.lkupBranch.IntValue = 0;
			this.lkupBranch.Location = new System.Drawing.Point(15, 181);
			this.lkupBranch.Name = "lkupBranch";
			this.lkupBranch.ReadOnly = false;
			this.lkupBranch.Size = new System.Drawing.Size(305, 20);
			this.lkupBranch.TabIndex = 5;
			this.lkupBranch.Value = ((object)(0));
			// 
			// lkupReceivableAccount
			// 
			this.lkupReceivableAccount.IntValue = 0;
			this.lkupReceivableAccount.Location = new System.Drawing.Point(15, 220);
			this.lkupReceivableAccount.Name = "lkupReceivableAccount";
			this.lkupReceivableAccount.ReadOnly = false;
			this.lkupReceivableAccount.Size = new System.Drawing.Size(305, 20);
			this.lkupReceivableAccount.TabIndex = 6;
			this.lkupReceivableAccount.Value = ((object)(0));
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 165);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(41, 13);
			this.label4.TabIndex = 112;
			this.label4.Text = "Branch";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 204);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(104, 13);
			this.label5.TabIndex = 113;
			this.label5.Text = "Receivable Account";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(12, 243);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(136, 13);
			this.label6.TabIndex = 115;
			this.label6.Text = "Bill To Receivable Account";
			// 
			// lkupBillToReceivableAccount
			// 
			this.lkupBillToReceivableAccount.IntValue = 0;
			this.lkupBillToReceivableAccount.Location = new System.Drawing.Point(15, 259);
			this.lkupBillToReceivableAccount.Name = "lkupBillToReceivableAccount";
			this.lkupBillToReceivableAccount.ReadOnly = false;
			this.lkupBillToReceivableAccount.Size = new System.Drawing.Size(305, 20);
			this.lkupBillToReceivableAccount.TabIndex = 7;
			this.lkupBillToReceivableAccount.Value = ((object)(0));
			// 
			// lkupAccountStaff
			// 
			this.lkupAccountStaff.IntValue = 0;
			this.lkupAccountStaff.Location = new System.Drawing.Point(15, 323);
			this.lkupAccountStaff.Name = "lkupAccountStaff";
			this.lkupAccountStaff.ReadOnly = false;
			this.lkupAccountStaff.Size = new System.Drawing.Size(305, 20);
			this.lkupAccountStaff.TabIndex = 8;
			this.lkupAccountStaff.Value = ((object)(0));
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(12, 307);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(72, 13);
			this.label7.TabIndex = 117;
			this.label7.Text = "Account Staff";
			// 
			// lkupRegion
			// 
			this.lkupRegion.IntValue = 0;
			this.lkupRegion.Location = new System.Drawing.Point(15, 362);
			this.lkupRegion.Name = "lkupRegion";
			this.lkupRegion.ReadOnly = false;
			this.lkupRegion.Size = new System.Drawing.Size(305, 20);
			this.lkupRegion.TabIndex = 9;
			this.lkupRegion.Value = ((object)(0));
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(12, 346);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(41, 13);
			this.label8.TabIndex = 119;
			this.label8.Text = "Region";
			// 
			// lkupDepartment
			// 
			this.lkupDepartment.IntValue = 0;
			this.lkupDepartment.Location = new System.Drawing.Point(15, 401);
			this.lkupDepartment.Name = "lkupDepartment";
			this.lkupDepartment.ReadOnly = false;
			this.lkupDepartment.Size = new System.Drawing.Size(305, 20);
			this.lkupDepartment.TabIndex = 10;
			this.lkupDepartment.Value = ((object)(0));
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(12, 385);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(62, 13);
			this.label9.TabIndex = 121;
			this.label9.Text = "Department";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(399, 9);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(181, 13);
			this.label10.TabIndex = 122;
			this.label10.Text = "Preferred Supplier (Payable Account)";
			// 
			// lkupPreferredSupplier
			// 
			this.lkupPreferredSupplier.IntValue = 0;
			this.lkupPreferredSupplier.Location = new System.Drawing.Point(402, 25);
			this.lkupPreferredSupplier.Name = "lkupPreferredSupplier";
			this.lkupPreferredSupplier.ReadOnly = false;
			this.lkupPreferredSupplier.Size = new System.Drawing.Size(305, 20);
			this.lkupPreferredSupplier.TabIndex = 11;
			this.lkupPreferredSupplier.Value = ((object)(0));
			// 
			// lkupPackingSlipStaff
			// 
			this.lkupPackingSlipStaff.IntValue = 0;
			this.lkupPackingSlipStaff.Location = new System.Drawing.Point(402, 64);
			this.lkupPackingSlipStaff.Name = "lkupPackingSlipStaff";
			this.lkupPackingSlipStaff.ReadOnly = false;
			this.lkupPackingSlipStaff.Size = new System.Drawing.Size(305, 20);
			this.lkupPackingSlipStaff.TabIndex = 12;
			this.lkupPackingSlipStaff.Value = ((object)(0));
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(399, 48);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(91, 13);
			this.label11.TabIndex = 125;
			this.label11.Text = "Packing Slip Staff";
			// 
			// lkupReceivableContractGroup
			// 
			this.lkupReceivableContractGroup.IntValue = 0;
			this.lkupReceivableContractGroup.Location = new System.Drawing.Point(402, 103);
			this.lkupReceivableContractGroup.Name = "lkupReceivableContractGroup";
			this.lkupReceivableContractGroup.ReadOnly = false;
			this.lkupReceivableContractGroup.Size = new System.Drawing.Size(305, 20);
			this.lkupReceivableContractGroup.TabIndex = 13;
			this.lkupReceivableContractGroup.Value = ((object)(0));
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(399, 87);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(136, 13);
			this.label12.TabIndex = 127;
			this.label12.Text = "Receivable Contract Group";
			// 
			// lkupDiscountGroup
			// 
			this.lkupDiscountGroup.IntValue = 0;
			this.lkupDiscountGroup.Location = new System.Drawing.Point(402, 142);
			this.lkupDiscountGroup.Name = "lkupDiscountGroup";
			this.lkupDiscountGroup.ReadOnly = false;
			this.lkupDiscountGroup.Size = new System.Drawing.Size(305, 20);
			this.lkupDiscountGroup.TabIndex = 14;
			this.lkupDiscountGroup.Value = ((object)(0));
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(399, 126);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(81, 13);
			this.label13.TabIndex = 129;
			this.label13.Text = "Discount Group";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(399, 165);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(80, 13);
			this.label14.TabIndex = 130;
			this.label14.Text = "Stock Category";
			// 
			// lkupStockCategory
			// 
			this.lkupStockCategory.IntValue = 0;
			this.lkupStockCategory.Location = new System.Drawing.Point(402, 182);
			this.lkupStockCategory.Name = "lkupStockCategory";
			this.lkupStockCategory.ReadOnly = false;
			this.lkupStockCategory.Size = new System.Drawing.Size(305, 20);
			this.lkupStockCategory.TabIndex = 15;
			this.lkupStockCategory.Value = ((object)(0));
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(399, 205);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(67, 13);
			this.label15.TabIndex = 132;
			this.label15.Text = "Stock Group";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(399, 245);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(35, 13);
			this.label16.TabIndex = 133;
			this.label16.Text = "Stock";
			// 
			// lkupStockGroup
			// 
			this.lkupStockGroup.IntValue = 0;
			this.lkupStockGroup.Location = new System.Drawing.Point(402, 222);
			this.lkupStockGroup.Name = "lkupStockGroup";
			this.lkupStockGroup.ReadOnly = false;
			this.lkupStockGroup.Size = new System.Drawing.Size(305, 20);
			this.lkupStockGroup.TabIndex = 16;
			this.lkupStockGroup.Value = ((object)(0));
			// 
			// lkupStock
			// 
			this.lkupStock.IntValue = 0;
			this.lkupStock.Location = new System.Drawing.Point(402, 262);
			this.lkupStock.Name = "lkupStock";
			this.lkupStock.ReadOnly = false;
			this.lkupStock.Size = new System.Drawing.Size(305, 20);
			this.lkupStock.TabIndex = 17;
			this.lkupStock.Value = ((object)(0));
			// 
			// lkupIndustry
			// 
			this.lkupIndustry.IntValue = 0;
			this.lkupIndustry.Location = new System.Drawing.Point(402, 325);
			this.lkupIndustry.Name = "lkupIndustry";
			this.lkupIndustry.ReadOnly = false;
			this.lkupIndustry.Size = new System.Drawing.Size(305, 20);
			this.lkupIndustry.TabIndex = 18;
			this.lkupIndustry.Value = ((object)(0));
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(399, 310);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(44, 13);
			this.label17.TabIndex = 137;
			this.label17.Text = "Industry";
			// 
			// lkupChannel
			// 
			this.lkupChannel.IntValue = 0;
			this.lkupChannel.Location = new System.Drawing.Point(402, 364);
			this.lkupChannel.Name = "lkupChannel";
			this.lkupChannel.ReadOnly = false;
			this.lkupChannel.Size = new System.Drawing.Size(305, 20);
			this.lkupChannel.TabIndex = 19;
			this.lkupChannel.Value = ((object)(0));
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(399, 348);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(46, 13);
			this.label18.TabIndex = 139;
			this.label18.Text = "Channel";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(399, 387);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(73, 13);
			this.label19.TabIndex = 140;
			this.label19.Text = "Trading Chain";
			// 
			// lkupTradingChain
			// 
			this.lkupTradingChain.IntValue = 0;
			this.lkupTradingChain.Location = new System.Drawing.Point(402, 404);
			this.lkupTradingChain.Name = "lkupTradingChain";
			this.lkupTradingChain.ReadOnly = false;
			this.lkupTradingChain.Size = new System.Drawing.Size(305, 20);
			this.lkupTradingChain.TabIndex = 20;
			this.lkupTradingChain.Value = ((object)(0));
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(172, 76);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(112, 13);
			this.label20.TabIndex = 142;
			this.label20.Text = "Shipment Date Range";
			// 
			// edtShipmentDateRange
			// 
			this.edtShipmentDateRange.Location = new System.Drawing.Point(175, 92);
			this.edtShipmentDateRange.Name = "edtShipmentDateRange";
			this.edtShipmentDateRange.Size = new System.Drawing.Size(145, 60);
			this.edtShipmentDateRange.TabIndex = 4;
			// 
			// InvoicedPackingSlipAnalysisReportEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(735, 499);
			this.Controls.Add(this.label20);
			this.Controls.Add(this.edtShipmentDateRange);
			this.Controls.Add(this.lkupTradingChain);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.lkupChannel);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.lkupIndustry);
			this.Controls.Add(this.lkupStock);
			this.Controls.Add(this.lkupStockGroup);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.lkupStockCategory);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.lkupDiscountGroup);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.lkupReceivableContractGroup);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.lkupPackingSlipStaff);
			this.Controls.Add(this.lkupPreferredSupplier);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.lkupDepartment);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.lkupRegion);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.lkupAccountStaff);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.lkupBillToReceivableAccount);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lkupReceivableAccount);
			this.Controls.Add(this.lkupBranch);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.edtInvoiceDateRange);
			this.Controls.Add(this.swedtSummaryOnly);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cmbReportOrder2);
			this.Controls.Add(this.cmbReportOrder);
			this.Name = "InvoicedPackingSlipAnalysisReportEdit";
			this.Text = "Invoiced Packing Slip Analysis Report";
			this.Controls.SetChildIndex(this.cmbReportOrder, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.cmbReportOrder2, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.swedtSummaryOnly, 0);
			this.Controls.SetChildIndex(this.edtInvoiceDateRange, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.lkupBranch, 0);
			this.Controls.SetChildIndex(this.lkupReceivableAccount, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.lkupBillToReceivableAccount, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			this.Controls.SetChildIndex(this.lkupAccountStaff, 0);
			this.Controls.SetChildIndex(this.label7, 0);
			this.Controls.SetChildIndex(this.lkupRegion, 0);
			this.Controls.SetChildIndex(this.label8, 0);
			this.Controls.SetChildIndex(this.lkupDepartment, 0);
			this.Controls.SetChildIndex(this.label9, 0);
			this.Controls.SetChildIndex(this.label10, 0);
			this.Controls.SetChildIndex(this.lkupPreferredSupplier, 0);
			this.Controls.SetChildIndex(this.lkupPackingSlipStaff, 0);
			this.Controls.SetChildIndex(this.label11, 0);
			this.Controls.SetChildIndex(this.lkupReceivableContractGroup, 0);
			this.Controls.SetChildIndex(this.label12, 0);
			this.Controls.SetChildIndex(this.lkupDiscountGroup, 0);
			this.Controls.SetChildIndex(this.label13, 0);
			this.Controls.SetChildIndex(this.label14, 0);
			this.Controls.SetChildIndex(this.lkupStockCategory, 0);
			this.Controls.SetChildIndex(this.label15, 0);
			this.Controls.SetChildIndex(this.label16, 0);
			this.Controls.SetChildIndex(this.lkupStockGroup, 0);
			this.Controls.SetChildIndex(this.lkupStock, 0);
			this.Controls.SetChildIndex(this.lkupIndustry, 0);
			this.Controls.SetChildIndex(this.label17, 0);
			this.Controls.SetChildIndex(this.lkupChannel, 0);
			this.Controls.SetChildIndex(this.label18, 0);
			this.Controls.SetChildIndex(this.label19, 0);
			this.Controls.SetChildIndex(this.lkupTradingChain, 0);
			this.Controls.SetChildIndex(this.edtShipmentDateRange, 0);
			this.Controls.SetChildIndex(this.label20, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
