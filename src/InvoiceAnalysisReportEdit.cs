/*
 * Turns a filter form into an invoice analysis report. The constructor fills the order and
 * stock-selection combos from enums. Outside the designer it also checks the user's security role,
 * restricts both branch lookups and drops the truck options when the transport system is inactive.
 * On accept, the filter controls' values are copied onto a new InvoiceAnalysisReport, which is
 * initialised and previewed; failures go to the status strip instead of propagating.
 */
using System;
using System.Windows.Forms;
using Veldazo.Report;

namespace Veldazo
{
    public partial class InvoiceAnalysisReportEdit : BaseReportForm
    {
        public InvoiceAnalysisReportEdit()
        {
            InitializeComponent();
            // Each combo is filled from its enum with None passed as the second argument. This
            // must happen before the TruckFleetNo items are removed below, because RemoveItem
            // works on the populated list.
            cmbReportOrder.InitialiseComboUsingEnum(typeof(InvoiceAnalysisReport.enumReportOrder), InvoiceAnalysisReport.enumReportOrder.None);
            cmbReportOrder2.InitialiseComboUsingEnum(typeof(InvoiceAnalysisReport.enumReportOrder2), InvoiceAnalysisReport.enumReportOrder2.None);
            cmbPolicy.InitialiseComboUsingEnum(typeof(enumStockPolicySelection), enumStockPolicySelection.None);
            baseCombo_KeyProductIndicator.InitialiseComboUsingEnum(typeof(enumStockKeyProductIndicatorSelection), enumStockKeyProductIndicatorSelection.None);
            baseCombo_StockControl.InitialiseComboUsingEnum(typeof(enumStockControlSelection), enumStockControlSelection.None);
            baseCombo_LifeCycle.InitialiseComboUsingEnum(typeof(enumStockLifeCycleSelection), enumStockLifeCycleSelection.None);
            baseCombo_PurchaseControl.InitialiseComboUsingEnum(typeof(enumStockPurchaseControlSelection), enumStockPurchaseControlSelection.None);

            // Skipped while hosted in the designer, so the service lookup, role check and control
            // changes run only in the live application.
            if (!this.DesignMode)
            {
                ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                ReceivableManagerDR dr = receivableService.GetReceivableManagerDR();
                // The role to require is read from the receivable manager record fetched just
                // above, not fixed in this form.
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(dr.InvoiceAnalysisReportSecurityRole);
                lkupBranch.RestrictStaffReportingBranch = true;
                branchLookUp_AccountBranch.RestrictStaffReportingBranch = true;
                if (!ClientApplicationManager.Instance.IsTransportSystemActive)
                {
                    // Items are removed by their enum value cast to int, so this depends on the
                    // combo keeping enum values as item values. Both order combos and the truck
                    // label and lookup are adjusted together, so no truck option remains.
                    cmbReportOrder.RemoveItem((int)InvoiceAnalysisReport.enumReportOrder.TruckFleetNo);
                    cmbReportOrder2.RemoveItem((int)InvoiceAnalysisReport.enumReportOrder2.TruckFleetNo);
                    label_Truck.Visible = false;
                    truckLookUp1.Visible = false;
                }
            }
        }

        public override bool HandleAccept()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                InvoiceAnalysisReport report = new InvoiceAnalysisReport();
                {
                    // SelectedValue is unboxed straight to the enum. A null selection throws here,
                    // and the catch below reports it without opening the report.
                    report.ReportOrder = (InvoiceAnalysisReport.enumReportOrder)cmbReportOrder.SelectedValue;
                    report.ReportOrder2 = (InvoiceAnalysisReport.enumReportOrder2)cmbReportOrder2.SelectedValue;
                    report.InvoiceDateStart = edtInvoiceDateRange.DateRange.ActualBeginDate;
                    report.InvoiceDateEnd = edtInvoiceDateRange.DateRange.ActualEndDate;
                    report.SummaryOnly = swedtSummaryOnly.Checked;
                    // A lookup the user never touched passes the IntValue of 0 that the designer
                    // assigns.
                    report.InvoiceBranchOid = lkupBranch.IntValue;
                    report.AccountBranchOid = branchLookUp_AccountBranch.IntValue;
                    report.ReceivableAccountOid = lkupReceivableAccount.IntValue;
                    report.BillToReceivableAccountOid = lkupBillToReceivableAccount.IntValue;
                    report.AccountStaffOid = lkupAccountStaff.IntValue;
                    report.RegionOid = lkupRegion.IntValue;
                    report.DepartmentOid = lkupDepartment.IntValue;
                    report.PreferredPayableAccountOid = lkupPreferredSupplier.IntValue;
                    report.ReceivableContractGroupOid = lkupReceivableContractGroup.IntValue;
                    report.DiscountGroupOid = lkupDiscountGroup.IntValue;
                    report.StockCategoryOid = lkupStockCategory.IntValue;
                    report.StockGroupOid = lkupStockGroup.IntValue;
                    report.StockOid = lkupStock.IntValue;

                    report.StartStockCodeOid = lkupStartStockCode.IntValue;
                    report.EndStockCodeOid = lkupEndStockCode.IntValue;
                    report.IndustryOid = lkupIndustry.IntValue;
                    report.ChannelOid = lkupChannel.IntValue;
                    report.TradingChainOid = lkupTradingChain.IntValue;
                    report.GeneralLedgerAccountOid = generalLedgerAccountLookUp1.IntValue;
                    report.InvoiceStaffOid = staffLookup_InvoiceStaff.IntValue;
                    report.InvoiceOnly = switchEdit_InvoiceOnly.Checked;
                    report.CreditOnly = switchEdit_CreditsOnly.Checked;
                    report.SundryOnly = switchEdit_SundryOnly.Checked;
                    report.TruckOid = truckLookUp1.IntValue;
                    report.SecondaryStockGroupOid = stockGroupLookUp_SecondaryStockGroup.IntValue;
                    report.SecondaryDiscountGroupOid = discountGroupLookUp_SecondaryDiscountGroup.IntValue;
                    report.IsLinkedToNPF = switchEdit_NFPlinked.Checked;
                    report.StockControlSelection = (enumStockControlSelection)baseCombo_StockControl.SelectedValue;
                    report.StockPolicySelection = (enumStockPolicySelection)cmbPolicy.SelectedValue;
                    report.KeyProductIndicatorSelection = (enumStockKeyProductIndicatorSelection)baseCombo_KeyProductIndicator.SelectedValue;
                    report.LifeCycleSelection = (enumStockLifeCycleSelection)baseCombo_LifeCycle.SelectedValue;
                    report.PurchaseControlSelection = (enumStockPurchaseControlSelection)baseCombo_PurchaseControl.SelectedValue;
                    // The control upper-cases input. Any % wildcard, as the form's hint label
                    // describes, is passed through as typed.
                    report.PricingReference = upperCaseEdit_PricingReference.Text;
                    report.StockListOid = stockListLookup1.IntValue;
                    report.EntityGroupOid = entityGroupLookup1.IntValue;

                    // Init is called only after every property above is assigned, so it sees the
                    // full filter set before ShowPreview displays the result.
                    report.Init();
                    report.ShowPreview();
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is kept; the report is neither previewed nor retried.
                StatusStripText = ex.Message;
            }
            finally
            {
                // Runs on both success and failure, so the wait cursor never stays set after an
                // error.
                this.Cursor = Cursors.Default;
            }
            // Returns false whether the preview succeeded or an error was reported.
            return false;
        }

        public override bool HandleCancel()
        {
            // Cancel is always accepted, with no checks.
            return (true);
        }

        private void InvoiceAnalysisReportEdit_Load(object sender, EventArgs e)
        {
            // Wired to the form's Load event in InitializeComponent, so the buttons are
            // repositioned once the form loads.
            MoveCancelAndAcceptButton();
        }

    }
}
