/*
 * A Windows Forms entry screen that builds one sundry supplier invoice in an in-memory DataSet and
 * posts it through the payable service. Header fields bind to the PayableInvoice table through
 * bindingSource1, while the quick-add controls append rows to the PayableInvoiceLine table shown
 * in the grid. Each line add or delete recalculates the variance between the typed supplier total
 * and the sum of the lines' tax-inclusive amounts. HandleAccept validates the header, checks that
 * variance against the permitted rounding tolerance and posts. It then swaps in a fresh DataSet,
 * so the form stays open for the next invoice. Load must run SetNewDataSet before any handler
 * touches payableInvoiceDS.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
    public partial class PayableInvoiceNewSundryInvoice : BaseEditForm
    {
        /// <summary>
        /// Header and line tables for the invoice being keyed. It is null until Load runs and is
        /// replaced after each successful post.
        /// </summary>
        DataSet payableInvoiceDS;
        /// <summary>
        /// Last tax record fetched by button_AddLine_Click, reused while the chosen tax code
        /// matches its Oid. payableAccountLookUp1_Leave declares a local of the same name, which
        /// hides this field and leaves it unchanged.
        /// </summary>
        TaxDR taxDR;

        public PayableInvoiceNewSundryInvoice()
        {
            InitializeComponent();

            // The DesignMode check keeps the designer from calling services. At run time it checks
            // that the user holds the payable manager's view role, and hides the fleet number
            // field when the transport system is inactive.
            if (!DesignMode)
            {
                PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
                PayableManagerDR payableManagerDataRow = payableService.GetPayableManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(payableManagerDataRow.ViewSecurityRole);
                if (!ClientApplicationManager.Instance.IsTransportSystemActive)
                {
                    this.truckLookUp1.Visible = false;
                    this.label_Truck.Visible = false;
                    
                }
            }
         }

        /// <summary>
        /// Skips rows in the Deleted state because reading their current values throws. Example:
        /// total 115.00 with lines of 100.00 and 14.99 gives a variance of 0.01.
        /// </summary>
        private void redisplayTotals()
        {
            decimal totalIncludingTax = 0;
            
            foreach (DataRow lineRow in payableInvoiceDS.Tables["PayableInvoiceLine"].Rows)
            {
                if (lineRow.RowState != DataRowState.Deleted)
                {
                    PayableInvoiceLineDR payableInvoiceLineDataRow = new PayableInvoiceLineDR(lineRow);
                    totalIncludingTax += payableInvoiceLineDataRow.IncludingTaxAmount;
                }
            }
            
            moneyEdit_Variance.Value = moneyEdit_IncludingTaxAmount.DecimalValue - totalIncludingTax;
        }

        /// <summary>
        /// Rebinds both the header controls and the grid to a new empty DataSet, so every invoice
        /// starts with no lines and blank bound fields.
        /// </summary>
        private void SetNewDataSet()
        {
            payableInvoiceDS = PayableInvoiceDR.ConstructDataSet();
            DataTable invoiceTable = payableInvoiceDS.Tables["PayableInvoice"];
            bindingSource1.DataSource = invoiceTable;
            
            DataTable lineTable = payableInvoiceDS.Tables["PayableInvoiceLine"];
            dataGridViewBase1.DataSource = lineTable;
        }

        private void PayableInvoiceNewSundryInvoice_Load(object sender, EventArgs e)
        {
            dataGridViewBase1.SetDefaultsForADataGridView();
            // Grid defaults are applied before the data source is attached.
            SetNewDataSet();
            this.dateEdit_Invoice.DateTimeValue = DateTime.Today;
        }

        /// <summary>
        /// Each failed check throws into the catch, which shows the message on the status strip.
        /// The method returns false on every path, so the form stays open after both success and
        /// failure.
        /// </summary>
        public override bool HandleAccept()
        {
            try
            {
                PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
                AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();

                int staffId = ClientApplicationManager.Instance.StaffOid;
                if (string.IsNullOrEmpty(upperCaseEdit_OurRef.Text))
                {
                    upperCaseEdit_OurRef.Focus();
                    throw new Exception("Our reference must be entered");
                }
                if (string.IsNullOrEmpty(upperCaseEdit_YourRef.Text))
                {
                    upperCaseEdit_YourRef.Focus();
                    throw new Exception("Supplier invoice no must be entered");
                }
                // A DateTime.MinValue date counts as empty. The invoice date is required and may
                // not be in the future. The due date is optional, but when set it may not precede
                // the invoice date: invoice 10th with due 9th is rejected.
                if (dateEdit_Invoice.DateTimeValue == DateTime.MinValue || dateEdit_Invoice.DateTimeValue > DateTime.Today)
                {
                    throw new Exception("The supplier invoice date must be entered and not greater than today");
                }
                else if (dateEdit_SupplierDueDate.DateTimeValue != DateTime.MinValue && 
                    dateEdit_SupplierDueDate.DateTimeValue < dateEdit_Invoice.DateTimeValue)
                {
                    throw new Exception("The supplier due date must not be earlier than the supplier invoice date");
                }
                if (moneyEdit_IncludingTaxAmount.DecimalValue == 0)
                {
                    moneyEdit_IncludingTaxAmount.Focus();
                    throw new Exception("Supplier invoice total must be entered");
                }

                // Recomputes the same line sum as redisplayTotals instead of trusting the variance
                // box, which may be stale.
                decimal totalIncludingTax = 0;
                foreach (DataRow lineRow in payableInvoiceDS.Tables["PayableInvoiceLine"].Rows)
                {
                    if (lineRow.RowState != DataRowState.Deleted)
                    {
                        PayableInvoiceLineDR payableInvoiceLineDataRow = new PayableInvoiceLineDR(lineRow);
                        totalIncludingTax += payableInvoiceLineDataRow.IncludingTaxAmount;
                    }
                }
                
                PayableManagerDR payableManagerDataRow = payableService.GetPayableManagerDR();
                // The tolerance bounds are inclusive. Example: with a permitted 0.05 and a total
                // of 115.00, lines summing to 114.96 give 0.04 and pass, while 114.90 gives 0.10
                // and is rejected.
                decimal roundingAmount = moneyEdit_IncludingTaxAmount.DecimalValue - totalIncludingTax;
                if (roundingAmount < -payableManagerDataRow.PermittedRoundingVarianceAmount ||
                    roundingAmount > payableManagerDataRow.PermittedRoundingVarianceAmount )  
                {
                    moneyEdit_IncludingTaxAmount.Focus();
                    throw new Exception("Supplier invoice total is not within +/- " + payableManagerDataRow.PermittedRoundingVarianceAmount.ToString());
                }
                
                PayableInvoiceDR payableInvoiceDataRow = new PayableInvoiceDR(this.payableInvoiceDS);
                // The difference is stored on the header so the posted invoice carries it
                // alongside the lines.
                payableInvoiceDataRow.RoundingAmount = roundingAmount;
                payableInvoiceDataRow.InvoiceDate = dateEdit_Invoice.DateTimeValue;
                
                // The exchange rate comes from the supplier account's currency on the invoice
                // date.
                DataSet accountDataSet = accountService.GetAccountDataSet(payableInvoiceDataRow.PayableAccount);
                AccountDR supplierAccountDataRow = new AccountDR(accountDataSet);
                
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                decimal exchangeRate = commonService.GetCurrencyExchangeRate(supplierAccountDataRow.Currency, payableInvoiceDataRow.InvoiceDate);

                payableService.SetPayableInvoiceDataSet(staffId, this.payableInvoiceDS, null, exchangeRate, false, upperCaseEdit_OurRef.Text, upperCaseEdit_YourRef.Text, 
                    this.generalTextEdit_Description.Text, dateEdit_SupplierDueDate.DateTimeValue, 0, "");
                // After posting, the form resets for the next invoice and focus returns to the
                // payable account.
                SetNewDataSet();
                dateEdit_Invoice.Value = DateTime.Today;
                this.payableAccountLookUp1.Focus();
                return false; // always return false to remain in this function, return true to Cancel and close the form
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
                return false; // always return false to remain in this function, return true to Cancel and close the form
            }
        }

        public override bool HandleCancel()
        {
            // Only lines trigger the prompt, so edits to the header alone close without warning.
            // Rows.Count also counts rows marked Deleted.
            if (this.payableInvoiceDS.Tables["PayableInvoiceLine"].Rows.Count > 0)
            {
                DialogResult dialogResult = MessageBox.Show("Changes have been made to the Invoice \r\n\r\nSave Invoice?", "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                
                if (dialogResult == DialogResult.Yes)
                {
                    // Because HandleAccept returns false on every path, answering Yes saves but
                    // keeps the form open.
                    if (this.HandleAccept())
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (dialogResult == DialogResult.Cancel)
                {
                    return false;
                }
                else if (dialogResult == DialogResult.No)
                {
                    return true;
                }
            }
            
            return true; // always return true to cancel the form, return false to remain in the form
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure stops the add. A negative quantity
        /// passes, but the price must be above zero.
        /// </summary>
        private void button_AddLine_Click(object sender, EventArgs e)
        {
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            try
            {
                if (this.quantityEdit1.DecimalValue == 0)
                {
                    throw new Exception("Quantity must be entered");
                }
                if (string.IsNullOrEmpty(this.generalTextEdit_Line.Text))
                {
                    throw new Exception("Description must be entered");
                }
                if (this.priceEdit1.DecimalValue <= 0)
                {
                    throw new Exception("Price must be entered");
                }
                if (this.generalLedgerAccountLookUp1.IntValue == 0)
                {
                    throw new Exception("General Ledger Account must be entered");
                }
                // The line branch falls back to the header branch. The error appears only when
                // both are zero.
                int branchId = this.branchLookUp_Line.IntValue;
                if (branchId == 0)
                {
                    branchId = branchLookUp1.IntValue;
                }
                if (branchId == 0)
                {
                    throw new Exception("Branch must be entered, either in the header or on each line");
                }
                if (this.taxLookUp1.IntValue == 0)
                {
                    throw new Exception("Tax code must be entered");
                }
                if (this.payableAccountLookUp1.IntValue == 0)
                {
                    throw new Exception("Payable Account must be entered");
                }
                
                DataTable lineDataTable = payableInvoiceDS.Tables["PayableInvoiceLine"];
                // The new row is only attached to the table after every check passes, so a
                // rejected line leaves the grid unchanged.
                DataRow newLineDataRow = lineDataTable.NewRow();
                PayableInvoiceLineDR payableInvoiceLineDataRow = new PayableInvoiceLineDR(newLineDataRow);
                payableInvoiceLineDataRow.Description = this.generalTextEdit_Line.Text;
                payableInvoiceLineDataRow.Quantity = this.quantityEdit1.DecimalValue;
                payableInvoiceLineDataRow.Price = this.priceEdit1.DecimalValue;
                payableInvoiceLineDataRow.DiscountPercent = this.percentEdit1.DecimalValue;
                payableInvoiceLineDataRow.GeneralLedgerAccount = this.generalLedgerAccountLookUp1.IntValue;
                // The fleet number is read even when its control is hidden.
                payableInvoiceLineDataRow.Truck = this.truckLookUp1.IntValue;

                DataSet branchDataSet = commonService.GetBranchDataSet(false, branchId);
                payableInvoiceLineDataRow.SetBranch(new BranchDR(branchDataSet));

                int taxId = this.taxLookUp1.IntValue;
                // A new tax record is fetched only when there is no cached record or the selected
                // tax code differs from it.
                if (taxDR == null || taxId != taxDR.Oid)
                {
                    DataSet taxDataSet = commonService.GetTaxDataSet(false, taxId);
                    taxDR = new TaxDR(taxDataSet);
                }

                //Check this payable account - non local currency accounts have no tax
                AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
                DataSet accountDataSet = accountService.GetAccountDataSet(this.payableAccountLookUp1.IntValue);
                AccountDR payableAccountDataRow = new AccountDR(accountDataSet);
                // Rejects any nonzero tax rate on an account whose currency differs from the
                // database default. Non-short-circuit & and | evaluate every operand but give the
                // same result as && and || on these booleans.
                if (payableAccountDataRow.Currency != ClientApplicationManager.Instance.DatabaseManagerDR.DefaultCurrency &
                    (taxDR.TaxRate1 != 0 | taxDR.TaxRate2 != 0 | taxDR.TaxRate3 != 0))
                {
                    throw new Exception("Tax Rate must be Zero for a non local currency Payable Account");
                }
                else
                {
                    payableInvoiceLineDataRow.SetTax(taxDR);
                    lineDataTable.Rows.Add(newLineDataRow);
                    redisplayTotals();
                }
                // The input fields keep their values so similar lines can be entered quickly; only
                // focus moves back to quantity.
                this.quantityEdit1.Focus();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        private void payableAccountLookUp1_Leave(object sender, EventArgs e)
        {
            // Nothing is filled while the lookup's browse is still in progress.
            if (!payableAccountLookUp1.InHandleBrowse)
            {
                AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
                PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
                try
                {
                    // Leaving the field with zero changes nothing. Otherwise the header branch,
                    // tax code and default general ledger account are overwritten from the
                    // account. Any user choices in those fields are replaced each time this field
                    // is left.
                    int payableAccountId = payableAccountLookUp1.IntValue;
                    if (payableAccountId != 0)
                    {
                        //Account table contains branch and tax
                        DataSet accountDataSet = accountService.GetAccountDataSet(payableAccountId);
                        AccountDR accountDataRow = new AccountDR(accountDataSet);
                        // Reads the first row of the account's V7Tax table; if that table has no
                        // row, the exception is shown on the status strip.
                        TaxDR taxDR = new TaxDR(accountDataSet.Tables["V7Tax"].Rows[0]);
                        branchLookUp1.IntValue = accountDataRow.Branch;
                        taxLookUp1.IntValue = taxDR.Oid;

                        //get default GL account from payable 
                        DataSet payableDataSet = payableService.GetPayableAccountDataSet(false, payableAccountId);
                        PayableAccountDR payableAccountDataRow = new PayableAccountDR(payableDataSet);
                        this.generalLedgerAccountLookUp1.IntValue = payableAccountDataRow.DefaultNonStockGeneralLedgerAccount;
                    }
                }
                catch (Exception ex)
                {
                    this.StatusStripText = ex.Message;
                }
            }
        }


        private void button_DeleteLine_Click(object sender, EventArgs e)
        {
            try
            {
                // Rows.Remove takes the row out of the table at once rather than marking it
                // Deleted. Any exception from finding or removing the row goes to the status
                // strip.
                DataRow dataRow = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
                dataRow.Table.Rows.Remove(dataRow);
                redisplayTotals();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        private void moneyEdit_IncludingTaxAmount_Leave(object sender, EventArgs e)
        {
            // Focus is pulled back on a zero total, but the variance is still recomputed so the
            // display stays current.
            if (moneyEdit_IncludingTaxAmount.DecimalValue == 0.0M)
            {
                moneyEdit_IncludingTaxAmount.Focus();
                this.StatusStripText = "Supplier invoice total must be entered";
            }
            redisplayTotals();
        }

        private void dateEdit_SupplierDueDate_Leave(object sender, EventArgs e)
        {
            // An empty due date skips both checks. When both checks fail, the second message
            // overwrites the first, and focus ends on the due date.
            if (dateEdit_SupplierDueDate.DateTimeValue != DateTime.MinValue)
            {
                if (dateEdit_Invoice.DateTimeValue == DateTime.MinValue)
                {
                    dateEdit_Invoice.Focus();
                    this.StatusStripText = "Supplier invoice date must be entered";
                }
                if (dateEdit_SupplierDueDate.DateTimeValue < dateEdit_Invoice.DateTimeValue)
                {
                    dateEdit_SupplierDueDate.Focus();
                    this.StatusStripText = "Supplier due date must not be before invoice date";
                }
            }
        }

        private void dateEdit_Invoice_Leave(object sender, EventArgs e)
        {
            // Focus is pulled back to the field while it is empty; HandleAccept still enforces the
            // date independently.
            if (dateEdit_Invoice.DateTimeValue == DateTime.MinValue)
            {
                dateEdit_Invoice.Focus();
                this.StatusStripText = "Supplier invoice date must be entered";
            }
        }
    }
}
