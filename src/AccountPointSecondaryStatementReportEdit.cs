/*
 * Prints a secondary point statement for each account that matches the chosen filters, for the
 * month that ends on the entered date. HandleAccept requires a month-end date and takes the
 * month's begin date from HelperDate as the start date. It then builds a SQL query from the
 * lookups and prints one report per returned row, writing a progress line to the list box as it
 * goes. The four public flags are passed unchanged to every report's Init, so a caller must set
 * them before Accept is pressed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Veldazo.Report;

namespace Veldazo
{
    public partial class AccountPointSecondaryStatementReportEdit : Veldazo.BaseReportForm
    {
        /// <summary>
        /// All four flags default to false, and this form never changes them.
        /// </summary>
        public bool isReceivable = false;
        public bool isDeposit = false;
        public bool isFixedLoan = false;
        public bool isVariableLoan = false;

        public AccountPointSecondaryStatementReportEdit()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                // Applied only when the form is not hosted by the designer.
                BranchLookUp1.RestrictStaffReportingBranch = true;
            }
        }

        #region Private Methods

        private void progress(string details)
        {
            baseListBox1.DisplayProgressInListBox(details);
        }
        #endregion

        #region Override Methods

        public override bool HandleAccept()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // MinValue means no date was entered. Focus moves to the field, and the exception
                // is caught below and shown in the status strip.
                if (DateMonthEndEdit1.DateTimeValue == DateTime.MinValue)
                {
                    DateMonthEndEdit1.Focus();
                    throw new Exception("Month End date must be entered");
                }

                DateTime toDate = DateMonthEndEdit1.DateTimeValue;
                DateTime fromDate = Veldazo.HelperDate.GetMonthBeginDate(DateMonthEndEdit1.DateTimeValue);

                progress("Loading statements to print");

                string sql = "SELECT * FROM Account ";
                sql = sql + " INNER JOIN AccountType on AccountType.Oid = Account.AccountType ";
                // Only accounts with a positive secondary point balance and PointsType 0 are
                // selected.
                sql = sql + " WHERE Account.OID is not null AND Account.PointSecondaryBalance > 0 ";
                sql = sql + " AND Account.PointsType = " + 0;
                // A lookup left at 0 adds no filter. For example, with branch 5 and every other
                // lookup at 0, the only extra condition is "AND Account.Branch = 5".
                if (AccountTypeGroupLookUp1.IntValue != 0)
                {
                    sql = sql + " AND AccountType.AccountTypeGroup = " + AccountTypeGroupLookUp1.IntValue;
                }
                if (AccountTypeLookUp1.IntValue != 0)
                {
                    sql = sql + " AND Account.AccountType = " + AccountTypeLookUp1.IntValue;
                }
                if (BranchLookUp1.IntValue != 0)
                {
                    sql = sql + " AND Account.Branch = " + BranchLookUp1.IntValue;
                }
                if (RegionLookUp1.IntValue != 0)
                {
                    sql = sql + " AND Account.Region = " + RegionLookUp1.IntValue;
                }
                sql = sql + " ORDER BY Account.Code ";
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataTable table = commonService.GetDataTableFromSql(sql);
                int counter = 0;
                // If no rows come back, nothing is printed and only the completion message
                // appears.
                foreach (DataRow row in table.Rows)
                {
                    AccountDR account = new AccountDR(row);
                    counter++;
                    progress("Count " + counter + " of " + table.Rows.Count + " Printing Point Secondary Statement for " + account.Code);
                    AccountPointSecondaryStatementReport report = new AccountPointSecondaryStatementReport();

                    // A new report is created for each account, and the last two arguments are
                    // fixed at false and an empty string.
                    report.Init(account.Oid, fromDate, toDate, isReceivable, isDeposit, isFixedLoan, isVariableLoan, false, "");
                    report.Print();
                }
                progress("Printing Point Scondary Statements completed");
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            // Returns false after a full run and after an error alike.
            return false;
        }

        public override bool HandleCancel()
        {
            bool retVal = false;
            try
            {
                // Cancel always succeeds; there is nothing to check.
                retVal = true;

            }
            catch (Exception ex)
            {
                retVal = false;
                StatusStripText = ex.Message;
            }

            return retVal;
        }

        #endregion

        /// <summary>
        /// Wired to Load in the designer; it lays out the Cancel and Accept buttons.
        /// </summary>
        private void AccountPointStatementReportEdit_Load(object sender, EventArgs e)
        {
            MoveCancelAndAcceptButton();
        }


    }
}
