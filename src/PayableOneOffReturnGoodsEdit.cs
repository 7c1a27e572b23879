/*
 * Records a one-off return of stock to a supplier when no existing purchase order is used. On
 * load, the payable service supplies a new, empty purchase order data set. Its header table is
 * bound to the header controls and its line table to the grid. Each stock item added becomes a
 * line with a negated quantity. The line is priced from a chosen supplier contract, the typed
 * price, or the stock's expected best buy price, and the totals are recomputed after every change.
 * On accept, the header fields are checked, the lines are renumbered, the return documents are
 * created through the payable service, and one resulting delivery note is printed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Veldazo;
using Veldazo.Report;

namespace Veldazo
{
    /// <summary>
    /// Purchase Order  Return Stock
    /// </summary>
    public class PayableOneOffReturnGoodsEdit : BaseEditForm
    {
        /// <summary>
        /// Holds the purchase order tables created in the Load handler. Every other method reads
        /// PurchaseOrder or PurchaseOrderLine from it, so they all depend on Load having run first.
        /// </summary>
        private DataSet DataSet;
        /// <summary>
        /// Contract picked in stockLookUp1_Leave. When it is set, AddStockToOrder takes the price,
        /// discount and contract reference from it. It is set back to null at the start of each
        /// leave handling, so a contract from the previous item is not carried over.
        /// </summary>
        private PayableContractDR contractToUseWhenAddingStockToOrder;
        /// <summary>
        /// Set while stockLookUp1_Leave is doing its work, so a nested Leave raised during that
        /// work returns without repeating the lookup and the contract selection.
        /// </summary>
        private bool inHandleLeave = false;
        /// <summary>
        /// Container that owns components created with it, such as bindingSource1. It is disposed
        /// in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Label label41;
        private Label label40;
        private Label label6;
        private Label label1;
        private Label label2;
        private Label label17;
        private Label label16;
        private Label label12;
        private Label label11;
        private Label label15;
        private GroupBox groupBox1;
        private Button button_AddReturn;
        private PriceEdit priceEdit_LinePrice;
        private QuantityEdit quantityEdit_LineQuantity;
        private GeneralTextEdit generalTextEdit_LineNotes;
        private StockLookUp stockLookUp1;
        private Label label3;
        private Label label5;
        private Label label39;
        private Label label4;
        private DataGridViewBase dataGridViewBase1;
        private GeneralTextEdit generalTextEdit_SupplierGoodsReturnedNotes;
        private UpperCaseEdit upperCaseEdit_SupplierGRA;
        private DateEdit dateEdit1;
        private StaffLookup staffLookup1;
        private BranchLookUp branchLookUp1;
        private PayableAccountLookUp payableAccountLookUp1;
        private MemoEdit memoEdit1;
        private Button button_Delete;
        private MoneyEdit moneyEdit_Excluding;
        private MoneyEdit moneyEdit_Including;
        private BindingSource bindingSource1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn SupplierNotes;
        private DataGridViewTextBoxColumn colQuantity;
        private DataGridViewTextBoxColumn colPrice;
        private DataGridViewTextBoxColumn colDiscountPercent;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn colSortOrder;
        private UpperCaseEdit upperCaseEdit_SupplierGoodsReturnMethodNotes;
        private Label label13;

        /// <summary>
        /// Constructor
        /// </summary>
        public PayableOneOffReturnGoodsEdit()
        {
            this.InitializeComponent();
            // Skips the service calls when the form is hosted in the designer.
            if (this.DesignMode == false)
            {
                // The payable manager settings are fetched here only to read the security role
                // that may manage purchase orders.
                PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
                PayableManagerDR payableManagerDR = payableService.GetPayableManagerDR();

                //Check the user's role has permissions to edit this
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(
                        payableManagerDR.ManagePurchaseOrderSecurityRole);

            }
        }

        /// <summary>
        /// Builds the working data set and prepares the grid. The grid is made editable, and then
        /// each column is set explicitly. Notes, quantity, price, discount and sort order can be
        /// edited. Stock code, description and the two tax amounts stay read-only because they come
        /// from the stock and the line calculations.
        /// </summary>
        private void PayableOneOffReturnGoodsEdit_Load(object sender, EventArgs e)
        {
            PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
            this.DataSet = payableService.GetNewPurchaseOrderDataSet();
            // Checks the SecurityCrud table returned with the new data set for create permission
            // before any binding is done.
            SecurityCrudDR.CheckCreatePermitted(this.DataSet.Tables["SecurityCrud"]);

            // Binding the header table connects the date, staff, branch, supplier and internal
            // notes controls, whose bindings to bindingSource1 are declared in
            // InitializeComponent.
            this.bindingSource1.DataSource = this.DataSet.Tables["PurchaseOrder"];

            this.dataGridViewBase1.SetDefaultsForADataGridView();
            this.dataGridViewBase1.DataSource = this.DataSet.Tables["PurchaseOrderLine"];

            this.dataGridViewBase1.ReadOnly = false;
            this.dataGridViewBase1.KeysToSendWhenEnterPressed = "";

            this.colSortOrder.ReadOnly = false;
            this.SupplierNotes.ReadOnly = false;
            this.colQuantity.ReadOnly = false;
            this.colPrice.ReadOnly = false;
            this.colDiscountPercent.ReadOnly = false;
            this.Column1.ReadOnly = true;
            this.Column2.ReadOnly = true;
            this.Column6.ReadOnly = true;
            this.Column7.ReadOnly = true;

            // Replaces the n1 format set on the quantity column in InitializeComponent with the
            // shared quantity cell style.
            this.colQuantity.DefaultCellStyle = QuantityEdit.GetDataGridViewCellStyle;

            // Sorting by the SortOrder column makes the grid order follow the SortOrder values.
            // AddStockToOrder and SetSortOrderOnExistingLines maintain those values in steps of
            // ten.
            this.dataGridViewBase1.Sort(this.colSortOrder, System.ComponentModel.ListSortDirection.Ascending);
        }

        /// <summary>
        /// Checks that stock, branch and supplier are chosen, loads the stock data and hands
        /// everything to AddStockToOrder. A missing value moves focus to its control and throws,
        /// and the catch puts the message on the status strip. The totals are refreshed afterwards
        /// whether or not a line was added.
        /// </summary>
        private void button_AddReturn_Click(object sender, EventArgs e)
        {
            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            try
            {
                // A value of 0 means that lookup has nothing selected.
                int stockOid = this.stockLookUp1.IntValue;
                int branchOid = this.branchLookUp1.IntValue;
                int payableAccountOid = this.payableAccountLookUp1.IntValue;
                if (stockOid == 0)
                {
                    this.stockLookUp1.Focus();
                    throw new Exception("Stock Code must be entered");
                }
                if (branchOid == 0)
                {
                    this.branchLookUp1.Focus();
                    throw new Exception("Branch must be entered");
                }
                if (payableAccountOid == 0)
                {
                    this.payableAccountLookUp1.Focus();
                    throw new Exception("Supplier Account must be entered");
                }
                // Requests the stock with its parent stock and other supplier stocks included. The
                // other optional parts are left off.
                DataSet stockDS = stockService.GetStockDataSet(
                    false,
                    stockOid, //stockOid
                    false, //includeBin
                    false, //includeComponents
                    false, //includeAlternateStocks
                    true, //includeParentStock
                    false, //includeAccounts
                    true, //includeOtherSupplierStocks
                    false,  //includeCostingHistory
                    false);//includePrompts


                StockDR stockDR = new StockDR(stockDS);


                // Quantity and price are passed as typed. AddStockToOrder makes the quantity
                // negative and may replace the price.
                this.AddStockToOrder(stockDS, 
                                    branchOid, 
                                    payableAccountOid, 
                                    quantityEdit_LineQuantity.DecimalValue, 
                                    this.contractToUseWhenAddingStockToOrder, 
                                    this.priceEdit_LinePrice.DecimalValue, 
                                    this.generalTextEdit_LineNotes.Text);

 
            }
            catch (Exception ex)
            {
                // Any validation or service failure ends here, and no line is added.
                this.StatusStripText = ex.Message;
            }
            this.redisplayTotals();
        }


        /// <summary>
        /// Builds one purchase order line for the stock and appends it to the line table. It
        /// rejects a stock that has component rows or may only be bought from a sales order, a
        /// quantity of zero or less, and a missing supplier. The line receives the stock for this
        /// supplier, the negated quantity, the tax from the supplier account type's default, a
        /// price, optional notes and a sort order. After that, all lines are renumbered, the new
        /// row is scrolled into view and the entry controls are cleared for the next item.
        /// </summary>
        private void AddStockToOrder(
            DataSet stockDS, 
            int branchOid, 
            int payableAccountOid, 
            decimal quantity, 
            PayableContractDR payableContractDR, 
            decimal price, 
            string notes)
        {
            AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            StockDR masterStockDR = new StockDR(stockDS);
            DataTable components = stockDS.Tables["StockComponent"];
            // Any row in the StockComponent table rejects the stock.
            if (components.Rows.Count > 0)
            {
                throw new Exception("Component stock items may not be ordered as they are made up of seperately ordered items");
            }
            if (masterStockDR.PurchaseControl == enumStockPurchaseControl.SaleOrderOnlyPurchase)
            {
                this.stockLookUp1.Focus();
                throw new Exception("This item can only be ordered from a Sales Order");
            }

            // Only positive typed quantities are accepted because the sign is flipped below.
            if (quantity <= 0)
            {
                this.quantityEdit_LineQuantity.Focus();
                throw new Exception("A Positive Quantity must be entered.  This screen will reverse the quantity when adding to the return.");
            }
            // Example: a typed 5 becomes -5 on the line, so the return is stored as a negative
            // quantity. HandleAccept later turns it back into ReturnedToday of 5.
            quantity = -quantity;

            if (payableAccountOid == 0)
            {
                this.payableAccountLookUp1.Focus();
                throw new Exception("Payable account must be entered");
            }

            //Get the payable account and tax code to use on the PO Line.
            DataSet accountDS = accountService.GetAccountDataSet(payableAccountOid);
            // Uses the first AccountType row of the supplier account data. Its DefaultTax selects
            // the tax loaded for the line.
            AccountTypeDR accountTypeDR = new AccountTypeDR(accountDS.Tables["AccountType"].Rows[0]);
            DataSet taxDS = commonService.GetTaxDataSet(false, accountTypeDR.DefaultTax);
            TaxDR purchaseTaxDR = new TaxDR(taxDS);

            DataTable poLines = this.DataSet.Tables["PurchaseOrderLine"];
            // NewRow creates a row with the table's columns that is not yet in the table, so the
            // line fields can be filled before Rows.Add makes it visible to the grid and the
            // totals.
            DataRow poLineRow = poLines.NewRow();
            PurchaseOrderLineDR poLineDR = new PurchaseOrderLineDR(poLineRow);

            // Fills the stock fields of the line for this supplier account.
            poLineDR.SetStock(stockDS, payableAccountOid);
            poLineDR.Quantity = quantity;

            poLineDR.SetTax(purchaseTaxDR);

            // Example of the price choice: with a contract whose Price is 12.50, the line takes
            // 12.50. With a contract Price of 0, it takes the stock's SellingPrice. With no
            // contract, it takes the typed price, and a typed 0 falls back to the expected best
            // buy price excluding contracts. Discount and contract reference are set only from a
            // contract.
            if (payableContractDR != null)
            {
                //Get the price from the contract.
                if (payableContractDR.Price != 0)
                {
                    poLineDR.Price = payableContractDR.Price;
                }
                else
                {
                    poLineDR.Price = masterStockDR.SellingPrice;
                }
                poLineDR.DiscountPercent = payableContractDR.DiscountPercent;
                poLineDR.SupplierContractRef = payableContractDR.SupplierContractRef;
            }
            else
            {
                //Get the price from the Price entry.
                poLineDR.Price = price;
                if (poLineDR.Price == 0)
                {
                    // If the user has not entered a price than look at the 
                    // best cost price.
                    poLineDR.Price = masterStockDR.GetExpectedBestBuyPriceExcludingContracts();
                }
            }
            
            

            // Empty notes leave SupplierNotes as the new row has it.
            if (string.IsNullOrEmpty(notes) == false)
            {
                poLineDR.SupplierNotes = notes;
            }
            // Places the new line right after the highlighted one. With a highlighted SortOrder of
            // 20, it gets 21, which sorts between 20 and 30. If nothing is highlighted or reading
            // the row throws, the empty catch leaves 0, which sorts first.
            poLineDR.SortOrder = 0;
            try
            {
                DataRow previousPOLineRow = this.dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
                PurchaseOrderLineDR previousPOLineDR = new PurchaseOrderLineDR(previousPOLineRow);
                poLineDR.SortOrder = previousPOLineDR.SortOrder + 1;
            }
            catch
            {
            }
            poLines.Rows.Add(poLineRow);


            // Renumbering after the add turns 10, 20, 21, 30 into 10, 20, 30, 40, so the next
            // insert again has a gap to fall into.
            this.SetSortOrderOnExistingLines();
            this.dataGridViewBase1.SetRowVisibleInDataGridView(poLineRow);

            this.ResetForNextStockItem();

        }

        /// <summary>
        /// Clears the line entry controls and re-enables the price box, which stockLookUp1_Leave
        /// disables for stock that is not miscellaneous. It then returns focus to the stock lookup.
        /// </summary>
        private void ResetForNextStockItem()
        {
            this.quantityEdit_LineQuantity.DecimalValue = 0;

            this.priceEdit_LinePrice.DecimalValue = 0;
            this.priceEdit_LinePrice.Enabled = true;
            this.generalTextEdit_LineNotes.Text = "";
            this.stockLookUp1.IntValue = 0;
            this.stockLookUp1.Focus();

        }



        /// <summary>
        /// Renumbers the lines in the table's DefaultView order as 10, 20, 30 and so on. The grid
        /// is bound to the table, so that view carries the grid's SortOrder sort. The rows are
        /// copied into a list first because writing SortOrder into a view sorted on SortOrder would
        /// move rows during the enumeration.
        /// </summary>
        private void SetSortOrderOnExistingLines()
        {
            List<DataRow> rows = new List<DataRow>();
            foreach (DataRowView rowView in this.DataSet.Tables["PurchaseOrderLine"].DefaultView)
            {
                rows.Add(rowView.Row);
            }
            int i = 1;
            foreach (DataRow row in rows)
            {
                row["SortOrder"] = i * 10;
                i++;
            }
        }

        /// <summary>
        /// Sums the tax-exclusive and tax-inclusive amounts of every line not in Deleted state into
        /// the two read-only total boxes. With no lines, both show 0.
        /// </summary>
        private void redisplayTotals()
        {
            decimal excluding = 0;
            decimal including = 0;
            DataTable poLines = this.DataSet.Tables["PurchaseOrderLine"];
            foreach (DataRow poLineRow in poLines.Rows)
            {
                if (poLineRow.RowState != DataRowState.Deleted)
                {
                    PurchaseOrderLineDR poLineDR = new PurchaseOrderLineDR(poLineRow);
                    excluding += poLineDR.ExcludingTaxAmount;
                    including += poLineDR.IncludingTaxAmount;
                }
            }
            this.moneyEdit_Excluding.DecimalValue = excluding;
            this.moneyEdit_Including.DecimalValue = including;

        }
        /// <summary>
        /// When focus leaves the stock lookup outside its browse mode, this loads the stock and
        /// prepares the entry controls. Miscellaneous stock keeps the price box enabled and moves
        /// focus to the notes. Other stock disables and zeroes the price, so AddStockToOrder will
        /// price it from a contract or the best buy price. If the stock has valid contracts and no
        /// quantity has been typed yet, a contract is chosen. Otherwise, any buying instructions
        /// are shown.
        /// </summary>
        private void stockLookUp1_Leave(object sender, EventArgs e)
        {
            if (this.stockLookUp1.InHandleBrowse == false)
            {
                if (this.inHandleLeave == false)
                {
                    this.inHandleLeave = true;
                    try
                    {
                        CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                        StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
                        ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                        PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
                        PayableManagerDR payableManagerDR = payableService.GetPayableManagerDR();
                        if (this.stockLookUp1.InHandleBrowse == false)
                        {
                            // autoApprove starts true for each lookup and may only be cleared by
                            // the contract search below.
                            this.contractToUseWhenAddingStockToOrder = null;
                            bool autoApprove = true;

                            //Check the stock code is valid 
                            int stockOid = this.stockLookUp1.IntValue;
                            // A cleared lookup (0) skips all of the work, so the contract stays
                            // null.
                            if (stockOid != 0)
                            {
                                DataSet stockDS = stockService.GetStockDataSet(false,
                                    stockOid, //stockOid
                                    false, //includeBin
                                    false, //includeComponents
                                    false, //includeAlternateStocks
                                    false, //includeParentStock
                                    false, //includeAccounts
                                    false, //includeOtherSupplierStocks
                                    false, //includeCostingHistory
                                    false);//includePrompts


                                StockDR stockDR = new StockDR(stockDS);

                                if (stockDR.IsMiscStock)
                                {
                                    this.priceEdit_LinePrice.Enabled = true;
                                    this.generalTextEdit_LineNotes.Focus();
                                }
                                else
                                {
                                    //Check on prices that can be supplied
                                    this.priceEdit_LinePrice.Enabled = false;
                                    this.priceEdit_LinePrice.DecimalValue = 0;
                                    
                                    int branchOid = this.branchLookUp1.IntValue;
                                }

                                //Get the dataset of Payable Contracts for this stock
                                DataSet payableContractDS = payableService.GetDataSetOfValidContractsForStock(stockOid);
                                // Contract selection runs only while the quantity box is still 0.
                                // When a quantity is already entered, this branch is skipped and
                                // the contract cleared above stays null, so the line is priced
                                // from the price box or the best buy price.
                                if (payableContractDS.Tables[0].Rows.Count > 0 &&
                                    this.quantityEdit_LineQuantity.DecimalValue == 0)
                                {
                                    int branchOid = this.branchLookUp1.IntValue;
                                    // When out-of-branch contracts are allowed, branch 0 is used
                                    // both for the best-contract search and for the selection
                                    // form.
                                    if (payableManagerDR.AllowOutOfBranchPayableContracts)
                                    {
                                        branchOid = 0;
                                    }
                                    // autoApprove is passed by reference, so the search can turn
                                    // it off for the contract it returns.
                                    this.contractToUseWhenAddingStockToOrder = PayableContractDR.GetPayableContractBestStandardForStock(
                                        payableContractDS,
                                        stockDR,
                                        branchOid,
                                        ref autoApprove,
                                        ClientApplicationManager.Instance.DatabaseManagerDR);
                                    //Based on business rules determine if the best cost contract is to be used or to have the 
                                    // operator be presented with the option of changing the contract used.
                                    if (payableManagerDR.AutoApproveBestContractForQuantity == false || 
                                        this.contractToUseWhenAddingStockToOrder == null || 
                                        autoApprove == false)
                                    {
                                        // The operator picks the contract when automatic approval
                                        // is turned off, when no best contract was found, or when
                                        // the search cleared autoApprove. Whatever the form
                                        // returns, including null, replaces the best contract.
                                        PayableContractSelectionForm form = new PayableContractSelectionForm();
                                        form.StockOid = stockOid;
                                        form.BranchOid = branchOid;
                                        form.StartPosition = FormStartPosition.CenterScreen;
                                        form.ShowDialog();
                                        this.contractToUseWhenAddingStockToOrder = form.PayableContractSelectedDR;
                                    }

                                    if (this.contractToUseWhenAddingStockToOrder != null)
                                    {
                                        //This contract is no doubt based on a quantity, populate the minimum order qty 
                                        //is available
                                        if (this.contractToUseWhenAddingStockToOrder.MinimumOrderQuantity != 0)
                                        {
                                            // Example: a contract with MinimumOrderQuantity 12
                                            // puts 12 into the quantity box. A minimum of 0 leaves
                                            // the box unchanged.
                                            this.quantityEdit_LineQuantity.DecimalValue = this.contractToUseWhenAddingStockToOrder.MinimumOrderQuantity;
                                        }
                                    }



                                }
                                else
                                {
                                    // Buying instructions are shown only when the contract branch
                                    // was skipped, and only if the stock has any.
                                    if (string.IsNullOrEmpty(stockDR.BuyingInstructions) == false)
                                    {
                                        MessageBox.Show(
                                            stockDR.BuyingInstructions,
                                            "Buying Instructions",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);
                                    }
                                }
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        this.StatusStripText = ex.Message;
                    }
                }
                // Cleared for every call outside browse mode, including a nested call that found
                // the flag already set.
                this.inHandleLeave = false;
            }
        }


        /// <summary>
        /// Accepts the record (saving the data).
        /// </summary>
        public override bool HandleAccept()
        {
            //Ensure the last modifications in the grid are committed.
            this.bindingSource1.EndEdit();

            // Header checks: the GRA, the return reason and the return method must each be
            // non-empty. The first one missing stops the save, shows its message on the status
            // strip and returns false.
            try
            {

                //Validate the specific data
                if (string.IsNullOrEmpty(this.upperCaseEdit_SupplierGRA.Text))
                {
                    throw new Exception("Supplier GRA must be entered");
                }
                if (string.IsNullOrEmpty(this.generalTextEdit_SupplierGoodsReturnedNotes.Text))
                {
                    throw new Exception("Supplier Goods return notes must be entered");
                }
                if (string.IsNullOrEmpty(this.upperCaseEdit_SupplierGoodsReturnMethodNotes.Text))
                {
                    throw new Exception("Supplier Goods return Method must be entered");
                }


                // Lines are renumbered in grid order before the data set goes to the service, so
                // the saved SortOrder values are 10, 20, 30 and so on.
                this.SetSortOrderOnExistingLines();


                PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();

                // Set the data from the grid controls into the DataTables so it is ready to be committed"
                DataSet changedDataSet = payableService.SetPurchaseOrderDataSet(this.DataSet);

                //Other values might have to be updated now just before saving
                int staffOid = ClientApplicationManager.Instance.StaffOid;

                // Sets each line's ReturnedToday to the positive form of its stored quantity, so a
                // line of -5 records 5 returned. This is done on the data set returned by
                // SetPurchaseOrderDataSet, which is the one passed on.
                DataTable poLines = changedDataSet.Tables["PurchaseOrderLine"];
                foreach (DataRow poLineDRow in poLines.Rows)
                {
                    PurchaseOrderLineDR poLineDR = new PurchaseOrderLineDR(poLineDRow);
                    poLineDR.ReturnedToday = -poLineDR.Quantity;
                }
                // The header row supplies the payable account whose currency decides the exchange
                // rate.
                PurchaseOrderDR poDR = new PurchaseOrderDR(changedDataSet);

                // Payable Account currency to be used instead of manually 
                // looking up the forex rate.
                AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

                DataSet accountDS = accountService.GetAccountDataSet(poDR.PayableAccount);

                AccountDR accountDR = new AccountDR(accountDS);
                // Rate for the account's currency as of today's date. It is passed with the return
                // documents.
                Decimal forexRate = commonService.GetCurrencyExchangeRate(accountDR.Currency, DateTime.Today);

                // Creates the return documents through the service. It passes the fixed label
                // CREDIT REQUEST, the internal notes, GRA, reason, method, the GoodsReturnNoteOnly
                // type, the header branch and the rate, and it receives a list of ids.
                List<int> deliveryOids = 
                    payableService.CheckAndCreateDeliveryNoteAndOrGoodsReturnNote(
                            changedDataSet, 
                            staffOid, 
                            "CREDIT REQUEST",
                            this.memoEdit1.Text,
                            this.upperCaseEdit_SupplierGRA.Text,
                            this.generalTextEdit_SupplierGoodsReturnedNotes.Text, //Reason
                            this.upperCaseEdit_SupplierGoodsReturnMethodNotes.Text, //Method
                            enumPurchaseOrderReturnsType.GoodsReturnNoteOnly,
                            this.branchLookUp1.IntValue,
                            forexRate);

                DeliveryNoteReport report = new DeliveryNoteReport();
                // Prints the delivery note for the id at index 1 of the returned list. The list
                // needs at least two entries, otherwise the indexer throws and the catch reports
                // the message and returns false.
                report.Init(deliveryOids[1], false, "");
                report.Print();

                // True tells the base form the record was accepted.
                return true;
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Delegate to the cancel action updating the current EditDataTable if necessary.
        /// </summary>
        public override bool HandleCancel()
        {
            //Ensure the last modifications in the grid are committed.
            this.bindingSource1.EndEdit();

            // An empty description of changes means there is nothing to save, so cancelling
            // returns true without asking.
            string changedDetails = HelperDataSet.GetMemberChangedDetails(this.DataSet);
            if (string.IsNullOrEmpty(changedDetails) == false)
            {
                string message = changedDetails
                                + "\r\n\r\nSave Changes?";
                // Yes saves through HandleAccept and allows closing only if that succeeds. Cancel
                // keeps the form open. No passes the data set to CancelHandler, when one is
                // attached, and allows closing.
                DialogResult dialogResult = MessageBox.Show(message, "WARNING : Changes not saved",
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1);

                if (dialogResult == DialogResult.Yes)
                {
                    if (this.HandleAccept() == true)
                    {
                        return true;
                    }
                    return false;
                }
                else if (dialogResult == DialogResult.Cancel)
                {
                    return false;
                }
                else if (dialogResult == DialogResult.No)
                {
                    if (this.CancelHandler != null)
                    {
                        this.CancelHandler(this.DataSet);
                    }
                    return true;
                }
            }
            return true;
        }

        /// <summary>
        /// Removes the highlighted line from the table with Rows.Remove rather than marking it
        /// Deleted, so it drops out of the totals and never reaches the service. Any failure, such
        /// as having no usable highlighted row, is shown on the status strip.
        /// </summary>
        private void button_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow purchaseOrderLineDR = this.dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
                DataTable poLines = this.DataSet.Tables["PurchaseOrderLine"];
                poLines.Rows.Remove(purchaseOrderLineDR);
                this.redisplayTotals();
                this.stockLookUp1.Focus();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Checks quantity, price and discount edits before the grid commits them. Each value must
        /// parse as a decimal, otherwise the edit is cancelled with a message box. An accepted
        /// value is written straight into the bound row so the totals can be recomputed at once. A
        /// rejected one writes the cell's current value back, reports on the status strip and
        /// cancels the edit.
        /// </summary>
        private void dataGridViewBase1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    List<int> cells = new List<int>();
                    cells.Add(this.colQuantity.Index);
                    cells.Add(this.colPrice.Index);
                    cells.Add(this.colDiscountPercent.Index);
                    if (cells.Contains(e.ColumnIndex))
                    {
                        try
                        {
                            // Only used for its exception. An empty cell fails here as well,
                            // because an empty string does not parse.
                            decimal.Parse(e.FormattedValue as string);
                        }
                        catch (Exception ex)
                        {
                            e.Cancel = true;
                            MessageBox.Show("You have entered an invalid value. Value must be a decimal.");
                            return;
                        }
                    }
                    if (e.ColumnIndex == this.colQuantity.Index)
                    {

                        DataGridViewTextBoxCell currentQuantityCell = this.dataGridViewBase1[e.ColumnIndex, e.RowIndex] as DataGridViewTextBoxCell;
                        decimal currentQuantity = HelperObject.ObjectToDecimal(currentQuantityCell.Value);

                        // Example: with 2 quantity decimal places, -3.456 becomes -3.46 and is
                        // stored. 0 passes, and 4 is rejected because returned quantities are kept
                        // negative.
                        decimal roundedNewQuantity = HelperObject.ObjectToDecimal(e.FormattedValue);
                        roundedNewQuantity = decimal.Round(roundedNewQuantity, ClientApplicationManager.Instance.QuantityDecimalPlaces);
                        // The row comes from CurrentRow, the row being edited, through its
                        // data-bound DataRowView.
                        DataGridViewRow currentRow = this.dataGridViewBase1.CurrentRow;
                        DataRowView dataRowView = currentRow.DataBoundItem as DataRowView;
                        DataRow row = dataRowView.Row;
                        PurchaseOrderLineDR poLineDR = new PurchaseOrderLineDR(row);
                        if (roundedNewQuantity > 0)
                        {
                            poLineDR.Quantity = currentQuantity;
                            this.StatusStripText = "Quantity " + roundedNewQuantity.ToString() + " must be negative";
                            e.Cancel = true;
                        }
                        else
                        {
                            poLineDR.Quantity = roundedNewQuantity;
                        }
                        this.redisplayTotals();
                    }
                    if (e.ColumnIndex == this.colPrice.Index)
                    {

                        DataGridViewTextBoxCell currentPriceCell = this.dataGridViewBase1[e.ColumnIndex, e.RowIndex] as DataGridViewTextBoxCell;
                        decimal currentPrice = HelperObject.ObjectToDecimal(currentPriceCell.Value);

                        decimal roundedNewPrice = HelperObject.ObjectToDecimal(e.FormattedValue);
                        // Example: 12.3456 rounds to 12.346 and is stored. -0.0004 rounds to 0 and
                        // passes the check below, while -0.5 is rejected.
                        roundedNewPrice = decimal.Round(roundedNewPrice, 3);
                        DataGridViewRow currentRow = this.dataGridViewBase1.CurrentRow;
                        DataRowView dataRowView = currentRow.DataBoundItem as DataRowView;
                        DataRow row = dataRowView.Row;
                        PurchaseOrderLineDR poLineDR = new PurchaseOrderLineDR(row);
                        if (roundedNewPrice < -.0001M)
                        {
                            poLineDR.Price = currentPrice;
                            this.StatusStripText = "Price " + roundedNewPrice.ToString() + " must be positive";
                            e.Cancel = true;
                        }
                        else
                        {
                            poLineDR.Price = roundedNewPrice;
                        }
                        this.redisplayTotals();
                    }
                    if (e.ColumnIndex == this.colDiscountPercent.Index)
                    {

                        DataGridViewTextBoxCell currentDiscountCell = this.dataGridViewBase1[e.ColumnIndex, e.RowIndex] as DataGridViewTextBoxCell;
                        decimal currentDiscount = HelperObject.ObjectToDecimal(currentDiscountCell.Value);

                        decimal roundedNewDiscount = HelperObject.ObjectToDecimal(e.FormattedValue);
                        // Example: 7.5 stays 7.50. -0.004 rounds to 0.00 and passes, while -1 is
                        // rejected.
                        roundedNewDiscount = decimal.Round(roundedNewDiscount, 2);
                        DataGridViewRow currentRow = this.dataGridViewBase1.CurrentRow;
                        DataRowView dataRowView = currentRow.DataBoundItem as DataRowView;
                        DataRow row = dataRowView.Row;
                        PurchaseOrderLineDR poLineDR = new PurchaseOrderLineDR(row);
                        if (roundedNewDiscount < -.001M)
                        {
                            poLineDR.DiscountPercent = currentDiscount;
                            this.StatusStripText = "Discount Percent " + roundedNewDiscount.ToString() + " must be positive";
                            e.Cancel = true;
                        }
                        else
                        {
                            poLineDR.DiscountPercent = roundedNewDiscount;
                        }
                        this.redisplayTotals();
                    }

                    

                }

            }
            catch (Exception ex)
            {
                // Catches failures outside the parse check, for example a missing CurrentRow or
                // DataBoundItem, and shows them on the status strip.
                this.StatusStripText = ex.Message;
            }

        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container that owns the binding source and the other components created
            // with it, then lets the base form dispose the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_Delete = new Button();
            this.button_AddReturn = new Button();
            this.priceEdit_LinePrice = new Veldazo.PriceEdit();
            this.quantityEdit_LineQuantity = new Veldazo.QuantityEdit();
            this.generalTextEdit_LineNotes = new Veldazo.GeneralTextEdit();
            this.stockLookUp1 = new Veldazo.StockLookUp();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SupplierNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDiscountPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSortOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.generalTextEdit_SupplierGoodsReturnedNotes = new Veldazo.GeneralTextEdit();
            this.upperCaseEdit_SupplierGRA = new Veldazo.UpperCaseEdit();
            this.dateEdit1 = new Veldazo.DateEdit();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.staffLookup1 = new Veldazo.StaffLookup();
            this.branchLookUp1 = new Veldazo.BranchLookUp();
            this.payableAccountLookUp1 = new Veldazo.PayableAccountLookUp();
            this.memoEdit1 = new Veldazo.MemoEdit();
            this.moneyEdit_Excluding = new Veldazo.MoneyEdit();
            this.moneyEdit_Including = new Veldazo.MoneyEdit();
            this.upperCaseEdit_SupplierGoodsReturnMethodNotes = new Veldazo.UpperCaseEdit();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(690, 526);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(590, 526);
            // 
            // label41
            // 
            this.label41.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label41.Location = new System.Drawing.Point(358, 528);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(100, 20);
            this.label41.TabIndex = 18;
            this.label41.Text = "Total (Including)";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label40
            // 
            this.label40.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label40.Location = new System.Drawing.Point(142, 528);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(100, 20);
            this.label40.TabIndex = 17;
            this.label40.Text = "Total (Excluding)";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Navy;
            this.label6.Location = new System.Drawing.Point(410, 137);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(347, 63);
            this.label6.TabIndex = 14;
            this.label6.Text = "Use this screen only when the original purchase order is not known.  A new purcha" +
                "se order and credit note will automatically be created when you save these detai" +
                "ls.";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(410, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.TabIndex = 10;
            this.label1.Text = "Supplier GRA";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(525, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(198, 20);
            this.label2.TabIndex = 12;
            this.label2.Text = "Goods Returned  - Reason";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label17.Location = new System.Drawing.Point(410, 2);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(99, 20);
            this.label17.TabIndex = 8;
            this.label17.Text = "Return Date";
            this.label17.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(3, 82);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(347, 20);
            this.label16.TabIndex = 4;
            this.label16.Text = "Supplier (Payable Account)";
            this.label16.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(3, 42);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(347, 20);
            this.label12.TabIndex = 2;
            this.label12.Text = "Branch";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(3, 2);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(347, 20);
            this.label11.TabIndex = 0;
            this.label11.Text = "Returned by";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(3, 122);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(347, 20);
            this.label15.TabIndex = 6;
            this.label15.Text = "Internal Notes";
            this.label15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.button_Delete);
            this.groupBox1.Controls.Add(this.button_AddReturn);
            this.groupBox1.Controls.Add(this.priceEdit_LinePrice);
            this.groupBox1.Controls.Add(this.quantityEdit_LineQuantity);
            this.groupBox1.Controls.Add(this.generalTextEdit_LineNotes);
            this.groupBox1.Controls.Add(this.stockLookUp1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label39);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Location = new System.Drawing.Point(4, 206);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(786, 110);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Enter details of stock to return to supplier";
            // 
            // button_Delete
            // 
            this.button_Delete.Location = new System.Drawing.Point(605, 62);
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.Size = new System.Drawing.Size(148, 36);
            this.button_Delete.TabIndex = 9;
            this.button_Delete.TabStop = false;
            this.button_Delete.Text = "Delete Highlighted Line";
            this.button_Delete.UseVisualStyleBackColor = true;
            this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
            // 
            // button_AddReturn
            // 
            this.button_AddReturn.Location = new System.Drawing.Point(605, 20);
            this.button_AddReturn.Name = "button_AddReturn";
            this.button_AddReturn.Size = new System.Drawing.Size(148, 36);
            this.button_AddReturn.TabIndex = 8;
            this.button_AddReturn.Text = "&Add Return of Stock";
            this.button_AddReturn.UseVisualStyleBackColor = true;
            this.button_AddReturn.Click += new System.EventHandler(this.button_AddReturn_Click);
            // 
            // priceEdit_LinePrice
            // 
            this.priceEdit_LinePrice.Location = new System.Drawing.Point(490, 76);
            this.priceEdit_LinePrice.Name = "priceEdit_LinePrice";
            this.priceEdit_LinePrice.Size = new System.Drawing.Size(91, 20);
            this.priceEdit_LinePrice.TabIndex = 7;
            // 
            // quantityEdit_LineQuantity
            // 
            this.quantityEdit_LineQuantity.Location = new System.Drawing.Point(490, 36);
            this.quantityEdit_LineQuantity.Name = "quantityEdit_LineQuantity";
            this.quantityEdit_LineQuantity.Size = new System.Drawing.Size(91, 20);
            this.quantityEdit_LineQuantity.TabIndex = 5;
            // 
            // generalTextEdit_LineNotes
            // 
            this.generalTextEdit_LineNotes.Location = new System.Drawing.Point(11, 76);
            this.generalTextEdit_LineNotes.Name = "generalTextEdit_LineNotes";
            this.generalTextEdit_LineNotes.Size = new System.Drawing.Size(454, 20);
            this.generalTextEdit_LineNotes.TabIndex = 3;
            this.generalTextEdit_LineNotes.TabStop = false;
            // 
            // stockLookUp1
            // 
            this.stockLookUp1.IntValue = 0;
            this.stockLookUp1.Location = new System.Drawing.Point(11, 36);
            this.stockLookUp1.Name = "stockLookUp1";
            this.stockLookUp1.ReadOnly = false;
            this.stockLookUp1.Size = new System.Drawing.Size(454, 20);
            this.stockLookUp1.TabIndex = 1;
            this.stockLookUp1.Value = 0;
            this.stockLookUp1.Leave += new System.EventHandler(this.stockLookUp1_Leave);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(490, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 20);
            this.label3.TabIndex = 6;
            this.label3.Text = "Price";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(11, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(454, 20);
            this.label5.TabIndex = 0;
            this.label5.Text = "Stock";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(11, 56);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(454, 20);
            this.label39.TabIndex = 2;
            this.label39.Text = "Notes";
            this.label39.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(490, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 20);
            this.label4.TabIndex = 4;
            this.label4.Text = "Quantity (+ve)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // dataGridViewBase1
            // 
            this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.SupplierNotes,
            this.colQuantity,
            this.colPrice,
            this.colDiscountPercent,
            this.Column6,
            this.Column7,
            this.colSortOrder});
            this.dataGridViewBase1.Location = new System.Drawing.Point(4, 322);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(786, 198);
            this.dataGridViewBase1.TabIndex = 16;
            this.dataGridViewBase1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewBase1_CellValidating);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "StockCode";
            this.Column1.HeaderText = "Stock Code";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "StockFullDescription";
            this.Column2.FillWeight = 200F;
            this.Column2.HeaderText = "Stock Description";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // SupplierNotes
            // 
            this.SupplierNotes.DataPropertyName = "SupplierNotes";
            this.SupplierNotes.FillWeight = 200F;
            this.SupplierNotes.HeaderText = "Supplier Notes";
            this.SupplierNotes.Name = "SupplierNotes";
            // 
            // colQuantity
            // 
            this.colQuantity.DataPropertyName = "Quantity";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "n1";
            this.colQuantity.DefaultCellStyle = dataGridViewCellStyle1;
            this.colQuantity.HeaderText = "Quantity";
            this.colQuantity.Name = "colQuantity";
            // 
            // colPrice
            // 
            this.colPrice.DataPropertyName = "Price";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "n3";
            this.colPrice.DefaultCellStyle = dataGridViewCellStyle2;
            this.colPrice.HeaderText = "Price";
            this.colPrice.Name = "colPrice";
            // 
            // colDiscountPercent
            // 
            this.colDiscountPercent.DataPropertyName = "DiscountPercent";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "n2";
            this.colDiscountPercent.DefaultCellStyle = dataGridViewCellStyle3;
            this.colDiscountPercent.HeaderText = "Disc %";
            this.colDiscountPercent.Name = "colDiscountPercent";
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "ExcludingTaxAmount";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "n2";
            this.Column6.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column6.HeaderText = "ExcludingTaxAmount";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "IncludingTaxAmount";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "n2";
            this.Column7.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column7.HeaderText = "IncludingTaxAmount";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // colSortOrder
            // 
            this.colSortOrder.DataPropertyName = "SortOrder";
            this.colSortOrder.FillWeight = 30F;
            this.colSortOrder.HeaderText = "Sort";
            this.colSortOrder.Name = "colSortOrder";
            // 
            // generalTextEdit_SupplierGoodsReturnedNotes
            // 
            this.generalTextEdit_SupplierGoodsReturnedNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.generalTextEdit_SupplierGoodsReturnedNotes.Location = new System.Drawing.Point(525, 62);
            this.generalTextEdit_SupplierGoodsReturnedNotes.MaxLength = 255;
            this.generalTextEdit_SupplierGoodsReturnedNotes.Name = "generalTextEdit_SupplierGoodsReturnedNotes";
            this.generalTextEdit_SupplierGoodsReturnedNotes.Size = new System.Drawing.Size(198, 20);
            this.generalTextEdit_SupplierGoodsReturnedNotes.TabIndex = 13;
            // 
            // upperCaseEdit_SupplierGRA
            // 
            this.upperCaseEdit_SupplierGRA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.upperCaseEdit_SupplierGRA.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_SupplierGRA.Location = new System.Drawing.Point(410, 62);
            this.upperCaseEdit_SupplierGRA.MaxLength = 70;
            this.upperCaseEdit_SupplierGRA.Name = "upperCaseEdit_SupplierGRA";
            this.upperCaseEdit_SupplierGRA.Size = new System.Drawing.Size(100, 20);
            this.upperCaseEdit_SupplierGRA.TabIndex = 11;
            // 
            // dateEdit1
            // 
            this.dateEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dateEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "OrderDate", true));
            this.dateEdit1.Location = new System.Drawing.Point(410, 22);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Size = new System.Drawing.Size(100, 20);
            this.dateEdit1.TabIndex = 9;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Veldazo.PurchaseOrderDR);
            // 
            // staffLookup1
            // 
            this.staffLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Staff", true));
            this.staffLookup1.IntValue = 0;
            this.staffLookup1.Location = new System.Drawing.Point(3, 22);
            this.staffLookup1.Name = "staffLookup1";
            this.staffLookup1.ReadOnly = false;
            this.staffLookup1.Size = new System.Drawing.Size(347, 20);
            this.staffLookup1.TabIndex = 1;
            this.staffLookup1.Value = 0;
            // 
            // branchLookUp1
            // 
            this.branchLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Branch", true));
            this.branchLookUp1.IntValue = 0;
            this.branchLookUp1.Location = new System.Drawing.Point(3, 62);
            this.branchLookUp1.Name = "branchLookUp1";
            this.branchLookUp1.ReadOnly = false;
            this.branchLookUp1.Size = new System.Drawing.Size(347, 20);
            this.branchLookUp1.TabIndex = 3;
            this.branchLookUp1.Value = 0;
            // 
            // payableAccountLookUp1
            // 
            this.payableAccountLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "PayableAccount", true));
            this.payableAccountLookUp1.IntValue = 0;
            this.payableAccountLookUp1.Location = new System.Drawing.Point(3, 102);
            this.payableAccountLookUp1.Name = "payableAccountLookUp1";
            this.payableAccountLookUp1.ReadOnly = false;
            this.payableAccountLookUp1.Size = new System.Drawing.Size(347, 20);
            this.payableAccountLookUp1.TabIndex = 5;
            this.payableAccountLookUp1.Value = 0;
            // 
            // memoEdit1
            // 
            this.memoEdit1.AcceptsReturn = true;
            this.memoEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "InternalNotes", true));
            this.memoEdit1.Location = new System.Drawing.Point(3, 142);
            this.memoEdit1.MaxLength = 255;
            this.memoEdit1.Multiline = true;
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Size = new System.Drawing.Size(347, 58);
            this.memoEdit1.TabIndex = 7;
            // 
            // moneyEdit_Excluding
            // 
            this.moneyEdit_Excluding.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.moneyEdit_Excluding.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit_Excluding.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit_Excluding.Location = new System.Drawing.Point(250, 528);
            this.moneyEdit_Excluding.Name = "moneyEdit_Excluding";
            this.moneyEdit_Excluding.ReadOnly = true;
            this.moneyEdit_Excluding.Size = new System.Drawing.Size(100, 20);
            this.moneyEdit_Excluding.TabIndex = 17;
            this.moneyEdit_Excluding.TabStop = false;
            // 
            // moneyEdit_Including
            // 
            this.moneyEdit_Including.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.moneyEdit_Including.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit_Including.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit_Including.Location = new System.Drawing.Point(466, 528);
            this.moneyEdit_Including.Name = "moneyEdit_Including";
            this.moneyEdit_Including.ReadOnly = true;
            this.moneyEdit_Including.Size = new System.Drawing.Size(100, 20);
            this.moneyEdit_Including.TabIndex = 18;
            this.moneyEdit_Including.TabStop = false;
            // 
            // upperCaseEdit_SupplierGoodsReturnMethodNotes
            // 
            this.upperCaseEdit_SupplierGoodsReturnMethodNotes.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_SupplierGoodsReturnMethodNotes.Location = new System.Drawing.Point(410, 102);
            this.upperCaseEdit_SupplierGoodsReturnMethodNotes.MaxLength = 70;
            this.upperCaseEdit_SupplierGoodsReturnMethodNotes.Name = "upperCaseEdit_SupplierGoodsReturnMethodNotes";
            this.upperCaseEdit_SupplierGoodsReturnMethodNotes.Size = new System.Drawing.Size(313, 20);
            this.upperCaseEdit_SupplierGoodsReturnMethodNotes.TabIndex = 103;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(410, 82);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(313, 20);
            this.label13.TabIndex = 104;
            this.label13.Text = "Goods Returned -  Method ( Courier ticket or how returned )";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // PayableOneOffReturnGoodsEdit
            // 
            this.AcceptButton = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.upperCaseEdit_SupplierGoodsReturnMethodNotes);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.moneyEdit_Including);
            this.Controls.Add(this.moneyEdit_Excluding);
            this.Controls.Add(this.memoEdit1);
            this.Controls.Add(this.payableAccountLookUp1);
            this.Controls.Add(this.branchLookUp1);
            this.Controls.Add(this.staffLookup1);
            this.Controls.Add(this.dateEdit1);
            this.Controls.Add(this.upperCaseEdit_SupplierGRA);
            this.Controls.Add(this.generalTextEdit_SupplierGoodsReturnedNotes);
            this.Controls.Add(this.dataGridViewBase1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label15);
            this.MinimizeBox = true;
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "PayableOneOffReturnGoodsEdit";
            this.Text = "Payable One Off Return Goods";
            this.Load += new System.EventHandler(this.PayableOneOffReturnGoodsEdit_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label15, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.label12, 0);
            this.Controls.SetChildIndex(this.label16, 0);
            this.Controls.SetChildIndex(this.label17, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label40, 0);
            this.Controls.SetChildIndex(this.label41, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            this.Controls.SetChildIndex(this.generalTextEdit_SupplierGoodsReturnedNotes, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_SupplierGRA, 0);
            this.Controls.SetChildIndex(this.dateEdit1, 0);
            this.Controls.SetChildIndex(this.staffLookup1, 0);
            this.Controls.SetChildIndex(this.branchLookUp1, 0);
            this.Controls.SetChildIndex(this.payableAccountLookUp1, 0);
            this.Controls.SetChildIndex(this.memoEdit1, 0);
            this.Controls.SetChildIndex(this.moneyEdit_Excluding, 0);
            this.Controls.SetChildIndex(this.moneyEdit_Including, 0);
            this.Controls.SetChildIndex(this.label13, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_SupplierGoodsReturnMethodNotes, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
