/*
 * Edits one cash book statement transaction and its analysis lines in a Windows Forms dialog. Init
 * either loads the transaction's DataSet from the cash book service or builds an empty one with a
 * single header row. It binds that header row to the edit controls and the analysis table to the
 * grid, then locks fields according to the presented date and any posted lines. Analysis lines
 * come from the quick analysis panel through btnAdd_Click or from the grid's context menu through
 * a separate dialog, and each change recomputes the total. Init must run before Load and Show
 * because both read DataSet, and HandleAccept sends the whole DataSet to the service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// Summary description for CashBookStatementTransactionEdit.
	/// </summary>
	public class CashBookStatementTransactionEdit : BaseEditForm
	{

		/// <summary>
		/// Shared state for every method: the "CashBookStatementTransaction" table, whose Rows[0]
		/// is always treated as the header, the "CashBookStatementTransactionAnalysis" table of
		/// lines, and optionally a "SecurityCrud" table read by Show.
		/// </summary>
		private System.Data.DataSet DataSet;
        private System.ComponentModel.IContainer components;

		public CashBookStatementTransactionEdit()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
            // The panel's add button is routed to btnAdd_Click, so lines entered in the quick
            // panel land in this form's DataSet rather than anywhere the panel owns.
            edtTransactionAnalysis.HandleAddCallback = new Callback(btnAdd_Click);
             edtTransactionAnalysis.button_Allocate.Visible = false;


            // Payment is the initial selection, matching the BankTransactionType that Init writes
            // into a new header row.
            cmbTransactionType.InitialiseComboUsingEnum(typeof(enumCashBookStatementTransactionBankTransactionType), enumCashBookStatementTransactionBankTransactionType.Payment);


		}


        /// <summary>
        /// The argument is a transaction Oid: a positive value loads that transaction, while zero
        /// or a negative value sets up a new one.
        /// </summary>
        public void Init(int cashBookStatementTransaction)
        {
            CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();


            DataTable dataTable = service.GetDataTableFromSql("Select Oid FROM Company WHERE Active = 1");

            // The panel tabs to its company field only when more than one active company exists;
            // with one or no active companies it does not.
            if (dataTable.Rows.Count > 1)
            {
                edtTransactionAnalysis.TabToCompany = true;
            }
            else
            {
                edtTransactionAnalysis.TabToCompany = false;
            }




            if (cashBookStatementTransaction > 0)
            {
                CashBookService cashBookStatementTransactionService = ClientApplicationManager.Instance.Factory.GetCashBookService();

                DataSet = cashBookStatementTransactionService.GetCashBookStatementTransactionDataSet(cashBookStatementTransaction);

            }
            else // setup for ADD
            {
                // New entry: the tables are built locally under the exact names every other method
                // looks them up by, so a renamed table would break the grid, the total and saving.
                DataSet = new DataSet();

                DataTable cashBookStatementTransactionDataTable = new DataTable("CashBookStatementTransaction");

                VeldazoDR.AddColumnsToTable(cashBookStatementTransactionDataTable, CashBookStatementTransactionDR.DBColumnDefinitions);
                CashBookStatementTransactionDR.AddNonDBColumnsToTable(cashBookStatementTransactionDataTable);
                // Exactly one header row is added because the rest of the form reads the header as
                // Rows[0].
                cashBookStatementTransactionDataTable.Rows.Add(cashBookStatementTransactionDataTable.NewRow());
                // Defaults for a new header: today's date, the entry timestamp, the signed-in
                // staff Oid and the Payment transaction type.
                cashBookStatementTransactionDataTable.Rows[0]["TransactionDate"] = System.DateTime.Today;
                cashBookStatementTransactionDataTable.Rows[0]["EnteredDateTime"] = DateTime.Now;
                cashBookStatementTransactionDataTable.Rows[0]["EnteredByStaff"] = ClientApplicationManager.Instance.StaffOid;
                cashBookStatementTransactionDataTable.Rows[0]["BankTransactionType"] = (int)enumCashBookStatementTransactionBankTransactionType.Payment;
                DataSet.Tables.Add(cashBookStatementTransactionDataTable);

                DataTable cashBookStatementTransactionAnalysisDataTable = new DataTable("CashBookStatementTransactionAnalysis");

                VeldazoDR.AddColumnsToTable(cashBookStatementTransactionAnalysisDataTable, CashBookStatementTransactionAnalysisDR.DBColumnDefinitions);
                CashBookStatementTransactionAnalysisDR.AddNonDBColumnsToTable(cashBookStatementTransactionAnalysisDataTable);
                // A new transaction starts with no analysis lines, so the total shown is 0.
                DataSet.Tables.Add(cashBookStatementTransactionAnalysisDataTable);



            }
            grdStatementTransactionAnalysis.SetDefaultsForADataGridView();
            grdStatementTransactionAnalysis.DataSource = DataSet.Tables["CashBookStatementTransactionAnalysis"];
            // The Description column shows AccountDescription, which AddAnalysisLine fills from
            // the quick panel.
            grdStatementTransactionAnalysis.Columns["Description"].DataPropertyName = "AccountDescription";
            grdStatementTransactionAnalysis.Columns["Amount"].DataPropertyName = "Amount";


            // The designer bindings map each control to a header column by name, so pointing the
            // binding source at this table wires all the header fields at once.
            cashBookStatementTransactionDRBindingSource.DataSource = DataSet.Tables["CashBookStatementTransaction"];
            CashBookStatementTransactionDR cashBookStatementTransactionDR = new CashBookStatementTransactionDR(DataSet.Tables["CashBookStatementTransaction"].Rows[0]);

            bool presented = false;
            // A PresentedDate of DateTime.MinValue means not presented; any other date counts as
            // presented.
            if (cashBookStatementTransactionDR.PresentedDate != System.DateTime.MinValue)
            {
                presented = true;
            }

            // A presented transaction has every header field locked, including the bank account
            // and entered-by staff.
            if (presented)
            {
                edtTransactionAmount.ReadOnly = true;
                edtTransactionDate.ReadOnly = true;
                cmbTransactionType.ReadOnly = true;
                edtReference.ReadOnly = true;
                edtCode.ReadOnly = true;
                edtParticulars.ReadOnly = true;
                edtOtherPartyDescription.ReadOnly = true;
                edtOtherPartyAccount.ReadOnly = true;
                lkupCashBookAccount.ReadOnly = true;
                lkupEnteredStaff.ReadOnly = true;
                edtPresentedDate.ReadOnly = true;
            }
            // A nonzero amount locks only the presented date, even when the transaction is not
            // presented; for example, amount 150.00 with PresentedDate MinValue leaves everything
            // editable except edtPresentedDate.
            if (cashBookStatementTransactionDR.Amount != 0)
            {
                edtPresentedDate.ReadOnly = true;
            }

            // Only for unpresented transactions: if any analysis line is already posted, the cash
            // book account is locked so the posted lines keep the bank account they were posted
            // against.
            if (!presented)
            {
                bool posted = false;
                DataTable transactionAnalysisDT = DataSet.Tables["CashBookStatementTransactionAnalysis"];
                foreach (DataRow dr in transactionAnalysisDT.Rows)
                {
                    CashBookStatementTransactionAnalysisDR cbtaDR = new CashBookStatementTransactionAnalysisDR(dr);
                    if (cbtaDR.Posted)
                    {
                        posted = true;
                        break;
                    }
                }

                if (posted)
                {
                    lkupCashBookAccount.ReadOnly = true;
                }
            }

            // An Oid of zero or less is shown as "(NEW)" in the status panel.
            string oidText = cashBookStatementTransactionDR.Oid > 0 ? cashBookStatementTransactionDR.Oid.ToString() : "(NEW)";

            SetStatusPanelOid(oidText);

            // Shows the sum of the loaded lines straight away.
            updateTotal();


   
        }

        /// <summary>
        /// Any failure while adding, such as a missing tax code, goes to the status strip;
        /// AddAnalysisLine throws before adding its row, so no partial line is left behind.
        /// </summary>
        private void btnAdd_Click(object sender)
        {
            try
            {
                addAnalysisDetails();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        private void CashBookStatementTransactionEdit_Load(object sender, EventArgs e)
        {
            // Gives the quick panel access to this form's bank account lookup.
            edtTransactionAnalysis.ParentCashBookBankAccountLookUp = lkupCashBookAccount;

            ContextMenuStrip contextMenuStrip = DataGridViewBase.GetContextMenuStripForADataGridView(grdStatementTransactionAnalysis);
            // Context menu shortcuts: F8 adds, F12 edits and Shift+F9 deletes the highlighted
            // line; double-clicking the grid also edits.
            contextMenuStrip.Items.Add(new ToolStripMenuItem("Add Transaction Statement Analysis", Image.Add, new EventHandler(HandleAddEvent), Keys.F8));
            contextMenuStrip.Items.Add(new ToolStripMenuItem("Edit Transaction Statement Analysis", Image.Edit, new EventHandler(HandleEditEvent), Keys.F12));
            contextMenuStrip.Items.Add(new ToolStripMenuItem("Delete Transaction Statement Analysis", Image.Clear, new EventHandler(HandleDeleteEvent), Keys.F9 | Keys.Shift));

            CashBookStatementTransactionDR cashBookStatementTransactionDR = new CashBookStatementTransactionDR(DataSet.Tables["CashBookStatementTransaction"].Rows[0]);
            // A header Oid of zero or less means a new transaction, which only gets the NEW suffix
            // in the title.
            if (cashBookStatementTransactionDR.Oid <= 0)
            {
                this.Text = this.Text + " - NEW Transaction Statement";
                return;
            }

            // The amount is formatted "N2", so 1234.5 appears as "1,234.50" under an English
            // culture, after the date in dd-MMM-yy form.
            this.Text = this.Text + " - " + cashBookStatementTransactionDR.TransactionDate.ToString("dd-MMM-yy") + " Amount " + cashBookStatementTransactionDR.Amount.ToString("N2");

            // A nonzero CashBookStatement link marks the transaction as reconciled in the title.
            if (cashBookStatementTransactionDR.CashBookStatement != 0)
            {
                this.Text = this.Text + " - Reconciled";
            }
        }

        /// <summary>
        /// Declared with new, so this check runs only when Show is called through a reference of
        /// this type; a call through the base type skips it.
        /// </summary>
        public new void Show()
        {
            DataTable securityCrudDataTable = null;
            // Without a SecurityCrud table no permission checks run; the DataSet built by Init for
            // a new entry never has one.
            if (DataSet.Tables.Contains("SecurityCrud"))
            {
                securityCrudDataTable = DataSet.Tables["SecurityCrud"];
                SecurityCrudDR securityCrudDR = new SecurityCrudDR(securityCrudDataTable.Rows[0]);
                // Missing read permission throws before the form is shown; missing update
                // permission still shows the form, but read-only with the reason in the status
                // strip.
                if (!securityCrudDR.Read)
                {
                    throw new Exception(securityCrudDR.ReadErrorText);
                }
                if (!securityCrudDR.Update)
                {
                    SetFormReadOnly();
                    StatusStripText = securityCrudDR.UpdateErrorText;
                }
            }
            base.Show();
        }

        /// <summary>
        /// Sums Amount over the analysis rows and writes it to the total box; for lines of 100, 50
        /// and a deleted 20 the total is 150.
        /// </summary>
        private void updateTotal()
        {
            DataTable transactionAnalysisDT = DataSet.Tables["CashBookStatementTransactionAnalysis"];
            decimal total = 0;
            foreach (DataRow dr in transactionAnalysisDT.Rows)
            {
                // Rows marked Deleted are skipped because reading their fields throws in ADO.NET.
                if (dr.RowState != DataRowState.Deleted)
                {
                    CashBookStatementTransactionAnalysisDR cbtaDR = new CashBookStatementTransactionAnalysisDR(dr);
                    total += cbtaDR.Amount;
                }
            }
            edtAmountTotal.DecimalValue = total;
        }

        private void HandleAddEvent(object sender, EventArgs e)
        {
            HandleAdd();
        }

        private void HandleEditEvent(object sender, EventArgs e)
        {
            HandleEdit();
        }

        private void HandleDeleteEvent(object sender, EventArgs e)
        {
            HandleDelete();
        }

        /// <summary>
        /// The new row is added to the table before the dialog opens so the dialog edits a row that
        /// is already in the grid; if the dialog is cancelled, TransactionAddCancelCallback removes
        /// it.
        /// </summary>
        private void HandleAdd()
        {
            try
            {
                DataTable transactionAnalysisDT = DataSet.Tables["CashBookStatementTransactionAnalysis"];
                DataRow dataRow = transactionAnalysisDT.NewRow();
                transactionAnalysisDT.Rows.Add(dataRow);

                CashBookStatementTransactionAnalysisEdit form = new CashBookStatementTransactionAnalysisEdit();
                form.DataRowPassed = dataRow;
                form.CancelHandler = new Callback(TransactionAddCancelCallback);
                form.AcceptHandler = new Callback(TransactionAnalysisEditAcceptCallback);
                form.StartPosition = FormStartPosition.CenterScreen;
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Edits the highlighted row in place; both accept and cancel only recompute the total.
        /// </summary>
        private void HandleEdit()
        {
            try
            {
                DataRow dataRow = grdStatementTransactionAnalysis.GetHighlightedDataRowFromDataGridView();

                CashBookStatementTransactionAnalysisEdit form = new CashBookStatementTransactionAnalysisEdit();
                form.DataRowPassed = dataRow;
                form.AcceptHandler = new Callback(TransactionAnalysisEditAcceptCallback);
                form.CancelHandler = new Callback(TransactionEditCancelCallback);
                form.StartPosition = FormStartPosition.CenterScreen;
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        private void HandleDelete()
        {
            try
            {
                DataRow dataRow = grdStatementTransactionAnalysis.GetHighlightedDataRowFromDataGridView();
                CashBookStatementTransactionAnalysisDR cbtaDR = new CashBookStatementTransactionAnalysisDR(dataRow);
                // Posted lines cannot be deleted; the message is shown in the status strip and the
                // row is untouched.
                if (cbtaDR.Posted)
                {
                    throw new Exception("Cannot delete transaction analysis as this has been posted already");
                }
                // A line loaded from the database is only marked Deleted so the save can remove
                // it, while a line added in this session is dropped from the table outright.
                dataRow.Delete();
                updateTotal();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Returns true unless CancelHandler throws, in which case the exception is swallowed and
        /// false is returned.
        /// </summary>
        public override bool HandleCancel()
        {
            bool result = false;
            // Discards control edits to the header that have not yet been pushed into the row.
            cashBookStatementTransactionDRBindingSource.CancelEdit();
            try
            {
                if (CancelHandler != null)
                {
                    CancelHandler(DataSet);
                }
                result = true;
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Returns true only after the service save and AcceptHandler both succeed; otherwise the
        /// error appears in the status strip and false is returned.
        /// </summary>
        public override bool HandleAccept()
        {
            bool result = false;
            // Pushes the current control values into the header row first; without this the last
            // edited field could be missing from the DataSet that is saved.
            cashBookStatementTransactionDRBindingSource.EndEdit();
            try
            {
                CashBookService cashBookService = ClientApplicationManager.Instance.Factory.GetCashBookService();
                DataSet savedDataSet = cashBookService.SetCashBookStatementTransactionDataSet(DataSet);
                if (AcceptHandler != null)
                {
                    // The handler receives the DataSet returned by the service, not the one this
                    // form edited.
                    AcceptHandler(savedDataSet);
                }
                result = true;
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
            return result;
        }

        private void TransactionAnalysisEditAcceptCallback(object objDataRow)
        {
            updateTotal();
        }

        private void TransactionEditCancelCallback(object unaltered)
        {
            updateTotal();
        }

        /// <summary>
        /// Called when the add dialog is cancelled with the row HandleAdd created; deleting an
        /// Added row removes it from the table entirely.
        /// </summary>
        private void TransactionAddCancelCallback(object objDataRow)
        {
            DataRow dataRow = objDataRow as DataRow;
            if (dataRow != null)
            {
                dataRow.Delete();
            }
            updateTotal();
        }

        /// <summary>
        /// Builds one analysis line from the quick panel's current values, dated with the header's
        /// transaction date.
        /// </summary>
        private void addAnalysisDetails()
        {
            CashBookStatementTransactionDR cashBookStatementTransactionDR = new CashBookStatementTransactionDR(DataSet.Tables["CashBookStatementTransaction"].Rows[0]);

            decimal amount = edtTransactionAnalysis.Amount;
            // A zero panel amount falls back to the header amount; for example, header 250.00 with
            // panel amount 0 gives a 250.00 line.
            if (amount == 0)
            {
                amount = cashBookStatementTransactionDR.Amount;
            }

            AddAnalysisLine(ClientApplicationManager.Instance.StaffOid, (DateTime)edtTransactionDate.Value, edtTransactionAnalysis.Account, edtTransactionAnalysis.AccountTransactionType, edtTransactionAnalysis.GeneralLedgerAccount, edtTransactionAnalysis.Company, edtTransactionAnalysis.Branch, edtTransactionAnalysis.Department, edtTransactionAnalysis.Tax, amount, edtTransactionAnalysis.Reference, edtTransactionAnalysis.Description, 0, "");

            // For a presented transaction with no amount yet, the header amount becomes the sum of
            // the non-deleted lines; lines of 40 and 60 set it to 100.
            if (cashBookStatementTransactionDR.Amount == 0 && cashBookStatementTransactionDR.PresentedDate != System.DateTime.MinValue)
            {
                decimal total = 0.0m;
                foreach (DataRow dr in DataSet.Tables["CashBookStatementTransactionAnalysis"].Rows)
                {
                    if (dr.RowState == DataRowState.Deleted)
                    {
                        continue;
                    }
                    CashBookStatementTransactionAnalysisDR cbtaDR = new CashBookStatementTransactionAnalysisDR(dr);
                    total += cbtaDR.Amount;
                }
                cashBookStatementTransactionDR.Amount = total;
            }
        }

        /// <summary>
        /// The row is created detached and added to the table only at the end, so when the tax
        /// check throws, the table is left unchanged.
        /// </summary>
        private void AddAnalysisLine(int staffOid, DateTime transactionDate, int accountOid, int accountTransactionTypeOid, int generalLedgerAccountOid, int companyOid, int branchOid, int departmentOid, int taxOid, decimal amount, string reference, string description, int bankAccountOid, string bankReference)
        {
            CashBookStatementTransactionAnalysisDR cbtaDR = new CashBookStatementTransactionAnalysisDR(DataSet.Tables["CashBookStatementTransactionAnalysis"].NewRow());

            AccountDR accountDR = null;
            // The account record is fetched only for a positive account Oid.
            if (accountOid > 0)
            {
                AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
                accountDR = new AccountDR(accountService.GetAccountDataSet(accountOid).Tables[0].Rows[0]);
            }

            // The description comes directly from the quick panel, not from any parameter.
            cbtaDR.Row["AccountDescription"] = edtTransactionAnalysis.AccountDescription;
            cbtaDR.TransactionDate = transactionDate;
            cbtaDR.Account = accountOid;
            cbtaDR.AccountTransactionType = accountTransactionTypeOid;
            // When an account is given, branch, department and company are taken from the account
            // record and the matching parameters are ignored.
            if (cbtaDR.Account != 0)
            {
                cbtaDR.Branch = accountDR.Branch;
                cbtaDR.Department = accountDR.Department;
                cbtaDR.Company = accountDR.Company;
            }
            else
            {
                cbtaDR.Branch = branchOid;
                cbtaDR.Department = departmentOid;
                cbtaDR.Company = companyOid;
            }
            cbtaDR.GeneralLedgerAccount = generalLedgerAccountOid;
            cbtaDR.Amount = amount;
            cbtaDR.Reference = reference;
            cbtaDR.Description = description;
            cbtaDR.BankAccount = bankAccountOid;
            cbtaDR.BankReference = bankReference;
            cbtaDR.EnteredDateTime = DateTime.Now;
            cbtaDR.EnteredByStaff = staffOid;
            cbtaDR.Tax = taxOid;

            decimal netAmount = 0;
            // A zero tax code aborts the line; when an account was chosen, the message also names
            // the account and points to its default tax code.
            if (taxOid == 0)
            {
                string errorText = "";
                if (accountOid != 0)
                {
                    errorText = HelperString.AddWithComma(errorText, "Check account " + accountDR.Description + " (likely default tax code not set for account type)");
                }
                errorText = HelperString.AddWithComma(errorText, "A valid tax code must be entered");
                throw new Exception(errorText);
            }

            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            // Loads the tax rates and decimal places for the chosen tax code.
            TaxDR taxDR = new TaxDR(commonService.GetTaxDataSet(false, taxOid).Tables[0].Rows[0]);

            decimal taxAmount1 = cbtaDR.TaxAmount1;
            decimal taxAmount2 = cbtaDR.TaxAmount2;
            decimal taxAmount3 = cbtaDR.TaxAmount3;
            // Derives the three tax amounts from the line's Amount and the tax rates, passing the
            // row's current values by reference and writing the results back onto the row.
            HelperMath.CalculateNetTax(cbtaDR.Amount, ref netAmount, ref taxAmount1, ref taxAmount2, ref taxAmount3, taxDR.TaxRate1, taxDR.TaxDecimalPlace1, taxDR.TaxRate2, taxDR.TaxDecimalPlace2, taxDR.Tax2IncludesTax1, taxDR.TaxRate3, taxDR.TaxDecimalPlace3, taxDR.Tax3IncludesTax1, taxDR.Tax3IncludesTax2);
            cbtaDR.TaxAmount1 = taxAmount1;
            cbtaDR.TaxAmount2 = taxAmount2;
            cbtaDR.TaxAmount3 = taxAmount3;

            DataSet.Tables["CashBookStatementTransactionAnalysis"].Rows.Add(cbtaDR.Row);
            updateTotal();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposing components also disposes the binding source created on it in
			// InitializeComponent.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashBookStatementTransactionEdit));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lkupCashBookAccount = new Veldazo.CashBookBankAccountLookUp();
            this.cashBookStatementTransactionDRBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.edtTransactionDate = new Veldazo.DateEdit();
            this.edtPresentedDate = new Veldazo.DateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbTransactionType = new Veldazo.BaseCombo();
            this.label4 = new System.Windows.Forms.Label();
            this.edtParticulars = new Veldazo.NameEdit();
            this.edtCode = new Veldazo.NameEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.edtReference = new Veldazo.UpperCaseEdit();
            this.edtTransactionAmount = new Veldazo.MoneyEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.edtOtherPartyDescription = new Veldazo.NameEdit();
            this.edtOtherPartyAccount = new Veldazo.GeneralTextEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lkupEnteredStaff = new Veldazo.StaffLookup();
            this.edtEnteredDate = new Veldazo.DateEditReadOnly();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.grdStatementTransactionAnalysis = new Veldazo.DataGridViewBase();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.edtTransactionAnalysis = new Veldazo.CashBookQuickTransactionAnalysis();
            this.label13 = new System.Windows.Forms.Label();
            this.edtAmountTotal = new Veldazo.MoneyEdit();
            this.label14 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.cashBookStatementTransactionDRBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdStatementTransactionAnalysis)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(646, 520);
            this.button_Cancel.TabIndex = 14;
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(540, 520);
            this.button_Accept.TabIndex = 13;
            // 
            // lkupCashBookAccount
            // 
            this.lkupCashBookAccount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.cashBookStatementTransactionDRBindingSource, "CashBookBankAccount", true));
            this.lkupCashBookAccount.IntValue = 0;
            this.lkupCashBookAccount.Location = new System.Drawing.Point(12, 25);
            this.lkupCashBookAccount.Name = "lkupCashBookAccount";
            this.lkupCashBookAccount.ReadOnly = false;
            this.lkupCashBookAccount.Size = new System.Drawing.Size(340, 20);
            this.lkupCashBookAccount.TabIndex = 2;
            this.lkupCashBookAccount.Value = 0;
            // 
            // cashBookStatementTransactionDRBindingSource
            // 
            this.cashBookStatementTransactionDRBindingSource.DataSource = typeof(Veldazo.CashBookStatementTransactionDR);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(340, 20);
            this.label1.TabIndex = 104;
            this.label1.Text = "Cash Book Bank";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // edtTransactionDate
            // 
            this.edtTransactionDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.cashBookStatementTransactionDRBindingSource, "TransactionDate", true));
            this.edtTransactionDate.Location = new System.Drawing.Point(12, 65);
            this.edtTransactionDate.Name = "edtTransactionDate";
            this.edtTransactionDate.Size = new System.Drawing.Size(138, 20);
            this.edtTransactionDate.TabIndex = 3;
            // 
            // edtPresentedDate
            // 
            this.edtPresentedDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.cashBookStatementTransactionDRBindingSource, "PresentedDate", true));
            this.edtPresentedDate.Location = new System.Drawing.Point(214, 65);
            this.edtPresentedDate.Name = "edtPresentedDate";
            this.edtPresentedDate.Size = new System.Drawing.Size(138, 20);
            this.edtPresentedDate.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(138, 20);
            this.label2.TabIndex = 107;
            this.label2.Text = "Transaction Date";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(214, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(138, 20);
            this.label3.TabIndex = 108;
            this.label3.Text = "Presented Date";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cmbTransactionType
            // 
            this.cmbTransactionType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.cashBookStatementTransactionDRBindingSource, "BankTransactionType", true));
            this.cmbTransactionType.DataSource = null;
            this.cmbTransactionType.DisplayMember = "";
            this.cmbTransactionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTransactionType.Location = new System.Drawing.Point(12, 105);
            this.cmbTransactionType.Name = "cmbTransactionType";
            this.cmbTransactionType.ReadOnly = false;
            this.cmbTransactionType.Size = new System.Drawing.Size(340, 21);
            this.cmbTransactionType.TabIndex = 5;
            this.cmbTransactionType.ValueMember = "";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 85);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(340, 20);
            this.label4.TabIndex = 110;
            this.label4.Text = "Bank Transaction Type";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // edtParticulars
            // 
            this.edtParticulars.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.cashBookStatementTransactionDRBindingSource, "Particulars", true));
            this.edtParticulars.Location = new System.Drawing.Point(12, 186);
            this.edtParticulars.Name = "edtParticulars";
            this.edtParticulars.Size = new System.Drawing.Size(138, 20);
            this.edtParticulars.TabIndex = 6;
            // 
            // edtCode
            // 
            this.edtCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.cashBookStatementTransactionDRBindingSource, "Code", true));
            this.edtCode.Location = new System.Drawing.Point(214, 186);
            this.edtCode.Name = "edtCode";
            this.edtCode.Size = new System.Drawing.Size(138, 20);
            this.edtCode.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 166);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(138, 20);
            this.label5.TabIndex = 113;
            this.label5.Text = "Particulars";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(214, 166);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(138, 20);
            this.label6.TabIndex = 114;
            this.label6.Text = "Code";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // edtReference
            // 
            this.edtReference.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edtReference.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.cashBookStatementTransactionDRBindingSource, "Reference", true));
            this.edtReference.Location = new System.Drawing.Point(12, 146);
            this.edtReference.Name = "edtReference";
            this.edtReference.Size = new System.Drawing.Size(138, 20);
            this.edtReference.TabIndex = 8;
            // 
            // edtTransactionAmount
            // 
            this.edtTransactionAmount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.cashBookStatementTransactionDRBindingSource, "Amount", true));
            this.edtTransactionAmount.Location = new System.Drawing.Point(12, 226);
            this.edtTransactionAmount.Name = "edtTransactionAmount";
            this.edtTransactionAmount.Size = new System.Drawing.Size(138, 20);
            this.edtTransactionAmount.TabIndex = 9;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(12, 126);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(138, 20);
            this.label7.TabIndex = 117;
            this.label7.Text = "Reference";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 206);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(138, 20);
            this.label8.TabIndex = 118;
            this.label8.Text = "Transaction Amount";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // edtOtherPartyDescription
            // 
            this.edtOtherPartyDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.cashBookStatementTransactionDRBindingSource, "OtherPartyDescription", true));
            this.edtOtherPartyDescription.Location = new System.Drawing.Point(490, 9);
            this.edtOtherPartyDescription.Name = "edtOtherPartyDescription";
            this.edtOtherPartyDescription.Size = new System.Drawing.Size(260, 20);
            this.edtOtherPartyDescription.TabIndex = 10;
            // 
            // edtOtherPartyAccount
            // 
            this.edtOtherPartyAccount.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.cashBookStatementTransactionDRBindingSource, "OtherPartyAccount", true));
            this.edtOtherPartyAccount.Location = new System.Drawing.Point(490, 35);
            this.edtOtherPartyAccount.Name = "edtOtherPartyAccount";
            this.edtOtherPartyAccount.Size = new System.Drawing.Size(260, 20);
            this.edtOtherPartyAccount.TabIndex = 11;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(368, 12);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(116, 13);
            this.label9.TabIndex = 121;
            this.label9.Text = "Other Party Description";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(381, 42);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(103, 13);
            this.label10.TabIndex = 122;
            this.label10.Text = "Other Party Account";
            // 
            // lkupEnteredStaff
            // 
            this.lkupEnteredStaff.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.cashBookStatementTransactionDRBindingSource, "EnteredByStaff", true));
            this.lkupEnteredStaff.IntValue = 0;
            this.lkupEnteredStaff.Location = new System.Drawing.Point(490, 88);
            this.lkupEnteredStaff.Name = "lkupEnteredStaff";
            this.lkupEnteredStaff.ReadOnly = true;
            this.lkupEnteredStaff.Size = new System.Drawing.Size(256, 20);
            this.lkupEnteredStaff.TabIndex = 12;
            this.lkupEnteredStaff.Value = 0;
            // 
            // edtEnteredDate
            // 
            this.edtEnteredDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.cashBookStatementTransactionDRBindingSource, "EnteredDateTime", true));
            this.edtEnteredDate.Location = new System.Drawing.Point(490, 114);
            this.edtEnteredDate.Name = "edtEnteredDate";
            this.edtEnteredDate.ReadOnly = true;
            this.edtEnteredDate.Size = new System.Drawing.Size(100, 20);
            this.edtEnteredDate.TabIndex = 12;
            this.edtEnteredDate.TabStop = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(400, 90);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(84, 13);
            this.label11.TabIndex = 125;
            this.label11.Text = "Entered By Staff";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(414, 117);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(70, 13);
            this.label12.TabIndex = 126;
            this.label12.Text = "Entered Date";
            // 
            // grdStatementTransactionAnalysis
            // 
            this.grdStatementTransactionAnalysis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdStatementTransactionAnalysis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdStatementTransactionAnalysis.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Description,
            this.Amount,
            this.Column1});
            this.grdStatementTransactionAnalysis.Location = new System.Drawing.Point(12, 271);
            this.grdStatementTransactionAnalysis.Name = "grdStatementTransactionAnalysis";
            this.grdStatementTransactionAnalysis.Size = new System.Drawing.Size(340, 239);
            this.grdStatementTransactionAnalysis.TabIndex = 127;
            this.grdStatementTransactionAnalysis.DoubleClick += new System.EventHandler(this.HandleEditEvent);
            // 
            // Description
            // 
            this.Description.FillWeight = 400F;
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            // 
            // Amount
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N2";
            dataGridViewCellStyle2.NullValue = null;
            this.Amount.DefaultCellStyle = dataGridViewCellStyle2;
            this.Amount.FillWeight = 200F;
            this.Amount.HeaderText = "Amount";
            this.Amount.Name = "Amount";
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "GeneralLedgerJournal";
            this.Column1.FillWeight = 50F;
            this.Column1.HeaderText = "GLJournal";
            this.Column1.Name = "Column1";
            this.Column1.Width = 20;
            // 
            // edtTransactionAnalysis
            // 
            this.edtTransactionAnalysis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.edtTransactionAnalysis.Location = new System.Drawing.Point(371, 143);
            this.edtTransactionAnalysis.Name = "edtTransactionAnalysis";
            this.edtTransactionAnalysis.Size = new System.Drawing.Size(375, 368);
            this.edtTransactionAnalysis.TabIndex = 1;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 255);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(151, 13);
            this.label13.TabIndex = 130;
            this.label13.Text = "Details of Transaction Analysis";
            // 
            // edtAmountTotal
            // 
            this.edtAmountTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.edtAmountTotal.BackColor = System.Drawing.Color.DimGray;
            this.edtAmountTotal.Enabled = false;
            this.edtAmountTotal.ForeColor = System.Drawing.Color.Magenta;
            this.edtAmountTotal.Location = new System.Drawing.Point(252, 516);
            this.edtAmountTotal.Name = "edtAmountTotal";
            this.edtAmountTotal.ReadOnly = true;
            this.edtAmountTotal.Size = new System.Drawing.Size(100, 20);
            this.edtAmountTotal.TabIndex = 132;
            this.edtAmountTotal.TabStop = false;
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.Location = new System.Drawing.Point(205, 516);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(41, 20);
            this.label14.TabIndex = 131;
            this.label14.Text = "Total";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CashBookStatementTransactionEdit
            // 
            this.AcceptButton = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(758, 571);
            this.Controls.Add(this.edtAmountTotal);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.edtTransactionAnalysis);
            this.Controls.Add(this.grdStatementTransactionAnalysis);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.edtEnteredDate);
            this.Controls.Add(this.lkupEnteredStaff);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.edtOtherPartyAccount);
            this.Controls.Add(this.edtOtherPartyDescription);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.edtTransactionAmount);
            this.Controls.Add(this.edtReference);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.edtCode);
            this.Controls.Add(this.edtParticulars);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbTransactionType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.edtPresentedDate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lkupCashBookAccount);
            this.Controls.Add(this.edtTransactionDate);
            this.MinimumSize = new System.Drawing.Size(500, 307);
            this.Name = "CashBookStatementTransactionEdit";
            this.Text = "Cash Book Statement Transaction Edit";
            this.Load += new System.EventHandler(this.CashBookStatementTransactionEdit_Load);
            this.Controls.SetChildIndex(this.edtTransactionDate, 0);
            this.Controls.SetChildIndex(this.lkupCashBookAccount, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.edtPresentedDate, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.cmbTransactionType, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.edtParticulars, 0);
            this.Controls.SetChildIndex(this.edtCode, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.edtReference, 0);
            this.Controls.SetChildIndex(this.edtTransactionAmount, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.edtOtherPartyDescription, 0);
            this.Controls.SetChildIndex(this.edtOtherPartyAccount, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.lkupEnteredStaff, 0);
            this.Controls.SetChildIndex(this.edtEnteredDate, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.label12, 0);
            this.Controls.SetChildIndex(this.grdStatementTransactionAnalysis, 0);
            this.Controls.SetChildIndex(this.edtTransactionAnalysis, 0);
            this.Controls.SetChildIndex(this.label13, 0);
            this.Controls.SetChildIndex(this.label14, 0);
            this.Controls.SetChildIndex(this.edtAmountTotal, 0);
            ((System.ComponentModel.ISupportInitialize)(this.cashBookStatementTransactionDRBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdStatementTransactionAnalysis)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        private CashBookBankAccountLookUp lkupCashBookAccount;
        private System.Windows.Forms.Label label1;
        private DateEdit edtTransactionDate;
        private DateEdit edtPresentedDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private BaseCombo cmbTransactionType;
        private System.Windows.Forms.Label label4;
        private NameEdit edtParticulars;
        private NameEdit edtCode;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private UpperCaseEdit edtReference;
        private MoneyEdit edtTransactionAmount;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private NameEdit edtOtherPartyDescription;
        private GeneralTextEdit edtOtherPartyAccount;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private StaffLookup lkupEnteredStaff;
        private DateEditReadOnly edtEnteredDate;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private DataGridViewBase grdStatementTransactionAnalysis;
        private CashBookQuickTransactionAnalysis edtTransactionAnalysis;
        /// <summary>
        /// The designer gives it the row wrapper type for design time; Init replaces its DataSource
        /// with the header table at run time.
        /// </summary>
        private System.Windows.Forms.BindingSource cashBookStatementTransactionDRBindingSource;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// Display-only total, disabled and read-only, written only by updateTotal.
        /// </summary>
        private MoneyEdit edtAmountTotal;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        /// <summary>
        /// Grid column bound to the GeneralLedgerJournal field of each analysis line.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
	}
}
