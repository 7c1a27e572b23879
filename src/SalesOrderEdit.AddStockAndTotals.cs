/*
 * Adds stock lines to a sales order from the entry controls, keeps the order's totals and
 * cash-sale payment fields up to date, and handles invoice hold and staff locking. Both add
 * buttons go through CheckAndAccumulateOrAddStockToOrder. It either adds the quantity to a
 * matching existing line or calls AddStockToOrder, which builds a new line through
 * makeSalesOrderLine from the pricing values held by stockAndNationalStockLineHelper. After an
 * add, redisplaySalesOrderTotals recomputes margin, the tax-exclusive and tax-inclusive totals,
 * and the expected cash-sale total. That last figure counts only today's deliveries plus
 * packing-slip lines not yet invoiced. The lock toggle saves the order, changes the lock stamp,
 * accepts the order and closes the form.
 */
namespace Veldazo
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class SalesOrderEdit : BaseEditForm
    {
        /// <summary>
        /// Opens the purchase order highlighted in the associated purchase orders grid in its own
        /// editor, under this form's MDI parent; accepting that editor calls
        /// AcceptCallbackPurchaseOrder. Failures, including having no row selected, only set the
        /// status strip text and show no dialog.
        /// </summary>
        private void HandleEditPurchaseOrder()
        {
            try
            {
                DataRow highlightedDataRowFromDataGridView = DataGridViewBase.GetHighlightedDataRowFromDataGridView(this.dataGridViewBase_AssociatedPurchaseOrders);
                if (highlightedDataRowFromDataGridView == null)
                {
                    throw new Exception("No Purchase Order selected to edit");
                }
                // The purchase order is reloaded from the service by the grid row's Oid, so the
                // editor works on its own data set rather than on the grid's row.
                DataSet purchaseOrderDataSet = ClientApplicationManager.Instance.Factory.GetPayableService().GetPurchaseOrderDataSet(HelperObject.ObjectToInt(highlightedDataRowFromDataGridView["Oid"]));
                PurchaseOrderEdit purchaseOrderEdit = new PurchaseOrderEdit {
                    DataSet = purchaseOrderDataSet,
                    MdiParent = this.MdiParent,
                    MaximiseHeight = true,
                    AcceptHandler = new Callback(this.AcceptCallbackPurchaseOrder)
                };
                // Show is modeless, so this method returns at once and the sales order form stays
                // usable while the purchase order is open.
                purchaseOrderEdit.Show();
            }
            catch (Exception exception)
            {
                base.StatusStripText = exception.Message;
            }
        }

        /// <summary>
        /// Adds the entered stock and quantity as supplied now, so the new or merged line's
        /// quantity also counts as delivered today. The branch, stock and quantity range are
        /// checked first. For controlled stock there is an optional warning when on-hand stock
        /// would go negative, and answering Yes to it abandons the add.
        /// </summary>
        private void button_AddSupplied_Click(object sender, EventArgs e)
        {
            this.lastActionTime = DateTime.Now;
            try
            {
                // Moving focus to the button first makes the editor that had focus run its Leave
                // handling before its value is read below.
                this.button_AddSupplied.Focus();
                if ((this.BranchDR == null) || (this.BranchDR.Oid == 0))
                {
                    this.branchLookUp_Branch.Focus();
                    throw new Exception("Branch must be entered");
                }
                // On-hand stock is checked at the branch's sales order posting branch when one is
                // set. For example, branch 5 with posting branch 2 checks stock at branch 2.
                int branchOid = this.BranchDR.Oid;
                if (this.BranchDR.SalesOrderPostingBranch != 0)
                {
                    branchOid = this.BranchDR.SalesOrderPostingBranch;
                }
                int stockOid = this.stockLookUp_Stock.IntValue;
                if (stockOid == 0)
                {
                    this.stockLookUp_Stock.Focus();
                    throw new Exception("Stock must be entered");
                }
                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
                DataSet stockDataSet = stockService.GetStockDataSet(false, stockOid, false, false, false, false, false, false, false, false);
                // A data set that comes back without any Stock rows would still fail at Rows[0]
                // below; only a null data set gets the "Stock not found" message.
                if (stockDataSet == null)
                {
                    throw new Exception("Stock not found");
                }
                StockDR stockDR = new StockDR(stockDataSet.Tables["Stock"].Rows[0]);
                decimal quantity = this.quantityEdit_Quantity.DecimalValue;
                // The range is inclusive, so quantities from -1,000,000 to 1,000,000 pass,
                // negative ones included. A zero quantity is rejected later in
                // CheckAndAccumulateOrAddStockToOrder.
                if ((quantity > 1000000M) || (quantity < -1000000M))
                {
                    this.quantityEdit_Quantity.Focus();
                    throw new Exception("Quantity must not be more than one million units");
                }
                // The negative-stock check applies only to stock-controlled items that are not
                // kits, and only when the receivable manager setting asks for it.
                if ((stockDR.StockControl == enumStockControl.Controlled) && !stockDR.IsKit && this.receivableManagerDR.SalesOrdersCheckForNegativeStock)
                {
                    decimal onHand = stockService.GetStockOnHandQuantity(stockOid, branchOid);
                    // With 3 on hand, a quantity of 5 leaves -2 and triggers the warning; a
                    // quantity of 3 leaves exactly 0 and does not.
                    if ((onHand - quantity) < 0M)
                    {
                        // Fetches on-hand quantities for every other branch holding this stock, so
                        // the warning can point to where stock is available.
                        string sqlStatement = "select B.Oid as BranchOid, \r\n\t\t\t\t\t\t\t\tCOALESCE(B.BranchName,B.Description,'Branch') As BranchName, \r\n\t\t\t\t\t\t\t\tSB.OnHand from StockBranch SB\t\t\t\t\t\t\r\n\t\t\t\t\t\t\t\tinner join Branch B on SB.Branch = B.Oid \r\n\t\t\t\t\t\t\t\tWhere Stock = " + stockDR.Oid + " and B.oid <> " + branchOid;
                        CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                        DataTable dataTableFromSql = commonService.GetDataTableFromSql(sqlStatement);
                        string message = stockDR.FullDescription + " On Hand: " + onHand.ToString("n1");
                        if ((dataTableFromSql != null) && (dataTableFromSql.Rows.Count > 0))
                        {
                            foreach (DataRow branchRow in dataTableFromSql.Rows)
                            {
                                decimal branchOnHand = HelperObject.ObjectToDecimal(branchRow["OnHand"]);
                                // Only branches with stock above zero are added to the message,
                                // one per line, each with the quantity to one decimal place.
                                if (branchOnHand > 0M)
                                {
                                    message = HelperString.AddLine(message, HelperObject.ObjectToString(branchRow["BranchName"]) + "  " + branchOnHand.ToString("n1"));
                                }
                            }
                        }
                        message = HelperString.AddLine(message, "Choose another stock item?");
                        // No is the default button, so pressing Enter keeps the item and adds it
                        // anyway. Yes clears the stock and quantity and returns, which also skips
                        // the totals refresh at the end of the method.
                        if (MessageBox.Show(message, "WARNING", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            this.stockLookUp_Stock.IntValue = 0;
                            this.quantityEdit_Quantity.DecimalValue = 0M;
                            this.stockLookUp_Stock.Focus();
                            return;
                        }
                    }
                }
                // Price, discount and cost margin are passed as zero here. The new line takes its
                // pricing from stockAndNationalStockLineHelper instead.
                this.CheckAndAccumulateOrAddStockToOrder(stockDR, this.nameEdit_CopyLineClientNotes.Text, quantity, 0M, this.upperCaseEdit_LineOrderNo.Text, 0M, 0M, true);
                this.nameEdit_CopyLineClientNotes.TabStop = false;
                // Delivered-today quantities may now be nonzero, so the save and invoice buttons
                // are re-evaluated for cash-sale accounts; the returned flag is not needed here.
                this.disableCashSave();
            }
            catch (Exception exception)
            {
                BaseForm.DisplayException(exception);
            }
            // Runs after both success and a caught error, so the totals always reflect the lines
            // as they now stand.
            this.redisplaySalesOrderTotals();
        }

        /// <summary>
        /// Merges the quantity into the first non-deleted line for the same stock whose client
        /// order number is compatible, or adds a new line when there is none. Miscellaneous stock
        /// never merges and always gets its own line. A merge resets the entry controls itself, and
        /// the new-line path resets them inside AddStockToOrder.
        /// </summary>
        private void CheckAndAccumulateOrAddStockToOrder(StockDR stockDR, string notes, decimal quantity, decimal price, string clientOrderNo, decimal discountPercent, decimal costPriceMarginReport, bool supplied)
        {
            if (stockDR == null)
            {
                this.stockLookUp_Stock.Focus();
                throw new Exception("Stock code must be entered");
            }
            // Only zero is rejected, so negative quantities can reduce a merged line or create a
            // negative line.
            if (quantity == 0)
            {
                this.quantityEdit_Quantity.Focus();
                throw new Exception("Quantity must be entered");
            }
            if (stockDR.IsMiscStock)
            {
                this.AddStockToOrder(stockDR, notes, quantity, price, clientOrderNo, discountPercent, costPriceMarginReport, supplied);
            }
            else
            {
                foreach (DataRow row in this.DataSet.Tables["SalesOrderLine"].Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        SalesOrderLineDR lineDR = new SalesOrderLineDR(row);
                        if (lineDR.Stock == stockDR.Oid)
                        {
                            bool canAccumulate = true;
                            // Lines merge only when both order numbers are empty or both are
                            // equal. An existing line with none and a new entry with "A12" makes a
                            // new line, as does the reverse. "A12" against "B7" also makes a new
                            // line, while "A12" against "A12" merges.
                            if (canAccumulate && string.IsNullOrEmpty(lineDR.OverrideClientOrderNo) && !string.IsNullOrEmpty(clientOrderNo))
                            {
                                canAccumulate = false;
                            }
                            if (canAccumulate && !string.IsNullOrEmpty(lineDR.OverrideClientOrderNo) && string.IsNullOrEmpty(clientOrderNo))
                            {
                                canAccumulate = false;
                            }
                            if (canAccumulate && !string.IsNullOrEmpty(lineDR.OverrideClientOrderNo) && !string.IsNullOrEmpty(clientOrderNo) && (lineDR.OverrideClientOrderNo != clientOrderNo))
                            {
                                canAccumulate = false;
                            }
                            if (canAccumulate)
                            {
                                // For example, a line with quantity 10, supplied 4 and delivered
                                // today 3 that gets 5 more supplied becomes 15, delivered today 8,
                                // and not yet supplied 15 - 4 - 8 = 3. Entered to follow,
                                // delivered today stays 3 and not yet supplied becomes 8.
                                lineDR.Quantity += quantity;
                                if (supplied)
                                {
                                    lineDR.DeliveredToday += quantity;
                                }
                                lineDR.NotYetSuppliedQuantity = (lineDR.Quantity - lineDR.SuppliedQuantity) - lineDR.DeliveredToday;
                                // A merge skips AddStockToOrder, so no low-margin warning is shown
                                // and the margin approval is not cleared on this path.
                                this.ResetForNextStockItem();
                                return;
                            }
                        }
                    }
                }
                this.AddStockToOrder(stockDR, notes, quantity, price, clientOrderNo, discountPercent, costPriceMarginReport, supplied);
            }
        }

        /// <summary>
        /// Builds, adds and returns a new order line. The quantity and notes come from the entry
        /// controls, the tax from the receivable account, and the stock, prices, discounts and
        /// supplier terms from stockAndNationalStockLineHelper. It requires a branch, a receivable
        /// account and loaded stock data, and throws otherwise.
        /// </summary>
        private SalesOrderLineDR makeSalesOrderLine(string clientOrderNo, bool supplied)
        {
            DataTable lineTable = this.DataSet.Tables["SalesOrderLine"];
            if (this.branchLookUp_Branch.IntValue == 0)
            {
                this.branchLookUp_Branch.Focus();
                throw new Exception("Branch must be entered");
            }
            if (this.receivableAccountLookUp_ReceivableAccount.IntValue == 0)
            {
                this.receivableAccountLookUp_ReceivableAccount.Focus();
                throw new Exception("Receivable Account must be entered");
            }
            if (this.stockAndNationalStockLineHelper.StockDS == null)
            {
                this.stockLookUp_Stock.Focus();
                throw new Exception("Stock Code must be entered");
            }
            // An error while reading the highlighted grid row is swallowed and treated as no
            // highlighted row. The new line then gets no sort order or inherited client order
            // number from it.
            DataRow highlightedDataRowFromDataGridView = null;
            try
            {
                highlightedDataRowFromDataGridView = this.dataGridViewBase_Lines.GetHighlightedDataRowFromDataGridView();
            }
            catch
            {
            }
            DataRow newRow = lineTable.NewRow();
            // The row is added to the table before its fields are filled, so it is already part of
            // the order while the values below are set.
            lineTable.Rows.Add(newRow);
            SalesOrderLineDR lineDR = new SalesOrderLineDR(newRow);
            SalesOrderLineDR highlightedLineDR = null;
            if (highlightedDataRowFromDataGridView != null)
            {
                highlightedLineDR = new SalesOrderLineDR(highlightedDataRowFromDataGridView);
                // The new line is placed one sort position after the highlighted line; for
                // example, a highlighted line at 4 gives 5. AddStockToOrder then calls
                // SetSortOrderOnExistingOrder.
                lineDR.SortOrder = highlightedLineDR.SortOrder + 1;
            }
            int oid = this.receivableAccountLookUp_ReceivableAccount.IntValue;
            DataSet accountDataSet = ClientApplicationManager.Instance.Factory.GetAccountService().GetAccountDataSet(oid);
            // The tax comes from the first V7Tax row of the receivable account's data set, so that
            // table needs at least one row.
            TaxDR taxDR = new TaxDR(accountDataSet.Tables["V7Tax"].Rows[0]);
            lineDR.SetTax(taxDR);
            lineDR.Stock = this.stockAndNationalStockLineHelper.StockOid;
            lineDR.Quantity = this.quantityEdit_Quantity.DecimalValue;
            lineDR.ClientNotes = this.nameEdit_CopyLineClientNotes.Text;
            lineDR.Price = this.stockAndNationalStockLineHelper.ReceivableAccountPrice;
            lineDR.DiscountPercent = this.stockAndNationalStockLineHelper.ReceivableAccountDiscountPercent;
            lineDR.PricingReference = this.stockAndNationalStockLineHelper.ReceivableAccountPriceReference;
            lineDR.ReferencePrice = this.stockAndNationalStockLineHelper.ReceivableAccountDiscountedPrice;
            lineDR.SetStock(this.stockAndNationalStockLineHelper.StockDS, this.stockAndNationalStockLineHelper.ReceivableAccountDR.Oid, this.stockAndNationalStockLineHelper.NationalStockDR, false);
            lineDR.SalesQuoteSupplierContractRef = this.stockAndNationalStockLineHelper.PayableAccountSupplierContractRef;
            lineDR.SupplierOverrideDiscountPercent = this.stockAndNationalStockLineHelper.PayableAccountDiscountPercent;
            lineDR.SupplierOverridePrice = this.stockAndNationalStockLineHelper.PayableAccountCostPriceContractRef;
            lineDR.SalesQuoteSupplierPayableAccount = this.stockAndNationalStockLineHelper.PayableAccountOid;
            lineDR.CostPriceMarginReport = this.stockAndNationalStockLineHelper.PayableAccountCostPriceMarginReport;
            // The margin is worked out only after the selling price, discount and supplier cost
            // fields are all set.
            lineDR.SetMargin();
            lineDR.DeliveredToday = 0M;
            lineDR.SuppliedQuantity = 0M;
            // A supplied line of quantity 5 gets delivered today 5 and not yet supplied 5 - 0 - 5
            // = 0. A line to follow keeps delivered today 0, so not yet supplied is 5.
            if (supplied)
            {
                lineDR.DeliveredToday = lineDR.Quantity;
            }
            lineDR.NotYetSuppliedQuantity = (lineDR.Quantity - lineDR.SuppliedQuantity) - lineDR.DeliveredToday;
            // An order number typed for the line takes priority. Without one, the line inherits
            // the highlighted line's order number, which may itself be empty.
            if (!string.IsNullOrEmpty(clientOrderNo))
            {
                lineDR.OverrideClientOrderNo = clientOrderNo;
            }
            if ((highlightedLineDR != null) && string.IsNullOrEmpty(lineDR.OverrideClientOrderNo))
            {
                lineDR.OverrideClientOrderNo = highlightedLineDR.OverrideClientOrderNo;
            }
            // Scrolls the lines grid so the newly added row is visible.
            this.dataGridViewBase_Lines.SetRowVisibleInDataGridView(newRow);
            return lineDR;
        }

        /// <summary>
        /// Creates the new line and clears the order's margin approval. It warns when the line's
        /// margin falls below the helper's threshold and resets the entry controls. For
        /// miscellaneous stock it then opens the line editor on the new line. The notes, price,
        /// discount and cost arguments are not read here, because makeSalesOrderLine takes its
        /// values from the controls and the helper.
        /// </summary>
        private void AddStockToOrder(StockDR stockDR, string notes, decimal quantity, decimal price, string clientOrderNo, decimal discountPercent, decimal costPriceMarginReport, bool supplied)
        {
            SalesOrderLineEdit lineEdit;
            SalesOrderLineDR lineDR = this.makeSalesOrderLine(clientOrderNo, supplied);
            // Adding a line changes the order's margin, so any earlier margin approval is cleared.
            this.salesOrderDR.MarginApprovedBy = 0;
            this.SetSortOrderOnExistingOrder();
            decimal lowMarginThreshold = this.stockAndNationalStockLineHelper.LowMarginThreshold;
            // A threshold of zero turns the warning off. With a threshold of 15 and a line margin
            // of 12, the warning shows the discounted price and 15.00.
            if ((this.stockAndNationalStockLineHelper.LowMarginThreshold != 0M) && (lineDR.Margin < lowMarginThreshold))
            {
                MessageBox.Show("Discounted Price " + lineDR.DiscountedPrice.ToString("n2") + " Selling Below Normal Margin Limit " + lowMarginThreshold.ToString("n2"), "WARNING");
            }
            // Lets pending window messages, such as repaints after the message box, run before the
            // controls are reset.
            Application.DoEvents();
            this.ResetForNextStockItem();
            // For national stock with a positive cost-price margin, a price reference starting
            // with "RC[" or "CP[" ends the method here. In that case the line editor is not
            // opened, even for miscellaneous stock.
            if ((this.stockAndNationalStockLineHelper.NationalStockDR != null) && (this.stockAndNationalStockLineHelper.PayableAccountCostPriceMarginReport > 0M))
            {
                if (this.stockAndNationalStockLineHelper.ReceivableAccountPriceReference.StartsWith("RC["))
                {
                    return;
                }
                if (this.stockAndNationalStockLineHelper.ReceivableAccountPriceReference.StartsWith("CP["))
                {
                    return;
                }
            }
            // Miscellaneous stock opens the line editor modally on the row just added, sharing
            // this form's data set; accepting it calls AcceptCallbackSalesOrderLine.
            if (stockDR.IsMiscStock)
            {
                lineEdit = new SalesOrderLineEdit {
                    DataSet = this.DataSet,
                    DataRowPassed = lineDR.Row,
                    AcceptHandler = new Callback(this.AcceptCallbackSalesOrderLine),
                    StartPosition = FormStartPosition.CenterScreen
                };
                lineEdit.ShowDialog();
            }
        }

        /// <summary>
        /// Clears the quantity, notes, stock and unit description, locks the unit description, and
        /// returns focus to the stock lookup for the next entry.
        /// </summary>
        private void ResetForNextStockItem()
        {
            this.quantityEdit_Quantity.DecimalValue = 0M;
            this.nameEdit_CopyLineClientNotes.Text = "";
            this.stockLookUp_Stock.IntValue = 0;
            this.upperCaseEdit_UnitDescription.ReadOnly = true;
            this.upperCaseEdit_UnitDescription.Text = "";
            this.upperCaseEdit_UnitDescription.TabStop = false;
            this.stockLookUp_Stock.Focus();
        }

        /// <summary>
        /// Disables the accept, invoice-and-print and packing-slip invoice buttons when all of
        /// these hold: the account is a cash-sale account, pending orders are not autosaved, and
        /// cash sales must use the cash-sale payment details. Something must also already be
        /// delivered today or packed. In every other case the three buttons are enabled. It returns
        /// true only when the buttons were disabled, and throws when no receivable account is
        /// loaded.
        /// </summary>
        private bool disableCashSave()
        {
            this.CheckAndLoadReceivableAccountDR();
            SalesOrderDR orderDR = new SalesOrderDR(this.DataSet);
            if (this.ReceivableAccountDR == null)
            {
                throw new Exception("Receivable Account not entered");
            }
            // Worked out before the account checks, so the line scan runs even when the result is
            // not used.
            bool someDeliveredToday = this.GetSomeDeliveredToday();
            if ((((this.ReceivableAccountDR != null) && this.ReceivableAccountDR.CashSaleAccount) && !this.receivableManagerDR.AutosavePendingSalesOrders) && this.receivableManagerDR.CashSalesMustUseCashSalePaymentDetails)
            {
                if (someDeliveredToday || (orderDR.PackingSlipStatus == enumSalesOrderPackingSlipStatus.SomePackingSlips))
                {
                    this.button_Accept.Enabled = false;
                    this.button_Accept.TabStop = false;
                    this.button_InvoiceAndPrint.Enabled = false;
                    this.button_InvoiceAndPrint.TabStop = false;
                    this.button_SavePrintConsolidatePackingSlipCreateInvoice.Enabled = false;
                    this.button_SavePrintConsolidatePackingSlipCreateInvoice.TabStop = false;
                    return true;
                }
            }
            this.button_Accept.Enabled = true;
            this.button_Accept.TabStop = true;
            this.button_InvoiceAndPrint.Enabled = true;
            this.button_InvoiceAndPrint.TabStop = true;
            this.button_SavePrintConsolidatePackingSlipCreateInvoice.Enabled = true;
            this.button_SavePrintConsolidatePackingSlipCreateInvoice.TabStop = true;
            return false;
        }

        /// <summary>
        /// True as soon as any non-deleted line has a nonzero delivered-today quantity, negative
        /// amounts included; false for an empty table.
        /// </summary>
        private bool GetSomeDeliveredToday()
        {
            DataTable lineTable = this.DataSet.Tables["SalesOrderLine"];
            foreach (DataRow row in lineTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    SalesOrderLineDR lineDR = new SalesOrderLineDR(row);
                    if (lineDR.DeliveredToday != 0M)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Nothing is loaded while the branch lookup's browse is in progress. Load errors only set
        /// the status strip text.
        /// </summary>
        private void branchLookUp_Branch_Leave(object sender, EventArgs e)
        {
            if (this.branchLookUp_Branch.InHandleBrowse)
            {
                return;
            }
            try
            {
                this.CheckAndLoadBranchDR();
            }
            catch (Exception exception)
            {
                base.StatusStripText = exception.Message;
            }
        }

        /// <summary>
        /// Sums the tax-exclusive amount of every non-deleted line; an order with no lines gives 0.
        /// </summary>
        private decimal ExcludingTaxAmountTotal()
        {
            decimal total = 0M;
            foreach (DataRow row in this.DataSet.Tables["SalesOrderLine"].Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    SalesOrderLineDR lineDR = new SalesOrderLineDR(row);
                    total += lineDR.ExcludingTaxAmount;
                }
            }
            return total;
        }

        /// <summary>
        /// Sums each line's tax-inclusive amount and also passes each line's tax details to a
        /// TaxArrayAssistant. Whatever variance it reports across those details is added once at
        /// the end, on top of the plain sum of line amounts.
        /// </summary>
        private decimal IncludingTaxAmountTotal()
        {
            TaxArrayAssistant taxAssistant = new TaxArrayAssistant();
            decimal total = 0M;
            foreach (DataRow row in this.DataSet.Tables["SalesOrderLine"].Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    SalesOrderLineDR lineDR = new SalesOrderLineDR(row);
                    total += lineDR.IncludingTaxAmount;
                    taxAssistant.AddTaxDetails(lineDR.Tax, lineDR.ExcludingTaxAmount, lineDR.TaxAmount1, lineDR.TaxAmount2, lineDR.TaxAmount3);
                }
            }
            total += taxAssistant.GetTotalOfAllVariances();
            return total;
        }

        /// <summary>
        /// Works out what a cash sale would invoice now: the delivered-today part of every line,
        /// plus every packing-slip line for this order whose slip has no invoice yet. Both parts go
        /// through one TaxArrayAssistant, and its variance is added once to the sum of
        /// tax-inclusive amounts.
        /// </summary>
        private decimal ExpectedCashSaleTotal()
        {
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            TaxArrayAssistant taxAssistant = new TaxArrayAssistant();
            decimal total = 0M;
            DataTable lineTable = this.DataSet.Tables["SalesOrderLine"];
            foreach (DataRow row in lineTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    SalesOrderLineDR lineDR = new SalesOrderLineDR(row);
                    // NewRow gives a detached row that is never added to the table, so this
                    // scratch copy does not change the order. Its quantity is set to the
                    // delivered-today quantity, so a line of 10 with 4 delivered today is priced
                    // as 4.
                    SalesOrderLineDR deliveredLineDR = new SalesOrderLineDR(lineTable.NewRow());
                    VeldazoDR.CopyFromOneRowToAnotherRow(row, deliveredLineDR.Row);
                    deliveredLineDR.DeliveredToday = lineDR.DeliveredToday;
                    deliveredLineDR.Quantity = lineDR.DeliveredToday;
                    taxAssistant.AddTaxDetails(deliveredLineDR.Tax, deliveredLineDR.ExcludingTaxAmount, deliveredLineDR.TaxAmount1, deliveredLineDR.TaxAmount2, deliveredLineDR.TaxAmount3);
                    total += deliveredLineDR.IncludingTaxAmount;
                }
            }
            SalesOrderDR orderDR = new SalesOrderDR(this.DataSet);
            // Selects packing-slip lines on slips with no receivable invoice, joined to sales
            // order lines of this order. The order's Oid is passed as the @Oid parameter of
            // sp_executesql.
            string sqlStatement = "EXEC sp_executesql N'Select * from PackingSlipLine ";
            sqlStatement = sqlStatement + " INNER JOIN PackingSlip on PackingSlip.Oid = PackingSlipLine.PackingSlip ";
            sqlStatement = sqlStatement + " INNER JOIN SalesOrderLine on SalesOrderLine.Oid = PackingSlipLine.SalesOrderLine ";
            sqlStatement = sqlStatement + " WHERE PackingSlip.ReceivableInvoice is null ";
            sqlStatement = sqlStatement + " AND SalesOrderLine.SalesOrder=@Oid',N'@Oid int'," + orderDR.Oid;
            DataTable packingSlipLineTable = commonService.GetDataSetFromSql(sqlStatement).Tables[0];
            foreach (DataRow packingSlipLineRow in packingSlipLineTable.Rows)
            {
                PackingSlipLineDR packingSlipLineDR = new PackingSlipLineDR(packingSlipLineRow);
                // Each packing-slip line is matched to order lines by Oid. Only a matching line is
                // copied, with its quantity replaced by the packed quantity, and that copy is
                // added to the total.
                foreach (DataRow row in lineTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        SalesOrderLineDR lineDR = new SalesOrderLineDR(row);
                        if (packingSlipLineDR.SalesOrderLine != lineDR.Oid)
                        {
                            continue;
                        }
                        SalesOrderLineDR packedLineDR = new SalesOrderLineDR(lineTable.NewRow());
                        VeldazoDR.CopyFromOneRowToAnotherRow(lineDR.Row, packedLineDR.Row);
                        packedLineDR.DeliveredToday = packingSlipLineDR.Quantity;
                        packedLineDR.Quantity = packingSlipLineDR.Quantity;
                        taxAssistant.AddTaxDetails(packedLineDR.Tax, packedLineDR.ExcludingTaxAmount, packedLineDR.TaxAmount1, packedLineDR.TaxAmount2, packedLineDR.TaxAmount3);
                        total += packedLineDR.IncludingTaxAmount;
                    }
                }
            }
            // The variance covers both delivered-today and packed lines, since they share one
            // assistant.
            total += taxAssistant.GetTotalOfAllVariances();
            return total;
        }

        /// <summary>
        /// Recomputes the order margin first, using the receivable manager's freight setting, then
        /// shows the margin and the three totals. Each refresh calls the services again, including
        /// the packing-slip query inside ExpectedCashSaleTotal.
        /// </summary>
        private void redisplaySalesOrderTotals()
        {
            ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
            ReceivableManagerDR managerDR = receivableService.GetReceivableManagerDR();
            SalesOrderDR.SetMargin(this.DataSet, managerDR.FreightIgnoreInMarginApproval);
            SalesOrderDR orderDR = new SalesOrderDR(this.DataSet);
            this.percentEdit_Margin.DecimalValue = orderDR.Margin;
            this.moneyEdit_TotalExcludingTax.DecimalValue = this.ExcludingTaxAmountTotal();
            this.moneyEdit_TotalIncludingTax.DecimalValue = this.IncludingTaxAmountTotal();
            this.moneyEdit_ExpectedCashSaleTotal.DecimalValue = this.ExpectedCashSaleTotal();
        }

        /// <summary>
        /// Toggles the order between Hold and a non-hold invoice time. Any other setting always
        /// becomes Hold. Taking an order off hold first checks that no priced-at-zero line with a
        /// nonzero quantity exists and that the account is not a cash-sale account. Errors leave
        /// the setting unchanged and are shown in a dialog.
        /// </summary>
        private void button_HoldOnOff_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (this.salesOrderDR.InvoiceCreateTime == enumReceivableAccountInvoiceCreateTime.Hold)
                {
                    DataTable lineTable = this.DataSet.Tables["SalesOrderLine"];
                    foreach (DataRow row in lineTable.Rows)
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            SalesOrderLineDR lineDR = new SalesOrderLineDR(row);
                            // A zero-price line blocks release only when its quantity is nonzero;
                            // zero-quantity lines are allowed through.
                            if (((lineDR.StockStockControl == enumStockControl.NotControlled) && (lineDR.Price == 0M)) && (lineDR.Quantity != 0M))
                            {
                                throw new Exception("This sales order has non stocked items with no Price.  It may not be taken off Hold until this is corrected");
                            }
                            if ((HelperObject.ObjectToBool(lineDR.Row["StockIsMiscStock"]) && (lineDR.Price == 0M)) && (lineDR.Quantity != 0M))
                            {
                                throw new Exception("This sales order has miscellaneous stock items with no Price.  It may not be taken off Hold until this is corrected");
                            }
                        }
                    }
                    if (this.salesOrderDR.ReceivableAccount != 0)
                    {
                        this.CheckAndLoadReceivableAccountDR();
                        if (this.ReceivableAccountDR.CashSaleAccount)
                        {
                            throw new Exception("Cannot take a Cash Sales Order off hold.  If paying for this cash sale use the 'Cash Sale Payment Details' tab");
                        }
                        // The order takes the account's own invoice create time. If that is also
                        // Hold, it becomes Immediate, so this branch never leaves the order on
                        // hold. Orders without an account become Immediate.
                        this.salesOrderDR.InvoiceCreateTime = this.ReceivableAccountDR.InvoiceCreateTime;
                        if (this.salesOrderDR.InvoiceCreateTime == enumReceivableAccountInvoiceCreateTime.Hold)
                        {
                            this.salesOrderDR.InvoiceCreateTime = enumReceivableAccountInvoiceCreateTime.Immediate;
                        }
                    }
                    else
                    {
                        this.salesOrderDR.InvoiceCreateTime = enumReceivableAccountInvoiceCreateTime.Immediate;
                    }
                }
                else
                {
                    this.salesOrderDR.InvoiceCreateTime = enumReceivableAccountInvoiceCreateTime.Hold;
                }
                // Both invoice create time combos are updated so the two tabs agree with the order
                // row.
                this.baseCombo_InvoiceCreateTime.SelectedValue = this.salesOrderDR.InvoiceCreateTime;
                this.baseCombo_InvoiceCreateTime1.SelectedValue = this.salesOrderDR.InvoiceCreateTime;
            }
            catch (Exception exception)
            {
                BaseForm.DisplayException(exception);
            }
        }

        /// <summary>
        /// Adds the entered stock as to follow, so nothing is counted as delivered today. Unlike
        /// the supplied path, it does not check the branch or a zero stock code before loading
        /// stock, shows no negative-stock warning, and does not re-evaluate the cash-save buttons.
        /// A zero quantity is still rejected by CheckAndAccumulateOrAddStockToOrder.
        /// </summary>
        private void button_AddToFollow_Click_1(object sender, EventArgs e)
        {
            this.lastActionTime = DateTime.Now;
            try
            {
                decimal quantity = this.quantityEdit_Quantity.DecimalValue;
                if ((quantity > 1000000M) || (quantity < -1000000M))
                {
                    this.quantityEdit_Quantity.Focus();
                    throw new Exception("Quantity must not be more than one million units");
                }
                int stockOid = this.stockLookUp_Stock.IntValue;
                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
                DataSet stockDataSet = stockService.GetStockDataSet(false, stockOid, false, false, false, false, false, false, false, false);
                if (stockDataSet == null)
                {
                    throw new Exception("Stock not found");
                }
                StockDR stockDR = new StockDR(stockDataSet.Tables["Stock"].Rows[0]);
                this.CheckAndAccumulateOrAddStockToOrder(stockDR, this.nameEdit_CopyLineClientNotes.Text, this.quantityEdit_Quantity.DecimalValue, 0M, this.upperCaseEdit_LineOrderNo.Text, 0M, 0M, false);
                this.nameEdit_CopyLineClientNotes.TabStop = false;
            }
            catch (Exception exception)
            {
                BaseForm.DisplayException(exception);
            }
            this.redisplaySalesOrderTotals();
        }

        /// <summary>
        /// Resets the tendered and change amounts and sets the adjusted and expected totals to the
        /// expected cash-sale total. For cash it rounds the adjusted total to the tenth and unlocks
        /// the tendered amount. The primary payment is then the adjusted total less the secondary
        /// payment.
        /// </summary>
        private void recalculateAndDisplayAmounts(SalesOrderDR order)
        {
            enumPaymentMethod selectedValue = (enumPaymentMethod) this.baseCombo_CashSalePaymentMethod.SelectedValue;
            this.moneyEdit_AmountTendered.Value = 0;
            this.moneyEdit_AmountTendered.ReadOnly = true;
            this.moneyEdit_CashSaleAdjustedInvoiceTotal.ReadOnly = true;
            this.moneyEdit_PrimaryPaymentAmount.ReadOnly = true;
            this.moneyEdit_ChangeAmount.Value = 0;
            this.moneyEdit_CashSaleAdjustedInvoiceTotal.Value = this.ExpectedCashSaleTotal();
            this.moneyEdit_ExpectedInvoiceTotal.Value = this.ExpectedCashSaleTotal();
            if (selectedValue == enumPaymentMethod.Cash)
            {
                decimal adjustedTotal = this.moneyEdit_CashSaleAdjustedInvoiceTotal.DecimalValue;
                if (adjustedTotal > 0M)
                {
                    // Adding 0.04 and flooring to tenths rounds 12.36 up to 12.40 and 12.35 down
                    // to 12.30. The negative branch mirrors this, so -12.36 gives -12.40 and zero
                    // stays 0.
                    adjustedTotal = decimal.Floor((adjustedTotal + 0.04M) * 10M) / 10M;
                }
                else
                {
                    adjustedTotal = decimal.Ceiling((adjustedTotal - 0.04M) * 10M) / 10M;
                }
                this.moneyEdit_CashSaleAdjustedInvoiceTotal.Value = adjustedTotal;
                this.moneyEdit_AmountTendered.ReadOnly = false;
            }
            // For example, an adjusted total of 12.40 with a secondary payment of 5.00 leaves a
            // primary payment of 7.40.
            this.moneyEdit_PrimaryPaymentAmount.Value = this.moneyEdit_CashSaleAdjustedInvoiceTotal.DecimalValue - this.moneyEdit_SecondaryPaymentAmount.DecimalValue;
        }

        /// <summary>
        /// Recalculates the payment fields for the new method, then moves focus to the amount
        /// tendered for cash or to the cheque bank for a cheque.
        /// </summary>
        private void baseCombo_CashPaymentMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            SalesOrderDR orderDR = new SalesOrderDR(this.DataSet.Tables["SalesOrder"].Rows[0]);
            if (orderDR != null)
            {
                this.recalculateAndDisplayAmounts(orderDR);
                enumPaymentMethod selectedValue = (enumPaymentMethod) this.baseCombo_CashSalePaymentMethod.SelectedValue;
                if (selectedValue == enumPaymentMethod.Cash)
                {
                    this.moneyEdit_AmountTendered.Focus();
                }
                if (selectedValue == enumPaymentMethod.Cheque)
                {
                    this.upperCaseEdit_ChequeBank.Focus();
                }
            }
        }

        /// <summary>
        /// The change is the amount tendered less the adjusted total, with the secondary payment
        /// added back. Tendering 10.00 against 12.40 with 5.00 paid another way gives 2.60 change.
        /// </summary>
        private void moneyEdit_AmountTendered_TextChanged_1(object sender, EventArgs e)
        {
            decimal change = (this.moneyEdit_AmountTendered.DecimalValue - this.moneyEdit_CashSaleAdjustedInvoiceTotal.DecimalValue) + this.moneyEdit_SecondaryPaymentAmount.DecimalValue;
            this.moneyEdit_ChangeAmount.DecimalValue = change;
        }

        /// <summary>
        /// For cash, leaving the tendered amount moves focus straight to the save, print invoice
        /// and record receipt button.
        /// </summary>
        private void moneyEdit_AmountTendered_Leave(object sender, EventArgs e)
        {
            enumPaymentMethod selectedValue = (enumPaymentMethod) this.baseCombo_CashSalePaymentMethod.SelectedValue;
            if (selectedValue == enumPaymentMethod.Cash)
            {
                this.button_SavePrintInvoiceRecordReceipt.Focus();
            }
        }

        /// <summary>
        /// Keeps the primary payment equal to the adjusted total less the secondary amount just
        /// entered.
        /// </summary>
        private void moneyEdit_SecondaryPaymentAmount_Leave(object sender, EventArgs e)
        {
            SalesOrderDR orderDR = new SalesOrderDR(this.DataSet.Tables["SalesOrder"].Rows[0]);
            if (orderDR != null)
            {
                this.moneyEdit_PrimaryPaymentAmount.DecimalValue = this.moneyEdit_CashSaleAdjustedInvoiceTotal.DecimalValue - this.moneyEdit_SecondaryPaymentAmount.DecimalValue;
            }
        }

        /// <summary>
        /// Saves the order, toggles its lock for the logged-on user, accepts the order, and closes
        /// the form without the normal close prompts. An exception at any step is shown and the
        /// form stays open. A lock or unlock refused after the save leaves the order saved but
        /// unchanged.
        /// </summary>
        private void button_LockOnOff_Click_1(object sender, EventArgs e)
        {
            try
            {
                this.SaveSalesOrderAndResetDataSources(false);
                SalesOrderDR orderDR = new SalesOrderDR(this.DataSet.Tables["SalesOrder"].Rows[0]);
                if (orderDR.LockedByStaff == 0)
                {
                    this.ConvertToLockedOrder(ClientApplicationManager.Instance.UserOid);
                }
                else
                {
                    this.ConvertToUnLockedOrder(ClientApplicationManager.Instance.UserOid);
                }
                this.HandleAccept();
                base.FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
                base.Close();
            }
            catch (Exception exception)
            {
                BaseForm.DisplayException(exception);
            }
        }

        /// <summary>
        /// Stamps the order row as locked by the logged-on staff member at the current time. It
        /// throws, naming the holder, when the order is already locked, and also throws when there
        /// is no user or the user is not staff. Only the in-memory row changes; the caller saves
        /// it.
        /// </summary>
        public void ConvertToLockedOrder(int user)
        {
            SalesOrderDR orderDR = new SalesOrderDR(this.DataSet.Tables["SalesOrder"].Rows[0]);
            if (orderDR.LockedByStaff != 0)
            {
                string sqlStatement = "EXEC sp_executesql N'Select Description from Staff where Oid = @Oid',N'@Oid int'," + orderDR.LockedByStaff;
                DataSet staffDataSet = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataSetFromSql(sqlStatement);
                throw new Exception("Sales order is already locked by " + HelperObject.ObjectToString(staffDataSet.Tables[0].Rows[0][0]));
            }
            if (user == 0)
            {
                throw new Exception("No logged on user.  Sales order has not been locked");
            }
            int staffOid = ClientApplicationManager.Instance.StaffOid;
            if (staffOid == 0)
            {
                throw new Exception("Logged on user is not a staff member.  Sales order has not been locked");
            }
            orderDR.LockedByStaff = staffOid;
            orderDR.LockedDateTime = DateTime.Now;
        }

        /// <summary>
        /// Clears the lock when the order is locked and the logged-on user is staff and allowed to
        /// unlock it. Allowed users are the staff member who locked it, a branch manager or branch
        /// administrator whose staff branch is the order's branch, or anyone with the director or
        /// owner role. Any other case throws, naming who holds the lock.
        /// </summary>
        public void ConvertToUnLockedOrder(int user)
        {
            SalesOrderDR orderDR = new SalesOrderDR(this.DataSet.Tables["SalesOrder"].Rows[0]);
            if (user == 0)
            {
                throw new Exception("No logged on user.  Sales order has not been unlocked");
            }
            if (orderDR.LockedByStaff == 0)
            {
                throw new Exception("Sales order is not unlocked");
            }
            int staffOid = ClientApplicationManager.Instance.StaffOid;
            if (staffOid == 0)
            {
                throw new Exception("Logged on user is not a staff member.  Sales order has not been unlocked");
            }
            bool mayUnlock = false;
            if (staffOid == orderDR.LockedByStaff)
            {
                mayUnlock = true;
            }
            DataSet staffDataSet = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataSetFromSql("EXEC sp_executesql N'Select S.Description, B.Oid as BranchOid, B.BranchName from Staff S left outer join Branch B\r\n\t\t\t\ton S.Branch = B.Oid where S.Oid =  @Oid',N'@Oid int'," + ClientApplicationManager.Instance.StaffOid);
            // The staff member's branch comes from the first row of the staff query. A staff
            // member with no branch yields no match against the order's branch, so the branch
            // roles do not apply.
            int staffBranchOid = HelperObject.ObjectToInt(staffDataSet.Tables[0].Rows[0]["BranchOid"]);
            DatabaseManagerDR databaseManagerDR = ClientApplicationManager.Instance.Factory.GetCommonService().GetDatabaseManagerDR();
            if (orderDR.Branch == staffBranchOid)
            {
                List<int> securityRoles = new List<int> {
                    databaseManagerDR.BranchManagerSecurityRole,
                    databaseManagerDR.BranchAdministratorSecurityRole
                };
                string matchedRole;
                if (ClientApplicationManager.Instance.DoesUserContainSecurityRole(securityRoles, out matchedRole))
                {
                    mayUnlock = true;
                }
            }
            if (ClientApplicationManager.Instance.DoesUserContainSecurityRole(databaseManagerDR.DirectorOwnerSecurityRole))
            {
                mayUnlock = true;
            }
            if (!mayUnlock)
            {
                string sqlStatement = "EXEC sp_executesql N'Select Description from Staff where Oid =  @Oid',N'@Oid int'," + orderDR.LockedByStaff;
                staffDataSet = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataSetFromSql(sqlStatement);
                throw new Exception(ClientApplicationManager.Instance.StaffDescription + " does not have authority to unlock a sales order created by " + HelperObject.ObjectToString(staffDataSet.Tables[0].Rows[0][0]));
            }
            orderDR.LockedByStaff = 0;
            // DateTime.MinValue together with a LockedByStaff of 0 marks the order as unlocked.
            orderDR.LockedDateTime = DateTime.MinValue;
        }
    }
}
