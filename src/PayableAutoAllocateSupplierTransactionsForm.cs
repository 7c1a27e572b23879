/*
 * Shows, for one payable account, the supplier's imported transactions beside the account's own
 * transactions from the start of the current payable month, and lets the user import a supplier
 * CSV or run an automatic matching pass. Leaving the account lookup or toggling the ignore switch
 * calls LoadDataGrids, which runs the two SQL loaders with the same account, filter and month-end
 * date. Import validates the file, collects row problems as warnings, and then hands the whole
 * table to the account service. Auto approve matches each unmatched supplier row, creating an
 * invoice when no match exists. The grids are reloaded after both import and auto approve, whether
 * or not they succeeded.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Veldazo;

namespace Veldazo
{
    public partial class PayableAutoAllocateSupplierTransactionsForm : BaseEditForm
    {
        public PayableAutoAllocateSupplierTransactionsForm()
        {
            InitializeComponent();
            // In the designer no services are available, so construction stops after the controls
            // are built.
            if (this.DesignMode) { return; }

            // This uses its own freshly fetched manager record for the role check rather than the
            // cached PayableManagerDR property below.
            PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
            PayableManagerDR payableManagerDR = payableService.GetPayableManagerDR();
            ClientApplicationManager.Instance.CheckUserContainsSecurityRole(payableManagerDR.ApprovePayableInvoiceSecurityRole);
  
        }

        
       
        /// <summary>
        /// This is filled on the first read of PayableManagerDR and never refreshed, so the month
        /// ending date and tolerance stay as first read for the life of the form.
        /// </summary>
        private PayableManagerDR _payableManagerDR = null;

        private PayableManagerDR PayableManagerDR
        {
            get
            {
                if (_payableManagerDR == null)
                {
                    PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
                    _payableManagerDR = payableService.GetPayableManagerDR();
                }
                return _payableManagerDR;
            }
        }

        /// <summary>
        /// Both grids are filtered by the same account, switch state and month, so they stay
        /// comparable. If the first loader throws, the second is skipped and only the message
        /// reaches the status strip.
        /// </summary>
        private void LoadDataGrids()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                int payableAccountOid = payableAccountLookUp1.IntValue;
                LoadAccountOtherPartyTransactions(payableAccountOid, switchEdit_IgnoreMatched.Checked, PayableManagerDR.MonthEndingDate);
                LoadAccountTransactions(payableAccountOid, switchEdit_IgnoreMatched.Checked, PayableManagerDR.MonthEndingDate);
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;

            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void PayableAutoAllocateSupplierTransactionsForm_Load(object sender, EventArgs e)
        {
            // Accept and Cancel are hidden here, and HandleAccept and HandleCancel both do nothing
            // but return true.
            MoveCancelAndAcceptButton();
            button_Accept.Visible = false;
            button_Cancel.Visible = false;
            dataGridViewBase_OtherPartyTransactions.SetDefaultsForADataGridView();
            dataGridViewBase_AccountTransactions.SetDefaultsForADataGridView();
            // The tolerance is appended only when it is positive. The "#.##" format drops a
            // leading zero, so 0.05 shows as "$.05" and 1.5 shows as "$1.5".
            if (PayableManagerDR.PermittedRoundingVarianceAmount > 0)
            {
                button_AutoApprove.Text = button_AutoApprove.Text  
                    + " - Tolerance $" + PayableManagerDR.PermittedRoundingVarianceAmount.ToString("#.##");
            }
           
            // The lookup starts at 0, so on first load both loaders set their grid's DataSource to
            // null.
            LoadDataGrids();
        }

        /// <summary>
        /// A row is marked 'Y' when its AccountTransaction link is greater than 0. Rows are taken
        /// from the first day of the month containing payableMonthEndDate onward, with no upper
        /// date bound. An account of 0 clears the grid instead of querying.
        /// </summary>
        private void LoadAccountOtherPartyTransactions(int payableAccountOid, bool ignoreMatched, DateTime payableMonthEndDate)
        {
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            if (payableAccountOid != 0)
            {
                string sql =
                    @"
SELECT 
    AccountOtherPartyTransaction.*, 
    CASE WHEN AccountTransaction > 0 THEN 'Y'  ELSE '' END As Matched
FROM AccountOtherPartyTransaction 
WHERE AccountOtherPartyTransaction.Account = " + payableAccountOid +
                    @"
AND AccountOtherPartyTransaction.TransactionDate >=" +
   HelperDate.FormatSQLDate(HelperDate.GetMonthBeginDate(payableMonthEndDate));
                if (ignoreMatched)
                {
                    // With the switch on, only rows with no linked account transaction remain.
                    sql += " \r\n\tAND AccountOtherPartyTransaction.AccountTransaction is null";
                }
                sql += "\r\n\tORDER BY AccountOtherPartyTransaction.TransactionDate, AccountOtherPartyTransaction.OID";

                DataTable table = commonService.GetDataTableFromSql(sql);
               
                dataGridViewBase_OtherPartyTransactions.DataSource = table;

            }
            else
            {
                dataGridViewBase_OtherPartyTransactions.DataSource = null;
            }

           
        }

        /// <summary>
        /// The left join brings in any supplier row linked to each account transaction. Where none
        /// exists the joined Oid is NULL, the comparison with 0 is not true, and Matched is blank.
        /// An account transaction linked by several supplier rows appears once per link.
        /// </summary>
        private void LoadAccountTransactions(int payableAccountOid, bool ignoreMatched, DateTime payableMonthEndDate)
        {
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            if (payableAccountOid != 0)
            {
                
                string sql =
                    @"
SELECT 
    AccountTransaction.*, 
    CASE WHEN AccountOtherPartyTransaction.Oid <> 0 THEN 'Y'  ELSE '' END As Matched
FROM AccountTransaction 
left join AccountOtherPartyTransaction on AccountOtherPartyTransaction.AccountTransaction = AccountTransaction.OID
WHERE AccountTransaction.Account = " + payableAccountOid +
                    @"
AND AccountTransaction.TransactionDate  >=" +
   HelperDate.FormatSQLDate(HelperDate.GetMonthBeginDate(payableMonthEndDate));
                if (ignoreMatched)
                {
                    // The filter keeps only account transactions that no supplier row points at,
                    // using the null side of the left join.
                    sql += @"
AND AccountOtherPartyTransaction.OID is null";
                }
                sql += @"
ORDER BY AccountTransaction.TransactionDate, AccountTransaction.OID";
                
                DataTable table = commonService.GetDataTableFromSql(sql);

                dataGridViewBase_AccountTransactions.DataSource = table;

            }
            else
            {
                dataGridViewBase_AccountTransactions.DataSource = null;
            }
        }

        /// <summary>
        /// PayableAccountOid remembers the last account seen, so leaving the lookup without
        /// changing it does not reload. Changing it to 0 updates the field but leaves the grids
        /// showing the previous account.
        /// </summary>
        private void payableAccountLookUp1_Leave(object sender, EventArgs e)
        {
            try
            {
                if (PayableAccountOid != payableAccountLookUp1.IntValue)
                {
                    PayableAccountOid = payableAccountLookUp1.IntValue;
                    if (PayableAccountOid > 0)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        LoadDataGrids();
                    }
                }

            }
            catch (Exception error)
            {
                StatusStripText = error.Message;
            }
            finally
            {
                this.Cursor = Cursors.Default;

            }
        }

        private int PayableAccountOid = 0;

        /// <summary>
        /// A missing required column throws at once; the import handler catches this and writes the
        /// message to the progress list. Otherwise, every problem on every row adds one line to the
        /// returned error set and nothing is thrown. The caller treats these lines as warnings
        /// only.
        /// </summary>
        private DataSet CheckTableIsValid(DataTable table)
        {
            if (!table.Columns.Contains("OurReference"))
            {
                throw new Exception("Table must contain an 'OurReference' column ");
            }
            if (!table.Columns.Contains("YourReference"))
            {
                throw new Exception("Table must contain an 'YourReference' column ");
            }
            if (!table.Columns.Contains("TransactionDate"))
            {
                throw new Exception("Table must contain a 'TransactionDate' column ");
            }
            if (!table.Columns.Contains("Amount"))
            {
                throw new Exception("Table must contain an 'Amount' column ");
            }

            DataSet dataSet = LLErrorDR.ConstructDataSet();
            // Date and description go on the first row of the first table. The import handler
            // overwrites this description before the dialog shows it.
            dataSet.Tables[0].Rows[0]["Date"] = DateTime.Today;
            dataSet.Tables[0].Rows[0]["Description"] = "Account Other Party Transactions Import";

            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
            PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
            DatabaseManagerDR databaseManagerDR = commonService.GetDatabaseManagerDR();
            PayableManagerDR payableManagerDR = payableService.GetPayableManagerDR();
         
            // The earliest date allowed is the first day of the payable month containing
            // MonthEndingDate.
            DateTime monthBeginDate = HelperDate.GetMonthBeginDate(payableManagerDR.MonthEndingDate);
            int line = 1;
            foreach (DataRow row in table.Rows)
            {
                line ++;

                String ourRef = HelperObject.ObjectToString(row["OurReference"]);
                String yourRef = HelperObject.ObjectToString(row["YourReference"]);
                String dateString = HelperObject.ObjectToString(row["TransactionDate"]);
                String amountString = HelperObject.ObjectToString(row["Amount"]);

                if (string.IsNullOrEmpty(ourRef))
                {
                    LLErrorDR.AddErrorLine(dataSet, "Line " + line + " OurReference is not entered");
                }
                if (string.IsNullOrEmpty(yourRef))
                {
                    LLErrorDR.AddErrorLine(dataSet, "Line " + line + " YourReference is not entered");
                }
                if (string.IsNullOrEmpty(dateString))
                {
                    LLErrorDR.AddErrorLine(dataSet, "Line " + line + " TransactionDate is not entered");
                }
                DateTime date = HelperObject.ObjectToDateTime(row["TransactionDate"]);
                // An unreadable date comes back as DateTime.MinValue. That value also falls before
                // monthBeginDate, so such a row gets both the invalid-date error and the too-early
                // error.
                if (date == DateTime.MinValue)
                {
                    LLErrorDR.AddErrorLine(dataSet, "Line " + line + " Invalid Transaction Date" + dateString + ", expecting dd/mm/yyyy format");
                }
                    if (date < monthBeginDate)
                {
                    LLErrorDR.AddErrorLine(dataSet, "Line " + line + " Transaction Date " + date.ToString("dd-MMM-yy") + " must not be earlier than " + monthBeginDate.ToString("dd-MMM-yy")) ;
                }
                if (date > DateTime.Today)
                {
                    LLErrorDR.AddErrorLine(dataSet, "Line " + line + " Transaction Date " + date.ToString("dd-MMM-yy") + " must not be in the future");
                }

                if (string.IsNullOrEmpty(amountString))
                {
                    LLErrorDR.AddErrorLine(dataSet, "Line " + line + " Amount is not entered");
                }

                decimal amount = HelperObject.ObjectToDecimal(row["Amount"]);
                // A zero result may mean the value could not be read, so the raw string is parsed
                // again. "0" parses and adds no error. "abc" fails and adds an error. An empty
                // amount adds both the "not entered" error and this one, because TryParse of ""
                // fails.
                if (amount == 0)
                {
                    if (!decimal.TryParse(amountString, out amount))
                    {
                        LLErrorDR.AddErrorLine(dataSet, "Line " + line + " Amount  " + amountString + " is not a Number, expecting [signed] Decimal Number, 2 Decimal Places");
                    }
                }
            }
            return dataSet;

        }

        public override bool HandleCancel()
        {
            return true;
        }

        public override bool HandleAccept()
        {
            return true;
        }

        /// <summary>
        /// Messages are appended to the list box on the processing tab, which acts as this form's
        /// log.
        /// </summary>
        private void displayProgress(string details)
        {
            baseListBox1.DisplayProgressInListBox(details);
        }

        private void button_Import_Click(object sender, EventArgs e)
        {
            try
            {
                // Each check focuses the field at fault and throws. The catch below writes the
                // message to the progress list.
                if (payableAccountLookUp1.IntValue == 0)
                {
                    payableAccountLookUp1.Focus();
                    throw new Exception("A Payable Account must be entered");
                }

                String pathFilename = pathFilenameEdit1.Text;
                if (string.IsNullOrEmpty(pathFilename))
                {
                    pathFilenameEdit1.Focus();
                    throw new Exception("A valid import path and filename must be entered");
                }

                FileInfo fileInfo = new FileInfo(pathFilename);
                if (string.IsNullOrEmpty(fileInfo.Extension))
                {
                    pathFilenameEdit1.Focus();
                    throw new Exception("Filename with an extension must be entered (.csv)");
                }

                // The extension is upper-cased before comparing, so ".Csv" and ".csv" are both
                // accepted.
                if (fileInfo.Extension.ToUpper() != ".CSV")
                {
                    throw new Exception("Only Comma separated value files (.csv) are supported");
                }


                DataTable table = HelperImport.LoadTableFromCSV(pathFilename, "table");
                // Validation errors here do not stop the load. The dialog is shown, and then the
                // unfiltered table, bad rows included, is still passed to the service.
                DataSet findsDataSet = CheckTableIsValid(table);
                if (LLErrorDR.DataSetContainsErrors(findsDataSet))
                {
                    LLErrorDisplayDialog lLErrorDisplayDialog = new LLErrorDisplayDialog();
                    lLErrorDisplayDialog.Text = "Account Other Party Transactions Load";
                    findsDataSet.Tables[0].Rows[0]["Description"] = "WARNING -  errors found in " + pathFilename + ". Load will continue and ignore the errors";
               
                    lLErrorDisplayDialog.Init(findsDataSet);
                    lLErrorDisplayDialog.ShowDialog();
                    this.StatusStripText = "WARNING -  errors found in " + pathFilename + ". Load will continue and ignore the errors";
                }
              
                AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
                this.Cursor = Cursors.WaitCursor;
                // The Delete switch is passed to the service together with the account, month end
                // and table. The wait cursor is set only from here on, and the finally block
                // restores it.
                DataSet dataSet = accountService.LoadAccountOtherPartyTransactions(payableAccountLookUp1.IntValue, switchEdit_Delete.Checked, this.PayableManagerDR.MonthEndingDate,table);

                // This second check covers errors the service itself reports. The dialog text
                // states that those lines were not loaded.
                if (LLErrorDR.DataSetContainsErrors(dataSet))
                {
                    dataSet.Tables[0].Rows[0]["Description"] = "WARNING -  errors found in " + pathFilename + ". Lines in error were NOT loaded.";
                    LLErrorDisplayDialog lLErrorDisplayDialog = new LLErrorDisplayDialog();
                    lLErrorDisplayDialog.Text = "Account Other Party Transactions Load";
                    lLErrorDisplayDialog.Init(dataSet);
                    lLErrorDisplayDialog.ShowDialog();
                }
                else
                {
                    // The count is the number of rows in the CSV table and includes any rows
                    // flagged as warnings.
                    displayProgress(table.Rows.Count + " Lines loaded from " + pathFilenameEdit1.Text);
                }
            }
           
            catch (Exception error)
            {
                displayProgress(error.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
              
            }

            // This sits outside the try block, so the grids are refreshed after both a successful
            // and a failed import.
            LoadDataGrids();
        }

        private void switchEdit_IgnoreMatched_CheckedChanged(object sender, EventArgs e)
        {
            LoadDataGrids();
        }

        /// <summary>
        /// The list is cleared first, so it shows only this run's progress.
        /// </summary>
        private void button_AutoApprove_Click(object sender, EventArgs e)
        {
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
         
            AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
            PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
           
            tabControl1.TabPages[1].Focus();
            baseListBox1.Focus();
            baseListBox1.Items.Clear();
            displayProgress("Loading Transactions for Payable Account");
            try
            {
                // Only supplier rows from this payable month that are not yet linked to an account
                // transaction are processed. An account of 0 still runs the query with Account =
                // 0.
                String sql =
                    @"
SELECT 
    AccountOtherPartyTransaction.* 
FROM AccountOtherPartyTransaction 
WHERE AccountOtherPartyTransaction.Account = " + payableAccountLookUp1.IntValue +
                    @"
AND AccountOtherPartyTransaction.TransactionDate >=" +
   HelperDate.FormatSQLDate(HelperDate.GetMonthBeginDate(this.PayableManagerDR.MonthEndingDate)) +
   @"
AND AccountOtherPartyTransaction.AccountTransaction is null
ORDER BY AccountOtherPartyTransaction.TransactionDate, AccountOtherPartyTransaction.OID";


                DataTable table = commonService.GetDataTableFromSql(sql);
                displayProgress("Processing Transactions for Payable Account");

                int line = 0;
                foreach (DataRow row in table.Rows)
                {
                    line++;
                    AccountOtherPartyTransactionDR otherPartyTransactionDR = new AccountOtherPartyTransactionDR(row);
                    displayProgress("Processing " + line + " of " + table.Rows.Count + " Date " +otherPartyTransactionDR.TransactionDate.ToString("dd-MMM-yy"));

                   
                    // A return of 0 means no account transaction was matched within the rounding
                    // tolerance. In that case an invoice is created for the supplier row and
                    // matching is tried once more; the result of that second attempt is not
                    // checked.
                    int transactionOid = accountService.MatchOtherPartyTransaction(this.PayableManagerDR.PermittedRoundingVarianceAmount, otherPartyTransactionDR.Oid);
                    if (transactionOid == 0)
                    {
                        displayProgress("Processing " + line + " of " + table.Rows.Count + " No transaction found so searching for Delivery notes to approve");
                        payableService.CreatePayableInvoiceForAccountOtherPartyTransaction(this.PayableManagerDR.PermittedRoundingVarianceAmount, otherPartyTransactionDR.Oid);
                        accountService.MatchOtherPartyTransaction(this.PayableManagerDR.PermittedRoundingVarianceAmount, otherPartyTransactionDR.Oid);
                    }
                   
                }
                displayProgress("Transaction processing completed");

            }
            catch (Exception error)
            {
                // An exception ends the loop, and the remaining rows are not attempted in this
                // run.
                displayProgress(error.Message);
            }
         
            LoadDataGrids();
        }

        /// <summary>
        /// Opens the supplier invoice approval form, filled in from the highlighted supplier row.
        /// The row must resolve to exactly one purchase order through its YourReference value.
        /// </summary>
        private void dataGridViewBase_OtherPartyTransactions_DoubleClick(object sender, EventArgs e)
        {
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            
            try
            {
                DataRow row = dataGridViewBase_OtherPartyTransactions.GetHighlightedDataRowFromDataGridView();
                string yourRef = HelperObject.ObjectToString(row["YourReference"]);
                // Supplier files carry invoices as negative amounts, so the sign is flipped: an
                // amount of -125.50 becomes 125.50 for the approval form.
                decimal amount = -HelperObject.ObjectToDecimal(row["Amount"]);
                DateTime transactionDate = HelperObject.ObjectToDateTime(row["TransactionDate"]);
                String ourRef = HelperObject.ObjectToString(row["OurReference"]);
                // The reference is passed through HelperString.SqlSafe before being placed inside
                // the quoted literal.
                String sql = "SELECT * from PurchaseOrder where PurchaseOrderNo = '" + HelperString.SqlSafe(yourRef) + "'";

                DataTable table = commonService.GetDataTableFromSql(sql);
                if (table.Rows.Count == 0)
                {
                    throw new Exception("No Purchase order found for Your Reference");
                }
                if (table.Rows.Count > 1)
                {
                    throw new Exception("Too Many Purchase orders found for Your Reference");
                }

                int purchaseOrderOid = HelperObject.ObjectToInt(table.Rows[0]["Oid"]);

                PayableApproveSupplierInvoiceEdit invoiceEdit = new PayableApproveSupplierInvoiceEdit();
                invoiceEdit.MdiParent = MdiParent;
                // Defaults are loaded before Show, and the matched details are applied after Show.
                // The details come from this row and the single purchase order found above.
                invoiceEdit.DefaultsArePermittedOnForm = true;
                invoiceEdit.GetDefaults();
                invoiceEdit.Show();


                invoiceEdit.SetDetailsFromAutoMatch(purchaseOrderOid, transactionDate, amount, ourRef);
                invoiceEdit.MaximiseHeight = true;

            }
            catch (Exception error)
            {
                StatusStripText = error.Message;
            }

        }

       
    }
}
