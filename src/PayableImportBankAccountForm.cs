/*
 * Imports direct credit bank accounts for payable accounts from a CSV file with AccountCode,
 * BankAccountNo and AccountReference columns. HandleAccept checks the chosen filename and
 * extension and loads the file into a DataTable. It then runs CheckTableIsValid over the table,
 * writing progress to the list box, and shows an error dialog and stops if the returned error set
 * contains errors. Otherwise it hands the table to PostTransactions, which creates a bank account
 * record for each qualifying row and links it to the payable account. Failures that escape these
 * steps end up as a status strip message through HandleAccept's catch.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;

using Veldazo;

namespace Veldazo
{
    public partial class PayableImportBankAccountForm : BaseEditForm
    {
        /// <summary>
        /// Outside the designer, construction throws for non-administrators, so code that opens
        /// this form must expect the constructor to fail.
        /// </summary>
        public PayableImportBankAccountForm()
        {
            InitializeComponent();
            if (!DesignMode && !ClientApplicationManager.Instance.IsUserAdmin)
                throw new Exception("Only administrators are permitted to import bank accounts");
        }

        private void PayableImportBankAccountForm_Load(object sender, EventArgs e)
        {
            // Positions the inherited Cancel and Accept buttons once the form has loaded.
            MoveCancelAndAcceptButton();
        }

        public override bool HandleCancel()
        {
            // Cancel has nothing to undo, so it always reports true.
            return true ;
        }

        /// <summary>
        /// Returns false on every path, including a successful import. Exceptions raised here, in
        /// CheckTableIsValid, or in PostTransactions outside its per-row catch are caught below and
        /// shown in the status strip instead of propagating.
        /// </summary>
        public override bool HandleAccept()
        {
            try
            {
                string importPathFilename = pathFilenameEdit1.Text;
                if (string.IsNullOrEmpty(importPathFilename))
                {
                    // Focus goes back to the filename box before throwing so the user can correct
                    // the entry.
                    pathFilenameEdit1.Focus();
                    throw new Exception("A valid import path and filename must be entered");
                }

                FileInfo importFileInfo = new FileInfo(importPathFilename);
                if (string.IsNullOrEmpty(importFileInfo.Extension))
                {
                    pathFilenameEdit1.Focus();
                    throw new Exception("Filename with an extension must be entered (.csv)");
                }

                // The comparison uses ToUpper, so the extension check ignores case: 'data.Csv'
                // passes and 'data.xls' is rejected here.
                if (importFileInfo.Extension.ToUpper() != ".CSV")
                    throw new Exception("Only Comma separated value files (.csv)");

                DataTable table = null;
                
                if(importFileInfo.Extension.ToUpper() == ".CSV")
                {
                    table = HelperImport.LoadTableFromCSV(importPathFilename, "table");
                }
                
                // The delegate routes validation messages into the list box, so a missing-column
                // message is already shown there before the exception reaches the catch below.
                DataSet errors = CheckTableIsValid(table, new ProgressDelegate(baseListBox1.DisplayProgressInListBox));

                if (LLErrorDR.DataSetContainsErrors(errors))
                {
                    LLErrorDisplayDialog errorDialog = new LLErrorDisplayDialog();
                    errorDialog.Init(errors);
                    // The dialog is modal, so processing waits here until the user closes it. The
                    // throw that follows then aborts before anything is posted.
                    errorDialog.ShowDialog();
                    throw new Exception("Errors found.  Processing aborted");
                }

                PostTransactions(table);
            }
            catch (Exception err)
            {
                StatusStripText = err.Message;
            }
            return false ;
        }

        /// <summary>
        /// Writes the message to the progress target first so it stays visible in the list box,
        /// then throws the same text; control never returns to the caller.
        /// </summary>
        private void displayProgressAndThrowException(string details, ProgressDelegate progress)
        {
            progress(details);
            throw new Exception(details);
        }

        /// <summary>
        /// Checks the three required column names first and throws on the first one that is absent.
        /// It then walks every row, looking up its account and parsing its bank account number; an
        /// exception from either call ends validation and propagates to HandleAccept. The error set
        /// comes from LLErrorDR.ConstructDataSet and is returned for HandleAccept's error check.
        /// </summary>
        private DataSet CheckTableIsValid(DataTable table, ProgressDelegate progress)
        {
            if (!table.Columns.Contains("AccountCode"))
                displayProgressAndThrowException("Table must contain a 'AccountCode' column", progress);
            if (!table.Columns.Contains("BankAccountNo"))
                displayProgressAndThrowException("Table must contain a 'BankAccountNo' column ", progress);
            if (!table.Columns.Contains("AccountReference"))
                displayProgressAndThrowException("Table must contain a 'AccountReference' column ", progress);

            DataSet errors = LLErrorDR.ConstructDataSet();
            
            CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
            AccountService aService = ClientApplicationManager.Instance.Factory.GetAccountService();
            CashBookService bService = ClientApplicationManager.Instance.Factory.GetCashBookService();
            GeneralLedgerService gService = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();

            DatabaseManagerDR databaseManager = cService.GetDatabaseManagerDR();

            int i = 1;

            foreach (DataRow row in table.Rows)
            {
                i++;

                // Account Code
                string accountCode = HelperObject.ObjectToString(row["AccountCode"]);
                DataSet accountDS = aService.GetAccountDataSet(accountCode);

                // BankAccountNo
                string parseAccountNo = HelperObject.ObjectToString(row["BankAccountNo"]);
                DataSet accountDetailsDS = BankAccountDR.ConstructDataSet();
                BankAccountDR accountDetailsDR = new BankAccountDR(accountDetailsDS);
                accountDetailsDR.Parse(parseAccountNo);
            }
            return errors;
        }

        /// <summary>
        /// Posts each row on its own. A row is skipped when its account code finds no account, when
        /// the account already has a non-zero DirectCreditBankAccount, or when the bank number is
        /// empty or 15 characters or fewer. For example, a 16-character number is processed, while
        /// a 15-character one is passed over without a message.
        /// </summary>
        private void PostTransactions(DataTable table)
        {
            baseListBox1.DisplayProgressInListBox("Loaded details - Processing");
            CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
            GeneralLedgerService gService = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();
            AccountService aService = ClientApplicationManager.Instance.Factory.GetAccountService();
            PayableService iService = ClientApplicationManager.Instance.Factory.GetPayableService();

            int i = 0;

            DatabaseManagerDR databaseManager = cService.GetDatabaseManagerDR();

            foreach (DataRow row in table.Rows)
            {
                i++;

                baseListBox1.DisplayProgressInListBox("Processing Line " + i + " of " + table.Rows.Count);

                // Account
                string accountCode = HelperObject.ObjectToString(row["AccountCode"]);
                DataSet accountDS = aService.GetAccountDataSet(accountCode);

                if (accountDS != null)
                {
                    AccountDR accountDR = new AccountDR(accountDS);
                    // Once an account is saved with a non-zero DirectCreditBankAccount below,
                    // later runs over the same file skip that account.
                    if (accountDR.DirectCreditBankAccount == 0)
                    {
                        // Try and get Bank Account
                        string parseAccountNo = HelperObject.ObjectToString(row["BankAccountNo"]);
                        if (!string.IsNullOrEmpty(parseAccountNo) && parseAccountNo.Length > 15)
                        {
                            DataSet accountDetailsDS = BankAccountDR.ConstructDataSet();
                            BankAccountDR accountDetailsDR = new BankAccountDR(accountDetailsDS);
                            accountDetailsDR.Parse(parseAccountNo);
                                                        
                           // Only the account's main entity is fetched; it supplies the bank
                           // account's name and owning entity below.
                           DataSet EntityDS = cService.GetEntityDataSet(false, accountDR.MainEntity, false, false, false, false, false, false, false, false);
                                                                                    
                            if (EntityDS != null)
                            {
                                // Failures from here on are written to the list box and the loop
                                // moves to the next row. Failures earlier in a row, such as in
                                // GetAccountDataSet or Parse, escape to HandleAccept and stop all
                                // remaining rows.
                                try
                                {
                                    EntityDR entityDR = new EntityDR(EntityDS);


                                    accountDetailsDR.BankName = ".";
                                    accountDetailsDR.BranchName = ".";
                                    accountDetailsDR.AccountName = entityDR.Description;
                                    accountDetailsDR.Entity = entityDR.Oid;
                                    accountDetailsDR.Currency = databaseManager.DefaultCurrency;
                                    accountDetailsDS = cService.SetBankAccountDataSet(accountDetailsDS);
                                    // The data set returned by the save is wrapped again so that
                                    // the Oid read next comes from the stored bank account record.
                                    accountDetailsDR = new BankAccountDR(accountDetailsDS);
                                    accountDR.DirectCreditBankAccount = accountDetailsDR.Oid;
                                    accountDR.DirectCreditBankReference = HelperObject.ObjectToString(row["AccountReference"]);
                                    // The account is saved only after the bank account, because it
                                    // stores that record's Oid together with the row's
                                    // AccountReference.
                                    aService.SetAccountDataSet(accountDS);
                                    baseListBox1.DisplayProgressInListBox("Bank Account added for [" + accountDetailsDR.AccountName + "]");
                                }
                                catch(Exception e)
                                {
                                    baseListBox1.DisplayProgressInListBox(e.Message);
                                }
                            }
                        }
                    }
                }
            }
            // Reports completion once every row has been visited.
            DisplayProgress("Loaded details - Processing Complete");
        }
    }
}
