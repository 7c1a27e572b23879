/*
 * Imports a CSV batch of account amounts and posts one account transaction per row, and only
 * administrators can open it. HandleAccept checks the entered date against the receivable or
 * payable month-end date, then the transaction type, the ledger account and the file. It loads the
 * file into a DataTable and passes it to CheckTableIsValid, and only a table with no errors
 * reaches PostTransactions. The running and alreadyPosted flags are shared with HandleCancel and
 * with later accepts, so a batch cannot start twice and the form cannot be cancelled while
 * posting. Messages go to the status strip and to the list box as a running log.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;


namespace Veldazo
{
	public partial class AccountTransactionImportForm : BaseEditForm 
	{
        /// <summary>
        /// Never set in this class. When true, it chooses which month-end date HandleAccept uses
        /// and adds a per-row check in CheckTableIsValid; both this flag and IsPayableAccount may
        /// be true.
        /// </summary>
        public bool IsReceivableAccount;
        public bool IsPayableAccount;
        /// <summary>
        /// True from the start of validation in HandleAccept until that call finishes or fails;
        /// HandleCancel refuses to close while it is true.
        /// </summary>
        bool running = false;
        /// <summary>
        /// Once true, every later accept is refused, so one form instance posts at most one batch.
        /// </summary>
        bool alreadyPosted = false;

		public AccountTransactionImportForm()
		{
            InitializeComponent();

            // A non-administrator gets an exception from the constructor, so the form is never
            // built for them; the DesignMode test keeps this check out of the designer.
            if(!this.DesignMode && !ClientApplicationManager.Instance.IsUserAdmin)
            {
                throw new Exception("Only administrators are permitted to import account transactions");
            }
        }

        private void AccountTransactionImportForm_Load(object sender, EventArgs e)
        {
            MoveCancelAndAcceptButton();
            
            // Lists the two columns that CheckTableIsValid requires; each later line is appended
            // after a CRLF.
            label_Help.Text = "The Import file must be a csv file";
            label_Help.Text += "\r\nThe following columns must be in the file";
            label_Help.Text += "\r\n  'Code' -  The account code to post";
            label_Help.Text += "\r\n  'Amount' -  The amount to post";
        }

        public override bool HandleAccept()
        {
            try
            {
                if (running)
                {
                    throw new Exception("Already processing transaction");
                }

                if (alreadyPosted)
                {
                    throw new Exception("Already posted.  You must exit before posting a second batch of transactions");
                }

                // Set before any validation so that a second accept during this one is rejected;
                // every failure below ends in the catch, which clears it again.
                running = true;

                if (dateEdit1.DateTimeValue == DateTime.MinValue)
                {
                    dateEdit1.Focus();
                    throw new Exception("A valid Date must be entered");
                }

                // If both flags are true, the payable date replaces the receivable one. If neither
                // is true, the marker stays MinValue and the accept fails just below.
                DateTime marker = DateTime.MinValue;
                if (IsReceivableAccount)
                {
                    ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                    ReceivableManagerDR receivableManagerDR = receivableService.GetReceivableManagerDR();
                    marker = receivableManagerDR.MonthEndingDate;
                }

                if (IsPayableAccount)
                {
                    PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
                    PayableManagerDR payableManagerDR = payableService.GetPayableManagerDR();

                    marker = payableManagerDR.MonthEndingDate;
                }

                if (marker == DateTime.MinValue)
                {
                    throw new Exception("The system end of month date has not been set");
                }

                // Rejects only dates earlier than the value HelperDate.GetMonthBeginDate returns
                // for the marker; later dates pass this check.
                if (dateEdit1.DateTimeValue < HelperDate.GetMonthBeginDate(marker))
                {
                    dateEdit1.Focus();
                    throw new Exception("The date entered must be in the current month end of " + marker.ToString("dd-MMM-yy"));
                }

                if (accountTransactionTypeLookup1.IntValue == 0)
                {
                    accountTransactionTypeLookup1.Focus();
                    throw new Exception("A valid Account Transaction Type must be entered");
                }

                if (generalLedgerAccountLookUp1.IntValue == 0)
                {
                    generalLedgerAccountLookUp1.Focus();
                    throw new Exception("A General Ledger Account must be entered");
                }

                string filePath = pathFilenameEdit1.Text;
                if (string.IsNullOrEmpty(filePath))
                {
                    pathFilenameEdit1.Focus();
                    throw new Exception("A valid import path and filename must be entered");
                }

                System.IO.FileInfo fi = new FileInfo(filePath);
                // FileInfo.Extension includes the dot, so a name such as "batch" fails here and
                // "batch.txt" fails at the next test.
                if (string.IsNullOrEmpty(fi.Extension))
                {
                    pathFilenameEdit1.Focus();
                    throw new Exception("Filename with an extension must be entered (.csv)");
                }

                // The extension is upper-cased before the comparison, so ".csv", ".CSV" and ".Csv"
                // are all accepted.
                if (fi.Extension.ToUpper() != ".CSV")
                {
                    throw new Exception("Only Comma separated value files (.csv) are supported");
                }

                DataTable table = HelperImport.LoadTableFromCSV(filePath, "table");

                // A missing column throws straight out of CheckTableIsValid, while problems with
                // single rows come back as error lines in the returned data set.
                DataSet coverDataSet = CheckTableIsValid(table);
                // All row errors are shown together in a dialog and nothing is posted; the throw
                // then logs the abort through the catch.
                if (LLErrorDR.DataSetContainsErrors(coverDataSet))
                {
                    LLErrorDisplayDialog dialog = new LLErrorDisplayDialog();
                    dialog.Init(coverDataSet);
                    dialog.ShowDialog();
                    throw new Exception("Errors found.  Processing aborted");
                }

                PostTransactions(table);
                baseListBox1.DisplayProgressInListBox("POSTING COMPLETE");
                running = false;
                // Also set by PostTransactions once any row has posted, so a failure partway
                // leaves it true.
                alreadyPosted = true;
            }
            catch (Exception error)
            {
                StatusStripText = error.Message;
                baseListBox1.DisplayProgressInListBox(error.Message);
                running = false;
            }
            // Returns false after a successful post as well as after a failure.
            return false;
        }

        /// <summary>
        /// Loads the transaction type, the current user and the tax record named by the type once,
        /// then posts the rows in file order. Each row is posted on its own, so an exception
        /// partway through leaves the earlier rows posted.
        /// </summary>
        private void PostTransactions(DataTable table)
        {
            AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

            DataSet typeDataSet = accountService.GetAccountTransactionTypeDataSet(this.accountTransactionTypeLookup1.IntValue);
            AccountTransactionTypeDR tTypeDR = new AccountTransactionTypeDR(typeDataSet);
       
            DataSet userDataSetX = commonService.GetUserDataSet(false, ClientApplicationManager.Instance.UserOid);
            UserDR uDR = new UserDR(userDataSetX);

            DataSet taxDataSet = commonService.GetTaxDataSet(false, tTypeDR.Tax);
            TaxDR taxDR = new TaxDR(taxDataSet);

            foreach (DataRow row in table.Rows)
            {
                // Rows are read with no further checks; CheckTableIsValid has already confirmed
                // that each code resolves to an account.
                string code = HelperObject.ObjectToString(row["Code"]);
                decimal amount = HelperObject.ObjectToDecimal(row["Amount"]);

                this.baseListBox1.DisplayProgressInListBox("Posting transaction for account " + code + " Amount " + amount.ToString("n2"));

                DataSet aDataSet = accountService.GetAccountDataSet(code);
                AccountDR account = new AccountDR(aDataSet);


                if (tTypeDR.AllocationType == 200 && account.AutoAllocateTransactions)
                {
                    baseListBox1.DisplayProgressInListBox("Allocating ...");
                }


                decimal taxableAmount;
                decimal taxAmount;
                decimal taxCode;
                decimal taxPercent;

                // Works out tax from the row amount using the type's tax record. The amount itself
                // is passed on unchanged below, alongside the tax amount, code and percent.
                taxDR.CalculateNetTax(amount, out taxableAmount, out taxAmount, out taxCode, out taxPercent);


                // The chosen transaction date is passed twice, and the same empty strings and
                // zeros fill their arguments for every row.
                accountService.CreateSimpleAccountTransaction(account.Oid,
                                     accountTransactionTypeLookup1.IntValue,
                                     "",
                                     "",
                                     "",
                                     dateEdit1.DateTimeValue,
                                     dateEdit1.DateTimeValue,
                                     generalLedgerAccountLookUp1.IntValue,
                                     0,
                                     0,
                                     amount,
                                     taxDR.Oid,
                                     taxAmount,
                                     taxCode,
                                     taxPercent);

                // Set as soon as a row is posted, so a failure on a later row still blocks a second batch.
                alreadyPosted = true;
            }
        }

        /// <summary>
        /// Checks every row of the import table and returns a data set holding any errors found
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        private DataSet CheckTableIsValid(DataTable table) 
        {
            // A missing column is fatal for the whole file, unlike row problems, which are
            // collected and returned.
            if (!table.Columns.Contains("Code"))
            {
                throw new Exception("Table must contain a 'Code' column ");
            }

            if (!table.Columns.Contains("Amount"))
            {
                throw new Exception("Table must contain an 'Amount' column");
            }

            DataSet ds = LLErrorDR.ConstructDataSet();
            AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
            ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
            PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();


            this.baseListBox1.DisplayProgressInListBox("Check table details are valid");

            int lineCount = 1;
            foreach (DataRow dr in table.Rows)
            {
                lineCount++;
                string sCode = HelperObject.ObjectToString(dr["Code"]);
                decimal dAmount = HelperObject.ObjectToDecimal(dr["Amount"]);

                // A zero amount is recorded as an error, but the account checks for the same row
                // still run.
                if (dAmount == 0)
                {
                    LLErrorDR.AddErrorLine(ds, "Line " + lineCount + " Amount is zero");
                }

                // A null data set means the code matched no account; only accounts that were found
                // get the receivable or payable check.
                DataSet aDataSet = accountService.GetAccountDataSet(sCode);
                if (aDataSet == null)
                {
                    LLErrorDR.AddErrorLine(ds, "Line " + lineCount + " Account Code [" + sCode + "] is invalid");
                }
                else
                {
                    AccountDR datAccount = new AccountDR(aDataSet);

                    if (IsReceivableAccount)
                    {
                        // The receivable lookup is used only to see whether it throws; any
                        // exception marks the code as not a receivable account.
                        try
                        {
                            receivableService.GetReceivableAccountDataSet(false, datAccount.Oid, false, false);
                        }
                        catch
                        {
                            LLErrorDR.AddErrorLine(ds, "Line " + lineCount + " Account Code [" + sCode + "] is not a valid receivable account");
                        }
                    }

                    if (IsPayableAccount)
                    {
                        // Runs the same test for payable accounts; one row can collect both a
                        // receivable and a payable error.
                        try
                        {
                            payableService.GetPayableAccountDataSet(false, datAccount.Oid);
                        }
                        catch
                        {
                            LLErrorDR.AddErrorLine(ds, "Line " + lineCount + " Account Code [" + sCode + "] is not a valid payable account");
                        }                        
                    }
                }
            }

            return ds; 
        }
        /// <summary>
        /// Allows closing only when no import is running; otherwise it logs the refusal and returns
        /// false.
        /// </summary>
        public override bool HandleCancel()
        {
            try
            {
                if (running)
                {
                    throw new Exception("Currently posting.  Cancel not permitted");
                }
                    
                return true;
            }
            catch (Exception error)
            {
                StatusStripText = error.Message;
                baseListBox1.DisplayProgressInListBox(error.Message); 
            }

            return false;
        }
    }
}
