/*
 * Approves a supplier invoice by matching it against delivery notes that have not yet been
 * invoiced. The user picks a purchase order or a supplier, and the matching delivery notes load
 * into a grid. The selected notes are then copied into an editable set of invoice lines held in an
 * in-memory DataSet, and SetVariance recomputes the difference from the typed supplier total
 * whenever lines or the total change. Accepting validates the form, fills the invoice header,
 * works out local-currency unit costs and saves through PayableService, either as one invoice or
 * as one per delivery note. Separate sundry and quick invoices are saved afterwards. The
 * credit-request and dispute buttons save an over-billed invoice by adding a line for the
 * variance, and every save path needs the transfer step to have run first.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Edit form built on BaseEditForm, overriding its HandleAccept and HandleCancel and moving its
	/// inherited button_Accept and button_Cancel. All state between steps lives in the grids'
	/// DataSource tables and the three fields declared first.
	/// </summary>
	public class PayableApproveSupplierInvoiceEdit : BaseEditForm
	{
        /// <summary>
        /// Oid of the purchase order whose delivery notes are loaded. LoadAndSetInvoiceDetails
        /// compares the lookup against it, so leaving the lookup again with the same value does not
        /// reload and wipe the invoice lines. It is zeroed when loading by supplier and by
        /// ClearFormDetails.
        /// </summary>
        private int currentPurchaseOrder;
        /// <summary>
        /// Oid of the supplier account whose delivery notes are loaded, kept by the same rule as
        /// currentPurchaseOrder. Only one of the two is non-zero after a load.
        /// </summary>
        private int currentPayableAccount;
        /// <summary>
        /// Delivery note rows that were selected when the invoice lines were last built. It is null
        /// before the first transfer and again after ClearFormDetails. The first entry decides the
        /// purchase order, branch, payable account and currency for every save path, and
        /// HandleCancel treats a non-empty list as unsaved work.
        /// </summary>
        private System.Collections.ArrayList SelectedDeliveryNoteDataRows;
		/// <summary>
		/// Designer component container, released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private UpperCaseEdit upperCaseEdit_Additional;
        private SwitchEdit switchEdit_AddToStockCost;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Grid for the additional sundry lines on the second tab. It is bound lazily to the table
        /// made by CheckAndCreateDataTableForAdditionalInvoices, and on save its rows are grouped
        /// by payable account into separate sundry invoices.
        /// </summary>
        private Veldazo.DataGridViewBase dataGridViewBase_AdditionalInvoiceLines;
        private Veldazo.Button button_CreatePayableInvoiceAddLine;
        private Veldazo.MoneyEdit moneyEdit_Additional;
        private Veldazo.TaxLookUp taxLookUp_Additional;
        private Veldazo.GeneralLedgerAccountLookUp generalLedgerAccountLookUp_Additional;
        private Veldazo.PayableAccountLookUp payableAccountLookUp_Additional;
        /// <summary>
        /// Read-only display of the supplier total minus the summed including-tax line amounts, as
        /// written by SetVariance.
        /// </summary>
        private Veldazo.MoneyEdit moneyEdit_Variance;
        private Veldazo.DateEdit dateEdit_SupplierInvoiceDate;
        private Veldazo.MoneyEdit moneyEdit_SupplierInvoiceTotal;
        private Veldazo.UpperCaseEdit upperCaseEdit_SupplierInvoiceNo;
        private Veldazo.MemoEdit memoEdit_PurchaseOrderDetails;
        private Veldazo.PayableAccountLookUp payableAccountLookUp1;
        private Veldazo.PurchaseOrderLookUp purchaseOrderLookUp1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Uninvoiced delivery notes for the chosen purchase order or supplier. Load turns on
        /// multi-select so that several notes can go into one invoice.
        /// </summary>
        private Veldazo.DataGridViewBase dataGridViewBase_DeliveryNotes;
        private Veldazo.Button button_MakeInvoice;
        /// <summary>
        /// Working invoice lines. Its DataSource table sits inside a DataSet that also holds the
        /// single-row PayableInvoice header, and the save paths reach the header through the
        /// table's DataSet property.
        /// </summary>
        private Veldazo.DataGridViewBase dataGridViewBase_InvoiceLines;
        private Veldazo.Button button_CreateCreditForVariance;
        private Veldazo.Button button_ReviewPO;
        private Veldazo.Button button_ViewSupplierContracts;
        private Veldazo.Button button_EditPurchaseOrder;
        private Veldazo.Button button_EditStock;
        private System.Windows.Forms.Label label7;
        private Veldazo.MemoEdit memoEdit_CreditRequestReason;
        private Veldazo.Button button_AllocateFreight;
        private Veldazo.MoneyEdit moneyEdit_FreightToAdd;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Sales orders that share allocations with the loaded purchase order. Double-clicking a
        /// row opens that sales order.
        /// </summary>
        private Veldazo.DataGridViewBase dataGridViewBase_SalesOrders;
        private Veldazo.Button button_DeletePayableInvoiceAddLine;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Veldazo.Button button_AddFreight;
		private System.Windows.Forms.DataGridViewTextBoxColumn colEnteredDateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colClientName;
        private MemoEdit memoEdit_InternalNotes;
        private System.Windows.Forms.GroupBox groupBox1;
        private MoneyEdit moneyEdit_TotalExtraExclusive;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        /// <summary>
        /// Second quick invoice set; the fields with suffix 1 below form the first set. Each set
        /// becomes its own sundry invoice with up to three lines. The Total fields are read-only
        /// and are recomputed by moneyEdit_QuickInvoiceAmount_Leave.
        /// </summary>
        private MoneyEdit moneyEdit_QuickInvoiceTotal2;
        private MoneyEdit moneyEdit_QuickInvoiceCustoms2;
        private MoneyEdit moneyEdit_QuickInvoiceGST2;
        private MoneyEdit moneyEdit_QuickInvoiceFreight2;
        private DateEdit dateEdit_QuickInvoiceDate2;
        private PayableAccountLookUp payableAccountLookUp_QuickInvoice2;
        private UpperCaseEdit upperCaseEdit_QuickInvoiceNo2;
        private MoneyEdit moneyEdit_QuickInvoiceTotal1;
        private MoneyEdit moneyEdit_QuickInvoiceCustoms1;
        private MoneyEdit moneyEdit_QuickInvoiceGST1;
        private MoneyEdit moneyEdit_QuickInvoiceFreight1;
        private DateEdit dateEdit_QuickInvoiceDate1;
        private System.Windows.Forms.Label label22;
        private PayableAccountLookUp payableAccountLookUp_QuickInvoice1;
        private UpperCaseEdit upperCaseEdit_QuickInvoiceNo1;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column25;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column24;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
		private Veldazo.Button button_EditHighlightedPOLine;
		private MoneyEdit moneyEdit_TotalIncludingTax;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private MoneyEdit moneyEdit_TotalExcludingTax;
		private Veldazo.Button button_AcceptInvoiceAndAddDisputedAmount;
		private Veldazo.Button button_Sold;
		private Veldazo.Button button_Bought;
		private Veldazo.Button button_Checked;
		private System.Windows.Forms.DataGridViewCheckBoxColumn Column14;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column28;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column26;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column16;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column17;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column18;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column19;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column20;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column21;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column22;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column23;
        /// <summary>
        /// Optional due date for quick invoice set 1. DateTime.MinValue means it is blank, and only
        /// a non-blank value is compared with the set's invoice date.
        /// </summary>
        private DateEdit dateEdit_QuickInvoiceOverrideDueDate1;
        private System.Windows.Forms.Label label25;
        private DateEdit dateEdit_QuickInvoiceOverrideDueDate2;

		/// <summary>
		/// Runs the security role check against the payable manager's
		/// ApprovePayableInvoiceSecurityRole before the form is used. The check is skipped while
		/// DesignMode is true, so the service factory is not touched in that case.
		/// </summary>
		public PayableApproveSupplierInvoiceEdit()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            if (!DesignMode)
            {
                PayableService service = ClientApplicationManager.Instance.Factory.GetPayableService();
                PayableManagerDR payableManagerDR = service.GetPayableManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(payableManagerDR.ApprovePayableInvoiceSecurityRole);
            }
		}

        /// <summary>
        /// Used for autmatching to set the fields
        /// </summary>
        /// <param name="purchaseOrderOid"></param>
        /// <param name="invoiceDate"></param>
        /// <param name="invoiceAmount"></param>
        public void SetDetailsFromAutoMatch(int purchaseOrderOid, DateTime invoiceDate, decimal invoiceAmount, string supplierReference)
        {
            // Fills the header fields from an automatic match but loads no delivery notes itself.
            // Loading happens in purchaseOrderLookUp1_Leave once focus leaves the lookup that is
            // focused at the end.
            this.purchaseOrderLookUp1.IntValue = purchaseOrderOid;
            this.dateEdit_SupplierInvoiceDate.DateTimeValue = invoiceDate;
            this.moneyEdit_SupplierInvoiceTotal.DecimalValue = invoiceAmount;
            // The reference typed here is later overwritten by
            // TransferSelectedDeliveryNotesIntoInvoiceLines, which copies each selected note's
            // supplier delivery note number into this box.
            this.upperCaseEdit_SupplierInvoiceNo.Text = supplierReference;
            this.purchaseOrderLookUp1.Focus();
        }

        #region PayableApprovePurchaseInvoice_Load
        /// <summary>
        /// Sets up the grids and adds the invoice-line context menu. Only the delivery notes grid
        /// is made multi-select, because it alone feeds a batch of rows into the transfer.
        /// </summary>
        private void PayableApproveSupplierInvoiceEdit_Load(object sender, System.EventArgs e)
        {
            this.MoveCancelAndAcceptButton();
            // Any purchase order chosen through this lookup's browse is flagged so that its status
            // is set to not completed, as the property name states for the lookup control.
            this.purchaseOrderLookUp1.BrowseShouldSetStatusToNotCompleted = true;
            this.dataGridViewBase_AdditionalInvoiceLines.SetDefaultsForADataGridView();
            this.dataGridViewBase_DeliveryNotes.SetDefaultsForADataGridView();
            this.dataGridViewBase_DeliveryNotes.MultiSelect = true;
            this.dataGridViewBase_InvoiceLines.SetDefaultsForADataGridView();
            this.dataGridViewBase_SalesOrders.SetDefaultsForADataGridView();

            // Every item below acts on the highlighted invoice line, and each shortcut key is
            // registered on the menu item so it works from the grid.
            ContextMenuStrip contextMenuStrip = DataGridViewBase.GetContextMenuStripForADataGridView(this.dataGridViewBase_InvoiceLines);
            contextMenuStrip.Items.Add(new ToolStripMenuItem("Add Extra Payable Invoice Line", Image.Add, new EventHandler(HandleAddEventInvoiceLine), Keys.F8));
            contextMenuStrip.Items.Add(new ToolStripMenuItem("Edit Highlighted Invoice Line (This will update the D/N Quantity, P/O line price and discount values when saved)", Image.Edit, new EventHandler(HandleEditEventInvoiceLine), Keys.F12));
            contextMenuStrip.Items.Add(new ToolStripMenuItem("Delete Highlghted Invoice Line (This will not update D/N Quantity. If receipted in error then edit line and set quantity to zero)", Image.Clear, new EventHandler(HandleDeleteEventInvoiceLine), Keys.F9 | Keys.Shift));
            contextMenuStrip.Items.Add(new ToolStripMenuItem("Checked On/Off", Image.Clear, new EventHandler(HandleCheckedEvent), Keys.Space | Keys.Alt));
            contextMenuStrip.Items.Add(new ToolStripMenuItem("Bought", Image.Clear, new EventHandler(HandleBoughtEvent), Keys.B | Keys.Alt));
            contextMenuStrip.Items.Add(new ToolStripMenuItem("Sold", Image.Clear, new EventHandler(HandleSoldEvent), Keys.O | Keys.Alt));
            contextMenuStrip.Items.Add(new ToolStripMenuItem("Edit Stock", Image.Clear, new EventHandler(HandleStockEditEvent), Keys.S | Keys.Alt));
            contextMenuStrip.Items.Add(new ToolStripMenuItem("Edit Purchase Order Line", Image.Edit, new EventHandler(HandleEditEventPOLine), Keys.L | Keys.Alt));
            contextMenuStrip.Items.Add(new ToolStripMenuItem("View Payable Contracts", Image.Edit, new EventHandler(HandleViewContractEvent), Keys.V | Keys.Alt));
        }
        /// <summary>
        /// These event handlers only forward to the Handle methods, which catch their own
        /// exceptions and show the message in the status strip.
        /// </summary>
        private void HandleAddEventInvoiceLine(object sender, System.EventArgs e)
        {
            HandleAddInvoiceLine();
        }

        private void HandleEditEventInvoiceLine(object sender, System.EventArgs e)
        {
            HandleEditInvoiceLine();
        }

        private void HandleDeleteEventInvoiceLine(object sender, System.EventArgs e)
        {
            this.HandleDeleteInvoiceLine();
        }

        private void HandleEditEventPOLine(object sender, EventArgs e)
        {
            HandleEditPOLine();
        }

        private void HandleCheckedEvent(object sender, System.EventArgs e)
        {
            this.HandleChecked();
        }

        private void HandleBoughtEvent(object sender, System.EventArgs e)
        {
            this.HandleBought();
        }

        private void HandleSoldEvent(object sender, System.EventArgs e)
        {
            this.HandleSold();
        }

        private void HandleStockEditEvent(object sender, EventArgs e)
        {
            HandleStockEdit();
        }
        private void HandleViewContractEvent(object sender, EventArgs e)
        {
            HandleViewContract();
        }

        /// <summary>
        /// Called by PayableInvoiceLineEdit when a new or edited line is accepted. That editor is
        /// shown modeless, so it can be accepted after this form has closed, and the IsDisposed
        /// guard stops the callback from touching disposed grids.
        /// </summary>
        private void AcceptCallbackInvoiceLine(object objRow)
        {
            if (this.IsDisposed)
                return; 

            System.Data.DataRow editRow = objRow as System.Data.DataRow;

            // Scrolls the grid to the accepted row and then refreshes the variance and totals,
            // because the line amounts may have changed.
            dataGridViewBase_InvoiceLines.SetRowVisibleInDataGridView(editRow);
            this.SetVariance();
        }

        /// <summary>
        /// Callback to remove the dummy row that was added as a template
        /// </summary>
        /// <param name="objRow"></param>
        private void CancelAddCallbackInvoiceLine(object objRow)
        {
            // Cancel callback for a line added by HandleAddInvoiceLine. HandleEditInvoiceLine sets
            // no cancel handler, so an existing row is never removed through this path.
            if (this.IsDisposed)
                return; 

            DataTable dataTable = this.dataGridViewBase_InvoiceLines.DataSource as DataTable;
            // Removes the row outright instead of marking it deleted, so it leaves no trace in the
            // DataSet that is saved.
            dataTable.Rows.Remove(objRow as DataRow);
        }

        /// <summary>
        /// This method adds an invoice line based on the first selected delivery note
        /// </summary>
        private void HandleAddInvoiceLine()
        {
            // Any failure is turned into a status-strip message, and no row is added when the
            // failure happens before the NewRow call.
            try
            {
                PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
                AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();

                // Zero means not yet known. The inner try swallows every failure, such as a null
                // or empty selection list or a missing purchase order, and leaves the value at
                // zero so that the supplier lookup is tried next.
                int payableAccountOid = 0;
                try
                {
                    DeliveryNoteDR deliveryNoteDR = new DeliveryNoteDR(this.SelectedDeliveryNoteDataRows[0] as System.Data.DataRow);
                    System.Data.DataSet dataSet = payableService.GetPurchaseOrderDataSet(deliveryNoteDR.PurchaseOrder);
                    PurchaseOrderDR purchaseOrderDR = new PurchaseOrderDR(dataSet);
                    payableAccountOid = purchaseOrderDR.PayableAccount;
                }
                catch
                {
                }
                if (payableAccountOid == 0)
                {
                    payableAccountOid = this.payableAccountLookUp1.IntValue;
                }
                // No account from either the first selected note or the supplier lookup, so there
                // is no default tax to start the line from.
                if (payableAccountOid == 0)
                    throw new Exception("Payable Account not set up");

                System.Data.DataSet accountDataSet = accountService.GetAccountDataSet(payableAccountOid);
                AccountDR accountDR = new AccountDR(accountDataSet);
                // The default tax comes from the first row of the account dataset's V7Tax table.
                // An account without such a row throws an index error, which is reported by the
                // outer catch.
                DataTable dataTable = accountDataSet.Tables["V7Tax"];
                TaxDR taxDR = new TaxDR(dataTable.Rows[0]);

                DataTable payableInvoiceLineDT = this.dataGridViewBase_InvoiceLines.DataSource as DataTable;
                // The DataSource is only set by TransferSelectedDeliveryNotesIntoInvoiceLines, so
                // a line cannot be added before delivery notes have been transferred.
                if (payableInvoiceLineDT == null)
                    throw new Exception("Delivery Note must be selected before details can be added");

                // The row is added to the table before the editor opens so that the grid shows it
                // at once. Cancelling the editor then removes it through
                // CancelAddCallbackInvoiceLine.
                System.Data.DataRow dataRow = payableInvoiceLineDT.NewRow();
                payableInvoiceLineDT.Rows.Add(dataRow);
                PayableInvoiceLineDR payableInvoiceLineDR = new PayableInvoiceLineDR(dataRow);
                payableInvoiceLineDR.SetTax(taxDR);
                // Transferred lines get 10, 20, 30 and so on, so a sort order of 100000 places
                // manually added lines after them, for up to 9999 transferred lines.
                payableInvoiceLineDR.SortOrder = 100000;

                // Shown modeless under the same MDI parent, so more than one line editor can be
                // open at a time. Each one reports back through the callbacks set here.
                PayableInvoiceLineEdit payableInvoiceLineEdit = new PayableInvoiceLineEdit();
                payableInvoiceLineEdit.MdiParent = this.MdiParent;
                payableInvoiceLineEdit.DataRowPassed = dataRow;
                payableInvoiceLineEdit.CancelHandler = new Callback(this.CancelAddCallbackInvoiceLine);
                payableInvoiceLineEdit.AcceptHandler = new Callback(this.AcceptCallbackInvoiceLine);
                payableInvoiceLineEdit.StartPosition = FormStartPosition.CenterScreen;
                payableInvoiceLineEdit.Show();

            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }
        private void HandleEditPOLine()
        {
            try
            {
                // Edits the purchase order line behind the highlighted invoice line and saves the
                // whole purchase order. The matching invoice lines are refreshed through
                // AcceptCallbackPurchaseOrderLineEdit.
                System.Data.DataRow dataRow = this.dataGridViewBase_InvoiceLines.GetHighlightedDataRowFromDataGridView();
                // Lines without a delivery note line, such as added freight, manual lines or
                // credit-request lines, read as zero here and are refused.
                int purchaseOrderLineOid = HelperObject.ObjectToInt(dataRow["DeliveryNoteLinePurchaseOrderLine"]);
                if (purchaseOrderLineOid == 0)
                    throw new Exception("Purchase Order Line not found to edit");

                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                // Finds the owning purchase order with a one-column query. An Oid with no row
                // leaves the table empty, and Rows[0] then throws an error that the catch reports.
                string sql = "SELECT PurchaseOrder FROM PurchaseOrderLine where Oid = " + purchaseOrderLineOid;
                DataTable dataTable = commonService.GetDataTableFromSql(sql);


                int purchaseOrderOid = HelperObject.ObjectToInt(dataTable.Rows[0][0]);

                PayableService service = ClientApplicationManager.Instance.Factory.GetPayableService();
                DataSet dataSet = service.GetPurchaseOrderDataSet(purchaseOrderOid);
                DataTable purchaseOrderLineDT = dataSet.Tables["PurchaseOrderLine"];
                DataRow dataRow2 = null;
                // Scans the purchase order's lines for the Oid and skips deleted rows, because
                // reading fields of a row in the Deleted state throws.
                foreach (DataRow lineRow in purchaseOrderLineDT.Rows)
                {
                    if (lineRow.RowState != DataRowState.Deleted)
                    {
                        PurchaseOrderLineDR purchaseOrderLineDR = new PurchaseOrderLineDR(lineRow);
                        if (purchaseOrderLineDR.Oid == purchaseOrderLineOid)
                        {
                            dataRow2 = lineRow;
                            break;
                        }
                    }
                }
                if(dataRow2 == null)
                    throw new Exception("Purchase Order Line not found to edit");


                PurchaseOrderLineEdit purchaseOrderLineEdit = new PurchaseOrderLineEdit();
                purchaseOrderLineEdit.DataRowPassed = dataRow2;
                // The editor gets the allocation table from the same DataSet, so allocation
                // changes are saved together with the line by SetPurchaseOrderDataSet below.
                purchaseOrderLineEdit.PurchaseOrderLineAllocationDT = dataSet.Tables["PurchaseOrderLineAllocation"];
                purchaseOrderLineEdit.AcceptHandler = new Callback(this.AcceptCallbackPurchaseOrderLineEdit);
                purchaseOrderLineEdit.StartPosition = FormStartPosition.CenterScreen;
                purchaseOrderLineEdit.ShowDialog();		//ShowDialog to stop multiple clicks

                decimal originalQuantity = HelperObject.ObjectToDecimal(dataRow2["Quantity", DataRowVersion.Original]);
                decimal currentQuantity = HelperObject.ObjectToDecimal(dataRow2["Quantity"]);

                // Saves the purchase order DataSet once the dialog has closed, whether it was
                // accepted or cancelled.
                service.SetPurchaseOrderDataSet(dataSet);
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }

        }
        /// <summary>
        /// Opens the last-bought history for the highlighted line's stock item. Lines without stock
        /// are refused with a message, because the history is keyed on the stock Oid.
        /// </summary>
        private void HandleBought()
        {
            try
            {
                System.Data.DataRow highlightedDataRow = this.dataGridViewBase_InvoiceLines.GetHighlightedDataRowFromDataGridView();
                PayableInvoiceLineDR payableInvoiceLineDR = new PayableInvoiceLineDR(highlightedDataRow);
                int stockOid = payableInvoiceLineDR.Stock;
                if (stockOid == 0)
                    throw new Exception("Stock details not entered.  Cannot display bought details");

                StockLastBoughtForm stockLastBoughtForm = new StockLastBoughtForm(stockOid);
                stockLastBoughtForm.ShowDialog();

            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }
        /// <summary>
        /// Flips the Checked column that the transfer step adds to the invoice line table. It
        /// serves as the user's tick mark; nothing else in this form reads it apart from this
        /// toggle and the bound grid column.
        /// </summary>
        private void HandleChecked()
        {
            try
            {
                System.Data.DataRow highlightedDataRow = this.dataGridViewBase_InvoiceLines.GetHighlightedDataRowFromDataGridView();
                bool Checked = HelperObject.ObjectToBool(highlightedDataRow["Checked"]);
                if (Checked)
                {
                    highlightedDataRow["Checked"] = false;
                }
                else
                {
                    highlightedDataRow["Checked"] = true;
                }

            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }


        /// <summary>
        /// Same pattern as HandleBought, showing last-sold history for the line's stock item
        /// instead. It refuses lines where Stock is zero.
        /// </summary>
        private void HandleSold()
        {
            try
            {
                System.Data.DataRow highlightedDataRow = this.dataGridViewBase_InvoiceLines.GetHighlightedDataRowFromDataGridView();
                PayableInvoiceLineDR payableInvoiceLineDR = new PayableInvoiceLineDR(highlightedDataRow);
                int stockOid = payableInvoiceLineDR.Stock;
                if (stockOid == 0)
                    throw new Exception("Stock details not entered.  Cannot display sold details");

                StockLastSoldForm stockLastSoldForm = new StockLastSoldForm(stockOid);
                stockLastSoldForm.ShowDialog();

            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }
        /// <summary>
        /// Opens a modeless StockEdit with the stock dataset loaded using all eight include flags
        /// set to true. Unlike Bought and Sold there is no zero-stock guard, so a line without
        /// stock passes Oid 0 to the stock service.
        /// </summary>
        private void HandleStockEdit()
        {
            try
            {
                System.Data.DataRow highlightedDataRow = this.dataGridViewBase_InvoiceLines.GetHighlightedDataRowFromDataGridView();
                PayableInvoiceLineDR payableInvoiceLineDR = new PayableInvoiceLineDR(highlightedDataRow);
                int stockOid = payableInvoiceLineDR.Stock;

                StockService service = ClientApplicationManager.Instance.Factory.GetStockService();
                DataSet dataSet = service.GetStockDataSet(true, stockOid, true, true, true, true, true, true, true, true);

                StockEdit stockEdit = new StockEdit();
                stockEdit.MdiParent = this.MdiParent;
                stockEdit.DataSet = dataSet;
                stockEdit.Show();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }


        /// <summary>
        /// Opens the contract selection dialog for the highlighted line's stock item. The stock Oid
        /// is zero for lines without stock.
        /// </summary>
        private void HandleViewContract()
        {
            try
            {
                System.Data.DataRow highlightedDataRow = this.dataGridViewBase_InvoiceLines.GetHighlightedDataRowFromDataGridView();
                PayableInvoiceLineDR payableInvoiceLineDR = new PayableInvoiceLineDR(highlightedDataRow);
                int stockOid = payableInvoiceLineDR.Stock;

                //We dont need to know the branch
                PayableContractSelectionForm payableContractSelectionForm = new PayableContractSelectionForm();
                payableContractSelectionForm.StockOid = stockOid;
                payableContractSelectionForm.BranchOid = 0;
                payableContractSelectionForm.StartPosition = FormStartPosition.CenterScreen;
                payableContractSelectionForm.ShowDialog();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }
        /// <summary>
        /// Opens the line editor on the existing row with only an accept handler. An accepted edit
        /// scrolls to the row and recomputes the variance through AcceptCallbackInvoiceLine.
        /// </summary>
        private void HandleEditInvoiceLine()
        {
            try
            {
                System.Data.DataRow DataRow = this.dataGridViewBase_InvoiceLines.GetHighlightedDataRowFromDataGridView();
                PayableInvoiceLineEdit payableInvoiceLineEdit = new PayableInvoiceLineEdit();
                payableInvoiceLineEdit.MdiParent = this.MdiParent;
                payableInvoiceLineEdit.DataRowPassed = DataRow;
                payableInvoiceLineEdit.AcceptHandler = new Callback(this.AcceptCallbackInvoiceLine);
                payableInvoiceLineEdit.StartPosition = FormStartPosition.CenterScreen;
                payableInvoiceLineEdit.Show();
            }

            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Deletes the highlighted invoice line from the working table. Delivery note quantities
        /// are left as they are.
        /// </summary>
        private void HandleDeleteInvoiceLine()
        {
            try
            {
                DataRow highlightedDataRow = this.dataGridViewBase_InvoiceLines.GetHighlightedDataRowFromDataGridView();
                // DataRow.Delete detaches a row that is still in the Added state, which covers
                // lines built by the transfer. Other rows stay in the table marked Deleted.
                highlightedDataRow.Delete();
            }

            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }

        }
        /// <summary>
        /// Runs when focus leaves the purchase order lookup. Both InHandleBrowse checks skip the
        /// load while the lookup's browse is in progress, so opening the browse list does not
        /// reload the grids.
        /// </summary>
        private void purchaseOrderLookUp1_Leave(object sender, EventArgs e)
        {
            if (!this.purchaseOrderLookUp1.InHandleBrowse)
            {
                try
                {
                    if (!this.purchaseOrderLookUp1.InHandleBrowse)
                    {
                        // A chosen purchase order clears the supplier lookup, so that
                        // LoadAndSetInvoiceDetails is driven by one selection only.
                        if (this.purchaseOrderLookUp1.IntValue != 0)
                        {
                            this.payableAccountLookUp1.IntValue = 0;
                        }
                        this.LoadAndSetInvoiceDetails();
                    }

                }
                catch (Exception ex)
                {
                    this.StatusStripText = ex.Message;
                }
            }
        }

        /// <summary>
        /// Mirror of purchaseOrderLookUp1_Leave: a chosen supplier clears the purchase order lookup
        /// before loading by account.
        /// </summary>
        private void payableAccountLookUp1_Leave(object sender, EventArgs e)
        {
            if (!this.payableAccountLookUp1.InHandleBrowse)
            {
                try
                {
                    if (!this.payableAccountLookUp1.InHandleBrowse)
                    {
                        if (this.payableAccountLookUp1.IntValue != 0)
                        {
                            this.purchaseOrderLookUp1.IntValue = 0;
                        }
                        this.LoadAndSetInvoiceDetails();
                    }

                }
                catch (Exception ex)
                {
                    this.StatusStripText = ex.Message;
                }
            }
        }

        /// <summary>
        /// Reloads the grids only when the chosen Oid differs from the one already loaded. For
        /// example, with purchase order 400 loaded, choosing 500 clears all four grids and both
        /// memos, sets currentPurchaseOrder to 500 and currentPayableAccount to 0, and loads 500's
        /// notes. Leaving the lookup again with 500 does nothing, so edited invoice lines survive.
        /// </summary>
        private void LoadAndSetInvoiceDetails()
        {
            int purchaseOrderOid = this.purchaseOrderLookUp1.IntValue;
            int payableAccountOid = this.payableAccountLookUp1.IntValue;
            if (purchaseOrderOid != 0 && purchaseOrderOid != this.currentPurchaseOrder)
            {
                this.dataGridViewBase_DeliveryNotes.DataSource = null;
                this.dataGridViewBase_InvoiceLines.DataSource = null;
                this.dataGridViewBase_SalesOrders.DataSource = null;
                this.dataGridViewBase_AdditionalInvoiceLines.DataSource = null;
                this.memoEdit_PurchaseOrderDetails.Text = "";
                this.memoEdit_InternalNotes.Text = "";
                this.currentPurchaseOrder = purchaseOrderOid;
                this.currentPayableAccount = 0;
                LoadDeliveryNotesGivenPurchaseOrder(purchaseOrderOid);
            }

            // Loading by supplier resets currentPurchaseOrder to zero, so a later return to a
            // purchase order always reloads.
            if (payableAccountOid != 0 && payableAccountOid != this.currentPayableAccount)
            {
                this.dataGridViewBase_DeliveryNotes.DataSource = null;
                this.dataGridViewBase_InvoiceLines.DataSource = null;
                this.dataGridViewBase_SalesOrders.DataSource = null;
                this.dataGridViewBase_AdditionalInvoiceLines.DataSource = null;
                this.memoEdit_PurchaseOrderDetails.Text = "";
                this.memoEdit_InternalNotes.Text = "";
                this.currentPurchaseOrder = 0;
                this.currentPayableAccount = payableAccountOid;
                LoadDeliveryNotesGivenPayableAccount(payableAccountOid);
            }

            // With both lookups empty the grids and memos are cleared, but the current Oid fields
            // keep their values.
            if (purchaseOrderOid == 0 && payableAccountOid == 0)
            {
                this.dataGridViewBase_DeliveryNotes.DataSource = null;
                this.dataGridViewBase_InvoiceLines.DataSource = null;
                this.dataGridViewBase_SalesOrders.DataSource = null;
                this.dataGridViewBase_AdditionalInvoiceLines.DataSource = null;
                this.memoEdit_PurchaseOrderDetails.Text = "";
                this.memoEdit_InternalNotes.Text = "";
            }

            try
            {
                // Each reload above sets the invoice DataSource to null. When the reload yields
                // exactly one delivery note row, that note is transferred at once so the user can
                // go straight to the invoice number. Failures here are ignored, and the user can
                // still press the button.
                if (this.dataGridViewBase_DeliveryNotes.RowCount == 1
                    && this.dataGridViewBase_InvoiceLines.DataSource == null)
                {
                    this.TransferSelectedDeliveryNotesIntoInvoiceLines();
                    this.SetVariance();
                    this.upperCaseEdit_SupplierInvoiceNo.Focus();

                }
            }
            catch
            {
                //Ignore
            }
        }


        /// <summary>
        /// Loads the uninvoiced delivery notes of one purchase order, then shows that order's
        /// supplier details and linked sales orders.
        /// </summary>
        private void LoadDeliveryNotesGivenPurchaseOrder(int purchaseOrderOid)
        {
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            if (purchaseOrderOid != 0)
            {
                // Selects delivery notes with no PayableInvoice set, in Oid order. The inner joins
                // to Staff drop any note whose receiving staff or purchase order staff does not
                // resolve. COALESCE shows the note's own branch and falls back to the purchase
                // order's branch.
                string sql =
                    "SELECT DeliveryNote.*, ";
                sql += " PurchaseOrder.Code as PurchaseOrderCode, ";
                sql += " COALESCE(DeliveryNoteBranch.Code, PurchaseOrderBranch.Code) as BranchCode, ";
                sql += " POStaff.Code as StaffCode, ";
                sql += " DStaff.Code as ReceivedInByStaffCode, ";
                sql += " DStaff.Description as ReceivedInByStaffDescription ";
                sql += " FROM DeliveryNote ";
                sql += " INNER JOIN PurchaseOrder on PurchaseOrder.Oid = DeliveryNote.PurchaseOrder ";
                sql += " LEFT JOIN Branch DeliveryNoteBranch on DeliveryNoteBranch.Oid = DeliveryNote.Branch ";
                sql += " LEFT JOIN Branch PurchaseOrderBranch on PurchaseOrderBranch.Oid = PurchaseOrder.Branch ";
                sql += " INNER JOIN Staff DStaff on DStaff.Oid = DeliveryNote.ReceivedInByStaff ";
                sql += " INNER JOIN Staff POStaff on POStaff.Oid = PurchaseOrder.Staff ";
                sql += " WHERE DeliveryNote.OID is not null ";
                sql += " AND DeliveryNote.PurchaseOrder = " + purchaseOrderOid;
                sql += " AND DeliveryNote.PayableInvoice is NULL ";
                sql += " ORDER BY DeliveryNote.Oid ";

                System.Data.DataSet dataSet = commonService.GetDataSetFromSql(sql);

                SetDeliveryNoteTotalsAndAssignToGrid(dataSet);
                SetPurchaseOrderDetails(purchaseOrderOid);
            }
        }

        /// <summary>
        /// Adds the three non-database amount columns and fills them for each note from its own
        /// delivery note dataset. This makes one service call per row, so a supplier with many open
        /// notes means as many calls.
        /// </summary>
        private void SetDeliveryNoteTotalsAndAssignToGrid(DataSet dataSet)
        {
            PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();

            /**********************************************
             * Get Delivery Note Totals from Delivery Notes
             **********************************************/
            DataTable dataTable = dataSet.Tables[0];
            // The amount columns are not part of the query result, so they must exist before the
            // loop writes to them. The grid's Expected Excluding and Including Tax columns bind to
            // them.
            DeliveryNoteDR.AddNonDBColumnsToTable(dataTable);
            foreach (System.Data.DataRow dataRow in dataTable.Rows)
            {
                DeliveryNoteDR deliveryNoteDR = new DeliveryNoteDR(dataRow);
                System.Data.DataSet dataSet2 = payableService.GetDeliveryNoteDataSet(deliveryNoteDR.Oid);
                deliveryNoteDR.Row["ExcludingTaxAmount"] = dataSet2.Tables[0].Rows[0]["ExcludingTaxAmount"];
                deliveryNoteDR.Row["TotalTaxAmount"] = dataSet2.Tables[0].Rows[0]["TotalTaxAmount"];
                deliveryNoteDR.Row["IncludingTaxAmount"] = dataSet2.Tables[0].Rows[0]["IncludingTaxAmount"];
            }

            // Binding happens only after every row has its amounts, so the grid never shows a
            // partly filled table.
            this.dataGridViewBase_DeliveryNotes.DataSource = dataTable;
        }

        /// <summary>
        /// Fills the read-only memos from the purchase order. The details text is the supplier
        /// entity description, then the account description, then every supplier delivery note
        /// number in the order dataset's DeliveryNote table, with two spaces before each number.
        /// </summary>
        private void SetPurchaseOrderDetails(int purchaseOrderOid)
        {
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
            AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();

            System.Data.DataSet dataSet = payableService.GetPurchaseOrderDataSet(purchaseOrderOid);
            DataTable deliveryNoteDT = dataSet.Tables["DeliveryNote"];

            PurchaseOrderDR purchaseOrderDR = new PurchaseOrderDR(dataSet);

            System.Data.DataSet dataSet2 = accountService.GetAccountDataSet(purchaseOrderDR.PayableAccount);
            AccountDR accountDR = new AccountDR(dataSet2);

            System.Data.DataSet dataSet5 = commonService.GetEntityDataSet(false, accountDR.MainEntity, false, false, false, false, false, false, false, false);
            EntityDR entityDR = new EntityDR(dataSet5);

            // Example: entity description NORTH and account description MAIN with notes D1 and D2
            // give "NORTH MAIN  D1  D2".
            string details = entityDR.Description + " " + accountDR.Description;

            foreach (DataRow dataRow in deliveryNoteDT.Rows)
            {
                DeliveryNoteDR deliveryNoteDR = new DeliveryNoteDR(dataRow);
                details = details + "  " + deliveryNoteDR.SupplierDeliveryNote;
            }
            this.memoEdit_PurchaseOrderDetails.Text = details;
            this.memoEdit_InternalNotes.Text = purchaseOrderDR.InternalNotes;


            this.LoadSalesOrderGridFromPurchaseOrder(purchaseOrderDR.Oid);
        }

        /// <summary>
        /// Lists the sales orders with lines allocated to this purchase order's lines through
        /// PurchaseOrderLineAllocation. DISTINCT collapses a sales order that has several allocated
        /// lines into one row, and ISNULL keeps the client name when the entity or account
        /// description is missing.
        /// </summary>
        private void LoadSalesOrderGridFromPurchaseOrder(int purchaseOrderOid)
        {
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

            string sql = 
            @"SELECT distinct SO.Code,SO.OID
				,SO.EnteredDateTime
				,ISNULL(E.Description,'') +' '+ isnull(A.Description,'') as ClientName
				,SO.ClientOrderNo
				FROM SalesOrder SO inner join SalesOrderLine SOL on SO.OID = SOL.SalesOrder
				inner join Account A on SO.ReceivableAccount = A.OID
				inner join Entity E on A.MainEntity = E.OID
				inner join PurchaseOrderLineAllocation POLA On SOL.OID = POLA.SalesOrderLine
				inner join PurchaseOrderLine POL on POLA.PurchaseOrderLine = POL.OID
				inner join PurchaseOrder PO on POL.PurchaseOrder = PO.OID
				WHERE PO.OID = " + purchaseOrderOid;
            DataTable dataTable = commonService.GetDataTableFromSql(sql);
            
            this.dataGridViewBase_SalesOrders.DataSource = dataTable;
        }


        /// <summary>
        /// Same query as LoadDeliveryNotesGivenPurchaseOrder but filtered on the purchase order's
        /// payable account, so notes from several orders of one supplier appear together. The
        /// details memo and sales orders grid are not filled, because both need a single purchase
        /// order.
        /// </summary>
        private void LoadDeliveryNotesGivenPayableAccount(int payableAccountOid)
        {
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            if (payableAccountOid != 0)
            {
                string sql =
                    "SELECT DeliveryNote.*, ";
                sql += " PurchaseOrder.Code as PurchaseOrderCode, ";
                sql += " COALESCE(DeliveryNoteBranch.Code, PurchaseOrderBranch.Code) as BranchCode, ";
                sql += " POStaff.Code as StaffCode, ";
                sql += " DStaff.Code as ReceivedInByStaffCode, ";
                sql += " DStaff.Description as ReceivedInByStaffDescription ";
                sql += " FROM DeliveryNote ";
                sql += " INNER JOIN PurchaseOrder on PurchaseOrder.Oid = DeliveryNote.PurchaseOrder ";
                sql += " LEFT JOIN Branch DeliveryNoteBranch on DeliveryNoteBranch.Oid = DeliveryNote.Branch ";
                sql += " LEFT JOIN Branch PurchaseOrderBranch on PurchaseOrderBranch.Oid = PurchaseOrder.Branch ";
                sql += " INNER JOIN Staff DStaff on DStaff.Oid = DeliveryNote.ReceivedInByStaff ";
                sql += " INNER JOIN Staff POStaff on POStaff.Oid = PurchaseOrder.Staff ";
                sql += " WHERE DeliveryNote.OID is not null ";
                sql += " AND PurchaseOrder.PayableAccount = " + payableAccountOid;
                sql += " AND DeliveryNote.PayableInvoice is NULL ";
                sql += " ORDER BY DeliveryNote.Oid ";

                System.Data.DataSet dataSet = commonService.GetDataSetFromSql(sql);

                SetDeliveryNoteTotalsAndAssignToGrid(dataSet);
            }
        }
       
        /// <summary>
        /// Button route into the transfer. It rebuilds the invoice lines from the current grid
        /// selection and recomputes the variance.
        /// </summary>
        private void button_MakeInvoice_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.TransferSelectedDeliveryNotesIntoInvoiceLines();
                this.SetVariance();
                this.upperCaseEdit_SupplierInvoiceNo.Focus();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Builds a fresh invoice DataSet from the selected delivery notes and binds its line table
        /// to the invoice grid. Any previous lines, including edits, added freight and credit
        /// lines, are discarded. The additional invoice table is left untouched.
        /// </summary>
        private void TransferSelectedDeliveryNotesIntoInvoiceLines()
        {
            PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
            StockManagerDR stockManagerDR = stockService.GetStockManagerDR();

            TaxDR taxDR = null;
            PurchaseOrderDR purchaseOrderDR = null;

            /************************************************************************
            * Create a Payable Invoice and Payable Invoice Line with a single line *
            *************************************************************************/
            System.Data.DataSet dataSet = new System.Data.DataSet();
            System.Data.DataTable dataTable1 = new System.Data.DataTable();
            dataTable1.TableName = "PayableInvoice";
            VeldazoDR.AddColumnsToTable(dataTable1, PayableInvoiceDR.DBColumnDefinitions);
            PayableInvoiceDR.AddNonDBColumnsToTable(dataTable1);
            dataSet.Tables.Add(dataTable1);

            System.Data.DataTable dataTable2 = new System.Data.DataTable();
            dataTable2.TableName = "PayableInvoiceLine";
            VeldazoDR.AddColumnsToTable(dataTable2, PayableInvoiceLineDR.DBColumnDefinitions);
            PayableInvoiceLineDR.AddNonDBColumnsToTable(dataTable2);
            // The Checked column is added only here and is used by HandleChecked and the grid's
            // Checked column.
            VeldazoDR.AddColumnToTable(dataTable2, "Checked", typeof(System.Boolean));
            dataSet.Tables.Add(dataTable2);

            // The single header row is filled later by populateInvoiceHeaderDetails, which reads
            // Rows[0] of this table.
            System.Data.DataRow dataRow1 = dataTable1.NewRow();
            dataTable1.Rows.Add(dataRow1);


            // The selection is copied into the field, and every later step uses this copy, not the
            // live grid selection. Selecting other notes afterwards has no effect until the
            // transfer runs again.
            this.SelectedDeliveryNoteDataRows = this.dataGridViewBase_DeliveryNotes.GetSelectedDataRows();
            // Runs across all selected notes, so two notes with two lines each get sort orders 10,
            // 20, 30 and 40.
            int sortOrder = 0;
            foreach (System.Data.DataRow dataRow in this.SelectedDeliveryNoteDataRows)
            {
                DeliveryNoteDR deliveryNoteDR = new DeliveryNoteDR(dataRow);
                System.Data.DataSet dataSet2 = payableService.GetDeliveryNoteDataSet(deliveryNoteDR.Oid);
                // The purchase order is fetched again only when the note belongs to a different
                // order than the previous one, which saves calls when several notes share an
                // order.
                if (purchaseOrderDR == null || purchaseOrderDR.Oid != deliveryNoteDR.PurchaseOrder)
                {
                    System.Data.DataSet dataSet3 = payableService.GetPurchaseOrderDataSet(deliveryNoteDR.PurchaseOrder);
                    purchaseOrderDR = new PurchaseOrderDR(dataSet3);
                }

                // Set once per note, so with several notes the invoice number box ends up holding
                // the last selected note's supplier number.
                this.upperCaseEdit_SupplierInvoiceNo.Text = deliveryNoteDR.SupplierDeliveryNote;
                foreach (System.Data.DataRow dataRow2 in dataSet2.Tables["DeliveryNoteLine"].Rows)
                {
                    DeliveryNoteLineDR deliveryNoteLineDR = new DeliveryNoteLineDR(dataRow2);

                    /***************************************************
                     * Transfer DeliveryNote INTO Supplier Invoice  *
                     ***************************************************/
                    DataRow dataRow3 = dataTable2.NewRow();
                    dataTable2.Rows.Add(dataRow3);
                    PayableInvoiceLineDR payableInvoiceLineDR = new PayableInvoiceLineDR(dataRow3);
                    payableInvoiceLineDR.SetDeliveryNoteLine(deliveryNoteLineDR);
                    payableInvoiceLineDR.OverrideBranch = deliveryNoteDR.Branch;
                    //We have already SELECTED the delivery note so any changes to line details such as stock qty, gl and/or description
                    //Are made PURELY on the supplier invoice - the delivery note should not change

                    DataSet dataSet3 = stockService.GetStockDataSet(false, deliveryNoteLineDR.Stock, true, true, false, false, false, false, false, false);
                    StockDR stockDR = new StockDR(dataSet3);
                    payableInvoiceLineDR.SetStock(stockDR);

                    //Change the description to be that found on the supplier delivery note line
                    payableInvoiceLineDR.Description = deliveryNoteLineDR.PurchaseOrderLineSupplierNotes;
                    // The description falls back to the stock item's full description, or to its
                    // first description line when the full text is longer than 255 characters,
                    // without checking the length of that first line.
                    if (string.IsNullOrEmpty(payableInvoiceLineDR.Description))
                    {
                        payableInvoiceLineDR.Description = stockDR.FullDescription;
                        if (payableInvoiceLineDR.Description.Length > 255) //PurchaseOrderLine description is maximum of 255 characters
                            payableInvoiceLineDR.Description = stockDR.DescriptionLineOne;
                    }
                    payableInvoiceLineDR.Quantity = deliveryNoteLineDR.Quantity;
                    payableInvoiceLineDR.Price = deliveryNoteLineDR.PurchaseOrderLinePrice;
                    payableInvoiceLineDR.DiscountPercent = deliveryNoteLineDR.PurchaseOrderLineDiscountPercent;
                    payableInvoiceLineDR.Rebate = deliveryNoteLineDR.PurchaseOrderLineRebate;
                    // The tax row is cached by Oid like the purchase order, so consecutive lines
                    // with the same purchase order tax reuse it.
                    if (taxDR == null || taxDR.Oid != deliveryNoteLineDR.PurchaseOrderLineTax)
                    {
                        System.Data.DataSet dataSet4 = commonService.GetTaxDataSet(false, deliveryNoteLineDR.PurchaseOrderLineTax);
                        taxDR = new TaxDR(dataSet4);
                    }
                    payableInvoiceLineDR.SetTax(taxDR);

                    // A purchases ledger override on the purchase order line wins. Otherwise the
                    // stock item's purchases account is resolved with the stock manager defaults.
                    if (deliveryNoteLineDR.PurchaseOrderLineOverridePurchasesGeneralLedgerAccount != 0)
                    {
                        payableInvoiceLineDR.GeneralLedgerAccount = deliveryNoteLineDR.PurchaseOrderLineOverridePurchasesGeneralLedgerAccount;
                    }
                    else
                    {
                        payableInvoiceLineDR.GeneralLedgerAccount =
                            StockDR.GetPurchasesGeneralLedgerAccount(dataSet3, stockManagerDR);
                    }
                    payableInvoiceLineDR.SetDeliveryNoteLine(deliveryNoteLineDR);

                    sortOrder += 10;
                    payableInvoiceLineDR.SortOrder = sortOrder;

                    // Every line takes the truck of its own note's purchase order, which with
                    // mixed orders can differ from line to line.
                    payableInvoiceLineDR.Truck = purchaseOrderDR.Truck;
                }

            }
            // Binding here is what makes the invoice line table the DataSource that every later
            // step reads.
            this.dataGridViewBase_InvoiceLines.DataSource = dataTable2;
        }

        /// <summary>
        /// Double-clicking the delivery notes grid does the same as the Make Invoice button.
        /// </summary>
        private void dataGridViewBase_DeliveryNotes_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                {
                    this.TransferSelectedDeliveryNotesIntoInvoiceLines();
                    this.SetVariance();
                    this.upperCaseEdit_SupplierInvoiceNo.Focus();
                }

            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }
        #endregion

        #region HandleCancel
        /// <summary>
        /// Asks before closing only when delivery notes have been transferred. No closes without
        /// saving, and Cancel keeps the form open. Yes returns HandleAccept's result, which in this
        /// form is false after a save as well as after a failure, so the form stays open with
        /// cleared fields.
        /// </summary>
        public override bool HandleCancel()
        {
            // ClearFormDetails sets the list to null, so closing right after a save shows no
            // prompt.
            if (this.SelectedDeliveryNoteDataRows != null && this.SelectedDeliveryNoteDataRows.Count > 0)
            {
                DialogResult dialogResult = MessageBox.Show("This invoice not approved or processed.\r\n\r\nApprove Invoice?", "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                if (dialogResult == DialogResult.Yes)
                {
                    if (this.HandleAccept())
                        return true;
                    else
                        return false;
                }
                if (dialogResult == DialogResult.Cancel)
                {
                    return false;
                }
                if (dialogResult == DialogResult.No)
                {
                    return true;
                }
            }
            return true;
        }

        #endregion

        #region HandleAccept

        #region CheckAllDetailsEntered
        /// <summary>
        /// Shared pre-save validation. A hard failure throws an exception whose message the caller
        /// shows. A return of false means the user chose at a prompt not to go on, and true means
        /// everything passed.
        /// </summary>
        private bool CheckAllDetailsEntered()
        {
            PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
            AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
            PayableManagerDR payableManagerDR = payableService.GetPayableManagerDR();

            DatabaseManagerDR databaseManagerDR = commonService.GetDatabaseManagerDR();


            DataTable dataTable = this.dataGridViewBase_InvoiceLines.DataSource as DataTable;
            //This check is here for a single delivery note that might have had the quantity invoiced set to 0
            if (dataTable == null || dataTable.Rows.Count == 0)
                throw new Exception("There are no invoice lines to create an invoice from or no delivery notes available");

            // monthBeginDate comes from HelperDate.GetMonthBeginDate on the payable manager's
            // month ending date, and it is the lower bound for every invoice date checked below.
            DateTime monthBeginDate = HelperDate.GetMonthBeginDate(payableManagerDR.MonthEndingDate);

            // DateTime.MinValue is the date edit's empty value. Future dates are refused as well.
            if (this.dateEdit_SupplierInvoiceDate.DateTimeValue == DateTime.MinValue
                || this.dateEdit_SupplierInvoiceDate.DateTimeValue > DateTime.Today)
                throw new Exception("The supplier invoice date must be entered and not greater than today");

            // A quick invoice set is checked only when at least one of its three amounts is
            // non-zero. Filled account or date fields with all-zero amounts pass unchecked and are
            // later skipped by CheckAndMakeQuickSundryInvoice.
            if (this.moneyEdit_QuickInvoiceFreight1.DecimalValue != (decimal)0 ||
                this.moneyEdit_QuickInvoiceGST1.DecimalValue != (decimal)0 ||
                this.moneyEdit_QuickInvoiceCustoms1.DecimalValue != (decimal)0)
            {
                if (this.dateEdit_QuickInvoiceDate1.DateTimeValue == DateTime.MinValue)
                    throw new Exception("Quick Invoice Date has not been entered");
                if (this.dateEdit_QuickInvoiceDate1.DateTimeValue < monthBeginDate)
                    throw new Exception("The Quick Invoice Date must be greater than or equal to " + monthBeginDate.ToShortDateString());
                //Only check SEcond date IF not blank
                if (this.dateEdit_QuickInvoiceOverrideDueDate1.DateTimeValue != DateTime.MinValue &&
                    this.dateEdit_QuickInvoiceOverrideDueDate1.DateTimeValue < this.dateEdit_QuickInvoiceDate1.DateTimeValue)
                    throw new Exception("The Quick Invoice Due Date must be greater than or equal to The Quick Invoice Date");
                if (this.payableAccountLookUp_QuickInvoice1.IntValue == 0)
                    throw new Exception("Quick Invoice Payable Account has not been entered");
                // All four payable manager settings are required because
                // CheckAndMakeQuickSundryInvoice uses each of them: three ledger accounts for the
                // three lines and one tax for all of them.
                if (payableManagerDR.QuickInvoiceFreightInwardsGeneralLedgerAccount == 0 ||
                    payableManagerDR.QuickInvoiceCustomsGSTGeneralLedgerAccount == 0 ||
                    payableManagerDR.QuickInvoiceGSTGeneralLedgerAccount == 0 ||
                    payableManagerDR.QuickInvoiceNoGSTTax == 0)
                    throw new Exception("Payable Manager Quick Invoice Details have not been set up.  Please correct");
            }

            if (this.moneyEdit_QuickInvoiceFreight2.DecimalValue != (decimal)0 ||
                this.moneyEdit_QuickInvoiceGST2.DecimalValue != (decimal)0 ||
                this.moneyEdit_QuickInvoiceCustoms2.DecimalValue != (decimal)0)
            {
                if (this.dateEdit_QuickInvoiceDate2.DateTimeValue == DateTime.MinValue)
                    throw new Exception("Quick Invoice Date has not been entered");
                if (this.dateEdit_QuickInvoiceDate2.DateTimeValue < monthBeginDate)
                    throw new Exception("The Quick Invoice Date must be greater than or equal to " + monthBeginDate.ToShortDateString());
                //Only check SEcond date IF not blank
                if (this.dateEdit_QuickInvoiceOverrideDueDate2.DateTimeValue != DateTime.MinValue &&
                    this.dateEdit_QuickInvoiceOverrideDueDate2.DateTimeValue < this.dateEdit_QuickInvoiceDate2.DateTimeValue)
                    throw new Exception("The Quick Invoice Due Date must be greater than or equal to The Quick Invoice Date");
                if (this.payableAccountLookUp_QuickInvoice2.IntValue == 0)
                    throw new Exception("Quick Invoice Payable Account has not been entered");
                if (payableManagerDR.QuickInvoiceFreightInwardsGeneralLedgerAccount == 0 ||
                    payableManagerDR.QuickInvoiceCustomsGSTGeneralLedgerAccount == 0 ||
                    payableManagerDR.QuickInvoiceGSTGeneralLedgerAccount == 0 ||
                    payableManagerDR.QuickInvoiceNoGSTTax == 0)
                    throw new Exception("Payable Manager Quick Invoice Details have not been set up.  Please correct");
            }
            // The main invoice date is checked against the month start only after the quick
            // invoice sets, so quick invoice errors are reported first.
            if (this.dateEdit_SupplierInvoiceDate.DateTimeValue < monthBeginDate)
                throw new Exception("The supplier invoice date must be greater than or equal to " + monthBeginDate.ToShortDateString());
            if (SelectedDeliveryNoteDataRows.Count == 0)
                throw new Exception("There are no delivery notes selected to check payable account details");

            // The currency check uses the first selected note's purchase order account, like the
            // save paths.
            DeliveryNoteDR deliveryNoteDR = new DeliveryNoteDR(SelectedDeliveryNoteDataRows[0] as System.Data.DataRow);
            System.Data.DataSet dataSet1 = payableService.GetPurchaseOrderDataSet(deliveryNoteDR.PurchaseOrder);
            PurchaseOrderDR purchaseOrderDR = new PurchaseOrderDR(dataSet1);
            System.Data.DataSet dataSet2 = accountService.GetAccountDataSet(purchaseOrderDR.PayableAccount);
            AccountDR accountDR = new AccountDR(dataSet2);
            // A foreign-currency supplier with no additional lines and no quick invoice amounts
            // triggers a prompt. Yes stops with a status message so the user can fill the second
            // tab, and No carries on.
            if (accountDR.Currency != databaseManagerDR.DefaultCurrency)
            {
                DataTable additionalDataTable = this.dataGridViewBase_AdditionalInvoiceLines.DataSource as DataTable;
                bool foundOne = false;
                if (additionalDataTable != null && additionalDataTable.Rows.Count > 0)
                    foundOne = true;

                if (this.moneyEdit_QuickInvoiceFreight1.DecimalValue != (decimal)0 ||
                    this.moneyEdit_QuickInvoiceGST1.DecimalValue != (decimal)0 ||
                    this.moneyEdit_QuickInvoiceCustoms1.DecimalValue != (decimal)0)
                    foundOne = true;

                if (this.moneyEdit_QuickInvoiceFreight2.DecimalValue != (decimal)0 ||
                    this.moneyEdit_QuickInvoiceGST2.DecimalValue != (decimal)0 ||
                    this.moneyEdit_QuickInvoiceCustoms2.DecimalValue != (decimal)0)
                    foundOne = true;

                //Only give reasonable warning if forgotten to add any -- otherwise assume its ok 
                if( !foundOne )
                    if (MessageBox.Show("Do you need to add Additional Invoices?", "Foreign Currency Invoices should have Additional Invoices (See second tab)", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        this.StatusStripText = "Invoice not yet created - please add Additional Invoices";
                        return false;
                    }
            }
            /******************************************************************
             * Check for rogue price variances on any purchaes order stock items
             ******************************************************************/
            string text = "";
            // Flags stock lines whose discounted price is more than 15% above the item's last
            // purchase cost. For example, a last cost of 10.000 gives a limit of 11.50, so 11.60
            // is listed and 11.50 is not. Misc stock and items with no last cost are skipped.
            foreach (System.Data.DataRow dataRow in dataTable.Rows)
            {
                PayableInvoiceLineDR payableInvoiceLineDR = new PayableInvoiceLineDR(dataRow);
                if (payableInvoiceLineDR.Stock != 0)
                {
                    DataSet dataSet3 = stockService.GetStockDataSet(false, payableInvoiceLineDR.Stock, false, false, false, false, false, false, false, false);
                    StockDR stockDR = new StockDR(dataSet3);

                    if (!stockDR.IsMiscStock
                        && stockDR.LastPurchaseCostPrice != 0
                        && payableInvoiceLineDR.DiscountedPrice > (stockDR.LastPurchaseCostPrice * 1.15M))
                    {
                        text = HelperString.AddLine(text, "Suspect price for " + stockDR.Code +
                            " Last purchase price " + stockDR.LastPurchaseCostPrice.ToString("n3") +
                            " This price " + payableInvoiceLineDR.DiscountedPrice.ToString("n2"));
                    }
                }
            }
            if (text.Length > 0)
            {
                text = HelperString.AddLine(text, "Do you wish to continue and approve this invoice?");
                // The default button is No, so pressing Enter at the price warning does not
                // approve.
                if (MessageBox.Show(
                    text,
                    "WARNING - PRICE Variance",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    return false;
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Computes the variance as the supplier total minus the summed including-tax line amounts,
        /// rounded to two places, and returns it. For example, a total of 230.00 against lines of
        /// 114.99 and 115.00 gives 0.01. A positive value means the supplier charged more than the
        /// lines. With no line table all three displays become zero.
        /// </summary>
        private decimal SetVariance()
        {

            /**************************
            * Set the variance amount
            ***************************/
            decimal invoiceLineTotal = 0;
            decimal ExpectedByLineIncludingTaxTotal = 0;
            decimal ExpectedByLineExcludingTaxTotal = 0;
            System.Data.DataTable dataTable = this.dataGridViewBase_InvoiceLines.DataSource as DataTable;
            if (dataTable != null)
            {
                foreach (System.Data.DataRow dataRow in dataTable.Rows)
                {
                    PayableInvoiceLineDR payableInvoiceLineDR = new PayableInvoiceLineDR(dataRow);
                    invoiceLineTotal += payableInvoiceLineDR.IncludingTaxAmount;
                    //Roundig of calculated lines means that a variance will be displayed when calculating the rounding -- its ok it would get grouped !!
                    ExpectedByLineIncludingTaxTotal += payableInvoiceLineDR.IncludingTaxAmount;
                    ExpectedByLineExcludingTaxTotal += payableInvoiceLineDR.ExcludingTaxAmount;
                }
                decimal invoiceTotal = this.moneyEdit_SupplierInvoiceTotal.DecimalValue;
                invoiceLineTotal = decimal.Round((invoiceTotal - invoiceLineTotal), 2);
            }
            // The two total boxes use the same loop, so they always agree with the variance shown.
            moneyEdit_Variance.DecimalValue = invoiceLineTotal;
            moneyEdit_TotalIncludingTax.DecimalValue = ExpectedByLineIncludingTaxTotal;
            moneyEdit_TotalExcludingTax.DecimalValue = ExpectedByLineExcludingTaxTotal;

            return invoiceLineTotal;
        }

        /// <summary>
        /// Fills the single header row that sits beside the lines in the same DataSet. Branch and
        /// payable account come from the purchase order passed in, which every caller takes from
        /// the first selected delivery note, even when the notes span several orders.
        /// </summary>
        private void populateInvoiceHeaderDetails(PayableManagerDR payableManagerDR, PurchaseOrderDR purchaseOrderDR,
            DateTime invoiceDate)
        {
            /*****************************************************
             * Get the Supplier Invoice details
             *****************************************************/
            DataTable payableInvoiceLineDT = this.dataGridViewBase_InvoiceLines.DataSource as DataTable;

            System.Data.DataSet dataSet = payableInvoiceLineDT.DataSet;
            DataTable payableInvoiceDT = dataSet.Tables["PayableInvoice"];
            PayableInvoiceDR payableInvoiceDR = new PayableInvoiceDR(payableInvoiceDT.Rows[0]);
            payableInvoiceDR.Branch = purchaseOrderDR.Branch;

            payableInvoiceDR.InvoiceDate = invoiceDate;

            payableInvoiceDR.PayableAccount = purchaseOrderDR.PayableAccount;

            string details = "";
            // Example: two notes on order 100 with supplier numbers X1 and X2 give "P/O100 D/NX1"
            // and "P/O100 D/NX2" joined by HelperString.AddWithComma. The text is cut to its first
            // 250 characters.
            foreach (System.Data.DataRow dataRow in SelectedDeliveryNoteDataRows)
            {
                DeliveryNoteDR deliveryNoteDR = new DeliveryNoteDR(dataRow);
                details = HelperString.AddWithComma(details, "P/O" + deliveryNoteDR.PurchaseOrderCode + " D/N" + deliveryNoteDR.SupplierDeliveryNote);
            }
            if (details.Length > 250)
                details = details.Substring(0, 250);
            payableInvoiceDR.PurchaseOrderDetails = details;
            payableInvoiceDR.SupplierInvoiceNo = this.upperCaseEdit_SupplierInvoiceNo.Text;
            // The variance is recomputed here and not passed in, so a line a caller added just
            // before, such as a credit line, is counted.
            decimal variance = SetVariance();

            decimal permittedRoundingVariance = payableManagerDR.PermittedRoundingVarianceAmount;

            // Example with a permitted variance of 0.05: a variance of -0.04 is accepted and
            // stored as the rounding amount, while 0.06 throws. This runs before any service save,
            // so a failure leaves nothing saved.
            if (variance > permittedRoundingVariance || variance < -permittedRoundingVariance)
            {
                throw new Exception("The supplier invoice total is NOT within the rounding tolerance (" + permittedRoundingVariance.ToString("n2") + ")  Variance " + variance.ToString("n2"));
            }
            payableInvoiceDR.RoundingAmount = variance;
        }

        private decimal populateLocalCurrencyStockUnitPrice(PayableManagerDR payableManagerDR, 
            AccountDR accountDR, PayableAccountDR payableAccountDR, DateTime invoiceDate)
        {
            /**************************************************************************
             * This calculates the stock cost IF it is in Local Currency
             * calculates on the Supplier Payable Invoice lines not the delivery note
             * which possibly may not be receipted into stock
             **************************************************************************/
            decimal invoiceAddToStockCostExcludingTax = 0;
            // The extra cost pool is the excluding-tax amount of additional lines marked
            // AddCostToStock plus both quick invoice freight amounts. Quick invoice GST and
            // customs amounts are left out.
            DataTable sundryPayableInvoiceLineDT = this.dataGridViewBase_AdditionalInvoiceLines.DataSource as DataTable;
            if (sundryPayableInvoiceLineDT != null)
            {
                foreach (System.Data.DataRow dataRow in sundryPayableInvoiceLineDT.Rows)
                {
                    if ((bool)dataRow["AddCostToStock"])
                        invoiceAddToStockCostExcludingTax += (decimal)dataRow["ExcludingTaxAmount"];
                }
            }
            invoiceAddToStockCostExcludingTax += this.moneyEdit_QuickInvoiceFreight1.DecimalValue;
            invoiceAddToStockCostExcludingTax += this.moneyEdit_QuickInvoiceFreight2.DecimalValue;

            // The excluding-tax total of the invoice lines is the weight used to share the extra
            // cost between lines.
            decimal invoiceIncludesExcludingTaxTotal = 0;
            DataTable payableInvoiceLineDT = this.dataGridViewBase_InvoiceLines.DataSource as DataTable;
            foreach (System.Data.DataRow payableInvoiceLineRow in payableInvoiceLineDT.Rows)
            {
                PayableInvoiceLineDR payableInvoiceLineDR = new PayableInvoiceLineDR(payableInvoiceLineRow);
                invoiceIncludesExcludingTaxTotal += payableInvoiceLineDR.ExcludingTaxAmount;
            }

            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            // The exchange rate is for the supplier account's currency on the invoice date. Each
            // line's excluding-tax amount is divided by it, while the extra cost is added
            // unconverted; button_CreatePayableInvoiceAddLine only accepts additional lines in the
            // default currency.
            decimal dailyCurrencyExchangeRate = commonService.GetCurrencyExchangeRate(accountDR.Currency, invoiceDate);

            //We do the check AFTER calculating  
            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

            foreach (System.Data.DataRow payableInvoiceLineRow in payableInvoiceLineDT.Rows)
            {
                PayableInvoiceLineDR payableInvoiceLineDR = new PayableInvoiceLineDR(payableInvoiceLineRow);
                // A zero total or a zero quantity gives a unit cost of 0 instead of dividing by
                // zero.
                if (invoiceIncludesExcludingTaxTotal == 0)
                {
                    payableInvoiceLineDR.CalulatedLocalCurrencyUnitCost = 0;
                }
                else
                {
                    if (payableInvoiceLineDR.Quantity == 0)
                    {
                        payableInvoiceLineDR.CalulatedLocalCurrencyUnitCost = 0;
                    }
                    else
                    {

                        // Example: a line of 200 excluding tax, lines totalling 1000, an extra
                        // pool of 50, a rate of 0.5 and a quantity of 4 give a cost of 400, an
                        // extra cost of 10.00 and a unit cost of 102.500. A rate of zero would
                        // throw here, which the callers' catch blocks report.
                        decimal invoiceLineCostPrice = payableInvoiceLineDR.ExcludingTaxAmount / dailyCurrencyExchangeRate;
                        decimal additionalCost = decimal.Round((payableInvoiceLineDR.ExcludingTaxAmount / invoiceIncludesExcludingTaxTotal) * invoiceAddToStockCostExcludingTax, 2);
                        payableInvoiceLineDR.CalulatedLocalCurrencyUnitCost = decimal.Round((invoiceLineCostPrice + additionalCost) / payableInvoiceLineDR.Quantity, 3);
                    }
                }

                // The rebate reduction applies only when the payable manager adjusts cost by
                // rebate, the supplier's invoice cost is not flagged as true cost, and the line
                // has a non-misc stock item.
                if(payableManagerDR.PayableInvoiceCostAdjustmentMethod == enumPayableInvoiceCostAdjustmentMethod.AdjustCostByRebate &&
                    !payableAccountDR.InvoiceCostIsTrueCost)
                    if (payableInvoiceLineDR.Stock != 0)
                    {
                        //Get the result of all stock related details
                        System.Data.DataSet dataSet3 = stockService.GetStockDataSet(false, payableInvoiceLineDR.Stock, true, false, false, false, false, false, false, false);
                        StockDR stockDR = new StockDR(dataSet3);

                        if (!stockDR.IsMiscStock)
                        {
                            decimal rebatePercent = 0;
                            int rebate = payableInvoiceLineDR.Rebate;
                            //We now have a rebate saved against each delivery note - the line then gets allocated it
                            if (rebate != 0)
                            {
                                //Get the first rebate - irrespective of whether it is the one chosen
                                string sql = "SELECT * From Rebate where oid = " + rebate;

                                DataTable rebateDT = commonService.GetDataTableFromSql(sql);
                                // The rebate percent is taken only when the lookup by Oid returns
                                // exactly one row; otherwise it stays 0 and the cost is unchanged.
                                if (rebateDT.Rows.Count == 1)
                                {
                                    RebateDR rebateDR = new RebateDR(rebateDT);
                                    rebatePercent = rebateDR.RebatePercent;
                                }
                            }
                            else if (dataSet3.Tables["Rebate"].Rows.Count > 0)
                            {

                                // When the line names no rebate, the first row of the stock
                                // dataset's Rebate table is used, which exists because that
                                // dataset was loaded with its first include flag set.
                                RebateDR rebateDR = new RebateDR(dataSet3.Tables["Rebate"].Rows[0]);
                                rebatePercent = rebateDR.RebatePercent;
                            }

                            // Example: 102.500 with a 5% rebate becomes 102.500 × 95 / 100 =
                            // 97.375, rounded to three places.
                            payableInvoiceLineDR.CalulatedLocalCurrencyUnitCost = decimal.Round(payableInvoiceLineDR.CalulatedLocalCurrencyUnitCost * (100 - rebatePercent) / 100, 3);
                        }
                    }
                //Cannot have a cost of less than 0
                if( payableInvoiceLineDR.CalulatedLocalCurrencyUnitCost < 0 )
                    payableInvoiceLineDR.CalulatedLocalCurrencyUnitCost = 0;


            }

            // The same rate is passed to SetPayableInvoiceDataSet, so the saved invoice and the
            // unit costs use one conversion.
            return dailyCurrencyExchangeRate;
        }

        /// <summary>
        /// Saves the approved invoice and its related invoices, in this order: validate, fill the
        /// header, compute unit costs, save the main invoice or the split invoices, update purchase
        /// order status, then save sundry and quick invoices. It clears the form and returns false
        /// after a save, and also returns false after any failure.
        /// </summary>
        public override bool HandleAccept()
        {
            PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
            AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            int staffOid = ClientApplicationManager.Instance.StaffOid;
            /*****************************************************
             * Validate form fields before saving
             *****************************************************/
            PayableManagerDR payableManagerDR = payableService.GetPayableManagerDR();
            try
            {
                // False here means the user chose at a prompt not to go on. The status text set by
                // the check stays visible.
                if (!this.CheckAllDetailsEntered())
                    return false;

                if (this.SelectedDeliveryNoteDataRows.Count == 0)
                    throw new Exception("There are no delivery notes selected so the payable invoice branch cannot be set");
                // Branch, payable account and currency for the whole batch come from the first
                // selected note's purchase order.
                DeliveryNoteDR deliveryNoteDR = new DeliveryNoteDR(this.SelectedDeliveryNoteDataRows[0] as System.Data.DataRow);
                System.Data.DataSet dataSet1 = payableService.GetPurchaseOrderDataSet(deliveryNoteDR.PurchaseOrder);
                PurchaseOrderDR purchaseOrderDR = new PurchaseOrderDR(dataSet1);
                System.Data.DataSet dataSet2 = accountService.GetAccountDataSet(purchaseOrderDR.PayableAccount);
                AccountDR accountDR = new AccountDR(dataSet2);
                // The payable account record decides both whether invoices are split per delivery
                // note and whether the rebate reduction applies.
                PayableAccountDR payableAccountDR = new PayableAccountDR(payableService.GetPayableAccountDataSet(true, purchaseOrderDR.PayableAccount));


                DateTime invoiceDate = this.dateEdit_SupplierInvoiceDate.DateTimeValue;

                // The header is filled before the unit costs because it carries the tolerance
                // check. A variance outside tolerance throws here, before any unit cost is
                // computed or anything is saved.
                this.populateInvoiceHeaderDetails(payableManagerDR, purchaseOrderDR,
                    invoiceDate);

                decimal dailyCurrencyExchangeRate = populateLocalCurrencyStockUnitPrice(payableManagerDR,
                    accountDR, payableAccountDR, invoiceDate);

                /**********************************************
                 * Save Supplier Invoice in the database
                 ********************************************/
                DataTable payableInvoiceLineDT = this.dataGridViewBase_InvoiceLines.DataSource as DataTable;
                System.Data.DataSet dataSet = payableInvoiceLineDT.DataSet;
                string invoiceDetail = purchaseOrderDR.PurchaseOrderNo;
                string supplierReference = this.upperCaseEdit_SupplierInvoiceNo.Text;

                // Split mode saves one invoice for each distinct delivery note found on the lines,
                // each with its own copy of the header.
                if (payableAccountDR.CreateOneInvoicePerDeliveryNote)
                {
                    DataTable payableInvoiceLineDT_ToSave = dataSet.Tables["PayableInvoiceLine"];
                    List<int> deliveryNoteOidsToUse = new List<int>();
                    foreach (DataRow row in payableInvoiceLineDT_ToSave.Rows)
                    {
                        PayableInvoiceLineDR payableInvoiceLine = new PayableInvoiceLineDR(row);
                        // Lines with no delivery note, such as added freight or manual lines, are
                        // left out of this list. They are copied into the first split invoice.
                        if (payableInvoiceLine.DeliveryNote > 0 &&
                            !deliveryNoteOidsToUse.Contains(payableInvoiceLine.DeliveryNote))
                            deliveryNoteOidsToUse.Add(payableInvoiceLine.DeliveryNote);
                    }

                    foreach (int deliveryNoteOidToUse in deliveryNoteOidsToUse)
                    {
                        // DataSet.Copy clones the header and all lines. The cloned line table is
                        // cleared below and refilled with this note's lines only, so each saved
                        // DataSet keeps the header values set above.
                        DataSet clonedDataSet = dataSet.Copy();
                        // The selection runs on the original DataSet. With notes 7 and 9 and 7
                        // first, the filter for 7 is "DeliveryNote = 7 OR ISNULL(DeliveryNote, 0)
                        // <= 0", which also picks up freight and manual lines, and the filter for
                        // 9 is "DeliveryNote = 9".
                        DataRow[] payableInvoiceLinesToMove = dataSet.Tables["PayableInvoiceLine"].Select(" DeliveryNote = " + deliveryNoteOidToUse
                            + (deliveryNoteOidToUse == deliveryNoteOidsToUse[0] ? " OR ISNULL(DeliveryNote, 0) <= 0" : ""));
                        DataTable clonedPayableInvoiceLineDT = clonedDataSet.Tables["PayableInvoiceLine"];

                        // A shallow clone of the selection list, trimmed from the end to the rows
                        // of this note, so only this note's row is passed to the save. The
                        // backward loop keeps RemoveAt from skipping entries.
                        ArrayList clonedSelectedDeliveryNoteDataRows = (ArrayList)SelectedDeliveryNoteDataRows.Clone();
                        for (int loop = clonedSelectedDeliveryNoteDataRows.Count - 1; loop >= 0; loop--)
                        {
                            DeliveryNoteDR deliveryNoteDR2 = new DeliveryNoteDR((DataRow)clonedSelectedDeliveryNoteDataRows[loop]);
                            if (deliveryNoteDR2.Oid != deliveryNoteOidToUse)
                                clonedSelectedDeliveryNoteDataRows.RemoveAt(loop);
                        }

                        DeliveryNoteDR loopDeliveryNoteDR = new DeliveryNoteDR((DataRow)clonedSelectedDeliveryNoteDataRows[0]);

                        DataSet localDataSet1;
                        // The batch's purchase order dataset is reused when this note belongs to
                        // the same order; otherwise the note's own order is fetched for its order
                        // number.
                        if (purchaseOrderDR.Oid == loopDeliveryNoteDR.PurchaseOrder)
                        {
                            localDataSet1 = dataSet1;
                        }
                        else
                        {
                            localDataSet1 = payableService.GetPurchaseOrderDataSet(loopDeliveryNoteDR.PurchaseOrder);
                        }
                        PurchaseOrderDR loopPurchaseOrderDR = new PurchaseOrderDR(localDataSet1);

                        // The copied lines are cleared and only this delivery note's lines are
                        // imported, plus lines with no delivery note on the first invoice.
                        clonedPayableInvoiceLineDT.Clear();
                        foreach (System.Data.DataRow row in payableInvoiceLinesToMove)
                        {
                            // ImportRow copies each row's values and row state into the cloned
                            // table.
                            clonedPayableInvoiceLineDT.ImportRow(row);
                        }
                        decimal linesIncludingTaxTotal = 0;
                        foreach (System.Data.DataRow payableInvoiceLineRow in clonedPayableInvoiceLineDT.Rows)
                        {
                            PayableInvoiceLineDR payableInvoiceLineDR = new PayableInvoiceLineDR(payableInvoiceLineRow);
                            linesIncludingTaxTotal += payableInvoiceLineDR.IncludingTaxAmount;
                        }

                        PayableInvoiceDR loopPayableInvoiceDR = new PayableInvoiceDR(clonedDataSet);
                        // Each split invoice shows a single note in its details, and its supplier
                        // invoice number and reference are set to that note's supplier delivery
                        // note number, not to the typed invoice number.
                        loopPayableInvoiceDR.PurchaseOrderDetails = "P/O" + loopDeliveryNoteDR.PurchaseOrderCode + " D/N" + loopDeliveryNoteDR.SupplierDeliveryNote;
                        invoiceDetail = loopPurchaseOrderDR.PurchaseOrderNo;
                        supplierReference = loopDeliveryNoteDR.SupplierDeliveryNote;
                        loopPayableInvoiceDR.SupplierInvoiceNo = loopDeliveryNoteDR.SupplierDeliveryNote;
                        //Rounding is only kept on the first invoice
                        if (deliveryNoteOidToUse != deliveryNoteOidsToUse[0])
                        {
                            loopPayableInvoiceDR.RoundingAmount = 0;
                        }

                        // One save per note, each with its own trimmed selection list and the
                        // shared exchange rate.
                        payableService.SetPayableInvoiceDataSet(staffOid, clonedDataSet, clonedSelectedDeliveryNoteDataRows, dailyCurrencyExchangeRate,
                                        true,
                                        invoiceDetail, supplierReference, loopDeliveryNoteDR.SupplierDeliveryNote, DateTime.MinValue, 0, "");
                    }

                }
                else
                {
                    // Without splitting, the whole DataSet and the full selection list are saved
                    // in one call, with the typed invoice number as the reference.
                    payableService.SetPayableInvoiceDataSet(staffOid, dataSet, this.SelectedDeliveryNoteDataRows, dailyCurrencyExchangeRate,
                                    true,
                                    invoiceDetail, supplierReference, "", DateTime.MinValue, 0, "");
                }

                //Flag on the PurchaseOrder if it has been fully or part invoiced - if so it shows up in the download
                foreach (System.Data.DataRow dataRow in this.SelectedDeliveryNoteDataRows)
                {
                    DeliveryNoteDR loopDeliveryNoteDR = new DeliveryNoteDR(dataRow);
                    // Runs once per selected note, so an order shared by several notes is checked
                    // several times.
                    payableService.CheckAndSetStatusOnPurchaseOrder(loopDeliveryNoteDR.PurchaseOrder);
                }

                /**********************************************
                * If 1 or more sundry lines save them separately
                **********************************************/
                DataTable payableInvoiceLineDT_ToMove = this.dataGridViewBase_AdditionalInvoiceLines.DataSource as DataTable;
                if (payableInvoiceLineDT_ToMove != null)
                {
                    // Each MakeSundryInvoice call saves and removes every row for one payable
                    // account, so the loop ends once all accounts are done.
                    while (payableInvoiceLineDT_ToMove.Rows.Count > 0)
                    {
                        this.MakeSundryInvoice(payableInvoiceLineDT_ToMove, purchaseOrderDR);
                    }
                }

                // Both quick invoice sets are offered every time. CheckAndMakeQuickSundryInvoice
                // returns without saving when a set has no account or only zero amounts.
                this.CheckAndMakeQuickSundryInvoice(
                    this.payableAccountLookUp_QuickInvoice1.IntValue,
                    this.upperCaseEdit_QuickInvoiceNo1.Text,
                    this.dateEdit_QuickInvoiceDate1.DateTimeValue,
                    this.dateEdit_QuickInvoiceOverrideDueDate1.DateTimeValue,
                    this.moneyEdit_QuickInvoiceFreight1.DecimalValue,
                    this.moneyEdit_QuickInvoiceGST1.DecimalValue,
                    this.moneyEdit_QuickInvoiceCustoms1.DecimalValue,
                    purchaseOrderDR);

                this.CheckAndMakeQuickSundryInvoice(
                    this.payableAccountLookUp_QuickInvoice2.IntValue,
                    this.upperCaseEdit_QuickInvoiceNo2.Text,
                    this.dateEdit_QuickInvoiceDate2.DateTimeValue,
                    this.dateEdit_QuickInvoiceOverrideDueDate2.DateTimeValue,
                    this.moneyEdit_QuickInvoiceFreight2.DecimalValue,
                    this.moneyEdit_QuickInvoiceGST2.DecimalValue,
                    this.moneyEdit_QuickInvoiceCustoms2.DecimalValue,
                    purchaseOrderDR);

                // Clearing and returning false keeps the form open and empty, ready for the next
                // invoice.
                this.ClearFormDetails();
                return false;
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Saves one quick sundry invoice for a set of freight, GST and customs amounts. It does
        /// nothing when there is no payable account or when all three amounts are zero.
        /// </summary>
        private void CheckAndMakeQuickSundryInvoice(int payableAccountOid,
            string invoiceNo, DateTime invoiceDate, DateTime overrideDueDate,
            decimal freightAmount, decimal gstAmount, decimal customsAmount,
            PurchaseOrderDR purchaseOrderDR)
        {
            if (payableAccountOid == 0)
                return;

            if (freightAmount == 0 &&
                gstAmount == 0 &&
                customsAmount == 0)
                return;

            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
            PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
            PayableManagerDR payableManagerDR = payableService.GetPayableManagerDR();

            System.Data.DataSet dataSet = new System.Data.DataSet();

            System.Data.DataTable dataTable1 = new System.Data.DataTable();
            dataTable1.TableName = "PayableInvoice";
            VeldazoDR.AddColumnsToTable(dataTable1, PayableInvoiceDR.DBColumnDefinitions);
            PayableInvoiceDR.AddNonDBColumnsToTable(dataTable1);
            dataSet.Tables.Add(dataTable1);

            System.Data.DataTable dataTable2 = new System.Data.DataTable();
            dataTable2.TableName = "PayableInvoiceLine";
            VeldazoDR.AddColumnsToTable(dataTable2, PayableInvoiceLineDR.DBColumnDefinitions);
            PayableInvoiceLineDR.AddNonDBColumnsToTable(dataTable2);
            dataSet.Tables.Add(dataTable2);

            System.Data.DataRow dataRow1 = dataTable1.NewRow();
            dataTable1.Rows.Add(dataRow1);

            // The header uses the main purchase order's branch but the set's own invoice date,
            // account and invoice number.
            PayableInvoiceDR loopPayableInvoiceDR = new PayableInvoiceDR(dataRow1);

            loopPayableInvoiceDR.Branch = purchaseOrderDR.Branch;
            loopPayableInvoiceDR.InvoiceDate = invoiceDate;
            loopPayableInvoiceDR.PayableAccount = payableAccountOid;
            loopPayableInvoiceDR.SupplierInvoiceNo = invoiceNo;

            // All three lines share the payable manager's QuickInvoiceNoGSTTax, whatever the
            // amount represents.
            System.Data.DataSet dataSet2 = commonService.GetTaxDataSet(false, payableManagerDR.QuickInvoiceNoGSTTax);
            TaxDR taxDR = new TaxDR(dataSet2);

            // Freight, GST and customs each go to their own payable manager ledger account, and a
            // zero amount adds no line. For example, freight 50 with GST 0 and customs 12 gives
            // two lines.
            CheckAndQuickInvoiceLine(dataTable2, taxDR, freightAmount,
                payableManagerDR.QuickInvoiceFreightInwardsGeneralLedgerAccount, purchaseOrderDR);

            CheckAndQuickInvoiceLine(dataTable2, taxDR, gstAmount,
                payableManagerDR.QuickInvoiceGSTGeneralLedgerAccount, purchaseOrderDR);

            CheckAndQuickInvoiceLine(dataTable2, taxDR, customsAmount,
                payableManagerDR.QuickInvoiceCustomsGSTGeneralLedgerAccount, purchaseOrderDR);

            System.Data.DataSet dataSet3 = accountService.GetAccountDataSet(payableAccountOid);
            AccountDR accountDR = new AccountDR(dataSet3);
            // The rate is looked up for the quick invoice supplier's own currency on the quick
            // invoice date.
            decimal dailyCurrencyExchangeRate = commonService.GetCurrencyExchangeRate(accountDR.Currency, invoiceDate);

            // No delivery note rows are passed, and the override due date goes through as entered;
            // DateTime.MinValue when it is blank.
            payableService.SetPayableInvoiceDataSet(ClientApplicationManager.Instance.StaffOid, dataSet, null, dailyCurrencyExchangeRate,
                false,
                purchaseOrderDR.PurchaseOrderNo, invoiceNo, "", 
                overrideDueDate, 0, "");
        }

        /// <summary>
        /// Adds one sundry line of quantity 1 priced at the amount with no discount, charged to the
        /// given ledger account. A zero amount adds nothing.
        /// </summary>
        private void CheckAndQuickInvoiceLine(DataTable payableInvoiceLineDT, TaxDR taxDR, decimal amount,
            int generalLedgerAccountOid, PurchaseOrderDR purchaseOrderDR)
        {
            if (amount == 0)
                return;

            System.Data.DataRow dataRow2 = payableInvoiceLineDT.NewRow();
            payableInvoiceLineDT.Rows.Add(dataRow2);
            PayableInvoiceLineDR payableInvoiceLineDR = new PayableInvoiceLineDR(dataRow2);
            payableInvoiceLineDR.Description = "Sundry Invoice";
            payableInvoiceLineDR.Price = amount;
            payableInvoiceLineDR.Quantity = 1;
            payableInvoiceLineDR.DiscountPercent = 0.0M;
            payableInvoiceLineDR.GeneralLedgerAccount = generalLedgerAccountOid;
            payableInvoiceLineDR.OverrideBranch = purchaseOrderDR.Branch;
            payableInvoiceLineDR.SetTax(taxDR);

            payableInvoiceLineDR.Truck = purchaseOrderDR.Truck;

        }

        /// <summary>
        /// Builds and saves one sundry invoice from every row in the table whose payable account
        /// matches the first row's, then removes those rows. For example, rows for accounts A, B
        /// and A give one invoice with both A rows on the first call and one for B on the second.
        /// </summary>
        private void MakeSundryInvoice(DataTable table, PurchaseOrderDR purchaseOrderDR)
        {
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
            PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();

            System.Data.DataSet dataSet = new System.Data.DataSet();

            System.Data.DataTable dataTable1 = new System.Data.DataTable();
            dataTable1.TableName = "PayableInvoice";
            VeldazoDR.AddColumnsToTable(dataTable1, PayableInvoiceDR.DBColumnDefinitions);
            PayableInvoiceDR.AddNonDBColumnsToTable(dataTable1);
            dataSet.Tables.Add(dataTable1);

            System.Data.DataTable dataTable2 = new System.Data.DataTable();
            dataTable2.TableName = "PayableInvoiceLine";
            VeldazoDR.AddColumnsToTable(dataTable2, PayableInvoiceLineDR.DBColumnDefinitions);
            PayableInvoiceLineDR.AddNonDBColumnsToTable(dataTable2);
            dataSet.Tables.Add(dataTable2);

            System.Data.DataRow dataRow1 = dataTable1.NewRow();
            dataTable1.Rows.Add(dataRow1);

            PayableInvoiceDR loopPayableInvoiceDR = new PayableInvoiceDR(dataRow1);

            // The value -1 marks that no row has been read yet. The first row fixes the account,
            // and its reference is used for the whole invoice even if later rows for that account
            // carry other references.
            int payableAccountOid = -1;
            string invoiceReference = "";
            TaxDR taxDR = null;
            foreach (System.Data.DataRow dataRow2 in table.Rows)
            {
                if (payableAccountOid == -1)
                {
                    // Direct casts are used because every row added by
                    // button_CreatePayableInvoiceAddLine sets every column.
                    payableAccountOid = (int)dataRow2["PayableAccount"];
                    invoiceReference = (string)dataRow2["InvoiceReference"];
                }
                if (payableAccountOid == (int)dataRow2["PayableAccount"])
                {
                    System.Data.DataRow dataRow3 = dataTable2.NewRow();
                    dataTable2.Rows.Add(dataRow3);
                    PayableInvoiceLineDR loopPayableInvoiceLineDR = new PayableInvoiceLineDR(dataRow3);
                    loopPayableInvoiceLineDR.Description = "Sundry Invoice";
                    // The excluding-tax amount becomes the price of a single-quantity line, and
                    // the tax from the row is applied on top by SetTax.
                    loopPayableInvoiceLineDR.Price = (decimal)dataRow2["ExcludingTaxAmount"];
                    loopPayableInvoiceLineDR.Quantity = 1;
                    loopPayableInvoiceLineDR.DiscountPercent = 0.0M;
                    loopPayableInvoiceLineDR.GeneralLedgerAccount = (int)dataRow2["GeneralLedgerAccount"];
                    loopPayableInvoiceLineDR.OverrideBranch = purchaseOrderDR.Branch;

                    int taxOid = (int)dataRow2["Tax"];
                    // Consecutive rows with the same tax reuse the loaded tax record.
                    if (taxDR == null || taxDR.Oid != taxOid)
                    {
                        System.Data.DataSet dataSet2 = commonService.GetTaxDataSet(false, taxOid);
                        taxDR = new TaxDR(dataSet2);
                    }
                    loopPayableInvoiceLineDR.SetTax(taxDR);

                }
            }
            loopPayableInvoiceDR.Branch = purchaseOrderDR.Branch;
            // Sundry invoices are dated today, not on the supplier invoice date.
            loopPayableInvoiceDR.InvoiceDate = System.DateTime.Today;
            loopPayableInvoiceDR.PayableAccount = payableAccountOid;
            loopPayableInvoiceDR.SupplierInvoiceNo = invoiceReference;
            System.Data.DataSet dataSet3 = accountService.GetAccountDataSet(payableAccountOid);
            AccountDR accountDR = new AccountDR(dataSet3);
            decimal dailyCurrencyExchangeRate = commonService.GetCurrencyExchangeRate(accountDR.Currency, loopPayableInvoiceDR.InvoiceDate);

            payableService.SetPayableInvoiceDataSet(ClientApplicationManager.Instance.StaffOid, dataSet, null, dailyCurrencyExchangeRate,
                false,
                purchaseOrderDR.PurchaseOrderNo, invoiceReference, "",
                DateTime.MinValue, 0, "");

            // Walks backwards so that removing a row does not shift the rows still to be visited.
            int loop = table.Rows.Count;
            while (loop > 0)
            {
                loop--;
                System.Data.DataRow dataRow2 = table.Rows[loop];
                if (payableAccountOid == (int)dataRow2["PayableAccount"])
                {
                    table.Rows.Remove(dataRow2);
                }
            }

        }

        /// <summary>
        /// Returns the form to its starting state. Zeroing both current Oid fields makes the next
        /// lookup reload, and setting the selection list to null stops HandleCancel from prompting.
        /// </summary>
        private void ClearFormDetails()
        {
            currentPayableAccount = 0;
            currentPurchaseOrder = 0;
            // Lookup values are set in code, so their Leave handlers do not run and nothing is
            // reloaded.
            this.purchaseOrderLookUp1.IntValue = 0;
            this.payableAccountLookUp1.IntValue = 0;
            this.dataGridViewBase_DeliveryNotes.DataSource = null;
            this.dataGridViewBase_InvoiceLines.DataSource = null;
            this.dataGridViewBase_SalesOrders.DataSource = null;
            this.dataGridViewBase_AdditionalInvoiceLines.DataSource = null;
            this.upperCaseEdit_SupplierInvoiceNo.Text = "";
            this.memoEdit_CreditRequestReason.Text = "";
            this.moneyEdit_SupplierInvoiceTotal.DecimalValue = 0;
            this.memoEdit_PurchaseOrderDetails.Text = "";
            this.memoEdit_InternalNotes.Text = "";
            this.dateEdit_SupplierInvoiceDate.DateTimeValue = DateTime.MinValue;

            this.payableAccountLookUp_QuickInvoice1.IntValue = 0;
            this.upperCaseEdit_QuickInvoiceNo1.Text = "";
            this.dateEdit_QuickInvoiceDate1.DateTimeValue = DateTime.MinValue;
            this.moneyEdit_QuickInvoiceFreight1.DecimalValue = 0;
            this.moneyEdit_QuickInvoiceGST1.DecimalValue = 0;
            this.moneyEdit_QuickInvoiceCustoms1.DecimalValue = 0;
            this.moneyEdit_QuickInvoiceTotal1.DecimalValue = 0;

            this.payableAccountLookUp_QuickInvoice2.IntValue = 0;
            this.upperCaseEdit_QuickInvoiceNo2.Text = "";
            this.dateEdit_QuickInvoiceDate2.DateTimeValue = DateTime.MinValue;
            this.moneyEdit_QuickInvoiceFreight2.DecimalValue = 0;
            this.moneyEdit_QuickInvoiceGST2.DecimalValue = 0;
            this.moneyEdit_QuickInvoiceCustoms2.DecimalValue = 0;
            this.moneyEdit_QuickInvoiceTotal2.DecimalValue = 0;

            this.SelectedDeliveryNoteDataRows = null;
            // With the invoice line DataSource now null, SetVariance sets the variance and both
            // totals to zero.
            this.SetVariance();
            // Returning to the first tab raises SelectedIndexChanged when the second tab was
            // showing, which re-enables the Accept button.
            this.tabControl1.SelectedTab = this.tabPage1;
            this.purchaseOrderLookUp1.Focus();

        }
        #endregion

        /// <summary>
        /// Re-computes the variance as soon as the supplier total is changed and the field loses
        /// focus.
        /// </summary>
        private void moneyEdit_SupplierInvoiceTotal_Leave(object sender, EventArgs e)
        {
            this.SetVariance();
        }

        private void dataGridViewBase_InvoiceLines_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                this.HandleEditInvoiceLine();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        private void button_EditStock_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.HandleStockEdit();

            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Opens the purchase order of the highlighted delivery note in a modeless editor. The
        /// delivery notes and invoice lines here are not refreshed afterwards.
        /// </summary>
        private void button_EditPurchaseOrder_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Data.DataRow dataRow = this.dataGridViewBase_DeliveryNotes.GetHighlightedDataRowFromDataGridView();
                DeliveryNoteDR deliveryNoteDR = new DeliveryNoteDR(dataRow);
                int purchaseOrderOid = deliveryNoteDR.PurchaseOrder;

                PayableService service = ClientApplicationManager.Instance.Factory.GetPayableService();
                DataSet dataSet = service.GetPurchaseOrderDataSet(purchaseOrderOid);

                PurchaseOrderEdit purchaseOrderEdit = new PurchaseOrderEdit();
                purchaseOrderEdit.MdiParent = this.MdiParent;
                purchaseOrderEdit.DataSet = dataSet;
                purchaseOrderEdit.MaximiseHeight = true;
                purchaseOrderEdit.Show();

            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Shows the service's analysis summary text for the highlighted delivery note's purchase
        /// order in a message box.
        /// </summary>
        private void button_ReviewPO_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Data.DataRow dataRow = this.dataGridViewBase_DeliveryNotes.GetHighlightedDataRowFromDataGridView();
                DeliveryNoteDR deliveryNoteDR = new DeliveryNoteDR(dataRow);
                int purchaseOrderOid = deliveryNoteDR.PurchaseOrder;

                PayableService service = ClientApplicationManager.Instance.Factory.GetPayableService();
                string picktext = service.GetPurchaseOrderAnalysisStringSummary(purchaseOrderOid);

                MessageBox.Show(picktext, "Purchase Order Analysis", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }

        }

        /// <summary>
        /// Spreads the freight amount into the invoice line prices instead of adding a line. Each
        /// price grows by freight × price / total excluding tax, rounded to three places. For
        /// example, with freight 10 and a total of 100, a price of 20 becomes 22.000; a line of
        /// quantity 3 at that price rises by 6.
        /// </summary>
        private void button_AllocateFreight_Click(object sender, EventArgs e)
        {
            try
            {
                decimal freightAmount = this.moneyEdit_FreightToAdd.DecimalValue;
                decimal invoiceLineTotalExcludingTax = 0;
                DataTable dataTable = this.dataGridViewBase_InvoiceLines.DataSource as DataTable;
                foreach (System.Data.DataRow dataRow in dataTable.Rows)
                {
                    PayableInvoiceLineDR payableInvoiceLineDR = new PayableInvoiceLineDR(dataRow);
                    invoiceLineTotalExcludingTax += payableInvoiceLineDR.ExcludingTaxAmount;
                }
                // A zero total would divide by zero, so the allocation is refused.
                if (invoiceLineTotalExcludingTax == 0)
                    throw new Exception("Cannot allocate freight as no lines no freight or total is 0");


                foreach (System.Data.DataRow dataRow in dataTable.Rows)
                {
                    PayableInvoiceLineDR payableInvoiceLineDR = new PayableInvoiceLineDR(dataRow);
                    payableInvoiceLineDR.Price = decimal.Round(payableInvoiceLineDR.Price + (freightAmount * payableInvoiceLineDR.Price / invoiceLineTotalExcludingTax), 3);
                }
                this.SetVariance();
                // The field is reset so that the same freight is not allocated twice.
                this.moneyEdit_FreightToAdd.DecimalValue = 0;
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }


        private void button_ViewSupplierContracts_Click(object sender, EventArgs e)
        {
            try
            {
                this.HandleViewContract();

            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Check we can actually do a credit request on this supplier invoice
        /// </summary>
        /// <returns></returns>
        private bool CheckCanMakeCreditRequest()
        {
            if (!CheckAllDetailsEntered())
                return false;

            PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
            PayableManagerDR payableManagerDR = payableService.GetPayableManagerDR();
            
            if (this.moneyEdit_SupplierInvoiceTotal.DecimalValue == 0)
                throw new Exception("The supplier invoice total must be entered");

            decimal variance = this.SetVariance();
            decimal permittedRoundingVariance = payableManagerDR.PermittedRoundingVarianceAmount;
            // The reverse of the save-time check. With a permitted variance of 0.05, a variance of
            // 0.04 needs no credit request and is refused, while 12.50 continues.
            if (variance <= permittedRoundingVariance && variance >= -permittedRoundingVariance)
                throw new Exception("The supplier invoice total IS within the rounding tolerance.  Credit request not required");

            if (this.memoEdit_CreditRequestReason.Text.Length <= 0)
                throw new Exception("Reason for the credit request has to be entered.");

            if (payableManagerDR.CreditRequestNonStock == 0)
                throw new Exception("The credit request non stock item code has not been set up on the Payable Manager");

            // A negative variance means the supplier charged less than expected, which this path
            // does not handle.
            if (variance < 0)
                throw new Exception("In order for a credit request to be entered the supplier invoice total must be more than the expected invoice totals");

            /**************************************
             * All delivery notes must be from the 
             * the SAME purchaseorder. 
             * ************************************/
            int firstPurchaseOrder = -1;
            // The credit line is added to a single purchase order, so notes from two orders are
            // refused. The value -1 marks that no order has been seen yet.
            foreach (System.Data.DataRow dataRow in this.SelectedDeliveryNoteDataRows)
            {
                DeliveryNoteDR deliveryNoteDR = new DeliveryNoteDR(dataRow);

                if (firstPurchaseOrder == -1)
                    firstPurchaseOrder = deliveryNoteDR.PurchaseOrder;
                if (firstPurchaseOrder != deliveryNoteDR.PurchaseOrder)
                    throw new Exception("Cannot issue a credit request when processing several purchase orders");
            }

            // An empty selection leaves the marker at -1.
            if (firstPurchaseOrder == -1)
                throw new Exception("Cannot find the original purchase order to add the credit request to");
            return true;
        }
        /// <summary>
        /// Handle the credit request
        /// </summary>
        private void button_CreateCreditForVariance_Click(object sender, System.EventArgs e)
        {
            try
            {
                /*****************************************************
                 * Validate form fields before saving
                 *****************************************************/
                if (!CheckCanMakeCreditRequest())
                    return;

                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
                AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

                PayableManagerDR payableManagerDR = payableService.GetPayableManagerDR();
                StockManagerDR stockManagerDR = stockService.GetStockManagerDR();
                int staffOid = ClientApplicationManager.Instance.StaffOid;

                if (payableManagerDR.CreditRequestNonStock == 0)
                    throw new Exception("Contact an Administrator  - the Payable Manager Credit Request Stock Item has not been set up");

                System.Data.DataSet dataSet1 = stockService.GetStockDataSet(false, payableManagerDR.CreditRequestNonStock, true, true, false, false, false, false, false, false);
                StockDR stockDR = new StockDR(dataSet1);

                // The credit-request item must be a non-stock item bought For Stock; both settings
                // are checked before anything is built.
                if (stockDR.StockControl != enumStockControl.NonStock)
                    throw new Exception("Contact an Administrator  - the Payable Manager Credit Request Stock Item must be a Non-Stock Item");

                if (stockDR.PurchaseControl != enumStockPurchaseControl.ForStock)
                    throw new Exception("The Payable Manager Credit Request Stock Item Purchase Control must be 'For Stock'");

                int purchaseOrderOid;
                {
                    DeliveryNoteDR deliveryNoteDR = new DeliveryNoteDR(this.SelectedDeliveryNoteDataRows[0] as System.Data.DataRow);
                    purchaseOrderOid = deliveryNoteDR.PurchaseOrder;
                }


                System.Data.DataSet dataSet2 = payableService.GetPurchaseOrderDataSet(purchaseOrderOid);
                PurchaseOrderDR purchaseOrderDR = new PurchaseOrderDR(dataSet2);
                System.Data.DataSet dataSet3 = accountService.GetAccountDataSet(purchaseOrderDR.PayableAccount);
                AccountDR accountDR = new AccountDR(dataSet3);
                // The tax for the credit line comes from the first V7Tax row of the supplier
                // account dataset, as in HandleAddInvoiceLine.
                TaxDR taxDR = new TaxDR(dataSet3.Tables["V7Tax"].Rows[0]);


                decimal invoiceTotalIncludingTax;
                {
                    decimal variance = this.SetVariance();
                    decimal invoiceTotalTax;
                    decimal invoiceTotalExcludingTax;
                    decimal invoiceTotalRoundingTax;

                    // CalculateNetTax splits the variance into including, excluding, tax and
                    // rounding parts. Only the including-tax figure is used below.
                    taxDR.CalculateNetTax(variance,
                        out invoiceTotalIncludingTax,
                        out invoiceTotalExcludingTax,
                        out invoiceTotalTax,
                        out invoiceTotalRoundingTax);


                }
                DataTable invoiceLineDT = this.dataGridViewBase_InvoiceLines.DataSource as DataTable;
                // The new row's fields are set before it is added to the table, so it enters the
                // grid complete.
                System.Data.DataRow invoiceLineDR = invoiceLineDT.NewRow();
                PayableInvoiceLineDR invoiceLineDR2 = new PayableInvoiceLineDR(invoiceLineDR);
                int purchaseOrdersGLAccount = StockDR.GetPurchasesGeneralLedgerAccount(dataSet1, stockManagerDR);
                invoiceLineDR2.SetStock(stockDR);
                invoiceLineDR2.GeneralLedgerAccount = purchaseOrdersGLAccount;
                invoiceLineDR2.Quantity = 1;
                // The price is set to the including-tax figure from CalculateNetTax, with the
                // account's default tax then applied through SetTax.
                invoiceLineDR2.Price = invoiceTotalIncludingTax;
                invoiceLineDR2.SetTax(taxDR);
                invoiceLineDT.Rows.Add(invoiceLineDR);

                System.DateTime invoiceDate = this.dateEdit_SupplierInvoiceDate.DateTimeValue;

                // The header is filled after the credit line is added, so its SetVariance call
                // includes the new line and the tolerance check sees the reduced variance.
                this.populateInvoiceHeaderDetails(payableManagerDR, purchaseOrderDR,
                    invoiceDate);


                PayableAccountDR payableAccountDR = new PayableAccountDR(payableService.GetPayableAccountDataSet(true, purchaseOrderDR.PayableAccount));
                decimal dailyCurrencyExchangeRate = populateLocalCurrencyStockUnitPrice(payableManagerDR,
                    accountDR, payableAccountDR, invoiceDate);

                /**********************************************
                 * Save Supplier Invoice in the database
                 ********************************************/
                System.Data.DataSet dataSet = invoiceLineDT.DataSet;
                string invoiceDetail = purchaseOrderDR.PurchaseOrderNo;
                string supplierReference = this.upperCaseEdit_SupplierInvoiceNo.Text;
                // Saves the main invoice unsplit, even when the supplier is set to one invoice per
                // delivery note.
                payableService.SetPayableInvoiceDataSet(staffOid, dataSet, this.SelectedDeliveryNoteDataRows, dailyCurrencyExchangeRate,
                                        true,
                                        invoiceDetail, supplierReference, "", DateTime.MinValue, 0, "");

                /**********************************************
                * If 1 or more sundry lines save them separately
                **********************************************/
                DataTable sundryPayableInvoiceLineDT = this.dataGridViewBase_AdditionalInvoiceLines.DataSource as DataTable;
                if (sundryPayableInvoiceLineDT != null)
                {
                    while (sundryPayableInvoiceLineDT.Rows.Count > 0)
                    {
                        this.MakeSundryInvoice(sundryPayableInvoiceLineDT, purchaseOrderDR);
                    }
                }

                this.CheckAndMakeQuickSundryInvoice(
                    this.payableAccountLookUp_QuickInvoice1.IntValue,
                    this.upperCaseEdit_QuickInvoiceNo1.Text,
                    this.dateEdit_QuickInvoiceDate1.DateTimeValue,
                    this.dateEdit_QuickInvoiceOverrideDueDate1.DateTimeValue,
                    this.moneyEdit_QuickInvoiceFreight1.DecimalValue,
                    this.moneyEdit_QuickInvoiceGST1.DecimalValue,
                    this.moneyEdit_QuickInvoiceCustoms1.DecimalValue,
                    purchaseOrderDR);

                this.CheckAndMakeQuickSundryInvoice(
                    this.payableAccountLookUp_QuickInvoice2.IntValue,
                    this.upperCaseEdit_QuickInvoiceNo2.Text,
                    this.dateEdit_QuickInvoiceDate2.DateTimeValue,
                    this.dateEdit_QuickInvoiceOverrideDueDate2.DateTimeValue,
                    this.moneyEdit_QuickInvoiceFreight2.DecimalValue,
                    this.moneyEdit_QuickInvoiceGST2.DecimalValue,
                    this.moneyEdit_QuickInvoiceCustoms2.DecimalValue,
                    purchaseOrderDR);

                /**********************************
                 * Now create the credit request on the PO
                 **********************************/
                System.Data.DataTable purchaseOrderLineDT = dataSet2.Tables["PurchaseOrderLine"];
                // The purchase order credit line has quantity -1, a returned-today value of 1, and
                // the same including-tax price as the invoice credit line.
                DataRow purchaseOrderLineRow = purchaseOrderLineDT.NewRow();
                PurchaseOrderLineDR purchaseOrderLineDR = new PurchaseOrderLineDR(purchaseOrderLineRow);
                purchaseOrderLineDR.ReturnedToday = 1;
                purchaseOrderLineDR.Quantity = -1;
                purchaseOrderLineDR.Price = invoiceTotalIncludingTax;
                purchaseOrderLineDR.SetStock(dataSet1, 0);
                purchaseOrderLineDR.SetTax(taxDR);
                purchaseOrderLineDR.SupplierNotes = this.memoEdit_CreditRequestReason.Text;
                // When an invoice number was typed, "Your Invoice" and the number are appended to
                // the reason with HelperString.AddWithComma.
                string supplierInvoice = this.upperCaseEdit_SupplierInvoiceNo.Text;
                if (!string.IsNullOrEmpty(supplierInvoice))
                {
                    purchaseOrderLineDR.SupplierNotes = HelperString.AddWithComma(purchaseOrderLineDR.SupplierNotes, "Your Invoice " + supplierInvoice);
                }
                purchaseOrderLineDT.Rows.Add(purchaseOrderLineRow);
                //For the credit request we just save the exact entry required
                System.Data.DataSet deliveryNoteDataSet = payableService.SetPurchaseOrderDataSet(dataSet2);
                System.Collections.Generic.List<int> oids = payableService.CheckAndCreateDeliveryNoteAndOrGoodsReturnNote(deliveryNoteDataSet, staffOid,
                    "INV" + this.upperCaseEdit_SupplierInvoiceNo.Text, "", "PRICE ISSUE",
                    this.memoEdit_CreditRequestReason.Text, "PRICE ISSUE",
                    enumPurchaseOrderReturnsType.CreditRequest,
                    purchaseOrderDR.Branch,
                    dailyCurrencyExchangeRate);
                // The second Oid in the returned list is the goods return note; only a positive
                // Oid leads to the send prompt.
                int goodsReturnNoteOid = oids[1];
                if (goodsReturnNoteOid > 0)
                {
                    if (MessageBox.Show("Send/Print Return Note?",
                            "Send/Print Return Delivery Note", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        payableService.SendCreditRequest(goodsReturnNoteOid);
                    }
                }

                this.ClearFormDetails();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Creates the additional lines table once and binds it. The columns match what
        /// MakeSundryInvoice, populateLocalCurrencyStockUnitPrice and RedisplayExtraTotals read,
        /// and the table persists until ClearFormDetails clears the DataSource.
        /// </summary>
        private void CheckAndCreateDataTableForAdditionalInvoices()
        {
            if (this.dataGridViewBase_AdditionalInvoiceLines.DataSource == null)
            {
                System.Data.DataTable dataTable1 = new System.Data.DataTable();
                dataTable1.TableName = "AdditionalInvoiceLine";
                VeldazoDR.AddColumnToTable(dataTable1, "InvoiceReference", typeof(string));
                VeldazoDR.AddColumnToTable(dataTable1, "PayableAccount", typeof(int));
                VeldazoDR.AddColumnToTable(dataTable1, "PayableAccountDescription", typeof(string));
                VeldazoDR.AddColumnToTable(dataTable1, "GeneralLedgerAccount", typeof(int));
                VeldazoDR.AddColumnToTable(dataTable1, "GeneralLedgerAccountDescription", typeof(string));
                VeldazoDR.AddColumnToTable(dataTable1, "Tax", typeof(int));
                VeldazoDR.AddColumnToTable(dataTable1, "TaxCode", typeof(string));
                VeldazoDR.AddColumnToTable(dataTable1, "ExcludingTaxAmount", typeof(decimal));
                VeldazoDR.AddColumnToTable(dataTable1, "AddCostToStock", typeof(bool));

                this.dataGridViewBase_AdditionalInvoiceLines.DataSource = dataTable1;
            }

        }

        /// <summary>
        /// Adds one additional sundry line after checking, in order: main invoice lines exist,
        /// payable account, ledger account, reference, tax, and a positive amount.
        /// </summary>
        private void button_CreatePayableInvoiceAddLine_Click(object sender, EventArgs e)
        {
            try
            {
                AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

                DataTable dataTable = this.dataGridViewBase_InvoiceLines.DataSource as DataTable;
                if (dataTable == null || dataTable.Rows.Count == 0)
                    throw new Exception("You must first load and process the main invoice lines");
                this.CheckAndCreateDataTableForAdditionalInvoices();
                if (this.payableAccountLookUp_Additional.IntValue == 0)
                    throw new Exception("Payable Account must be entered");
                if (this.generalLedgerAccountLookUp_Additional.IntValue == 0)
                    throw new Exception("General Ledger Account must be entered");
                if (this.upperCaseEdit_Additional.Text.Length == 0)
                    throw new Exception("An Invoice Reference must be entered");
                if (this.taxLookUp_Additional.IntValue == 0)
                    throw new Exception("A valid tax code must be entered");
                if (this.moneyEdit_Additional.DecimalValue <= 0)
                    throw new Exception("A valid positive amount must be entered");


                System.Data.DataSet dataSet2 = accountService.GetAccountDataSet(this.payableAccountLookUp_Additional.IntValue);
                AccountDR accountDR = new AccountDR(dataSet2);
                DatabaseManagerDR databaseManagerDR = commonService.GetDatabaseManagerDR();
                // Additional lines must be in the default currency, because
                // populateLocalCurrencyStockUnitPrice adds them to stock cost without conversion.
                if (databaseManagerDR.DefaultCurrency != accountDR.Currency)
                {
                    throw new Exception("Additional Invoices must all be in local currency");
                }

                DataTable table = this.dataGridViewBase_AdditionalInvoiceLines.DataSource as DataTable;

                System.Data.DataRow dataRow = table.NewRow();
                dataRow["InvoiceReference"] = this.upperCaseEdit_Additional.Text;
                dataRow["PayableAccount"] = this.payableAccountLookUp_Additional.IntValue;
                // The descriptions are the lookups' display text, stored for the grid columns
                // only; the saves read the Oid columns.
                dataRow["PayableAccountDescription"] = this.payableAccountLookUp_Additional.Text;

                dataRow["GeneralLedgerAccount"] = this.generalLedgerAccountLookUp_Additional.IntValue;
                dataRow["GeneralLedgerAccountDescription"] = this.generalLedgerAccountLookUp_Additional.Text;

                dataRow["Tax"] = this.taxLookUp_Additional.IntValue;
                dataRow["TaxCode"] = this.taxLookUp_Additional.Text;

                dataRow["ExcludingTaxAmount"] = this.moneyEdit_Additional.DecimalValue;
                // Whether this amount joins the extra cost pool that is spread over stock unit
                // costs.
                dataRow["AddCostToStock"] = this.switchEdit_AddToStockCost.Checked;
                table.Rows.Add(dataRow);

                this.RedisplayExtraTotals();

                this.payableAccountLookUp_Additional.Focus();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Shows the summed excluding-tax amount of all additional lines in the read-only total
        /// box.
        /// </summary>
        private void RedisplayExtraTotals()
        {
            try
            {
                /**************************
                * Set the variance amount
                ***************************/
                decimal extraLineTotal = 0;
                DataTable dataTable = this.dataGridViewBase_AdditionalInvoiceLines.DataSource as DataTable;
                if (dataTable != null)
                {
                    foreach (System.Data.DataRow dataRow in dataTable.Rows)
                    {
                        extraLineTotal += HelperObject.ObjectToDecimal(dataRow["ExcludingTaxAmount"]);
                    }
                }
                moneyEdit_TotalExtraExclusive.DecimalValue = extraLineTotal;
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }


        private void button_DeletePayableInvoiceAddLine_Click(object sender, EventArgs e)
        {
            try
            {
                // Removes the highlighted additional line outright, so the table never holds rows
                // in the Deleted state.
                System.Data.DataRow dataRow = this.dataGridViewBase_AdditionalInvoiceLines.GetHighlightedDataRowFromDataGridView();
                System.Data.DataTable dataTable = dataRow.Table;
                dataTable.Rows.Remove(dataRow);
                this.RedisplayExtraTotals();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Adds a freight line using the stock manager's freight inwards item at quantity 1. The
        /// line has no delivery note, so in split mode it goes on the first split invoice.
        /// </summary>
        private void button_AddFreight_Click(object sender, EventArgs e)
        {
            try
            {
                AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
                PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
                StockManagerDR stockManagerDR = stockService.GetStockManagerDR();

                // The first selected note supplies the branch and the supplier account whose
                // default tax the line uses.
                if (this.SelectedDeliveryNoteDataRows.Count == 0)
                    throw new Exception("There are no delivery notes selected so the payable invoice branch cannot be set");
                DeliveryNoteDR deliveryNoteDR = new DeliveryNoteDR(this.SelectedDeliveryNoteDataRows[0] as System.Data.DataRow);
                System.Data.DataSet dataSet1 = payableService.GetPurchaseOrderDataSet(deliveryNoteDR.PurchaseOrder);
                PurchaseOrderDR purchaseOrderDR = new PurchaseOrderDR(dataSet1);
                System.Data.DataSet dataSet2 = accountService.GetAccountDataSet(purchaseOrderDR.PayableAccount);
                AccountDR accountDR = new AccountDR(dataSet2);
                TaxDR taxDR = new TaxDR(dataSet2.Tables["V7Tax"].Rows[0]);
                System.Data.DataSet stockDataSet = stockService.GetStockDataSet(false, stockManagerDR.FreightInwardsChargeStock, true, true, false, false, false, false, false, false);
                StockDR stockDR = new StockDR(stockDataSet);
                int stockGeneralLedgerAccount = StockDR.GetPurchasesGeneralLedgerAccount(stockDataSet, stockManagerDR);


                decimal freightAmount = this.moneyEdit_FreightToAdd.DecimalValue;
                // The amount is checked only after the services have been queried, so a zero
                // amount still makes those calls before being refused.
                if (freightAmount <= 0)
                    throw new Exception("No Freight amount entered");

                DataTable payableInvoiceLineDT = this.dataGridViewBase_InvoiceLines.DataSource as DataTable;
                if (payableInvoiceLineDT == null)
                    throw new Exception("No Invoice details.  Freight line cannot be added");

                System.Data.DataRow dataRow2 = payableInvoiceLineDT.NewRow();
                PayableInvoiceLineDR payableInvoiceLineDR = new PayableInvoiceLineDR(dataRow2);

                payableInvoiceLineDR.Quantity = 1;
                payableInvoiceLineDR.Price = freightAmount;
                payableInvoiceLineDR.DiscountPercent = 0;
                payableInvoiceLineDR.GeneralLedgerAccount = stockGeneralLedgerAccount;
                payableInvoiceLineDR.OverrideBranch = purchaseOrderDR.Branch;
                payableInvoiceLineDR.SetTax(taxDR);
                payableInvoiceLineDR.SetStock(stockDR);

                // The row is added after its fields are set, and the variance is then recomputed
                // to include it.
                payableInvoiceLineDT.Rows.Add(dataRow2);

                this.SetVariance();
                this.moneyEdit_FreightToAdd.DecimalValue = 0;
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }
		#region dataGridViewBase_SalesOrders_DoubleClick
		/// <summary>
		/// Called when a sales order opened from the grid is accepted. It reloads the sales order
		/// list for the current purchase order and is ignored if this form has been disposed.
		/// </summary>
		private void EditSalesOrderCompleteCallback(object callbackObject)
		{
            if (this.IsDisposed)
                return; 

			try
			{
                if (this.purchaseOrderLookUp1.IntValue > 0)
                {
                    this.LoadSalesOrderGridFromPurchaseOrder(this.purchaseOrderLookUp1.IntValue);
                }
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Opens the double-clicked sales order in the editor that matches the transport system
		/// setting, with a callback that refreshes the list when it is accepted.
		/// </summary>
		private void dataGridViewBase_SalesOrders_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				System.Data.DataRow dataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(this.dataGridViewBase_SalesOrders);
				int salesOrderOid = HelperObject.ObjectToInt(dataRow["Oid"]);

                ReceivableService service = ClientApplicationManager.Instance.Factory.GetReceivableService();
                System.Data.DataSet dataSet = service.GetSalesOrderDataSet(false, salesOrderOid);

                if (!ClientApplicationManager.Instance.IsTransportSystemActive)
                {
                    SalesOrderEdit salesOrderEdit = new SalesOrderEdit();
                    salesOrderEdit.MdiParent = this.MdiParent;
                    salesOrderEdit.DataSet = dataSet;
                    salesOrderEdit.AcceptHandler = new Callback(this.EditSalesOrderCompleteCallback);
                    salesOrderEdit.Show();
                    salesOrderEdit.MaximiseHeight = true;
                }
                else
                {
                    TransportSalesOrderEdit salesOrderEdit = new TransportSalesOrderEdit();
                    salesOrderEdit.MdiParent = this.MdiParent;
                    salesOrderEdit.DataSet = dataSet;
                    salesOrderEdit.AcceptHandler = new Callback(this.EditSalesOrderCompleteCallback);
                    salesOrderEdit.Show();
                    salesOrderEdit.MaximiseHeight = true;
                }
			}
			catch(Exception ex)
			{
				DisplayException(ex);
			}
		}
		#endregion

        /// <summary>
        /// Warns when the supplier already has a posted invoice with this number. It only shows a
        /// message box and blocks nothing.
        /// </summary>
        private void upperCaseEdit_SupplierInvoiceNo_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(this.upperCaseEdit_SupplierInvoiceNo.Text.Trim()))
                {

                    string sql;
                    CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

                    int purchaseOrderOid = this.purchaseOrderLookUp1.IntValue;
                    int payableAccountOid = 0;
                    if (purchaseOrderOid != 0)
                    {
                        // The purchase order's own payable account wins; the supplier lookup is
                        // used only when no order is chosen.
                        sql = "Select payableAccount from purchaseOrder where Oid =" + purchaseOrderOid;
                        DataTable dataTable = commonService.GetDataTableFromSql(sql);
                        payableAccountOid = HelperObject.ObjectToInt(dataTable.Rows[0][0]);
                    }
                    if( payableAccountOid == 0)
                    {
                        payableAccountOid = this.payableAccountLookUp1.IntValue;
                    }
                    if (payableAccountOid == 0)
                        return;//keep count low.  its only a warning


                    sql = "select InvoiceDate, coalesce(AccountTransaction.Amount, 0)";
                    sql += " FROM PayableInvoice ";
                    sql += " INNER JOIN AccountTransaction on AccountTransaction.Oid = PayableInvoice.AccountTransaction ";
                    sql += " WHERE ";
                    sql += " PayableInvoice.PayableAccount = " + payableAccountOid;
                    // Single quotes in the invoice number are doubled so that the text forms a
                    // valid SQL string literal.
                    sql += " AND PayableInvoice.SupplierInvoiceNo = '" + this.upperCaseEdit_SupplierInvoiceNo.Text.Trim().Replace("'", "''") + "'";
                    // Only invoices whose account transaction has a non-zero amount count as
                    // already in the system.
                    sql += " AND AccountTransaction.Amount <> 0 ";

                    DataTable dataTable2 = commonService.GetDataTableFromSql(sql);
                    string text = "Payable Invoice already in the system (" 
                        + this.upperCaseEdit_SupplierInvoiceNo.Text.Trim() + ")";
                    string message = "";
                    foreach (DataRow dataRow in dataTable2.Rows)
                    {
                        // Each match is added as its date in dd-MMM-yy form and its amount with
                        // two decimals, joined with HelperString.AddWithComma.
                        message = HelperString.AddWithComma(
                            message, 
                            HelperObject.ObjectToDateTime(dataRow[0]).ToString("dd-MMM-yy")
                            + " " + HelperObject.ObjectToDecimal(dataRow[1]).ToString("N2"));
                    }
                    if (!string.IsNullOrEmpty(message))
                    {
                        MessageBox.Show(message, text);
                    }

                }
            }
            catch (Exception ex)
            {
                DisplayException(ex);
            }
        }

        /// <summary>
        /// Recomputes both quick invoice totals whenever any amount field loses focus. For example,
        /// freight 50.00, GST 7.50 and customs 0 give 57.50.
        /// </summary>
        private void moneyEdit_QuickInvoiceAmount_Leave(object sender, EventArgs e)
        {
            decimal total = this.moneyEdit_QuickInvoiceFreight1.DecimalValue +
                this.moneyEdit_QuickInvoiceGST1.DecimalValue +
                this.moneyEdit_QuickInvoiceCustoms1.DecimalValue;
            moneyEdit_QuickInvoiceTotal1.DecimalValue = total;

            total = this.moneyEdit_QuickInvoiceFreight2.DecimalValue +
                this.moneyEdit_QuickInvoiceGST2.DecimalValue +
                this.moneyEdit_QuickInvoiceCustoms2.DecimalValue;
            moneyEdit_QuickInvoiceTotal2.DecimalValue = total;

        }

        #region AcceptCallbackPurchaseOrderLineEdit
        /// <summary>
        /// Copies the edited purchase order line's price, discount, ledger override and tax onto
        /// every invoice line that refers to it, since lines from several delivery notes can share
        /// one purchase order line. Quantity is not copied, deleted rows are skipped, and the tax
        /// is reloaded only when it differs.
        /// </summary>
        private void AcceptCallbackPurchaseOrderLineEdit(object objRow)
        {
            if (this.IsDisposed)
                return; 

            try
            {
                System.Data.DataRow purchaseOrderLineRow = objRow as System.Data.DataRow;
                PurchaseOrderLineDR purchaseOrderLineDR = new PurchaseOrderLineDR(purchaseOrderLineRow);

                DataTable invoiceLineDT = this.dataGridViewBase_InvoiceLines.DataSource as DataTable;
                foreach (System.Data.DataRow invoiceLineRow in invoiceLineDT.Rows)
                {
                    if (invoiceLineRow.RowState != DataRowState.Deleted)
                    {
                        int purchaseOrderLineOid = HelperObject.ObjectToInt(invoiceLineRow["DeliveryNoteLinePurchaseOrderLine"]);
                        if (purchaseOrderLineOid == purchaseOrderLineDR.Oid)
                        {
                            PayableInvoiceLineDR payableInvoiceLineDR = new PayableInvoiceLineDR(invoiceLineRow);
                            payableInvoiceLineDR.Price = purchaseOrderLineDR.Price;
                            payableInvoiceLineDR.DiscountPercent = purchaseOrderLineDR.DiscountPercent;
                            if (purchaseOrderLineDR.OverridePurchasesGeneralLedgerAccount != 0)
                            {
                                payableInvoiceLineDR.GeneralLedgerAccount = purchaseOrderLineDR.OverridePurchasesGeneralLedgerAccount;
                            }
                            if (payableInvoiceLineDR.Tax != purchaseOrderLineDR.Tax)
                            {
                                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                                System.Data.DataSet dataSet1 = commonService.GetTaxDataSet(false, purchaseOrderLineDR.Tax);
                                TaxDR taxDR = new TaxDR(dataSet1);
                                payableInvoiceLineDR.SetTax(taxDR);
                            }
                        }
                    }
                }
                this.SetVariance();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }

        }
        #endregion

        /// <summary>
        /// Button route into HandleEditPOLine for the highlighted invoice line.
        /// </summary>
        private void button_EditHighlightedPOLine_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.HandleEditPOLine();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Saves the invoice with a line absorbing the variance, like the credit request, but marks
        /// the difference as disputed. The negative variance and the reason go to
        /// SetPayableInvoiceDataSet, and no purchase order credit line is created.
        /// </summary>
        private void button_AcceptInvoiceAndAddDisputedAmount_Click(object sender, EventArgs e)
        {
            try
            {
                /*****************************************************
                     * Validate form fields before saving
                     *****************************************************/
                if (!CheckAllDetailsEntered())
                    throw new Exception("Not all details entered.  Please correct");

                PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
                PayableManagerDR payableManagerDR = payableService.GetPayableManagerDR();

                if (moneyEdit_SupplierInvoiceTotal.DecimalValue == 0)
                    throw new Exception("The supplier invoice total must be entered");

                decimal variance = this.SetVariance();
                decimal permittedRoundingVariance = payableManagerDR.PermittedRoundingVarianceAmount;
                // The same tolerance and sign rules as CheckCanMakeCreditRequest, but notes from
                // several purchase orders are allowed; the first note's order is used.
                if (variance <= permittedRoundingVariance && variance >= -permittedRoundingVariance)
                    throw new Exception("The supplier invoice total IS within the rounding tolerance.  Disputed amount request not required");

                if (this.memoEdit_CreditRequestReason.Text.Length <= 0)
                    throw new Exception("Reason for the disputed amount has to be entered.");


                if (variance < 0)
                    throw new Exception("In order for a disputed amount to be entered the supplier invoice total must be more than the expected invoice totals");

                


                /**********************************
                 * Otherwise carry on as normal
                 **********************************/
                AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

                StockManagerDR stockManagerDR = stockService.GetStockManagerDR();
                int staffOid = ClientApplicationManager.Instance.StaffOid;


                if (payableManagerDR.CreditRequestNonStock == 0)
                    throw new Exception("Contact an Administrator  - the Payable Manager Credit Request Stock Item has not been set up");

                System.Data.DataSet dataSet1 = stockService.GetStockDataSet(false, payableManagerDR.CreditRequestNonStock, true, true, false, false, false, false, false, false);
                StockDR stockDR = new StockDR(dataSet1);
                if (stockDR.StockControl != enumStockControl.NonStock)
                    throw new Exception("Contact an Administrator  - the Payable Manager Credit Request Stock Item must be a Non-Stock Item");
                if (stockDR.PurchaseControl != enumStockPurchaseControl.ForStock)
                    throw new Exception("The Payable Manager Credit Request Stock Item Purchase Control must be 'For Stock'");

                int purchaseOrderOid;
                {
                    DeliveryNoteDR deliveryNoteDR = new DeliveryNoteDR(this.SelectedDeliveryNoteDataRows[0] as System.Data.DataRow);
                    purchaseOrderOid = deliveryNoteDR.PurchaseOrder;
                }


                System.Data.DataSet dataSet2 = payableService.GetPurchaseOrderDataSet(purchaseOrderOid);
                PurchaseOrderDR purchaseOrderDR = new PurchaseOrderDR(dataSet2);
                System.Data.DataSet dataSet3 = accountService.GetAccountDataSet(purchaseOrderDR.PayableAccount);
                AccountDR accountDR = new AccountDR(dataSet3);
                TaxDR taxDR = new TaxDR(dataSet3.Tables["V7Tax"].Rows[0]);


                decimal invoiceTotalIncludingTax;
                {
                    // The variance is recomputed before the dispute line is added, so it equals
                    // the value checked above.
                    decimal variance2 = this.SetVariance();
                    decimal invoiceTotalTax;
                    decimal invoiceTotalExcludingTax;
                    decimal invoiceTotalRoundingTax;

                    taxDR.CalculateNetTax(variance2,
                        out invoiceTotalIncludingTax,
                        out invoiceTotalExcludingTax,
                        out invoiceTotalTax,
                        out invoiceTotalRoundingTax);


                }
                DataTable invoiceLineDT = this.dataGridViewBase_InvoiceLines.DataSource as DataTable;
                System.Data.DataRow invoiceLineDR = invoiceLineDT.NewRow();
                PayableInvoiceLineDR invoiceLineDR2 = new PayableInvoiceLineDR(invoiceLineDR);
                int purchaseOrdersGLAccount = StockDR.GetPurchasesGeneralLedgerAccount(dataSet1, stockManagerDR);
                invoiceLineDR2.SetStock(stockDR);
                invoiceLineDR2.GeneralLedgerAccount = purchaseOrdersGLAccount;
                invoiceLineDR2.Quantity = 1;
                invoiceLineDR2.Price = invoiceTotalIncludingTax;
                invoiceLineDR2.SetTax(taxDR);
                invoiceLineDT.Rows.Add(invoiceLineDR);

                System.DateTime invoiceDate = this.dateEdit_SupplierInvoiceDate.DateTimeValue;

                this.populateInvoiceHeaderDetails(payableManagerDR, purchaseOrderDR,
                    invoiceDate);


                PayableAccountDR payableAccountDR = new PayableAccountDR(payableService.GetPayableAccountDataSet(true, purchaseOrderDR.PayableAccount));
                decimal dailyCurrencyExchangeRate = populateLocalCurrencyStockUnitPrice(payableManagerDR,
                    accountDR, payableAccountDR, invoiceDate);

                /**********************************************
                 * Save Supplier Invoice in the database
                 ********************************************/
                System.Data.DataSet dataSet = invoiceLineDT.DataSet;
                string invoiceDetail = purchaseOrderDR.PurchaseOrderNo;
                string supplierReference = this.upperCaseEdit_SupplierInvoiceNo.Text;
                // The negated variance is passed as the disputed amount together with the reason;
                // a variance of 12.50 is passed as -12.50.
                payableService.SetPayableInvoiceDataSet(staffOid, dataSet, this.SelectedDeliveryNoteDataRows, dailyCurrencyExchangeRate,
                                        true,
                                        invoiceDetail, supplierReference, "", DateTime.MinValue, -variance, this.memoEdit_CreditRequestReason.Text);



                /**********************************************
                * If 1 or more sundry lines save them separately
                **********************************************/
                DataTable sundryPayableInvoiceLineDT = this.dataGridViewBase_AdditionalInvoiceLines.DataSource as DataTable;
                if (sundryPayableInvoiceLineDT != null)
                {
                    while (sundryPayableInvoiceLineDT.Rows.Count > 0)
                    {
                        this.MakeSundryInvoice(sundryPayableInvoiceLineDT, purchaseOrderDR);
                    }
                }

                this.CheckAndMakeQuickSundryInvoice(
                    this.payableAccountLookUp_QuickInvoice1.IntValue,
                    this.upperCaseEdit_QuickInvoiceNo1.Text,
                    this.dateEdit_QuickInvoiceDate1.DateTimeValue,
                    this.dateEdit_QuickInvoiceOverrideDueDate1.DateTimeValue,
                    this.moneyEdit_QuickInvoiceFreight1.DecimalValue,
                    this.moneyEdit_QuickInvoiceGST1.DecimalValue,
                    this.moneyEdit_QuickInvoiceCustoms1.DecimalValue,
                    purchaseOrderDR);
                this.CheckAndMakeQuickSundryInvoice(
                    this.payableAccountLookUp_QuickInvoice2.IntValue,
                    this.upperCaseEdit_QuickInvoiceNo2.Text,
                    this.dateEdit_QuickInvoiceDate2.DateTimeValue,
                    this.dateEdit_QuickInvoiceOverrideDueDate2.DateTimeValue,
                    this.moneyEdit_QuickInvoiceFreight2.DecimalValue,
                    this.moneyEdit_QuickInvoiceGST2.DecimalValue,
                    this.moneyEdit_QuickInvoiceCustoms2.DecimalValue,
                    purchaseOrderDR);

                //Flag on the PurchaseOrder if it has been fully or part invoiced - if so it shows up in the download
                foreach (System.Data.DataRow dataRow in this.SelectedDeliveryNoteDataRows)
                {
                    DeliveryNoteDR loopDeliveryNoteDR = new DeliveryNoteDR(dataRow);
                    payableService.CheckAndSetStatusOnPurchaseOrder(loopDeliveryNoteDR.PurchaseOrder);
                }

                this.ClearFormDetails();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        private void button_Bought_Click(object sender, EventArgs e)
        {
            try
            {
                this.HandleBought();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        private void button_Sold_Click(object sender, EventArgs e)
        {
            try
            {
                this.HandleSold();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// HandleChecked catches its own exceptions, so no try block is needed here.
        /// </summary>
        private void button_Checked_Click(object sender, EventArgs e)
        {
            this.HandleChecked(); 
        }

        /// <summary>
        /// Disables Accept while the additional invoices tab is showing, so the main save starts
        /// only from the first tab.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabControl1.SelectedTab == this.tabPage2)
            {
                this.button_Accept.Enabled = false;
            }
            else
            {
                this.button_Accept.Enabled = true;
            }
        }

        /// <summary>
        /// Because | binds tighter than &amp;&amp;, the test reads: due date set and (invoice date
        /// blank or due date earlier than invoice date). For example, a due date set with a blank
        /// invoice date keeps focus on the field and shows the message.
        /// </summary>
        private void dateEdit_QuickInvoiceOverrideDueDate1_Leave(object sender, EventArgs e)
        {
            //Only check SEcond date IF not blank
            if (this.dateEdit_QuickInvoiceOverrideDueDate1.DateTimeValue != DateTime.MinValue &&
                this.dateEdit_QuickInvoiceDate1.DateTimeValue == DateTime.MinValue |
                this.dateEdit_QuickInvoiceOverrideDueDate1.DateTimeValue < this.dateEdit_QuickInvoiceDate1.DateTimeValue)
            {
                this.dateEdit_QuickInvoiceOverrideDueDate1.Focus();
                this.StatusStripText = "Override Due Date must not be earlier than Invoice Date";
            }
       }

        /// <summary>
        /// Same rule as dateEdit_QuickInvoiceOverrideDueDate1_Leave, applied to quick invoice set
        /// 2.
        /// </summary>
        private void dateEdit_QuickInvoiceOverrideDueDate2_Leave(object sender, EventArgs e)
        {
            //Only check SEcond date IF not blank
            if (this.dateEdit_QuickInvoiceOverrideDueDate2.DateTimeValue != DateTime.MinValue &&
                this.dateEdit_QuickInvoiceDate2.DateTimeValue == DateTime.MinValue | 
                this.dateEdit_QuickInvoiceOverrideDueDate2.DateTimeValue < this.dateEdit_QuickInvoiceDate2.DateTimeValue)
            {
                this.dateEdit_QuickInvoiceOverrideDueDate2.Focus();
                this.StatusStripText = "Override Due Date must not be earlier than Invoice Date";
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Releases the designer container when disposing, before the base form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places all controls and binds the grid columns to table columns by
        /// DataPropertyName. It wires the handlers: DoubleClick on three grids, Leave on both
        /// lookups, the invoice number, total, quick amounts and due dates, Click on the buttons,
        /// SelectedIndexChanged on the tab control, and Load. SetChildIndex keeps Accept and Cancel
        /// above the tab control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewBase_DeliveryNotes = new Veldazo.DataGridViewBase();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_MakeInvoice = new Veldazo.Button();
            this.moneyEdit_Variance = new Veldazo.MoneyEdit();
            this.dateEdit_SupplierInvoiceDate = new Veldazo.DateEdit();
            this.moneyEdit_SupplierInvoiceTotal = new Veldazo.MoneyEdit();
            this.upperCaseEdit_SupplierInvoiceNo = new Veldazo.UpperCaseEdit();
            this.memoEdit_PurchaseOrderDetails = new Veldazo.MemoEdit();
            this.button_ReviewPO = new Veldazo.Button();
            this.payableAccountLookUp1 = new Veldazo.PayableAccountLookUp();
            this.purchaseOrderLookUp1 = new Veldazo.PurchaseOrderLookUp();
            this.button_EditPurchaseOrder = new Veldazo.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dataGridViewBase_SalesOrders = new Veldazo.DataGridViewBase();
            this.colEnteredDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colClientName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_AllocateFreight = new Veldazo.Button();
            this.moneyEdit_FreightToAdd = new Veldazo.MoneyEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.memoEdit_CreditRequestReason = new Veldazo.MemoEdit();
            this.button_CreateCreditForVariance = new Veldazo.Button();
            this.button_ViewSupplierContracts = new Veldazo.Button();
            this.button_EditStock = new Veldazo.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.dataGridViewBase_InvoiceLines = new Veldazo.DataGridViewBase();
            this.Column14 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_DeletePayableInvoiceAddLine = new Veldazo.Button();
            this.dataGridViewBase_AdditionalInvoiceLines = new Veldazo.DataGridViewBase();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_CreatePayableInvoiceAddLine = new Veldazo.Button();
            this.moneyEdit_Additional = new Veldazo.MoneyEdit();
            this.taxLookUp_Additional = new Veldazo.TaxLookUp();
            this.generalLedgerAccountLookUp_Additional = new Veldazo.GeneralLedgerAccountLookUp();
            this.payableAccountLookUp_Additional = new Veldazo.PayableAccountLookUp();
            this.upperCaseEdit_Additional = new Veldazo.UpperCaseEdit();
            this.switchEdit_AddToStockCost = new Veldazo.SwitchEdit();
            this.label12 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.memoEdit_InternalNotes = new Veldazo.MemoEdit();
            this.button_Checked = new Veldazo.Button();
            this.button_Sold = new Veldazo.Button();
            this.button_Bought = new Veldazo.Button();
            this.button_AcceptInvoiceAndAddDisputedAmount = new Veldazo.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.moneyEdit_TotalExcludingTax = new Veldazo.MoneyEdit();
            this.moneyEdit_TotalIncludingTax = new Veldazo.MoneyEdit();
            this.label23 = new System.Windows.Forms.Label();
            this.button_EditHighlightedPOLine = new Veldazo.Button();
            this.button_AddFreight = new Veldazo.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dateEdit_QuickInvoiceOverrideDueDate1 = new Veldazo.DateEdit();
            this.label25 = new System.Windows.Forms.Label();
            this.moneyEdit_QuickInvoiceTotal2 = new Veldazo.MoneyEdit();
            this.moneyEdit_QuickInvoiceCustoms2 = new Veldazo.MoneyEdit();
            this.moneyEdit_QuickInvoiceGST2 = new Veldazo.MoneyEdit();
            this.moneyEdit_QuickInvoiceFreight2 = new Veldazo.MoneyEdit();
            this.dateEdit_QuickInvoiceDate2 = new Veldazo.DateEdit();
            this.payableAccountLookUp_QuickInvoice2 = new Veldazo.PayableAccountLookUp();
            this.upperCaseEdit_QuickInvoiceNo2 = new Veldazo.UpperCaseEdit();
            this.moneyEdit_QuickInvoiceTotal1 = new Veldazo.MoneyEdit();
            this.moneyEdit_QuickInvoiceCustoms1 = new Veldazo.MoneyEdit();
            this.moneyEdit_QuickInvoiceGST1 = new Veldazo.MoneyEdit();
            this.moneyEdit_QuickInvoiceFreight1 = new Veldazo.MoneyEdit();
            this.dateEdit_QuickInvoiceDate1 = new Veldazo.DateEdit();
            this.label22 = new System.Windows.Forms.Label();
            this.payableAccountLookUp_QuickInvoice1 = new Veldazo.PayableAccountLookUp();
            this.upperCaseEdit_QuickInvoiceNo1 = new Veldazo.UpperCaseEdit();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.moneyEdit_TotalExtraExclusive = new Veldazo.MoneyEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.dateEdit_QuickInvoiceOverrideDueDate2 = new Veldazo.DateEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_DeliveryNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_SalesOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_InvoiceLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_AdditionalInvoiceLines)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(678, 539);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(578, 539);
            // 
            // dataGridViewBase_DeliveryNotes
            // 
            this.dataGridViewBase_DeliveryNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase_DeliveryNotes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_DeliveryNotes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column9,
            this.Column13,
            this.Column25,
            this.Column8,
            this.Column10,
            this.Column24,
            this.Column11,
            this.Column12,
            this.Column7});
            this.dataGridViewBase_DeliveryNotes.Location = new System.Drawing.Point(6, 51);
            this.dataGridViewBase_DeliveryNotes.Name = "dataGridViewBase_DeliveryNotes";
            this.dataGridViewBase_DeliveryNotes.Size = new System.Drawing.Size(648, 99);
            this.dataGridViewBase_DeliveryNotes.TabIndex = 5;
            this.dataGridViewBase_DeliveryNotes.DoubleClick += new System.EventHandler(this.dataGridViewBase_DeliveryNotes_DoubleClick);
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "BranchCode";
            this.Column9.FillWeight = 40F;
            this.Column9.HeaderText = "Brn";
            this.Column9.Name = "Column9";
            // 
            // Column13
            // 
            this.Column13.DataPropertyName = "PurchaseOrderCode";
            this.Column13.HeaderText = "Purchase Order";
            this.Column13.Name = "Column13";
            // 
            // Column25
            // 
            this.Column25.DataPropertyName = "StaffCode";
            this.Column25.FillWeight = 50F;
            this.Column25.HeaderText = "Staff";
            this.Column25.Name = "Column25";
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "SupplierDeliveryNote";
            this.Column8.HeaderText = "Supplier Delivery Note";
            this.Column8.Name = "Column8";
            // 
            // Column10
            // 
            this.Column10.DataPropertyName = "ExcludingTaxAmount";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "n2";
            this.Column10.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column10.HeaderText = "Expected Excluding Tax";
            this.Column10.Name = "Column10";
            // 
            // Column24
            // 
            this.Column24.DataPropertyName = "IncludingTaxAmount";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "n2";
            this.Column24.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column24.HeaderText = "Expected Including Tax";
            this.Column24.Name = "Column24";
            // 
            // Column11
            // 
            this.Column11.DataPropertyName = "ReceivedDateTime";
            dataGridViewCellStyle3.Format = "dd-MMM-yy hh:mm";
            this.Column11.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column11.HeaderText = "Received";
            this.Column11.Name = "Column11";
            // 
            // Column12
            // 
            this.Column12.DataPropertyName = "ReceivedInByStaffDescription";
            this.Column12.HeaderText = "Received In By";
            this.Column12.Name = "Column12";
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "InternalNotes";
            this.Column7.HeaderText = "Internal Notes";
            this.Column7.Name = "Column7";
            // 
            // button_MakeInvoice
            // 
            this.button_MakeInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_MakeInvoice.Location = new System.Drawing.Point(375, 154);
            this.button_MakeInvoice.Name = "button_MakeInvoice";
            this.button_MakeInvoice.Size = new System.Drawing.Size(279, 23);
            this.button_MakeInvoice.TabIndex = 7;
            this.button_MakeInvoice.Text = "S&elect Associated Delivery Notes for this invoice";
            this.button_MakeInvoice.UseVisualStyleBackColor = true;
            this.button_MakeInvoice.Click += new System.EventHandler(this.button_MakeInvoice_Click);
            // 
            // moneyEdit_Variance
            // 
            this.moneyEdit_Variance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.moneyEdit_Variance.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit_Variance.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit_Variance.Location = new System.Drawing.Point(660, 147);
            this.moneyEdit_Variance.Name = "moneyEdit_Variance";
            this.moneyEdit_Variance.ReadOnly = true;
            this.moneyEdit_Variance.Size = new System.Drawing.Size(119, 20);
            this.moneyEdit_Variance.TabIndex = 13;
            this.moneyEdit_Variance.TabStop = false;
            // 
            // dateEdit_SupplierInvoiceDate
            // 
            this.dateEdit_SupplierInvoiceDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dateEdit_SupplierInvoiceDate.Location = new System.Drawing.Point(660, 107);
            this.dateEdit_SupplierInvoiceDate.Name = "dateEdit_SupplierInvoiceDate";
            this.dateEdit_SupplierInvoiceDate.Size = new System.Drawing.Size(119, 20);
            this.dateEdit_SupplierInvoiceDate.TabIndex = 11;
            // 
            // moneyEdit_SupplierInvoiceTotal
            // 
            this.moneyEdit_SupplierInvoiceTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.moneyEdit_SupplierInvoiceTotal.Location = new System.Drawing.Point(660, 67);
            this.moneyEdit_SupplierInvoiceTotal.Name = "moneyEdit_SupplierInvoiceTotal";
            this.moneyEdit_SupplierInvoiceTotal.Size = new System.Drawing.Size(119, 20);
            this.moneyEdit_SupplierInvoiceTotal.TabIndex = 9;
            this.moneyEdit_SupplierInvoiceTotal.Leave += new System.EventHandler(this.moneyEdit_SupplierInvoiceTotal_Leave);
            // 
            // upperCaseEdit_SupplierInvoiceNo
            // 
            this.upperCaseEdit_SupplierInvoiceNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.upperCaseEdit_SupplierInvoiceNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_SupplierInvoiceNo.Location = new System.Drawing.Point(660, 27);
            this.upperCaseEdit_SupplierInvoiceNo.MaxLength = 70;
            this.upperCaseEdit_SupplierInvoiceNo.Name = "upperCaseEdit_SupplierInvoiceNo";
            this.upperCaseEdit_SupplierInvoiceNo.Size = new System.Drawing.Size(119, 20);
            this.upperCaseEdit_SupplierInvoiceNo.TabIndex = 8;
            this.upperCaseEdit_SupplierInvoiceNo.Leave += new System.EventHandler(this.upperCaseEdit_SupplierInvoiceNo_Leave);
            // 
            // memoEdit_PurchaseOrderDetails
            // 
            this.memoEdit_PurchaseOrderDetails.AcceptsReturn = true;
            this.memoEdit_PurchaseOrderDetails.BackColor = System.Drawing.Color.DimGray;
            this.memoEdit_PurchaseOrderDetails.ForeColor = System.Drawing.Color.Magenta;
            this.memoEdit_PurchaseOrderDetails.Location = new System.Drawing.Point(275, 7);
            this.memoEdit_PurchaseOrderDetails.Multiline = true;
            this.memoEdit_PurchaseOrderDetails.Name = "memoEdit_PurchaseOrderDetails";
            this.memoEdit_PurchaseOrderDetails.ReadOnly = true;
            this.memoEdit_PurchaseOrderDetails.Size = new System.Drawing.Size(188, 40);
            this.memoEdit_PurchaseOrderDetails.TabIndex = 4;
            this.memoEdit_PurchaseOrderDetails.TabStop = false;
            // 
            // button_ReviewPO
            // 
            this.button_ReviewPO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_ReviewPO.Location = new System.Drawing.Point(9, 156);
            this.button_ReviewPO.Name = "button_ReviewPO";
            this.button_ReviewPO.Size = new System.Drawing.Size(173, 23);
            this.button_ReviewPO.TabIndex = 6;
            this.button_ReviewPO.TabStop = false;
            this.button_ReviewPO.Text = "&Review P/O Profit";
            this.button_ReviewPO.UseVisualStyleBackColor = true;
            this.button_ReviewPO.Click += new System.EventHandler(this.button_ReviewPO_Click);
            // 
            // payableAccountLookUp1
            // 
            this.payableAccountLookUp1.IntValue = 0;
            this.payableAccountLookUp1.Location = new System.Drawing.Point(84, 27);
            this.payableAccountLookUp1.Name = "payableAccountLookUp1";
            this.payableAccountLookUp1.ReadOnly = false;
            this.payableAccountLookUp1.Size = new System.Drawing.Size(188, 20);
            this.payableAccountLookUp1.TabIndex = 3;
            this.payableAccountLookUp1.Value = 0;
            this.payableAccountLookUp1.Leave += new System.EventHandler(this.payableAccountLookUp1_Leave);
            // 
            // purchaseOrderLookUp1
            // 
            this.purchaseOrderLookUp1.IntValue = 0;
            this.purchaseOrderLookUp1.Location = new System.Drawing.Point(84, 7);
            this.purchaseOrderLookUp1.Name = "purchaseOrderLookUp1";
            this.purchaseOrderLookUp1.ReadOnly = false;
            this.purchaseOrderLookUp1.Size = new System.Drawing.Size(188, 20);
            this.purchaseOrderLookUp1.TabIndex = 2;
            this.purchaseOrderLookUp1.Value = 0;
            this.purchaseOrderLookUp1.Leave += new System.EventHandler(this.purchaseOrderLookUp1_Leave);
            // 
            // button_EditPurchaseOrder
            // 
            this.button_EditPurchaseOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_EditPurchaseOrder.Location = new System.Drawing.Point(193, 155);
            this.button_EditPurchaseOrder.Name = "button_EditPurchaseOrder";
            this.button_EditPurchaseOrder.Size = new System.Drawing.Size(173, 23);
            this.button_EditPurchaseOrder.TabIndex = 6;
            this.button_EditPurchaseOrder.TabStop = false;
            this.button_EditPurchaseOrder.Text = "Edit Highlighted &P/O";
            this.button_EditPurchaseOrder.UseVisualStyleBackColor = true;
            this.button_EditPurchaseOrder.Click += new System.EventHandler(this.button_EditPurchaseOrder_Click);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(3, 27);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(81, 20);
            this.label13.TabIndex = 1;
            this.label13.Text = "Supplier";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(660, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(119, 20);
            this.label2.TabIndex = 8;
            this.label2.Text = "Supplier Invoice Total";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Location = new System.Drawing.Point(660, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(119, 20);
            this.label3.TabIndex = 10;
            this.label3.Text = "Supplier Invoice Date";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.Location = new System.Drawing.Point(660, 7);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(119, 20);
            this.label6.TabIndex = 6;
            this.label6.Text = "Supplier Invoice No";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Purchase Order";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Location = new System.Drawing.Point(660, 127);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(119, 20);
            this.label4.TabIndex = 12;
            this.label4.Text = "Variance Amount";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dataGridViewBase_SalesOrders
            // 
            this.dataGridViewBase_SalesOrders.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridViewBase_SalesOrders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_SalesOrders.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colEnteredDateTime,
            this.colCode,
            this.colOrderNo,
            this.colClientName});
            this.dataGridViewBase_SalesOrders.Location = new System.Drawing.Point(391, 261);
            this.dataGridViewBase_SalesOrders.Name = "dataGridViewBase_SalesOrders";
            this.dataGridViewBase_SalesOrders.Size = new System.Drawing.Size(382, 63);
            this.dataGridViewBase_SalesOrders.TabIndex = 12;
            this.dataGridViewBase_SalesOrders.DoubleClick += new System.EventHandler(this.dataGridViewBase_SalesOrders_DoubleClick);
            // 
            // colEnteredDateTime
            // 
            this.colEnteredDateTime.DataPropertyName = "EnteredDateTime";
            dataGridViewCellStyle4.Format = "dd-MMM-yy HH:mm";
            dataGridViewCellStyle4.NullValue = " ";
            this.colEnteredDateTime.DefaultCellStyle = dataGridViewCellStyle4;
            this.colEnteredDateTime.FillWeight = 70F;
            this.colEnteredDateTime.HeaderText = "Entered";
            this.colEnteredDateTime.Name = "colEnteredDateTime";
            this.colEnteredDateTime.ReadOnly = true;
            // 
            // colCode
            // 
            this.colCode.DataPropertyName = "Code";
            this.colCode.FillWeight = 50F;
            this.colCode.HeaderText = "Code";
            this.colCode.Name = "colCode";
            this.colCode.ReadOnly = true;
            // 
            // colOrderNo
            // 
            this.colOrderNo.DataPropertyName = "ClientOrderNo";
            this.colOrderNo.FillWeight = 50F;
            this.colOrderNo.HeaderText = "Order No";
            this.colOrderNo.Name = "colOrderNo";
            this.colOrderNo.ReadOnly = true;
            // 
            // colClientName
            // 
            this.colClientName.DataPropertyName = "ClientName";
            this.colClientName.HeaderText = "Client Name";
            this.colClientName.Name = "colClientName";
            this.colClientName.ReadOnly = true;
            // 
            // button_AllocateFreight
            // 
            this.button_AllocateFreight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_AllocateFreight.Location = new System.Drawing.Point(664, 236);
            this.button_AllocateFreight.Name = "button_AllocateFreight";
            this.button_AllocateFreight.Size = new System.Drawing.Size(54, 23);
            this.button_AllocateFreight.TabIndex = 6;
            this.button_AllocateFreight.Text = "Allocate";
            this.button_AllocateFreight.UseVisualStyleBackColor = true;
            this.button_AllocateFreight.Click += new System.EventHandler(this.button_AllocateFreight_Click);
            // 
            // moneyEdit_FreightToAdd
            // 
            this.moneyEdit_FreightToAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.moneyEdit_FreightToAdd.Location = new System.Drawing.Point(664, 212);
            this.moneyEdit_FreightToAdd.Name = "moneyEdit_FreightToAdd";
            this.moneyEdit_FreightToAdd.Size = new System.Drawing.Size(54, 20);
            this.moneyEdit_FreightToAdd.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label8.Location = new System.Drawing.Point(512, 213);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(150, 20);
            this.label8.TabIndex = 4;
            this.label8.Text = "Plus Freight (Excluding taxes)";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label9.Location = new System.Drawing.Point(389, 239);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(136, 20);
            this.label9.TabIndex = 11;
            this.label9.Text = "Associated Sales Orders";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // memoEdit_CreditRequestReason
            // 
            this.memoEdit_CreditRequestReason.AcceptsReturn = true;
            this.memoEdit_CreditRequestReason.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.memoEdit_CreditRequestReason.Location = new System.Drawing.Point(8, 249);
            this.memoEdit_CreditRequestReason.MaxLength = 255;
            this.memoEdit_CreditRequestReason.Multiline = true;
            this.memoEdit_CreditRequestReason.Name = "memoEdit_CreditRequestReason";
            this.memoEdit_CreditRequestReason.Size = new System.Drawing.Size(375, 40);
            this.memoEdit_CreditRequestReason.TabIndex = 9;
            // 
            // button_CreateCreditForVariance
            // 
            this.button_CreateCreditForVariance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_CreateCreditForVariance.Location = new System.Drawing.Point(8, 290);
            this.button_CreateCreditForVariance.Name = "button_CreateCreditForVariance";
            this.button_CreateCreditForVariance.Size = new System.Drawing.Size(174, 35);
            this.button_CreateCreditForVariance.TabIndex = 10;
            this.button_CreateCreditForVariance.Text = "Accept Invoice and Create Credit Request For Variance";
            this.button_CreateCreditForVariance.UseVisualStyleBackColor = true;
            this.button_CreateCreditForVariance.Click += new System.EventHandler(this.button_CreateCreditForVariance_Click);
            // 
            // button_ViewSupplierContracts
            // 
            this.button_ViewSupplierContracts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_ViewSupplierContracts.Location = new System.Drawing.Point(290, 195);
            this.button_ViewSupplierContracts.Name = "button_ViewSupplierContracts";
            this.button_ViewSupplierContracts.Size = new System.Drawing.Size(135, 23);
            this.button_ViewSupplierContracts.TabIndex = 3;
            this.button_ViewSupplierContracts.Text = "&View Payable Contracts";
            this.button_ViewSupplierContracts.UseVisualStyleBackColor = true;
            this.button_ViewSupplierContracts.Click += new System.EventHandler(this.button_ViewSupplierContracts_Click);
            // 
            // button_EditStock
            // 
            this.button_EditStock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_EditStock.Location = new System.Drawing.Point(8, 195);
            this.button_EditStock.Name = "button_EditStock";
            this.button_EditStock.Size = new System.Drawing.Size(135, 23);
            this.button_EditStock.TabIndex = 1;
            this.button_EditStock.Text = "Edit Highlighted &Stock";
            this.button_EditStock.UseVisualStyleBackColor = true;
            this.button_EditStock.Click += new System.EventHandler(this.button_EditStock_Click);
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.Location = new System.Drawing.Point(8, 229);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(200, 20);
            this.label7.TabIndex = 8;
            this.label7.Text = "Credit Request Notes / Dispute note";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dataGridViewBase_InvoiceLines
            // 
            this.dataGridViewBase_InvoiceLines.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase_InvoiceLines.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_InvoiceLines.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column14,
            this.Column28,
            this.Column15,
            this.Column26,
            this.Column16,
            this.Column17,
            this.Column18,
            this.Column19,
            this.Column20,
            this.Column21,
            this.Column22,
            this.Column23});
            this.dataGridViewBase_InvoiceLines.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewBase_InvoiceLines.Name = "dataGridViewBase_InvoiceLines";
            this.dataGridViewBase_InvoiceLines.Size = new System.Drawing.Size(775, 185);
            this.dataGridViewBase_InvoiceLines.TabIndex = 0;
            this.dataGridViewBase_InvoiceLines.DoubleClick += new System.EventHandler(this.dataGridViewBase_InvoiceLines_DoubleClick);
            // 
            // Column14
            // 
            this.Column14.DataPropertyName = "Checked";
            this.Column14.FillWeight = 50F;
            this.Column14.HeaderText = "Checked";
            this.Column14.Name = "Column14";
            this.Column14.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column28
            // 
            this.Column28.DataPropertyName = "DeliveryNoteLinePurchaseOrderLineSupplierContractRef";
            this.Column28.HeaderText = "Contract Ref";
            this.Column28.Name = "Column28";
            // 
            // Column15
            // 
            this.Column15.DataPropertyName = "StockCode";
            this.Column15.HeaderText = "Stock Code";
            this.Column15.Name = "Column15";
            // 
            // Column26
            // 
            this.Column26.DataPropertyName = "StockManufactureMarking";
            this.Column26.HeaderText = "Manufacture Markings";
            this.Column26.Name = "Column26";
            // 
            // Column16
            // 
            this.Column16.DataPropertyName = "Description";
            this.Column16.FillWeight = 200F;
            this.Column16.HeaderText = "Description";
            this.Column16.Name = "Column16";
            // 
            // Column17
            // 
            this.Column17.DataPropertyName = "Quantity";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "n1";
            this.Column17.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column17.HeaderText = "Quantity";
            this.Column17.Name = "Column17";
            // 
            // Column18
            // 
            this.Column18.DataPropertyName = "Price";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "n3";
            this.Column18.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column18.HeaderText = "Price";
            this.Column18.Name = "Column18";
            // 
            // Column19
            // 
            this.Column19.DataPropertyName = "DiscountPercent";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "n2";
            this.Column19.DefaultCellStyle = dataGridViewCellStyle7;
            this.Column19.HeaderText = "Disc%";
            this.Column19.Name = "Column19";
            // 
            // Column20
            // 
            this.Column20.DataPropertyName = "TaxCode";
            this.Column20.FillWeight = 10F;
            this.Column20.HeaderText = "Tax Code";
            this.Column20.Name = "Column20";
            // 
            // Column21
            // 
            this.Column21.DataPropertyName = "DiscountedPrice";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "n3";
            this.Column21.DefaultCellStyle = dataGridViewCellStyle8;
            this.Column21.HeaderText = "Discounted Price";
            this.Column21.Name = "Column21";
            // 
            // Column22
            // 
            this.Column22.DataPropertyName = "ExcludingTaxAmount";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "n2";
            this.Column22.DefaultCellStyle = dataGridViewCellStyle9;
            this.Column22.HeaderText = "Excluding Tax";
            this.Column22.Name = "Column22";
            // 
            // Column23
            // 
            this.Column23.DataPropertyName = "IncludingTaxAmount";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "n2";
            this.Column23.DefaultCellStyle = dataGridViewCellStyle10;
            this.Column23.HeaderText = "Including Tax";
            this.Column23.Name = "Column23";
            // 
            // button_DeletePayableInvoiceAddLine
            // 
            this.button_DeletePayableInvoiceAddLine.Location = new System.Drawing.Point(8, 179);
            this.button_DeletePayableInvoiceAddLine.Name = "button_DeletePayableInvoiceAddLine";
            this.button_DeletePayableInvoiceAddLine.Size = new System.Drawing.Size(226, 23);
            this.button_DeletePayableInvoiceAddLine.TabIndex = 13;
            this.button_DeletePayableInvoiceAddLine.TabStop = false;
            this.button_DeletePayableInvoiceAddLine.Text = "Delete Highlighted";
            this.button_DeletePayableInvoiceAddLine.UseVisualStyleBackColor = true;
            this.button_DeletePayableInvoiceAddLine.Click += new System.EventHandler(this.button_DeletePayableInvoiceAddLine_Click);
            // 
            // dataGridViewBase_AdditionalInvoiceLines
            // 
            this.dataGridViewBase_AdditionalInvoiceLines.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_AdditionalInvoiceLines.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6});
            this.dataGridViewBase_AdditionalInvoiceLines.Location = new System.Drawing.Point(8, 15);
            this.dataGridViewBase_AdditionalInvoiceLines.Name = "dataGridViewBase_AdditionalInvoiceLines";
            this.dataGridViewBase_AdditionalInvoiceLines.Size = new System.Drawing.Size(766, 161);
            this.dataGridViewBase_AdditionalInvoiceLines.TabIndex = 0;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "InvoiceReference";
            this.Column1.HeaderText = "Reference";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "AddCostToStock";
            this.Column2.HeaderText = "Add Stock Cost";
            this.Column2.Name = "Column2";
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "PayableAccountDescription";
            this.Column3.FillWeight = 200F;
            this.Column3.HeaderText = "Payable Account";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "GeneralLedgerAccountDescription";
            this.Column4.FillWeight = 200F;
            this.Column4.HeaderText = "GeneralLedgerAccount";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "TaxCode";
            this.Column5.HeaderText = "Tax";
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "ExcludingTaxAmount";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "n2";
            this.Column6.DefaultCellStyle = dataGridViewCellStyle11;
            this.Column6.HeaderText = "Amount";
            this.Column6.Name = "Column6";
            // 
            // button_CreatePayableInvoiceAddLine
            // 
            this.button_CreatePayableInvoiceAddLine.Location = new System.Drawing.Point(659, 245);
            this.button_CreatePayableInvoiceAddLine.Name = "button_CreatePayableInvoiceAddLine";
            this.button_CreatePayableInvoiceAddLine.Size = new System.Drawing.Size(115, 23);
            this.button_CreatePayableInvoiceAddLine.TabIndex = 12;
            this.button_CreatePayableInvoiceAddLine.Text = "Add Details";
            this.button_CreatePayableInvoiceAddLine.UseVisualStyleBackColor = true;
            this.button_CreatePayableInvoiceAddLine.Click += new System.EventHandler(this.button_CreatePayableInvoiceAddLine_Click);
            // 
            // moneyEdit_Additional
            // 
            this.moneyEdit_Additional.Location = new System.Drawing.Point(659, 225);
            this.moneyEdit_Additional.Name = "moneyEdit_Additional";
            this.moneyEdit_Additional.Size = new System.Drawing.Size(115, 20);
            this.moneyEdit_Additional.TabIndex = 11;
            // 
            // taxLookUp_Additional
            // 
            this.taxLookUp_Additional.IntValue = 0;
            this.taxLookUp_Additional.Location = new System.Drawing.Point(441, 265);
            this.taxLookUp_Additional.Name = "taxLookUp_Additional";
            this.taxLookUp_Additional.ReadOnly = false;
            this.taxLookUp_Additional.Size = new System.Drawing.Size(209, 20);
            this.taxLookUp_Additional.TabIndex = 9;
            this.taxLookUp_Additional.Value = 0;
            // 
            // generalLedgerAccountLookUp_Additional
            // 
            this.generalLedgerAccountLookUp_Additional.IntValue = 0;
            this.generalLedgerAccountLookUp_Additional.Location = new System.Drawing.Point(441, 225);
            this.generalLedgerAccountLookUp_Additional.Name = "generalLedgerAccountLookUp_Additional";
            this.generalLedgerAccountLookUp_Additional.ReadOnly = false;
            this.generalLedgerAccountLookUp_Additional.Size = new System.Drawing.Size(209, 20);
            this.generalLedgerAccountLookUp_Additional.TabIndex = 7;
            this.generalLedgerAccountLookUp_Additional.Value = 0;
            // 
            // payableAccountLookUp_Additional
            // 
            this.payableAccountLookUp_Additional.IntValue = 0;
            this.payableAccountLookUp_Additional.Location = new System.Drawing.Point(224, 225);
            this.payableAccountLookUp_Additional.Name = "payableAccountLookUp_Additional";
            this.payableAccountLookUp_Additional.ReadOnly = false;
            this.payableAccountLookUp_Additional.Size = new System.Drawing.Size(209, 20);
            this.payableAccountLookUp_Additional.TabIndex = 5;
            this.payableAccountLookUp_Additional.Value = 0;
            // 
            // upperCaseEdit_Additional
            // 
            this.upperCaseEdit_Additional.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Additional.Location = new System.Drawing.Point(8, 225);
            this.upperCaseEdit_Additional.Name = "upperCaseEdit_Additional";
            this.upperCaseEdit_Additional.Size = new System.Drawing.Size(100, 20);
            this.upperCaseEdit_Additional.TabIndex = 2;
            // 
            // switchEdit_AddToStockCost
            // 
            this.switchEdit_AddToStockCost.Location = new System.Drawing.Point(122, 225);
            this.switchEdit_AddToStockCost.Name = "switchEdit_AddToStockCost";
            this.switchEdit_AddToStockCost.Size = new System.Drawing.Size(89, 20);
            this.switchEdit_AddToStockCost.TabIndex = 3;
            this.switchEdit_AddToStockCost.Text = "Add to Stock Cost";
            this.switchEdit_AddToStockCost.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(8, 205);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(100, 20);
            this.label12.TabIndex = 1;
            this.label12.Text = "Invoice Reference";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(659, 205);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(115, 20);
            this.label15.TabIndex = 10;
            this.label15.Text = "Amount (Excluding)";
            this.label15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(441, 245);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(209, 20);
            this.label14.TabIndex = 8;
            this.label14.Text = "Tax";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(441, 205);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(209, 20);
            this.label11.TabIndex = 6;
            this.label11.Text = "General Ledger";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(224, 205);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(209, 20);
            this.label10.TabIndex = 4;
            this.label10.Text = "Payable Account";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(792, 549);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.splitContainer1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(784, 523);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Primary Invoice  Details";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.ControlText;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel1.Controls.Add(this.memoEdit_InternalNotes);
            this.splitContainer1.Panel1.Controls.Add(this.dataGridViewBase_DeliveryNotes);
            this.splitContainer1.Panel1.Controls.Add(this.payableAccountLookUp1);
            this.splitContainer1.Panel1.Controls.Add(this.button_MakeInvoice);
            this.splitContainer1.Panel1.Controls.Add(this.label4);
            this.splitContainer1.Panel1.Controls.Add(this.moneyEdit_Variance);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.dateEdit_SupplierInvoiceDate);
            this.splitContainer1.Panel1.Controls.Add(this.label6);
            this.splitContainer1.Panel1.Controls.Add(this.moneyEdit_SupplierInvoiceTotal);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this.upperCaseEdit_SupplierInvoiceNo);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.memoEdit_PurchaseOrderDetails);
            this.splitContainer1.Panel1.Controls.Add(this.label13);
            this.splitContainer1.Panel1.Controls.Add(this.button_ReviewPO);
            this.splitContainer1.Panel1.Controls.Add(this.button_EditPurchaseOrder);
            this.splitContainer1.Panel1.Controls.Add(this.purchaseOrderLookUp1);
            this.splitContainer1.Panel1MinSize = 100;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel2.Controls.Add(this.button_Checked);
            this.splitContainer1.Panel2.Controls.Add(this.button_Sold);
            this.splitContainer1.Panel2.Controls.Add(this.button_Bought);
            this.splitContainer1.Panel2.Controls.Add(this.button_AcceptInvoiceAndAddDisputedAmount);
            this.splitContainer1.Panel2.Controls.Add(this.label24);
            this.splitContainer1.Panel2.Controls.Add(this.moneyEdit_TotalExcludingTax);
            this.splitContainer1.Panel2.Controls.Add(this.moneyEdit_TotalIncludingTax);
            this.splitContainer1.Panel2.Controls.Add(this.label23);
            this.splitContainer1.Panel2.Controls.Add(this.button_EditHighlightedPOLine);
            this.splitContainer1.Panel2.Controls.Add(this.button_AddFreight);
            this.splitContainer1.Panel2.Controls.Add(this.dataGridViewBase_SalesOrders);
            this.splitContainer1.Panel2.Controls.Add(this.button_AllocateFreight);
            this.splitContainer1.Panel2.Controls.Add(this.label7);
            this.splitContainer1.Panel2.Controls.Add(this.moneyEdit_FreightToAdd);
            this.splitContainer1.Panel2.Controls.Add(this.button_EditStock);
            this.splitContainer1.Panel2.Controls.Add(this.label8);
            this.splitContainer1.Panel2.Controls.Add(this.button_ViewSupplierContracts);
            this.splitContainer1.Panel2.Controls.Add(this.label9);
            this.splitContainer1.Panel2.Controls.Add(this.button_CreateCreditForVariance);
            this.splitContainer1.Panel2.Controls.Add(this.memoEdit_CreditRequestReason);
            this.splitContainer1.Panel2.Controls.Add(this.dataGridViewBase_InvoiceLines);
            this.splitContainer1.Size = new System.Drawing.Size(778, 517);
            this.splitContainer1.SplitterDistance = 180;
            this.splitContainer1.SplitterWidth = 6;
            this.splitContainer1.TabIndex = 0;
            // 
            // memoEdit_InternalNotes
            // 
            this.memoEdit_InternalNotes.AcceptsReturn = true;
            this.memoEdit_InternalNotes.BackColor = System.Drawing.Color.DimGray;
            this.memoEdit_InternalNotes.ForeColor = System.Drawing.Color.Magenta;
            this.memoEdit_InternalNotes.Location = new System.Drawing.Point(465, 7);
            this.memoEdit_InternalNotes.Multiline = true;
            this.memoEdit_InternalNotes.Name = "memoEdit_InternalNotes";
            this.memoEdit_InternalNotes.ReadOnly = true;
            this.memoEdit_InternalNotes.Size = new System.Drawing.Size(188, 40);
            this.memoEdit_InternalNotes.TabIndex = 14;
            this.memoEdit_InternalNotes.TabStop = false;
            // 
            // button_Checked
            // 
            this.button_Checked.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Checked.Location = new System.Drawing.Point(392, 224);
            this.button_Checked.Name = "button_Checked";
            this.button_Checked.Size = new System.Drawing.Size(108, 23);
            this.button_Checked.TabIndex = 20;
            this.button_Checked.Text = "Checked& On/Off";
            this.button_Checked.UseVisualStyleBackColor = true;
            this.button_Checked.Click += new System.EventHandler(this.button_Checked_Click);
            // 
            // button_Sold
            // 
            this.button_Sold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Sold.Location = new System.Drawing.Point(290, 224);
            this.button_Sold.Name = "button_Sold";
            this.button_Sold.Size = new System.Drawing.Size(91, 23);
            this.button_Sold.TabIndex = 19;
            this.button_Sold.Text = "S&old";
            this.button_Sold.UseVisualStyleBackColor = true;
            this.button_Sold.Click += new System.EventHandler(this.button_Sold_Click);
            // 
            // button_Bought
            // 
            this.button_Bought.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Bought.Location = new System.Drawing.Point(193, 224);
            this.button_Bought.Name = "button_Bought";
            this.button_Bought.Size = new System.Drawing.Size(91, 23);
            this.button_Bought.TabIndex = 18;
            this.button_Bought.Text = "&Bought";
            this.button_Bought.UseVisualStyleBackColor = true;
            this.button_Bought.Click += new System.EventHandler(this.button_Bought_Click);
            // 
            // button_AcceptInvoiceAndAddDisputedAmount
            // 
            this.button_AcceptInvoiceAndAddDisputedAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_AcceptInvoiceAndAddDisputedAmount.Location = new System.Drawing.Point(209, 290);
            this.button_AcceptInvoiceAndAddDisputedAmount.Name = "button_AcceptInvoiceAndAddDisputedAmount";
            this.button_AcceptInvoiceAndAddDisputedAmount.Size = new System.Drawing.Size(174, 35);
            this.button_AcceptInvoiceAndAddDisputedAmount.TabIndex = 17;
            this.button_AcceptInvoiceAndAddDisputedAmount.Text = "Accept Invoice BUT Dispute Variance";
            this.button_AcceptInvoiceAndAddDisputedAmount.UseVisualStyleBackColor = true;
            this.button_AcceptInvoiceAndAddDisputedAmount.Click += new System.EventHandler(this.button_AcceptInvoiceAndAddDisputedAmount_Click);
            // 
            // label24
            // 
            this.label24.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label24.Location = new System.Drawing.Point(623, 189);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(36, 20);
            this.label24.TabIndex = 16;
            this.label24.Text = "(Excl)";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // moneyEdit_TotalExcludingTax
            // 
            this.moneyEdit_TotalExcludingTax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.moneyEdit_TotalExcludingTax.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit_TotalExcludingTax.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit_TotalExcludingTax.Location = new System.Drawing.Point(664, 191);
            this.moneyEdit_TotalExcludingTax.Name = "moneyEdit_TotalExcludingTax";
            this.moneyEdit_TotalExcludingTax.ReadOnly = true;
            this.moneyEdit_TotalExcludingTax.Size = new System.Drawing.Size(107, 20);
            this.moneyEdit_TotalExcludingTax.TabIndex = 15;
            this.moneyEdit_TotalExcludingTax.TabStop = false;
            // 
            // moneyEdit_TotalIncludingTax
            // 
            this.moneyEdit_TotalIncludingTax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.moneyEdit_TotalIncludingTax.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit_TotalIncludingTax.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit_TotalIncludingTax.Location = new System.Drawing.Point(521, 190);
            this.moneyEdit_TotalIncludingTax.Name = "moneyEdit_TotalIncludingTax";
            this.moneyEdit_TotalIncludingTax.ReadOnly = true;
            this.moneyEdit_TotalIncludingTax.Size = new System.Drawing.Size(101, 20);
            this.moneyEdit_TotalIncludingTax.TabIndex = 14;
            this.moneyEdit_TotalIncludingTax.TabStop = false;
            // 
            // label23
            // 
            this.label23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label23.Location = new System.Drawing.Point(438, 190);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(78, 20);
            this.label23.TabIndex = 13;
            this.label23.Text = "Total (Inc Tax)";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button_EditHighlightedPOLine
            // 
            this.button_EditHighlightedPOLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_EditHighlightedPOLine.Location = new System.Drawing.Point(149, 195);
            this.button_EditHighlightedPOLine.Name = "button_EditHighlightedPOLine";
            this.button_EditHighlightedPOLine.Size = new System.Drawing.Size(135, 23);
            this.button_EditHighlightedPOLine.TabIndex = 2;
            this.button_EditHighlightedPOLine.Text = "Edit Highlighted P/O &Line";
            this.button_EditHighlightedPOLine.UseVisualStyleBackColor = true;
            this.button_EditHighlightedPOLine.Click += new System.EventHandler(this.button_EditHighlightedPOLine_Click);
            // 
            // button_AddFreight
            // 
            this.button_AddFreight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_AddFreight.Location = new System.Drawing.Point(724, 236);
            this.button_AddFreight.Name = "button_AddFreight";
            this.button_AddFreight.Size = new System.Drawing.Size(54, 23);
            this.button_AddFreight.TabIndex = 7;
            this.button_AddFreight.Text = "Add";
            this.button_AddFreight.UseVisualStyleBackColor = true;
            this.button_AddFreight.Click += new System.EventHandler(this.button_AddFreight_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(784, 523);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Additional Invoices (Related to import of primary invoice)";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dateEdit_QuickInvoiceOverrideDueDate2);
            this.groupBox2.Controls.Add(this.dateEdit_QuickInvoiceOverrideDueDate1);
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.moneyEdit_QuickInvoiceTotal2);
            this.groupBox2.Controls.Add(this.moneyEdit_QuickInvoiceCustoms2);
            this.groupBox2.Controls.Add(this.moneyEdit_QuickInvoiceGST2);
            this.groupBox2.Controls.Add(this.moneyEdit_QuickInvoiceFreight2);
            this.groupBox2.Controls.Add(this.dateEdit_QuickInvoiceDate2);
            this.groupBox2.Controls.Add(this.payableAccountLookUp_QuickInvoice2);
            this.groupBox2.Controls.Add(this.upperCaseEdit_QuickInvoiceNo2);
            this.groupBox2.Controls.Add(this.moneyEdit_QuickInvoiceTotal1);
            this.groupBox2.Controls.Add(this.moneyEdit_QuickInvoiceCustoms1);
            this.groupBox2.Controls.Add(this.moneyEdit_QuickInvoiceGST1);
            this.groupBox2.Controls.Add(this.moneyEdit_QuickInvoiceFreight1);
            this.groupBox2.Controls.Add(this.dateEdit_QuickInvoiceDate1);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.payableAccountLookUp_QuickInvoice1);
            this.groupBox2.Controls.Add(this.upperCaseEdit_QuickInvoiceNo1);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(784, 192);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Quick Invoice Procssing";
            // 
            // dateEdit_QuickInvoiceOverrideDueDate1
            // 
            this.dateEdit_QuickInvoiceOverrideDueDate1.Location = new System.Drawing.Point(188, 170);
            this.dateEdit_QuickInvoiceOverrideDueDate1.Name = "dateEdit_QuickInvoiceOverrideDueDate1";
            this.dateEdit_QuickInvoiceOverrideDueDate1.Size = new System.Drawing.Size(100, 20);
            this.dateEdit_QuickInvoiceOverrideDueDate1.TabIndex = 15;
            this.dateEdit_QuickInvoiceOverrideDueDate1.Leave += new System.EventHandler(this.dateEdit_QuickInvoiceOverrideDueDate1_Leave);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(38, 169);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(143, 20);
            this.label25.TabIndex = 14;
            this.label25.Text = "Override Due Date";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // moneyEdit_QuickInvoiceTotal2
            // 
            this.moneyEdit_QuickInvoiceTotal2.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit_QuickInvoiceTotal2.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit_QuickInvoiceTotal2.Location = new System.Drawing.Point(502, 149);
            this.moneyEdit_QuickInvoiceTotal2.Name = "moneyEdit_QuickInvoiceTotal2";
            this.moneyEdit_QuickInvoiceTotal2.ReadOnly = true;
            this.moneyEdit_QuickInvoiceTotal2.Size = new System.Drawing.Size(100, 20);
            this.moneyEdit_QuickInvoiceTotal2.TabIndex = 22;
            this.moneyEdit_QuickInvoiceTotal2.TabStop = false;
            // 
            // moneyEdit_QuickInvoiceCustoms2
            // 
            this.moneyEdit_QuickInvoiceCustoms2.Location = new System.Drawing.Point(502, 129);
            this.moneyEdit_QuickInvoiceCustoms2.Name = "moneyEdit_QuickInvoiceCustoms2";
            this.moneyEdit_QuickInvoiceCustoms2.Size = new System.Drawing.Size(100, 20);
            this.moneyEdit_QuickInvoiceCustoms2.TabIndex = 21;
            this.moneyEdit_QuickInvoiceCustoms2.Leave += new System.EventHandler(this.moneyEdit_QuickInvoiceAmount_Leave);
            // 
            // moneyEdit_QuickInvoiceGST2
            // 
            this.moneyEdit_QuickInvoiceGST2.Location = new System.Drawing.Point(502, 109);
            this.moneyEdit_QuickInvoiceGST2.Name = "moneyEdit_QuickInvoiceGST2";
            this.moneyEdit_QuickInvoiceGST2.Size = new System.Drawing.Size(100, 20);
            this.moneyEdit_QuickInvoiceGST2.TabIndex = 20;
            this.moneyEdit_QuickInvoiceGST2.Leave += new System.EventHandler(this.moneyEdit_QuickInvoiceAmount_Leave);
            // 
            // moneyEdit_QuickInvoiceFreight2
            // 
            this.moneyEdit_QuickInvoiceFreight2.Location = new System.Drawing.Point(502, 89);
            this.moneyEdit_QuickInvoiceFreight2.Name = "moneyEdit_QuickInvoiceFreight2";
            this.moneyEdit_QuickInvoiceFreight2.Size = new System.Drawing.Size(100, 20);
            this.moneyEdit_QuickInvoiceFreight2.TabIndex = 19;
            this.moneyEdit_QuickInvoiceFreight2.Leave += new System.EventHandler(this.moneyEdit_QuickInvoiceAmount_Leave);
            // 
            // dateEdit_QuickInvoiceDate2
            // 
            this.dateEdit_QuickInvoiceDate2.Location = new System.Drawing.Point(502, 29);
            this.dateEdit_QuickInvoiceDate2.Name = "dateEdit_QuickInvoiceDate2";
            this.dateEdit_QuickInvoiceDate2.Size = new System.Drawing.Size(100, 20);
            this.dateEdit_QuickInvoiceDate2.TabIndex = 16;
            // 
            // payableAccountLookUp_QuickInvoice2
            // 
            this.payableAccountLookUp_QuickInvoice2.IntValue = 0;
            this.payableAccountLookUp_QuickInvoice2.Location = new System.Drawing.Point(502, 69);
            this.payableAccountLookUp_QuickInvoice2.Name = "payableAccountLookUp_QuickInvoice2";
            this.payableAccountLookUp_QuickInvoice2.ReadOnly = false;
            this.payableAccountLookUp_QuickInvoice2.Size = new System.Drawing.Size(246, 20);
            this.payableAccountLookUp_QuickInvoice2.TabIndex = 18;
            this.payableAccountLookUp_QuickInvoice2.Value = 0;
            // 
            // upperCaseEdit_QuickInvoiceNo2
            // 
            this.upperCaseEdit_QuickInvoiceNo2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_QuickInvoiceNo2.Location = new System.Drawing.Point(502, 49);
            this.upperCaseEdit_QuickInvoiceNo2.Name = "upperCaseEdit_QuickInvoiceNo2";
            this.upperCaseEdit_QuickInvoiceNo2.Size = new System.Drawing.Size(100, 20);
            this.upperCaseEdit_QuickInvoiceNo2.TabIndex = 17;
            // 
            // moneyEdit_QuickInvoiceTotal1
            // 
            this.moneyEdit_QuickInvoiceTotal1.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit_QuickInvoiceTotal1.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit_QuickInvoiceTotal1.Location = new System.Drawing.Point(188, 150);
            this.moneyEdit_QuickInvoiceTotal1.Name = "moneyEdit_QuickInvoiceTotal1";
            this.moneyEdit_QuickInvoiceTotal1.ReadOnly = true;
            this.moneyEdit_QuickInvoiceTotal1.Size = new System.Drawing.Size(100, 20);
            this.moneyEdit_QuickInvoiceTotal1.TabIndex = 13;
            this.moneyEdit_QuickInvoiceTotal1.TabStop = false;
            // 
            // moneyEdit_QuickInvoiceCustoms1
            // 
            this.moneyEdit_QuickInvoiceCustoms1.Location = new System.Drawing.Point(188, 130);
            this.moneyEdit_QuickInvoiceCustoms1.Name = "moneyEdit_QuickInvoiceCustoms1";
            this.moneyEdit_QuickInvoiceCustoms1.Size = new System.Drawing.Size(100, 20);
            this.moneyEdit_QuickInvoiceCustoms1.TabIndex = 11;
            this.moneyEdit_QuickInvoiceCustoms1.Leave += new System.EventHandler(this.moneyEdit_QuickInvoiceAmount_Leave);
            // 
            // moneyEdit_QuickInvoiceGST1
            // 
            this.moneyEdit_QuickInvoiceGST1.Location = new System.Drawing.Point(188, 110);
            this.moneyEdit_QuickInvoiceGST1.Name = "moneyEdit_QuickInvoiceGST1";
            this.moneyEdit_QuickInvoiceGST1.Size = new System.Drawing.Size(100, 20);
            this.moneyEdit_QuickInvoiceGST1.TabIndex = 9;
            this.moneyEdit_QuickInvoiceGST1.Leave += new System.EventHandler(this.moneyEdit_QuickInvoiceAmount_Leave);
            // 
            // moneyEdit_QuickInvoiceFreight1
            // 
            this.moneyEdit_QuickInvoiceFreight1.Location = new System.Drawing.Point(188, 90);
            this.moneyEdit_QuickInvoiceFreight1.Name = "moneyEdit_QuickInvoiceFreight1";
            this.moneyEdit_QuickInvoiceFreight1.Size = new System.Drawing.Size(100, 20);
            this.moneyEdit_QuickInvoiceFreight1.TabIndex = 7;
            this.moneyEdit_QuickInvoiceFreight1.Leave += new System.EventHandler(this.moneyEdit_QuickInvoiceAmount_Leave);
            // 
            // dateEdit_QuickInvoiceDate1
            // 
            this.dateEdit_QuickInvoiceDate1.Location = new System.Drawing.Point(188, 30);
            this.dateEdit_QuickInvoiceDate1.Name = "dateEdit_QuickInvoiceDate1";
            this.dateEdit_QuickInvoiceDate1.Size = new System.Drawing.Size(100, 20);
            this.dateEdit_QuickInvoiceDate1.TabIndex = 1;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(38, 29);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(143, 20);
            this.label22.TabIndex = 0;
            this.label22.Text = "Invoice Date";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // payableAccountLookUp_QuickInvoice1
            // 
            this.payableAccountLookUp_QuickInvoice1.IntValue = 0;
            this.payableAccountLookUp_QuickInvoice1.Location = new System.Drawing.Point(188, 70);
            this.payableAccountLookUp_QuickInvoice1.Name = "payableAccountLookUp_QuickInvoice1";
            this.payableAccountLookUp_QuickInvoice1.ReadOnly = false;
            this.payableAccountLookUp_QuickInvoice1.Size = new System.Drawing.Size(246, 20);
            this.payableAccountLookUp_QuickInvoice1.TabIndex = 5;
            this.payableAccountLookUp_QuickInvoice1.Value = 0;
            // 
            // upperCaseEdit_QuickInvoiceNo1
            // 
            this.upperCaseEdit_QuickInvoiceNo1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_QuickInvoiceNo1.Location = new System.Drawing.Point(188, 50);
            this.upperCaseEdit_QuickInvoiceNo1.Name = "upperCaseEdit_QuickInvoiceNo1";
            this.upperCaseEdit_QuickInvoiceNo1.Size = new System.Drawing.Size(100, 20);
            this.upperCaseEdit_QuickInvoiceNo1.TabIndex = 3;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(38, 149);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(143, 20);
            this.label21.TabIndex = 12;
            this.label21.Text = "Total";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(38, 129);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(143, 20);
            this.label20.TabIndex = 10;
            this.label20.Text = "Customs GST";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(38, 109);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(143, 20);
            this.label19.TabIndex = 8;
            this.label19.Text = "GST";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(38, 89);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(143, 20);
            this.label18.TabIndex = 6;
            this.label18.Text = "Inward Freight";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(38, 69);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(143, 20);
            this.label17.TabIndex = 4;
            this.label17.Text = "Supplier (Payable Account";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(38, 49);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(143, 20);
            this.label16.TabIndex = 2;
            this.label16.Text = "Invoice No";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.moneyEdit_TotalExtraExclusive);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.dataGridViewBase_AdditionalInvoiceLines);
            this.groupBox1.Controls.Add(this.button_DeletePayableInvoiceAddLine);
            this.groupBox1.Controls.Add(this.upperCaseEdit_Additional);
            this.groupBox1.Controls.Add(this.switchEdit_AddToStockCost);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.payableAccountLookUp_Additional);
            this.groupBox1.Controls.Add(this.button_CreatePayableInvoiceAddLine);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.generalLedgerAccountLookUp_Additional);
            this.groupBox1.Controls.Add(this.moneyEdit_Additional);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.taxLookUp_Additional);
            this.groupBox1.Location = new System.Drawing.Point(0, 198);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(784, 302);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Extra invoice create details";
            // 
            // moneyEdit_TotalExtraExclusive
            // 
            this.moneyEdit_TotalExtraExclusive.AcceptsReturn = true;
            this.moneyEdit_TotalExtraExclusive.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit_TotalExtraExclusive.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit_TotalExtraExclusive.Location = new System.Drawing.Point(659, 179);
            this.moneyEdit_TotalExtraExclusive.Name = "moneyEdit_TotalExtraExclusive";
            this.moneyEdit_TotalExtraExclusive.ReadOnly = true;
            this.moneyEdit_TotalExtraExclusive.Size = new System.Drawing.Size(115, 20);
            this.moneyEdit_TotalExtraExclusive.TabIndex = 15;
            this.moneyEdit_TotalExtraExclusive.TabStop = false;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(543, 179);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(107, 20);
            this.label5.TabIndex = 14;
            this.label5.Text = "Total (Exc)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dateEdit_QuickInvoiceOverrideDueDate2
            // 
            this.dateEdit_QuickInvoiceOverrideDueDate2.Location = new System.Drawing.Point(502, 170);
            this.dateEdit_QuickInvoiceOverrideDueDate2.Name = "dateEdit_QuickInvoiceOverrideDueDate2";
            this.dateEdit_QuickInvoiceOverrideDueDate2.Size = new System.Drawing.Size(100, 20);
            this.dateEdit_QuickInvoiceOverrideDueDate2.TabIndex = 23;
            this.dateEdit_QuickInvoiceOverrideDueDate2.Leave += new System.EventHandler(this.dateEdit_QuickInvoiceOverrideDueDate2_Leave);
            // 
            // PayableApproveSupplierInvoiceEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.tabControl1);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "PayableApproveSupplierInvoiceEdit";
            this.Text = "Payable Approve Supplier Invoice ( Load Purchase order and check delivery notes to create invoice)";
            this.Load += new System.EventHandler(this.PayableApproveSupplierInvoiceEdit_Load);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_DeliveryNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_SalesOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_InvoiceLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_AdditionalInvoiceLines)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
	}
}
