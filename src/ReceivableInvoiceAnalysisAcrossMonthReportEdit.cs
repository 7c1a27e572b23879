/*
 * Collects filter and ordering choices for a receivable invoice analysis report and passes them to
 * a ReceivableInvoiceAnalysisAcrossMonthReport for preview. The constructor fills both order
 * combos from the report's enums. Outside the designer, it also checks the user's security role
 * and limits both branch lookups to staff reporting branches. HandleAccept copies every control's
 * value onto a new report object, then initialises and previews it, sending any exception message
 * to the status strip.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Veldazo.Report;


namespace Veldazo
{
    public partial class ReceivableInvoiceAnalysisAcrossMonthReportEdit : BaseReportForm
	{
        public ReceivableInvoiceAnalysisAcrossMonthReportEdit()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Each combo is filled from its enum, starting on InvoiceNo and None, so SelectedValue
            // holds an enum value that HandleAccept casts back.
            cmbReportOrder.InitialiseComboUsingEnum(typeof(ReceivableInvoiceAnalysisAcrossMonthReport.enumReportOrder), ReceivableInvoiceAnalysisAcrossMonthReport.enumReportOrder.InvoiceNo);
            cmbReportOrder2.InitialiseComboUsingEnum(typeof(ReceivableInvoiceAnalysisAcrossMonthReport.enumReportOrder2), ReceivableInvoiceAnalysisAcrossMonthReport.enumReportOrder2.None);

            // The service calls and role check run only at run time, not while the form is shown
            // in the designer.
            if (!this.DesignMode)
            {
                ReceivableService service = ClientApplicationManager.Instance.Factory.GetReceivableService();
                ReceivableManagerDR drMgr = service.GetReceivableManagerDR();

                // The role to require comes from the receivable manager data returned by the
                // service.
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(drMgr.InvoiceAnalysisReportSecurityRole);

                lkupBranch_InvoiceBranch.RestrictStaffReportingBranch = true;
                branchLookUp_AccountBranch.RestrictStaffReportingBranch = true;
            }
        }


        #region Button Handlers
        public override bool HandleAccept()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                ReceivableInvoiceAnalysisAcrossMonthReport report = new ReceivableInvoiceAnalysisAcrossMonthReport();
                report.ReportOrder = (ReceivableInvoiceAnalysisAcrossMonthReport.enumReportOrder)cmbReportOrder.SelectedValue;
                report.ReportOrder2 = (ReceivableInvoiceAnalysisAcrossMonthReport.enumReportOrder2)cmbReportOrder2.SelectedValue;
                report.MonthEndDate = edtMonthEndDate.DateTimeValue;
                // Each lookup hands over its IntValue as the filter; the designer starts every one
                // at 0.
                report.InvoiceBranchOid = lkupBranch_InvoiceBranch.IntValue;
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
                report.IndustryOid = lkupIndustry.IntValue;
                report.ChannelOid = lkupChannel.IntValue;
                report.GeneralLedgerAccountOid = generalLedgerAccountLookUp1.IntValue;
                report.TradingChainOid = lkupTradingChain.IntValue;

                report.Init();
                report.ShowPreview();


            }
            catch (Exception ex)
            {
                // A failure while building or previewing the report is shown in the status strip
                // instead of being rethrown.
                StatusStripText = ex.Message;
            }
            finally
            {
                // The cursor is restored whether the preview succeeded or threw.
                this.Cursor = Cursors.Default;
            }

            // Returns false after both success and failure; HandleCancel returns true
            // unconditionally.
            return false;
        }

        public override bool HandleCancel()
        {
            return true;
        }
        #endregion


    }
}
