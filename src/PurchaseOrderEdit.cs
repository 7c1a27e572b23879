/*
 * Edits one purchase order held in a DataSet of named tables: PurchaseOrder (one header row),
 * PurchaseOrderLine, PurchaseOrderLineAllocation and DeliveryNote, plus an optional SecurityCrud
 * table. The caller assigns DataSet before the form loads; Load binds the controls to it, and
 * every later step reads and writes the same tables, so lines added through the stock lookup, the
 * Add button, the line dialog or the freight check all land in PurchaseOrderLine. Totals are
 * recomputed on the client by summing the non-deleted lines. Saving sends the whole DataSet to
 * PayableService.SetPurchaseOrderDataSet and swaps in the returned copy, which is why
 * SetUpDataBindings must run again after every save. Send, Mark as Sent and the Shown and
 * delivery-type handlers run the freight check, and quick invoice approval turns the saved order
 * into a delivery note and a payable invoice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using Veldazo.Payable;

namespace Veldazo
{
    /// <summary>
    /// This form maintains a purchase order.  Stock items are added as purchase order lines via the
    /// associated stock code (or the national price file).  The order can be sent, analysed or deleted,
    /// its delivery notes viewed, and a supplier invoice quickly approved against the whole order.
    /// </summary>
    public partial class PurchaseOrderEdit : BaseEditForm
    {
      /// <summary>
        /// The AccountService reference (created in order to avoid server roundtrips from frequently called routines below)
        /// </summary>
        private AccountService aService = ClientApplicationManager.Instance.Factory.GetAccountService();
      /// <summary>
      /// The CommonService reference (created in order to avoid server roundtrips from frequently called routines below)
      /// </summary>
      private CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
      /// <summary>
      /// Get the payable manager details
      /// </summary>
      PayableManagerDR PayableManagerDR;

      /// <summary>
      /// The purchase order data edited by this form
      /// </summary>
      public DataSet DataSet;

      /// <summary>
      /// The payable contract to use when the current stock item is added to the order
      /// </summary>
      private PayableContractDR contractToUseWhenAddingStockToOrder;

      /// <summary>
      /// Set when the payable contracts should be displayed for selection
      /// </summary>
      private bool displayPayableContracts;

      /// <summary>
      /// Guards against re-entry into the stock lookup leave handling
      /// </summary>
      private bool inHandleLeave;

      /// <summary>
      /// Helper for stock and national stock line details
      /// </summary>
      private StockAndNationalStockLineHelper stockAndNationalStockLineHelper = new StockAndNationalStockLineHelper();
      
      /// <summary>
      /// Loads the enum items into both combos before any binding can select a value. Outside
      /// design mode it fetches the payable manager settings, checks the purchase order security
      /// role and hides the truck fields when the transport system is off. PayableManagerDR stays
      /// null in design mode, which is why the focus handlers test it for null.
      /// </summary>
      public PurchaseOrderEdit()
      {
        InitializeComponent();
        // New orders show Creating and Delivered until the bound header row supplies its own
        // values.
        baseCombo_Status.InitialiseComboUsingEnum(typeof(enumPurchaseOrderStatus), enumPurchaseOrderStatus.Creating);
        baseCombo_DeliveryType.InitialiseComboUsingEnum(typeof(enumPurchaseOrderDeliveryType), enumPurchaseOrderDeliveryType.Delivered);
        if (!DesignMode)
        {
          // Check the permissions the user has for managing purchase orders
          PayableService pService = ClientApplicationManager.Instance.Factory.GetPayableService();
          // Kept in the field because the payable-account and internal-notes Leave handlers read
          // PurchaseOrderShouldTabToInternalNotes from it later.
          PayableManagerDR = pService.GetPayableManagerDR();

          ClientApplicationManager.Instance.CheckUserContainsSecurityRole(PayableManagerDR.ManagePurchaseOrderSecurityRole);
          // Without the transport system the Fleet No label and lookup are hidden, although the
          // lookup stays bound to the Truck column.
          if (!ClientApplicationManager.Instance.IsTransportSystemActive)
          {
            label_Truck.Visible = false;
            truckLookUp1.Visible = false;
          }
        }
      }

      /// <summary>
      /// The PurchaseOrder table
      /// </summary>
      DataTable PurchaseOrderDT
      {
        get
        {
          // Reads through the DataSet field each time, so after a save replaces DataSet this
          // returns the new table, not the one loaded first.
          return this.DataSet.Tables["PurchaseOrder"];
        }
      }

      /// <summary>
      /// The DataRow associated with this form.
      /// </summary>
      PurchaseOrderDR PurchaseOrderDR
      {
        get
        {
          // Builds a fresh wrapper over the first row on every access, so the table needs at least
          // one row. A wrapper kept in a local across a save still wraps the old DataSet's row,
          // and button_Send_Click re-reads this property after HandleAccept for that reason.
          return new PurchaseOrderDR(PurchaseOrderDT.Rows[0]);
        }
      }

      /// <summary>
      /// Grid defaults are applied before SetUpDataBindings so that binding, sorting and the first
      /// totals run on a configured grid. Then the title is set, the branch may be locked, the line
      /// context menu is built and a fully invoiced order is made read-only.
      /// </summary>
      private void PurchaseOrderEdit_Load_1(object sender, EventArgs e)
      {
        dataGridViewBase_DeliveryNote.SetDefaultsForADataGridView();
        dataGridViewBase1.SetDefaultsForADataGridView();
        dataGridViewBase1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
        dataGridViewBase1.SelectionMode = DataGridViewSelectionMode.CellSelect;
        // The grid is made editable as a whole and the computed columns are then marked read-only
        // again. Only Supplier Contract Ref, Quantity, Price, Disc%, Pack Size, Supplier Notes and
        // Sort Order accept typing, and dataGridViewBase1_CellValidating checks three of them.
        dataGridViewBase1.ReadOnly = false;
        colStockCode.ReadOnly = true;
        colStockFullDescription.ReadOnly = true;
        colSuppliedQuantity.ReadOnly = true;
        colNotYetSuppliedQuantity.ReadOnly = true;
        colDiscountedPrice.ReadOnly = true;
        colExcludingTaxAmount.ReadOnly = true;
        colIncludingTaxAmount.ReadOnly = true;
        // The three quantity columns take their style from QuantityEdit, which replaces the fixed
        // n1 format set in the designer.
        colQuantity.DefaultCellStyle = QuantityEdit.GetDataGridViewCellStyle;
        colSuppliedQuantity.DefaultCellStyle = QuantityEdit.GetDataGridViewCellStyle;
        colNotYetSuppliedQuantity.DefaultCellStyle = QuantityEdit.GetDataGridViewCellStyle;
        SetUpDataBindings();
        PurchaseOrderDR purchaseOrderDR = new PurchaseOrderDR(DataSet.Tables["PurchaseOrder"].Rows[0]);
        // Zero or a negative Oid means the header has not yet been saved, so the title shows NEW
        // and no Oid goes to the status panel.
        if (purchaseOrderDR.Oid <= 0)
        {
          this.Text = this.Text + " - NEW";
        }
        else
        {
          this.Text = this.Text + " - " + purchaseOrderDR.Code;
          SetStatusPanelOid(purchaseOrderDR.Oid.ToString());
        }

        // Only allow BranchCode that is set for a staff member using this system, if the Staff's branch has been set
        if (purchaseOrderDR.Branch != 0 && purchaseOrderDR.Oid > 0)
        {
          // The branch is locked only when both conditions hold: the order has been saved (Oid
          // above zero) and it already has a branch. A new order, or a saved one with branch 0,
          // keeps the lookup editable.
          branchLookUp1.ReadOnly = true;
        }

        dataGridViewBase1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
        dataGridViewBase1.KeysToSendWhenEnterPressed = "";   // Enter displays grid edit cell on combos etc.

        // The three menu items call the same handlers as the F8, F12 and Shift+F9 shortcut keys. A
        // double-click on the grid is also wired to the edit handler in the designer.
        ContextMenuStrip cms = dataGridViewBase1.GetContextMenuStripForADataGridView();
        cms.Items.Add(new ToolStripMenuItem("Add Purchase Order Line", Image.Add, new EventHandler(HandleAddEventPurchaseOrderLine),
          Keys.F8));
        cms.Items.Add(new ToolStripMenuItem("Edit Purchase Order Line", Image.Edit, new EventHandler(HandleEditEventPurchaseOrderLine),
          Keys.F12));
        cms.Items.Add(new ToolStripMenuItem("Delete Purchase Order Line", Image.Clear, new EventHandler(HandleDeleteEventPurchaseOrderLine),
          Keys.F9 | Keys.Shift));

        // Links the contact point lookup to the supplier lookup, so that contact points are looked
        // up in the context of the chosen payable account.
        this.contactPointLookUp1.AssociatedPayableAccountLookUp = this.payableAccountLookUp1;
        // Tell any email/fax lookup to set contact point to Email or Fax if it is found
        // via a browse (NB. this WILL ONLY HAPPEN IF A Browse OCCURS)
        this.contactPointLookUp1.BrowseShouldSetContactPointTypeToEmailOrFax = true;


        redisplayPurchaseOrderTotals();

        //After loading, if status is FULLY_INVOICED, the form must be read only
        if (this.PurchaseOrderDR.PurchaseOrderStatus == enumPurchaseOrderStatus.FullyInvoiced)
        {
          // SetFormReadOnly locks everything, and then only viewing and note-taking are
          // re-enabled. That covers both grids, the two preview buttons, internal notes and
          // Accept, so a fully invoiced order can still have its internal notes saved.
          this.SetFormReadOnly();
          this.button_Preview.Enabled = true;
          this.dataGridViewBase1.Enabled = true;
          
          this.button_PreviewDeliveryNote.Enabled = true;
          this.dataGridViewBase_DeliveryNote.Enabled = true;

          this.memoEdit_InternalNotes.Enabled = true;
          this.memoEdit_InternalNotes.ReadOnly = false;
          this.button_Accept.Enabled = true;
          this.StatusStripText = "Purchase Order has been fully invoiced. Amendments not permitted.";
        }

        // Restricts which branches the user may type into the branch lookup, whether or not it was
        // locked above.
        branchLookUp1.RestrictStaffInputBranch = true;

        // Stock searches run in the context of the supplier currently chosen in
        // payableAccountLookUp1.
        stockLookUp1.PayableAccountLookUp = this.payableAccountLookUp1;
      }

      /// <summary>
      /// Show the form, applying the read/update security settings passed with the data
      /// </summary>
      public new void Show()
      {
        // Enforces the optional SecurityCrud row before the form appears. If Read is false, the
        // exception is thrown out of Show and the form is never displayed. If Update is false, the
        // form opens read-only with only the two previews enabled. Because the method uses new
        // rather than override, these checks run only when Show is called through a
        // PurchaseOrderEdit reference.
        DataTable securityCrudDT = null;
        if (DataSet.Tables.Contains("SecurityCrud"))
        {
          securityCrudDT = DataSet.Tables["SecurityCrud"];
          SecurityCrudDR securityCrudDR = new SecurityCrudDR(securityCrudDT.Rows[0]);
          // Only the first SecurityCrud row is read; an empty table would fail at Rows[0].
          if (!securityCrudDR.Read)
            throw new System.Exception(securityCrudDR.ReadErrorText);

          if (!securityCrudDR.Update)
          {
            SetFormReadOnly();
            button_Preview.Enabled = true;
            button_PreviewDeliveryNote.Enabled = true;
            StatusStripText = securityCrudDR.UpdateErrorText;
          }
        }
        base.Show();
      }


      /// <summary>
      /// Set up the data binding
      /// </summary>
      private void SetUpDataBindings()
      {
        // The header row is bound through bindingSource1, so every designer binding on that source
        // (lookups, dates, notes) now follows the current DataSet.
        bindingSource1.DataSource = DataSet.Tables["PurchaseOrder"];

        DataTable deliveryNoteTable = this.DataSet.Tables["DeliveryNote"];
        dataGridViewBase_DeliveryNote.DataSource = deliveryNoteTable;
        // Add the invoice status user friendly value column which is not in the database
        VeldazoDR.AddColumnToTable(deliveryNoteTable, "PayableInvoiceStatusString", typeof(string));
        // PayableInvoiceStatusString exists only for display. Any row linked to a payable invoice
        // shows Invoiced, and every other row shows an empty string.
        foreach (DataRow drRow in deliveryNoteTable.Rows)
        {
          DeliveryNoteDR deliveryNoteDR = new DeliveryNoteDR(drRow);
          // Set this column using the value of the database property
          if (deliveryNoteDR.PayableInvoice != 0)
          {
            drRow["PayableInvoiceStatusString"] = "Invoiced";
          }
          else
          {
            drRow["PayableInvoiceStatusString"] = "";
          }
        }
        // Accepting here marks the delivery-note rows unchanged, so filling the display column
        // does not show up as an unsaved change in HandleCancel or get sent back on save.
        deliveryNoteTable.AcceptChanges();

        bindingSource_PurchaseOrderLine.DataSource = DataSet.Tables["PurchaseOrderLine"];
        dataGridViewBase1.DataSource = bindingSource_PurchaseOrderLine;  // The DataGridView has multiple bindingsources

        // Sorting by SortOrder makes the grid order match the numbering that
        // SetSortOrderOnExistingLines later writes back from the view.
        dataGridViewBase1.Sort(colSortOrder, System.ComponentModel.ListSortDirection.Ascending);

        redisplayPurchaseOrderTotals();       
      }

      /// <summary>
      /// Call the business layer to save changes and rebind the form to stay in calling context
      /// </summary>
      private void saveDetailsAndRebind()
      {
        // EndEdit pushes any value still in a bound control into the header row. Sort orders are
        // then renumbered from the view, so both the checks below and the server see the final
        // data.
        bindingSource1.EndEdit();
        SetSortOrderOnExistingLines();

        bool allOk = true;

        // Business rule checking:
        // Do not allow a save if a receivable account associated with this purchase order is stopped
        AccountService aService = ClientApplicationManager.Instance.Factory.GetAccountService();
        PurchaseOrderDR purchaseOrderDR = new PurchaseOrderDR(this.DataSet);
        // The header's own receivable account is checked first. An account flagged AccountStopped
        // blocks the save, but only after the allocation loop below has also run.
        if (purchaseOrderDR.ReceivableAccount != 0)
        {
          SalesOrderDR salesOrderDR = new SalesOrderDR(this.DataSet);
          DataSet receivableAccountDS = aService.GetAccountDataSet(purchaseOrderDR.ReceivableAccount);
          AccountDR receivableAccountDR = new AccountDR(receivableAccountDS);
          if (receivableAccountDR.AccountStopped)
          {
            allOk = false;
          }
        }

        //Check if any of the receivable accounts on purchase order lines are stopped - just one is enough to stop the save.
        DataTable purchaseOrderLineAllocationDT = this.DataSet.Tables["PurchaseOrderLineAllocation"];
        // Deleted allocation rows are skipped because their current values cannot be read.
        foreach (DataRow drRow in purchaseOrderLineAllocationDT.Rows)
        {
          if (drRow.RowState != DataRowState.Deleted)
          {
            PurchaseOrderLineAllocationDR purchaseOrderLineAllocationDR = new PurchaseOrderLineAllocationDR(drRow);
            // Only allocations still owed goods count: with 5 required and 5 supplied the
            // difference is 0, so the account is never fetched. With 5 required and 3 supplied the
            // account is fetched and checked.
            if (purchaseOrderLineAllocationDR.ReceivableQuantityRequired - purchaseOrderLineAllocationDR.ReceivableQuantitySupplied > 0
                && purchaseOrderLineAllocationDR.ReceivableAccount != 0)
            {
              DataSet receivableAccountDS = aService.GetAccountDataSet(purchaseOrderLineAllocationDR.ReceivableAccount);
              AccountDR receivableAccountDR = new AccountDR(receivableAccountDS);
              if (receivableAccountDR.AccountStopped)
              {
                allOk = false;
              }
            }
          }
        }
        // Throwing here stops the save before any server call. HandleAccept turns this message
        // into status text.
        if (!allOk)
        {
          throw new System.Exception("Save not permitted as this Purchase Order is associated with a Receivable Account that is on account STOPPED");
        }

        PayableService pService = ClientApplicationManager.Instance.Factory.GetPayableService();
        // The server returns the saved DataSet, with real Oids in place of the temporary negative
        // ones. AcceptChanges marks it all unchanged, so a later HandleCancel finds nothing
        // pending.
        DataSet dsPurchaseOrderChanges = pService.SetPurchaseOrderDataSet(this.DataSet);
        dsPurchaseOrderChanges.AcceptChanges();
        // The form's bindings still point at the old tables until SetUpDataBindings runs on the
        // replacement.
        this.DataSet = dsPurchaseOrderChanges;

        SetUpDataBindings();
      }

      /// <summary>
      /// Call the purchase order business layer to save changes
      /// </summary>
      /// <returns>True if save was okay</returns>
      public override bool HandleAccept()
      {
        // Any failure, including the stopped-account rule, is shown in the status strip and
        // reported as false, so the caller leaves the form open.
        try
        {
          saveDetailsAndRebind();
          // The caller's callback receives the freshly saved DataSet, not the one originally
          // passed in.
          if (this.AcceptHandler != null)
            this.AcceptHandler(DataSet);
          return true;
        }
        catch (Exception ex)
        {
          this.StatusStripText = ex.Message;
        }
        return false;
      }

      /// <summary>
      /// For the Cancel button: Check if there are any unsaved changes, and if so ask the
      /// level of confirmation required and then perform cancel appropriately
      /// </summary>
      /// <returns>True if Cancel is okay, false if Cancel was not permitted</returns>
      public override bool HandleCancel()
      {
        // Check for any unposted data and ask if it should be saved before exiting
        bindingSource1.EndEdit();
        // EndEdit runs first so an edit still inside a control counts as a change. An empty result
        // means nothing is pending, and the method returns true without calling CancelHandler.
        string memberChangedDetails = HelperDataSet.GetMemberChangedDetails(DataSet);

        if (!String.IsNullOrEmpty(memberChangedDetails))
        {
          // Give the opportunity to save changes.
          // Append the changed infor to the standard warning message
          string message = memberChangedDetails + "\r\n\r\nSave Changes?";
          // Yes saves through HandleAccept and stays open if the save fails. Cancel keeps the form
          // open. No closes the form without saving and notifies CancelHandler.
          DialogResult dr = MessageBox.Show(message, "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
          if (dr == System.Windows.Forms.DialogResult.Yes)
          {
            // If save is not confirmed then don't cancel
            if (!this.HandleAccept())
              return false;
          }
          else if (dr == System.Windows.Forms.DialogResult.Cancel)
          {
            // If cancel is specified don't cancel
            return false;
          }
          else if (dr == System.Windows.Forms.DialogResult.No)
          {
            // If no is specified then proceed to cancel (default is to cancel)
            if (this.CancelHandler != null)
              this.CancelHandler(DataSet);
            return true;
          }
        }
        // Reached when there were no changes, or after a successful Yes save.
        return true;
      }

      /// <summary>
      /// Stamps the send time and moves the status to Completing without contacting the supplier.
      /// The changes sit in the header row until the user accepts the form.
      /// </summary>
      private void button_MarkAsSent_Click(object sender, EventArgs e)
      {
        try
        {
          //Set Transport send time
          //Completion marks, user confirms
          PurchaseOrderDR purchaseOrderDR = PurchaseOrderDR;

          // DateTime.MinValue is the unset send time, so any other value means the order has
          // already been sent or marked.
          if (purchaseOrderDR.TransportDateTime != DateTime.MinValue)
            throw new System.Exception("Purchase order already sent");
          
          // The freight check and its confirmation apply only to an order dated today that is
          // still in Creating status; any other order is marked straight away.
          if (this.PurchaseOrderDR.OrderDate == System.DateTime.Today &&
            this.PurchaseOrderDR.PurchaseOrderStatus == enumPurchaseOrderStatus.Creating)
          {
            checkFreight();
            if (MessageBox.Show("Freight Correct? Continue to Mark as Sent?",
              "CONFIRMATION REQUIRED", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
              MessageBoxDefaultButton.Button1) == DialogResult.No)
              return;
          }

          // The time goes through the read-only date control first, and the row then takes the
          // value back from it.
          dateEdit_Sent.DateTimeValue = DateTime.Now;
          purchaseOrderDR.TransportDateTime = dateEdit_Sent.DateTimeValue;
          purchaseOrderDR.PurchaseOrderStatus = enumPurchaseOrderStatus.Completing;
        }
        catch (Exception ex)
        {
          this.StatusStripText = ex.Message;
        }
      }

      /// <summary>
      /// Fills in supplier context once a stock code is chosen. It loads sales history, stock on
      /// hand and pack sizes, picks or asks for a payable contract, and may preset the quantity.
      /// Nothing is added to the order until button_AddStock_Click.
      /// </summary>
      private void stockLookUp1_Leave(object sender, EventArgs e)
      {
        if (stockLookUp1.InHandleBrowse)
          return;
        // The flag is set before any dialog or Focus call below and cleared at the end. Every
        // exception is caught first, so the flag is always cleared.
        if (inHandleLeave)
          return;

        inHandleLeave = true;
        try
        {
          CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
          StockService stkService = ClientApplicationManager.Instance.Factory.GetStockService();
          ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
          PayableService pService = ClientApplicationManager.Instance.Factory.GetPayableService();
          PayableManagerDR pManagerDR = pService.GetPayableManagerDR();
          if (!stockLookUp1.InHandleBrowse)
          {
            // Cleared so that a contract chosen for the previous stock item is never applied to
            // this one; a stock value of 0 leaves it null.
            contractToUseWhenAddingStockToOrder = null;
            int stockOid = stockLookUp1.IntValue;
            if (stockOid != 0)
            {
              DataSet stockDS = stkService.GetStockDataSet(false, stockOid, false, false, false, false, false, true, false, false);
              // The branch is needed for the stock-branch figures and contract selection, so the
              // lookup returns focus to the branch and stops here.
              if (branchLookUp1.IntValue == 0)
              {
                branchLookUp1.Focus();
                throw new System.Exception("Branch must be entered");
              }

              // The helper is loaded with this branch and stock so it reflects the current item
              // when lines are added.
              stockAndNationalStockLineHelper.SetBranch(branchLookUp1.IntValue);
              stockAndNationalStockLineHelper.SetStock(stockDS, 0);

              StockDR stockDR = new StockDR(stockDS);
              this.quantityEdit_3MonthSales.DecimalValue = 0;
              this.quantityEdit_6MonthSales.DecimalValue = 0;
              // Miscellaneous stock always allows a typed price and moves the cursor to the notes.
              // It skips the sales history, on-hand and overstock checks.
              if (stockDR.IsMiscStock)
              {
                this.priceEdit_LinePrice.Enabled = true;
                generalTextEdit_LineNotes.Focus();
              }
              else
              {
                // For normal stock the price box is editable only if the payable manager allows
                // it, and it is cleared either way so no earlier price carries over.
                if (pManagerDR.PurchaseOrderAlwaysEnablePriceEdit)
                {
                  this.priceEdit_LinePrice.Enabled = true;
                }
                else
                {
                  this.priceEdit_LinePrice.Enabled = false;
                }
                this.priceEdit_LinePrice.DecimalValue = 0;

                int branchOid = branchLookUp1.IntValue;
                if (branchOid != 0 && stockOid != 0)
                {
                  // A null result means this stock has no record at this branch, so the sales
                  // figures stay at the zero set above.
                  StockBranchDR stockBranchDR = stkService.GetStockBranchDRFromStockAndBranch(stockOid, branchOid);
                  if (stockBranchDR != null)
                  {
                    ReceivableManagerDR rMgrDR = rService.GetReceivableManagerDR();
                    // The window is built from month-end dates. thisMonth is the month end of
                    // today, and the query takes every StockBranchMonth row from sixMonthsBefore
                    // onward.
                    DateTime thisMonth = HelperDate.GetMonthEndDate(DateTime.Today);
                    //Turn these into end of month dates
                    DateTime lastMonth = HelperDate.GetPriorDate(thisMonth, enumFrequency.OneMonth);
                    DateTime sixMonthsBefore = HelperDate.GetPriorDate(thisMonth, enumFrequency.SixMonths);
                    // The branch-stock Oid and the date are inserted into the SQL text, the date
                    // through HelperDate.SqlSafe.
                    string query = "SELECT GLMonthEndDate, SoldQuantity  ";
                    query += " FROM StockBranchMonth ";
                    query += " WHERE StockBranch = " + stockBranchDR.Oid;
                    query += " AND GLMonthEndDate >= " + HelperDate.SqlSafe(sixMonthsBefore);
                    DataSet monthDS = cService.GetDataSetFromSql(query);
                    DataTable monthDT = monthDS.Tables[0];

                    decimal sales3 = 0;
                    decimal sales6 = 0;
                    // Every returned month adds to sales6, and only months on or after lastMonth
                    // add to sales3. Each SoldQuantity is subtracted, so the shown figure is the
                    // negated sum: a recent row of -4 and an older row of -6 give sales3 = 4 and
                    // sales6 = 10.
                    foreach (DataRow monthDR in monthDT.Rows)
                    {
                      DateTime monthEndDate = HelperObject.ObjectToDateTime(monthDR["GLMonthEndDate"]);
                      decimal soldQuantity = HelperObject.ObjectToDecimal(monthDR["SoldQuantity"]);
                      if (monthEndDate >= lastMonth)
                        sales3 -= soldQuantity;

                      sales6 -= soldQuantity;
                    }
                    this.quantityEdit_3MonthSales.DecimalValue = sales3;
                    this.quantityEdit_6MonthSales.DecimalValue = sales6;
                    this.quantityEdit_OnHand.DecimalValue = stockBranchDR.OnHand;
                  }

                  // The overstock check runs for every non-miscellaneous item when a branch is
                  // set, even if no stock-branch record was found.
                  StockOverstockWarningForm.CheckAndDisplayIfOverStocked(stockOid);
                }
              }

              // Pack sizes are loaded for this stock and the chosen supplier; with none available
              // the combo is disabled and its text is empty when the line is added.
              payablePackSizeComboBox1.InitItemsFromStock(stockDS, payableAccountLookUp1.IntValue);
              if (payablePackSizeComboBox1.Items.Count > 0)
              {
                payablePackSizeComboBox1.Enabled = true;
              }
              else
              {
                payablePackSizeComboBox1.Enabled = false;
              }


              // Display all contracts for this stock so the person entering the purchase order can see what
              // the sale price is for this customer/whatever
              DataSet payableContractDS = pService.GetDataSetOfValidContractsForStock(stockOid);
              // Contracts are offered only while the quantity is still zero, so leaving the lookup
              // again after typing a quantity does not prompt a second time. When there are no
              // valid contracts, the else branch shows buying instructions instead.
              if (payableContractDS.Tables[0].Rows.Count > 0 && this.quantityEdit_LineQuantity.DecimalValue == 0)
              {
                // The only time we call the browse is if there ARE contracts and nothing has been typed yet

                // Try to get a contract line to use
                int contractBranchOid = this.branchLookUp1.IntValue;
                // With out-of-branch contracts allowed, 0 is passed in place of the branch to both
                // the best-contract search and the selection form.
                if (pManagerDR.AllowOutOfBranchPayableContracts)
                  contractBranchOid = 0;

                // displayPayableContracts is passed by reference and may be set by the search; the
                // check below reads it to decide whether the user must still choose.
                contractToUseWhenAddingStockToOrder = PayableContractDR.GetPayableContractBestStandardForStock(payableContractDS, stockDR, contractBranchOid, ref displayPayableContracts, ClientApplicationManager.Instance.DatabaseManagerDR);
                // The user picks a contract when automatic approval is off, when no best contract
                // was found, or when the search asked for the list. Whatever the form returns,
                // including null, replaces the best contract.
                if (!pManagerDR.AutoApproveBestContractForQuantity || contractToUseWhenAddingStockToOrder == null || displayPayableContracts)
                {
                  // Display the contract selection form for user to choose the contract
                  PayableContractSelectionForm payableContractSelectionForm = new PayableContractSelectionForm();
                  payableContractSelectionForm.StockOid = stockOid;
                  payableContractSelectionForm.BranchOid = contractBranchOid;
                  payableContractSelectionForm.StartPosition = FormStartPosition.CenterScreen;
                  payableContractSelectionForm.ShowDialog();

                  // When form closes we will have selected a contract (or none)
                  contractToUseWhenAddingStockToOrder = payableContractSelectionForm.PayableContractSelectedDR;
                }

                // Quantity from contract minimum
                // Allow the quantity to be overridden
                if (contractToUseWhenAddingStockToOrder != null && contractToUseWhenAddingStockToOrder.MinimumOrderQuantity != 0)
                {
                  // The contract's minimum order quantity pre-fills the line quantity and can
                  // still be overtyped. A minimum of 0 leaves the quantity unchanged.
                  quantityEdit_LineQuantity.DecimalValue = contractToUseWhenAddingStockToOrder.MinimumOrderQuantity;
                }
              }
              else
              {
                //Maybe there are None and if so we should display Buying Instructions
                if (!String.IsNullOrEmpty(stockDR.BuyingInstructions))
                {
                  // Buying instructions appear only on this path, that is, when the stock has no
                  // valid contracts or a quantity had already been typed.
                  MessageBox.Show(stockDR.BuyingInstructions, "Buying Instructions", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
              }
            }
          }
        }
        catch (Exception ex)
        {
          this.StatusStripText = ex.Message;
        }
        // Cleared after the catch so that a failed lookup does not block the next Leave.
        inHandleLeave = false;
      }

      /// <summary>
      /// Checks the inputs, warns about open orders for the same stock, then hands the line values
      /// to AddStockToOrder. Every failure is shown as status text, and the totals are refreshed
      /// either way.
      /// </summary>
      private void button_AddStock_Click(object sender, EventArgs e)
      {
        StockService sService = ClientApplicationManager.Instance.Factory.GetStockService();
        CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
        try
        {
          // Validation
          int stockOid = stockLookUp1.IntValue;
          int branchOid = branchLookUp1.IntValue;
          int payableAccountOid = payableAccountLookUp1.IntValue;
          // The checks run in the order stock, branch, supplier; the first missing value gets
          // focus and its message.
          if (stockOid == 0)
          {
            stockLookUp1.Focus();
            throw new System.Exception("Stock Code must be entered");
          }
          if (branchOid == 0)
          {
            branchLookUp1.Focus();
            throw new System.Exception("Branch must be entered");
          }
          if (payableAccountOid == 0)
          {
            payableAccountLookUp1.Focus();
            throw new System.Exception("Supplier Account must be entered");
          }

          //Show user that there are already significant amounts of items on pending or current purchase orders
          bool okToProceedToAddStock = true;
          // This stock fetch passes different load flags from the one in stockLookUp1_Leave, and
          // this copy is the one handed on to AddStockToOrder and the line's SetStock.
          DataSet stockDataSet = sService.GetStockDataSet(false, stockOid, false, false, false, true, false, true, false, false);
          StockDR stockDR = new StockDR(stockDataSet);
          // Non-inventory stock skips the pending-order warning entirely.
          if (stockDR.StockControl != enumStockControl.NonInventory)
          {
            // Finds orders for the same branch and stock whose PurchaseOrderStatus value is at
            // most 2 and whose line still has an unsupplied quantity above zero. The branch and
            // stock Oids are inserted into the SQL text as integers.
            string query = "SELECT [PurchaseOrderNo], NotYetSuppliedQuantity  ";
            query += " FROM PurchaseOrder ";
            query += " INNER JOIN [PurchaseOrderLine] on [PurchaseOrderLine].[PurchaseOrder] = [PurchaseOrder].Oid ";
            query += " WHERE [PurchaseOrder].OID is not null ";
            query += " AND  [PurchaseOrder].Branch = " + branchOid + " ";
            query += " AND [PurchaseOrderStatus]<=2 ";
            query += " AND  [PurchaseOrderLine].Stock = " + stockOid + " ";
            query += " AND  [PurchaseOrderLine].NotYetSuppliedQuantity > 0 ";
            DataSet pendingPoDataSet = cService.GetDataSetFromSql(query);
            DataTable pendingPoDT = pendingPoDataSet.Tables[0];

            // Each match is listed as its order number with the outstanding quantity to one
            // decimal, for example "PO1234 (5.0)".
            if (pendingPoDT.Rows.Count > 0)
            {
              //Okay to proceed if user says yes, otherwise get out and let them fix it.
              string message = "There are already pending, sent and not fully received purchase orders for this stock item. ";
              message += "\r\nPurchase order(s) ";
              foreach (DataRow pendingPoDR in pendingPoDT.Rows)
              {
                message += pendingPoDR[0] + " (" + HelperObject.ObjectToDecimal(pendingPoDR[1]).ToString("N1") + ")  ";
              }
              message += "\r\nDo you wish to continue with this order?";
              if (MessageBox.Show(message, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                  MessageBoxDefaultButton.Button1) == DialogResult.Yes)
              {
                okToProceedToAddStock = true;
              }
              else
              {
                // Declining clears the quantity and returns focus to the stock lookup; the chosen
                // stock, price and notes stay in place.
                okToProceedToAddStock = false;
                quantityEdit_LineQuantity.DecimalValue = 0;
                stockLookUp1.Focus();
              }
            }
          }

          // The contract field set by the stock or national-stock lookup and the typed quantity,
          // price, notes and pack size all go in together.
          if (okToProceedToAddStock)
          {
            AddStockToOrder(stockDataSet, branchOid, payableAccountOid, quantityEdit_LineQuantity.DecimalValue, contractToUseWhenAddingStockToOrder, priceEdit_LinePrice.DecimalValue, generalTextEdit_LineNotes.Text, payablePackSizeComboBox1.Text);
          }
        }
        catch (Exception ex)
        {
          this.StatusStripText = ex.Message;
        }

        // Runs after the catch as well, so the totals are redrawn whether or not a line was added.
        redisplayPurchaseOrderTotals();
      }

      private void redisplayPurchaseOrderTotals()
      {
        // The totals come from the lines on the client, not from the header, so they reflect
        // unsaved edits. For example, lines of 100/110 and 50/55 show 150 excluding and 165
        // including.
        DataTable purchaseOrderLineDT = DataSet.Tables["PurchaseOrderLine"];
        decimal excludingTotal = 0;
        decimal includingTotal = 0;
        foreach (DataRow drRow in purchaseOrderLineDT.Rows)
        {
          // Deleted rows must be skipped, because reading their current values throws.
          if (drRow.RowState != DataRowState.Deleted)
          {
            PurchaseOrderLineDR purchaseOrderLineDR = new PurchaseOrderLineDR(drRow);
            excludingTotal += purchaseOrderLineDR.ExcludingTaxAmount;
            includingTotal += purchaseOrderLineDR.IncludingTaxAmount;
          }
        }
        moneyEdit_ExcludingTotal.DecimalValue = excludingTotal;
        moneyEdit_IncludingTotal.DecimalValue = includingTotal;
      }

      /// <summary>
      /// Set the Oid of a new row to a temporary negative value, one below the smallest in the table.
      /// These values will be replaced when the saved dataset is received back from the server
      /// </summary>
      /// <param name="row"></param>
      private void SetTheRowOidToATempValue(DataRow row)
      {
        // The count starts at 0, so the result is always at most -1 and never clashes with a saved
        // positive Oid. With Oids 12, -1 and -3 already in the table the new row gets -4; with
        // none below zero it gets -1.
        int val = 0;
        DataTable dataTable = row.Table;
        foreach (DataRow drRow in dataTable.Rows)
        {
          if (drRow.RowState != DataRowState.Deleted)
          {
            PurchaseOrderLineDR mvLineDR = new PurchaseOrderLineDR(drRow);
            // Track the smallest
            if (mvLineDR.Oid <= val)
            {
              val = mvLineDR.Oid;
            }
          }
        }
        // The new row is not in the table yet, so it is not counted in its own minimum; callers
        // add it only after this.
        row["Oid"] = val - 1;
      }

      /// <summary>
      /// Adds a new line to the Purchase Order
      /// </summary>
      private void AddStockToOrder(DataSet stockDS, int branchOid, int payableAccountOid, decimal quantity, PayableContractDR payableContractDR, decimal price, string notes, string packSize)
      {
        // Validation
        StockDR stockDR = new StockDR(stockDS);

        // Check if only added via receivable order - then don't allow this here
        if (stockDR.IsKit)
        {
          // AddStockToOrder refuses kits and stock whose purchase control is AddOnlyWhenSalesOrder
          // or StopPurchase before anything else, so no row is created for them.
          throw new System.Exception("Kits may not be ordered directly as they are made up of seperate items");
        }
        if (stockDR.PurchaseControl == enumStockPurchaseControl.AddOnlyWhenSalesOrder)
        {
          stockLookUp1.Focus();
          throw new System.Exception("This item can only be ordered from a Sales Order");
        }
        if (stockDR.PurchaseControl == enumStockPurchaseControl.StopPurchase)
        {
          throw new System.Exception("This item cannot be ordered as it is set to Stop Purchase");
        }

        // Continue with validation
        if (quantity == 0)
        {
          // Only zero is rejected, so a negative quantity passes this check.
          quantityEdit_LineQuantity.Focus();
          throw new System.Exception("Quantity must be entered");
        }
        if (payableAccountOid == 0)
        {
          payableAccountLookUp1.Focus();
          throw new System.Exception("Payable account must be entered");
        }

        // Get the account for the payable account - needed to calculate any taxes
        DataSet accountDataSet = aService.GetAccountDataSet(payableAccountOid);
        // Tax comes from the supplier's account type default tax, read from the first AccountType
        // row of the account DataSet.
        AccountTypeDR accountTypeDR = new AccountTypeDR(accountDataSet.Tables["AccountType"].Rows[0]);

        // Get the tax for the account type - needed to calculate any taxes
        DataSet taxDataSet = cService.GetTaxDataSet(false, accountTypeDR.DefaultTax);
        TaxDR taxDR = new TaxDR(taxDataSet);

        // Now add this stock as a line to the purchase order
        DataTable purchaseOrderLineDT = DataSet.Tables["PurchaseOrderLine"];
        // The row is created from the table schema and filled while still detached; it joins the
        // table only after its sort order is set.
        DataRow dataRow = purchaseOrderLineDT.NewRow();
        PurchaseOrderLineDR purchaseOrderLineDR = new PurchaseOrderLineDR(dataRow);

        // This is a new row, so we must set the Oid
        SetTheRowOidToATempValue(dataRow);
        // Notes are copied only when some were typed, so an empty box leaves the column's default
        // in place.
        if (!String.IsNullOrEmpty(notes))
        {
          purchaseOrderLineDR.SupplierNotes = notes;
        }
        // SetStock runs before the quantity, tax and price are set, so those later values are
        // applied after anything SetStock fills in.
        purchaseOrderLineDR.SetStock(stockDS, payableAccountOid);
        purchaseOrderLineDR.Quantity = quantity;
        purchaseOrderLineDR.SetTax(taxDR);
        // A national stock record in the helper selects national pricing. A contract with a
        // non-zero price wins; otherwise the national price is used. The receivable price is
        // always set to the national price.
        if (stockAndNationalStockLineHelper.NationalStockDR != null)
        {
          if (payableContractDR != null)
          {
            if (payableContractDR.Price != 0)
              purchaseOrderLineDR.Price = payableContractDR.Price;
            else
              purchaseOrderLineDR.Price = stockAndNationalStockLineHelper.NationalStockDR.Price;
            purchaseOrderLineDR.DiscountPercent = payableContractDR.DiscountPercent;
            purchaseOrderLineDR.SupplierContractRef = payableContractDR.SupplierContractRef;
            purchaseOrderLineDR.Rebate = payableContractDR.Rebate;
          }
          else
          {
            // Without a contract, price, discount, contract reference and rebate all come from the
            // helper's payable account figures.
            purchaseOrderLineDR.Price = stockAndNationalStockLineHelper.PayableAccountCostPriceContractRef;
            purchaseOrderLineDR.DiscountPercent = stockAndNationalStockLineHelper.PayableAccountDiscountPercent;
            purchaseOrderLineDR.SupplierContractRef = stockAndNationalStockLineHelper.PayableAccountSupplierContractRef;
            purchaseOrderLineDR.Rebate = stockAndNationalStockLineHelper.PayableAccountRebate;
          }
          // Only the national-stock path sets ReceivablePrice on the line.
          purchaseOrderLineDR.ReceivablePrice = stockAndNationalStockLineHelper.NationalStockDR.Price;
        }
        else
        {
          // For local stock, a contract supplies price, discount, reference and rebate. A contract
          // price of 0 falls back to the stock's SellingPrice: a contract with price 0 and 5%
          // discount gives Price = SellingPrice and DiscountPercent = 5.
          if (payableContractDR != null)
          {
            if (payableContractDR.Price != 0)
              purchaseOrderLineDR.Price = payableContractDR.Price;
            else
              purchaseOrderLineDR.Price = stockDR.SellingPrice;
            purchaseOrderLineDR.DiscountPercent = payableContractDR.DiscountPercent;
            purchaseOrderLineDR.SupplierContractRef = payableContractDR.SupplierContractRef;
            purchaseOrderLineDR.Rebate = payableContractDR.Rebate;
          }
          else
          {
            // No active payable contract
            purchaseOrderLineDR.Price = price;
            // A typed price of 0 is taken to mean none was typed, and the expected best buy price,
            // excluding contracts, is used instead.
            if (purchaseOrderLineDR.Price == 0)
            {
              purchaseOrderLineDR.Price = stockDR.GetExpectedBestBuyPriceExcludingContracts();
            }
          }
        }
        // The pack size combo's text is stored as it stands, so it is empty when no pack sizes
        // were loaded.
        purchaseOrderLineDR.SupplierPackSize = packSize;

        // Set the sort order
        purchaseOrderLineDR.SortOrder = 0;
        // The new line is placed just after the highlighted one. With lines at 10, 20 and 30 and
        // the 20 line highlighted, the new line gets 21; renumbering then gives 10, 20, 30, 40
        // with the new line third. If no row is highlighted, the exception is ignored and 0 puts
        // the line first.
        try
        {
          // Get the currently highlighted row and add one sort value
          DataRow dataRowFocus = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
          PurchaseOrderLineDR mvLineDR = new PurchaseOrderLineDR(dataRowFocus);
          purchaseOrderLineDR.SortOrder = mvLineDR.SortOrder + 1;
        }
        catch
        {
          // Ignore errors
        }

        // Add the row
        purchaseOrderLineDT.Rows.Add(dataRow);

        // Renumbering after the add turns the in-between value into steps of ten before the line
        // is shown and focused.
        SetSortOrderOnExistingLines();
        dataGridViewBase1.SetRowVisibleInDataGridView(dataRow);

        ResetForNextStockItem();
      }

      /// <summary>
      /// Set zero etc for entering next stock item.
      /// </summary>
      private void ResetForNextStockItem()
      {
        // Everything except the supplier and branch is cleared, and focus goes back to the stock
        // lookup ready for the next item.
        payablePackSizeComboBox1.Clear();
        quantityEdit_LineQuantity.DecimalValue = 0;
        priceEdit_LinePrice.DecimalValue = 0;
        generalTextEdit_LineNotes.Text = "";
        stockLookUp1.IntValue = 0;
        stockLookUp1.Focus();
      }

      /// <summary>
      /// Set the sort order on the existing lines, so that they're in the same order
      /// as they currently look in the grid (which might have been rearranged by the user)
      /// </summary>
      private void SetSortOrderOnExistingLines()
      {
        // The rows are copied out first because changing SortOrder while walking a view sorted on
        // that column would move rows during the loop. DefaultView leaves out deleted rows.
        List<DataRow> listDataRows = new List<DataRow>();
        foreach (DataRowView drv in DataSet.Tables["PurchaseOrderLine"].DefaultView)
        {
          listDataRows.Add(drv.Row);
        }

        // Numbers are multiples of ten in view order, so three lines become 10, 20 and 30, which
        // leaves room for a line to be inserted between two others.
        int sortOrder = 1;
        foreach (DataRow drRow in listDataRows)
        {
          drRow["SortOrder"] = sortOrder * 10;
          sortOrder++;
        }
      }

      #region EventHanders
      #region EventHandersPurchaseOrderLine

      /// <summary>
      /// Event handler - raised when a new purchase order line is to be added
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void HandleAddEventPurchaseOrderLine(Object sender, EventArgs e)
      {
        // Called from the F8 context menu item.
        HandleAddPurchaseOrderLine();
      }

      /// <summary>
      /// Event handler - raised when a select purchase order line is to be edited
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void HandleEditEventPurchaseOrderLine(Object sender, EventArgs e)
      {
        // Called from the F12 menu item and from a double-click on the lines grid.
        HandleEditPurchaseOrderLine();
      }

      /// <summary>
      /// Event handler - raised when a select purchase order line is to be deleted
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void HandleDeleteEventPurchaseOrderLine(Object sender, EventArgs e)
      {
        // Called from the Shift+F9 menu item.
        HandleDeletePurchaseOrderLine();
      }

      #endregion
      #endregion


      /// <summary>
      /// Callback that is raised when the Add/Edit purchase order line accept button is pressed
      /// </summary>
      /// <param name="objRow"></param>
      private void AcceptCallbackPurchaseOrderLine(Object objRow)
      {
        // Returns without touching the grid if this form has already been disposed when the line
        // dialog's callback fires.
        if (this.IsDisposed)
          return;

        DataRow dataRow = objRow as DataRow;

        // Ensure the row is visible in the datagridview (current view) and make it the
        // highlighted row
        dataGridViewBase1.SetRowVisibleInDataGridView(dataRow);

        // Renumbering runs after the row is shown, so an accepted line keeps its place; the totals
        // are then redrawn from the edited values.
        SetSortOrderOnExistingLines();

        // Redisplay the totals
        redisplayPurchaseOrderTotals();
      }

      /// <summary>
      /// Callback that is raised when the Add purchase order line cancel button is pressed
      /// </summary>
      /// <param name="objRow">The row that was beng added and not now required</param>
      private void CancelAddCallbackPurchaseOrderLine(Object objRow)
      {
        // Returns if the form has been disposed; otherwise it removes the line that
        // HandleAddPurchaseOrderLine added before opening the dialog.
        if (this.IsDisposed)
          return;

        // Remove from the collection
        DataTable purchaseOrderLineDT = DataSet.Tables["PurchaseOrderLine"];
        // Rows.Remove takes the row out of the table entirely, unlike Delete, so a cancelled new
        // line leaves no deleted row behind to be sent on save.
        purchaseOrderLineDT.Rows.Remove(objRow as DataRow);
      }

      /// <summary>
      /// Handle the adding of a new purchase order line
      /// </summary>
      private void HandleAddPurchaseOrderLine()
      {
        try
        {
          // A supplier is needed because the new line's tax comes from the supplier's account
          // type.
          PurchaseOrderDR POdr = new PurchaseOrderDR(this.DataSet);
          if (POdr.PayableAccount == 0)
            throw new System.Exception("Supplier Account must be entered");

          DataTable tableLines = this.DataSet.Tables["PurchaseOrderLine"];

          // The highlighted line's sort order plus one places the new line after it; with no
          // highlight the exception is ignored and the line gets 1.
          int sortOrder = 0;
          try
          {
            DataRow drHighlight = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
            PurchaseOrderLineDR PO_HighlightLineDR = new PurchaseOrderLineDR(drHighlight);
            sortOrder = PO_HighlightLineDR.SortOrder;
          }
          catch
          {
            // Ignore and start from zero
          }

          DataRow drPurchaseOrderLine = tableLines.NewRow();
          // The pre-increment matters: a highlighted line at 20 gives the new row 21, not 20.
          drPurchaseOrderLine["SortOrder"] = ++sortOrder;
          SetTheRowOidToATempValue(drPurchaseOrderLine);
          PurchaseOrderLineDR POLineDR = new PurchaseOrderLineDR(drPurchaseOrderLine);

          // Get the account for the payable account - needed to calculate any taxes
          DataSet accountDataSet = aService.GetAccountDataSet(POdr.PayableAccount);
          AccountTypeDR accountTypeDR = new AccountTypeDR(accountDataSet.Tables["AccountType"].Rows[0]);

          // Get the tax for the account type - needed to calculate any taxes
          DataSet taxDataSet = cService.GetTaxDataSet(false, accountTypeDR.DefaultTax);
          TaxDR taxDR = new TaxDR(taxDataSet);

          // Now add this line to the purchase order
          DataTable purchaseOrderLineDT = DataSet.Tables["PurchaseOrderLine"];
          POLineDR.SetTax(taxDR);
          // The row joins the table before the dialog opens, so the dialog edits a live row;
          // CancelAddCallbackPurchaseOrderLine removes it again if the user cancels.
          purchaseOrderLineDT.Rows.Add(drPurchaseOrderLine);

          // The dialog also receives the allocation table, so allocations it changes for this line
          // are part of the same DataSet when it is saved.
          PurchaseOrderLineEdit f = new PurchaseOrderLineEdit();
          f.DataRowPassed = drPurchaseOrderLine;
          f.PayableAccountOidPassed = POdr.PayableAccount;
          f.PurchaseOrderLineAllocationDT = this.DataSet.Tables["PurchaseOrderLineAllocation"];
          // Only the add path wires a cancel callback, because only here is there a placeholder
          // row to remove.
          f.CancelHandler = new Callback(this.CancelAddCallbackPurchaseOrderLine);
          f.AcceptHandler = new Callback(this.AcceptCallbackPurchaseOrderLine);
          f.StartPosition = FormStartPosition.CenterScreen;
          f.ShowDialog();
        }
        catch (Exception ex)
        {
          this.StatusStripText = ex.Message;
        }
      }

      /// <summary>
      /// Handle the edit of a selected purchase order line
      /// </summary>
      private void HandleEditPurchaseOrderLine()
      {
        try
        {
          PurchaseOrderDR POdr = new PurchaseOrderDR(this.DataSet);
          if (POdr.PayableAccount == 0)
            throw new System.Exception("Supplier Account must be entered");

          // A null row means nothing is highlighted, which is reported in the status strip instead
          // of opening the dialog.
          DataRow dataRow = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();

          if (dataRow == null)
            throw new System.Exception("No Purchase Order Line selected to edit");

          PurchaseOrderLineEdit f = new PurchaseOrderLineEdit();
          f.DataRowPassed = dataRow;
          f.PayableAccountOidPassed = POdr.PayableAccount;
          f.PurchaseOrderLineAllocationDT = this.DataSet.Tables["PurchaseOrderLineAllocation"];
          // No cancel callback is wired here, so cancelling an edit triggers no action in this
          // form.
          f.AcceptHandler = new Callback(this.AcceptCallbackPurchaseOrderLine);
          f.StartPosition = FormStartPosition.CenterScreen;
          f.ShowDialog();
        }
        catch (Exception ex)
        {
          this.StatusStripText = ex.Message;
        }
      }

      /// <summary>
      /// Handle the deletion of a selected purchase order line
      /// </summary>
      private void HandleDeletePurchaseOrderLine()
      {
        try
        {
          // A line that has been partly supplied cannot be deleted.
          DataRow dataRow = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
          PurchaseOrderLineDR purchaseOrderLineDR = new PurchaseOrderLineDR(dataRow);
          if (purchaseOrderLineDR.SuppliedQuantity != 0)
            throw new System.Exception("Delete not permitted as some details have been supplied");

          // Check if any delivery notes were entered against this line
          CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
          // Also refused if any saved delivery note line points at this line's Oid. An unsaved
          // line has a temporary negative Oid, so the query finds nothing for it.
          string query = "SELECT * FROM DeliveryNoteLine WHERE PurchaseOrderLine=" + purchaseOrderLineDR.Oid;
          DataSet dsDNL = cService.GetDataSetFromSql(query);
          if (dsDNL.Tables[0].Rows.Count > 0)
          {
            throw new System.Exception("Delete not permitted as some delivery notes have already been entered");
          }

          // Removes the line and its allocations, then redraws the totals without it.
          DeleteRowFromPurchaseOrderLine(dataRow);
          redisplayPurchaseOrderTotals();
        }
        catch (Exception ex)
        {
          this.StatusStripText = ex.Message;
        }
      }

      /// <summary>
      /// Delete the row and any associated allocation rows
      /// </summary>
      /// <param name="row"></param>
      private void DeleteRowFromPurchaseOrderLine(DataRow row)
      {
        // The Oid is read before Delete, because a deleted row's current values can no longer be
        // read.
        PurchaseOrderLineDR purchaseOrderLineDR = new PurchaseOrderLineDR(row);
        int purchaseOrderLineOid = purchaseOrderLineDR.Oid;
        // A line already saved becomes Deleted and is sent to the server on the next save; a line
        // never saved is simply removed from the table.
        row.Delete();

        DataTable purchaseOrderLineAllocationDT = DataSet.Tables["PurchaseOrderLineAllocation"];
        // The loop runs from the last allocation row backwards, so that rows which vanish on
        // Delete do not shift the indexes still to be visited.
        int count = purchaseOrderLineAllocationDT.Rows.Count;
        while (count > 0)
        {
          count--;
          PurchaseOrderLineAllocationDR purchaseOrderLineAllocationDR = new PurchaseOrderLineAllocationDR(purchaseOrderLineAllocationDT.Rows[count]);
          if (purchaseOrderLineAllocationDR.PurchaseOrderLine == purchaseOrderLineOid)
          {
            // Every allocation whose PurchaseOrderLine matches the captured Oid is deleted with
            // the line.
            purchaseOrderLineAllocationDR.Row.Delete();
          }
        }
      }

      private void button_Bought_Click(object sender, EventArgs e)
      {
        // Shows the purchase history for the stock in the lookup; a stock value of 0 is reported
        // instead. Focus returns to the stock lookup in every case.
        try
        {
          int stockOid = stockLookUp1.IntValue;
          if (stockOid == 0)
            throw new System.Exception("Stock details not entered.  Cannot display bought details");

          StockLastBoughtForm f = new StockLastBoughtForm(stockOid);
          f.ShowDialog();
        }
        catch (Exception ex)
        {
          this.StatusStripText = ex.Message;
        }
        stockLookUp1.Focus();
      }

      private void button_Preview_Click(object sender, EventArgs e)
      {
        // Saves straight through SetPurchaseOrderDataSet and rebinds, so the report, which is
        // started with the order's Oid, reads saved data. A new order gets its real Oid from the
        // returned DataSet.
        bindingSource1.EndEdit();
        try
        {
          SetSortOrderOnExistingLines();
          PayableService pService = ClientApplicationManager.Instance.Factory.GetPayableService();
          DataSet dsPurchaseOrderChanges = pService.SetPurchaseOrderDataSet(this.DataSet);
          dsPurchaseOrderChanges.AcceptChanges();
          this.DataSet = dsPurchaseOrderChanges;
          SetUpDataBindings();

          // PurchaseOrderDR is read after the rebind, so Init receives the saved Oid.
          Veldazo.Report.PurchaseOrderReport repPrint = new Veldazo.Report.PurchaseOrderReport();
          repPrint.Init(PurchaseOrderDR.Oid, false, "");

          repPrint.ShowPreview();
        }
        catch (Exception ex)
        {
          this.StatusStripText = ex.Message;
        }
      }

      private void button_PreviewDeliveryNote_Click(object sender, EventArgs e)
      {
        try
        {
          // The highlighted delivery note row is used; with none highlighted the failure is shown
          // in the status strip. The Print button below does the same but prints instead of
          // previewing.
          DataRow currentDataRow = dataGridViewBase_DeliveryNote.GetHighlightedDataRowFromDataGridView();
          DeliveryNoteDR DNdr = new DeliveryNoteDR(currentDataRow);
          Veldazo.Report.DeliveryNoteReport guiReport = new Veldazo.Report.DeliveryNoteReport();
          guiReport.Init(DNdr.Oid, true, "");
          guiReport.ShowPreview();
        }
        catch (Exception ex)
        {
          this.StatusStripText = ex.Message;
        }
      }

      private void button_Send_Click(object sender, EventArgs e)
      {
        try
        {
          // EndEdit ensures the contact point and dates typed into controls are in the row before
          // they are checked.
          bindingSource1.EndEdit();
          //Set Transport send time
          //Completion marks, user confirms

          PurchaseOrderDR purchaseOrderDR = PurchaseOrderDR;

          // A contact point is required, because it is where the order is sent.
          if (purchaseOrderDR.TransportContactPoint == 0)
          {
            contactPointLookUp1.Focus();
            throw new System.Exception("Purchase Order transport contact point has not been set.  Please correct");
          }

          // See if confirmation / warning is required about the freight
          if (this.PurchaseOrderDR.OrderDate == System.DateTime.Today &&
            this.PurchaseOrderDR.PurchaseOrderStatus == enumPurchaseOrderStatus.Creating)
          {
            // The freight check runs only for today's orders still in Creating status, and
            // answering No cancels the send with nothing saved.
            checkFreight();
            if (MessageBox.Show("Freight Correct? Continue to Send?",
              "CONFIRMATION REQUIRED", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
              MessageBoxDefaultButton.Button1) == DialogResult.No)
              return;
          }


          //Warning if future order date
          if (purchaseOrderDR.OrderDate > DateTime.Today)
          {
            // An order dated in the future needs a Yes; any other answer ends the send with the
            // status message. A Yes moves the order date back to today.
            if (MessageBox.Show("Order date is in advance of today.  Are you sure you wish to send order now?", "CONFIRMATION REQUIRED", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
              MessageBoxDefaultButton.Button1) != DialogResult.Yes)
            {
              throw new System.Exception("Order has not been sent");
            }
            purchaseOrderDR.OrderDate = DateTime.Today;
          }

          // Sending happens only after a successful save; if the save fails, the reason is already
          // in the status strip and the form stays open.
          if (HandleAccept())
          {
            // The save replaced DataSet, so the wrapper is rebuilt to get the saved row and its
            // real Oid.
            purchaseOrderDR = PurchaseOrderDR;

            // Actually send out the purchase order
            PayableService pService = ClientApplicationManager.Instance.Factory.GetPayableService();
            pService.SendPurchaseOrder(purchaseOrderDR.Oid);

            // Status Completing here means the order had already been marked as sent before, so
            // the message warns that it was re-sent.
            if (purchaseOrderDR.PurchaseOrderStatus == enumPurchaseOrderStatus.Completing)
              MessageBox.Show("Purchase Order " + purchaseOrderDR.Code + " RE_SENT. \r\n You may need to contact the supplier to ensure appropriate action is taken");
            else
              MessageBox.Show("Purchase Order " + purchaseOrderDR.Code + " sent sucessfully. ");

            // ProgramMustClose is set before Close, so the close is treated as requested by the
            // program.
            FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
            Close();
          }
        }
        catch (Exception ex)
        {
          this.StatusStripText = ex.Message;
        }
      }

      private void button_Analyse_Click(object sender, EventArgs e)
      {
        try
        {
          PurchaseOrderDR purchaseOrderDR = PurchaseOrderDR;

          PayableService pService = ClientApplicationManager.Instance.Factory.GetPayableService();
          // The analysis runs on the server by Oid, so it covers the last saved state, not unsaved
          // edits on screen.
          string resultStringForInformationDisplay = pService.GetPurchaseOrderAnalysisStringSummary(purchaseOrderDR.Oid);

          MessageBox.Show(resultStringForInformationDisplay);
        }
        catch (Exception ex)
        {
          this.StatusStripText = ex.Message;
        }
      }

      private void button_IncorrectDelete_Click(object sender, EventArgs e)
      {
        CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
        PayableService pService = ClientApplicationManager.Instance.Factory.GetPayableService();
        PayableManagerDR payableManagerDR = pService.GetPayableManagerDR();

        try
        {
          // The delete role comes from a fresh payable manager fetch, separate from the one loaded
          // in the constructor.
          ClientApplicationManager.Instance.CheckUserContainsSecurityRole(payableManagerDR.DeletePurchaseOrderSecurityRole);

          // Get the staff's branch
          DataSet staffDS = cService.GetStaffDataSet(false, ClientApplicationManager.Instance.StaffOid, false, true, true);
          StaffDR staffDR = new StaffDR(staffDS);
          // Don't allow unless super user - the staff member must have the same
          // branch as this purchase order
          if (staffDR.Branch != 0 && !ClientApplicationManager.Instance.IsUserAdmin)
          {
            // The branch rule applies only to staff who have a branch and are not administrators.
            // Such staff may delete only orders from their own branch.
            if (this.PurchaseOrderDR.Branch != staffDR.Branch)
            {
              throw new System.Exception("This purchase order is not for this branch.  Only Staff that are associated with this branch can delete an incorrect purchase order");
            }
          }

          // The default button is No (Button2), so pressing Enter does not delete. After a
          // successful server delete the form closes.
          if (MessageBox.Show("You have requested to REMOVE this purchase order.  Please confirm", "DELETE CONFIRMATION", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
          {
            //Confirm delete - but only delete if not allocated to anything
            pService.DeletePurchaseOrder(this.PurchaseOrderDR.Oid);

            FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
            Close();
          }
        }
        catch (Exception ex)
        {
          this.StatusStripText = ex.Message;
        }
      }

      private void button_PrintDeliveryNote_Click(object sender, EventArgs e)
      {
        try
        {
          // Same row handling as the preview button, but the delivery note goes straight to the
          // printer.
          DataRow currentDataRow = dataGridViewBase_DeliveryNote.GetHighlightedDataRowFromDataGridView();
          DeliveryNoteDR DNdr = new DeliveryNoteDR(currentDataRow);
          Veldazo.Report.DeliveryNoteReport guiReport = new Veldazo.Report.DeliveryNoteReport();
          guiReport.Init(DNdr.Oid, true, "");
          guiReport.Print();
        }
        catch (Exception ex)
        {
          this.StatusStripText = ex.Message;
        }
      }
      /// <summary>
      /// Check freight lines to see whether these should be deleted or changed to the agreed value and contract reference
      /// for the delivery type, or add a freight line when none exists.  The user confirms each change
      /// </summary>
      private void checkFreight()
      {
        // The cast needs a selected value. The delivery type read here is used only when adding a
        // new freight line, while the line review below reads the bound header field.
        enumPurchaseOrderDeliveryType deliveryType = (enumPurchaseOrderDeliveryType)this.baseCombo_DeliveryType.SelectedValue;

        // Get the latest values from the form and validate that the
        // correct sums are there.
        bindingSource1.EndEdit();
        // The excluding total is taken from the on-screen box, so it is only as current as the
        // last call to redisplayPurchaseOrderTotals. A negative total skips the whole check.
        decimal total = moneyEdit_ExcludingTotal.DecimalValue;
        if (total < 0.0m)
          return;

        // Valid account?
        if (this.PurchaseOrderDR.PayableAccount == 0)
          return;

        // Get the payable account for access to freight ContractRef and Value
        PayableService pService = ClientApplicationManager.Instance.Factory.GetPayableService();
        // The supplier record supplies the freight values, contract references and freight-free
        // minimum that all the comparisons below use.
        DataSet accountDS = pService.GetPayableAccountDataSet(false, this.PurchaseOrderDR.PayableAccount);
        PayableAccountDR payableAccountDR = new PayableAccountDR(accountDS);

        // Get the freight stock item
        StockService stkgService = ClientApplicationManager.Instance.Factory.GetStockService();
        StockManagerDR stockMgrDR = stkgService.GetStockManagerDR();
        // With no freight inwards stock configured, no line can be recognised or added as freight.
        if (stockMgrDR.FreightInwardsChargeStock == 0)
          return;

        // Check through all the purchase order lines to see if any are flagged as freight inwards
        bool foundFreightLine = false;
        // deleted and foundFreightLine steer the loop: once either is set the loop ends after the
        // first freight line, and a new freight line is considered only if none was found.
        bool deleted = false;
        string message = "";
        DataTable polTable = this.DataSet.Tables["PurchaseOrderLine"];
        // maxSortOrder is the highest sort order seen while scanning; a freight line that is added
        // gets the next multiple of ten after it.
        int maxSortOrder = 0;
        decimal polTotal = 0m;

        // The scan stops after the first freight line it finds, so only one freight line is
        // reviewed and later lines are not visited. When none is found, every line is visited.
        foreach (DataRow drRow in polTable.Rows)
        {
          if (drRow.RowState != DataRowState.Deleted)
          {
            PurchaseOrderLineDR purchaseOrderLineDR = new PurchaseOrderLineDR(drRow);

            // Track so new max sort orders can be set if applicable
            if (purchaseOrderLineDR.SortOrder > maxSortOrder)
            {
              maxSortOrder = purchaseOrderLineDR.SortOrder;
            }

            // Check if designated freight line and set a sum
            if (purchaseOrderLineDR.Stock == stockMgrDR.FreightInwardsChargeStock)
            {
              // polTotal is the excluding amount of the freight line found, so the urgent rule can
              // compare the rest of the order against the agreed value.
              polTotal += purchaseOrderLineDR.ExcludingTaxAmount;
              foundFreightLine = true;
            }
            // Check if the stock is designated for freight and set a sum
            DataSet stockDS = stkgService.GetStockDataSet(false, purchaseOrderLineDR.Stock, false,
              false, false, false, false, false, false, false);
            // One stock fetch is made for every line scanned, because the freight flag lives on
            // the stock record.
            StockDR stockDR = new StockDR(stockDS);
            if (stockDR.IsFreightItem)
            {
              polTotal += purchaseOrderLineDR.ExcludingTaxAmount;
              foundFreightLine = true;
            }

            // Found a freight line..
            // Flag as warning if any of it requires attention
            if (foundFreightLine)
            {
              // The header's bound delivery type decides which rule applies to the freight line
              // found.
              switch (this.PurchaseOrderDR.PurchaseOrderDeliveryType)
              {
                  // Delete if will collect or rely on in person collection
                case enumPurchaseOrderDeliveryType.WillCollect:
                case enumPurchaseOrderDeliveryType.InPersonCollection:
                  // Orders the supplier will not deliver should carry no freight, so the user is
                  // offered deletion.
                  message = "DELETE freight line as purchase order Delivery Type is Will Collect?";
                  if (MessageBox.Show(message, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                  {
                    DeleteRowFromPurchaseOrderLine(drRow);
                    deleted = true;
                  }
                  break;
                // Put contractRef on and value as urgent value if relevant and if currently not applied
                case enumPurchaseOrderDeliveryType.UrgentOurTruck:
                case enumPurchaseOrderDeliveryType.UrgentSupplierTruck:
                  // For urgent deliveries, if the order total less freight exceeds the urgent
                  // agreed value, the user is offered a change to the urgent price and reference.
                  // For example, 600 total with 50 freight leaves 550, which is above an urgent
                  // value of 40, so a Yes sets Price to 40.
                  if (payableAccountDR.UrgentFreightValue > 0.0m &&
                    (this.PurchaseOrderDR.TotalExcludingTaxAmount - polTotal) > payableAccountDR.UrgentFreightValue)
                  {
                    message = "CHANGE freight value as urgent order freight " + purchaseOrderLineDR.ExcludingTaxAmount
                      + " exceeds agreed value " + payableAccountDR.UrgentFreightValue;
                    if (MessageBox.Show(message, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                      purchaseOrderLineDR.Price = payableAccountDR.UrgentFreightValue;
                      purchaseOrderLineDR.SupplierContractRef = payableAccountDR.UrgentFreightContractReference;
                    }
                  }
                  else if (payableAccountDR.FreightValue > 0.0m &&
                    (!String.IsNullOrEmpty(payableAccountDR.FreightContractReference) &&
                    purchaseOrderLineDR.SupplierContractRef == payableAccountDR.FreightContractReference ||
                    purchaseOrderLineDR.ExcludingTaxAmount == payableAccountDR.FreightValue))
                  {
                    // This branch runs if the line carries the non-urgent reference (when one is
                    // set) or its amount equals the non-urgent value; && binds before ||. The line
                    // is offered a switch to the urgent figures.
                    message = "CHANGE freight value to urgent value " + payableAccountDR.UrgentFreightValue
                      + " from non-urgent value " + purchaseOrderLineDR.ExcludingTaxAmount;
                    if (MessageBox.Show(message, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                      purchaseOrderLineDR.Price = payableAccountDR.UrgentFreightValue;
                      purchaseOrderLineDR.SupplierContractRef = payableAccountDR.UrgentFreightContractReference;
                    }
                  }
                  else if (payableAccountDR.UrgentFreightValue > 0.0m &&
                    purchaseOrderLineDR.ExcludingTaxAmount == payableAccountDR.UrgentFreightValue &&
                    purchaseOrderLineDR.SupplierContractRef == payableAccountDR.UrgentFreightContractReference)
                  {
                    // Informational only: the line already matches the urgent value and reference.
                    message = "REVIEW freight value as urgent order freight " + purchaseOrderLineDR.ExcludingTaxAmount
                      + " equals maximum agreed value " + payableAccountDR.UrgentFreightValue;
                    MessageBox.Show(message);
                  }
                  break;
                // Put contractRef on and value as non-urgent value if relevant and if currently not applied
                default:
                  // The freight is offered for deletion when the rest of the order reaches the
                  // freight-free minimum. With a 520 total, 20 freight and a 500 minimum, 500 >=
                  // 500 qualifies. A minimum of 0 disables the rule.
                  if (payableAccountDR.MinimumValueFreightFree > 0.0m && total - purchaseOrderLineDR.ExcludingTaxAmount >= payableAccountDR.MinimumValueFreightFree)
                  {
                    message = "DELETE freight line as non-urgent order exceeds minimum freight free "
                      + payableAccountDR.MinimumValueFreightFree;
                    if (MessageBox.Show(message, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                      DeleteRowFromPurchaseOrderLine(drRow);
                      deleted = true;
                    }
                  }
                  else if (payableAccountDR.FreightValue > 0.0m && purchaseOrderLineDR.ExcludingTaxAmount > payableAccountDR.FreightValue)
                  {
                    // Freight above the agreed non-urgent value is offered a cap at that value
                    // with the non-urgent reference.
                    message = "CHANGE freight value as non-urgent order freight " + purchaseOrderLineDR.ExcludingTaxAmount
                      + " exceeds agreed value " + payableAccountDR.FreightValue;
                    if (MessageBox.Show(message, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                      purchaseOrderLineDR.Price = payableAccountDR.FreightValue;
                      purchaseOrderLineDR.SupplierContractRef = payableAccountDR.FreightContractReference;
                    }
                  }
                  else if (payableAccountDR.FreightValue > 0.0m &&
                    (!String.IsNullOrEmpty(payableAccountDR.UrgentFreightContractReference) &&
                    purchaseOrderLineDR.SupplierContractRef == payableAccountDR.UrgentFreightContractReference ||
                    purchaseOrderLineDR.ExcludingTaxAmount == payableAccountDR.UrgentFreightValue))
                  {
                    // A non-urgent order carrying the urgent reference (when one is set) or the
                    // urgent amount is offered the non-urgent figures.
                    message = "CHANGE freight value to non-urgent value " + payableAccountDR.FreightValue
                      + " from urgent value " + purchaseOrderLineDR.ExcludingTaxAmount;
                    if (MessageBox.Show(message, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                      purchaseOrderLineDR.Price = payableAccountDR.FreightValue;
                      purchaseOrderLineDR.SupplierContractRef = payableAccountDR.FreightContractReference;
                    }
                  }
                  else if (payableAccountDR.FreightValue > 0.0m &&
                    purchaseOrderLineDR.ExcludingTaxAmount == payableAccountDR.FreightValue &&
                    purchaseOrderLineDR.SupplierContractRef == payableAccountDR.FreightContractReference)
                  {
                    // Informational only: the line already matches the non-urgent value and
                    // reference.
                    message = "REVIEW freight value as non-urgent order freight " + purchaseOrderLineDR.ExcludingTaxAmount
                      + " equals maximum agreed value " + payableAccountDR.FreightValue;
                    MessageBox.Show(message);
                  }
                  break;
              }

              // Delete if not deleted above, zero valued and has no ref
              if (!deleted && purchaseOrderLineDR.ExcludingTaxAmount == 0.0m)
              {
                // Reached only if the line was not deleted above, because a deleted line's values
                // cannot be read. A zero-value freight line with no contract reference is offered
                // for deletion.
                if (String.IsNullOrEmpty(purchaseOrderLineDR.SupplierContractRef))
                {
                  message = "DELETE freight line as it has no Supplier Contract Reference and zero value";
                  if (MessageBox.Show(message, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                  {
                    DeleteRowFromPurchaseOrderLine(drRow);
                    deleted = true;
                  }
                }
              }

              // Component of freight found. Recalculate total.
              redisplayPurchaseOrderTotals();
              // Can't add another freight line now, even if needed
              if (deleted | foundFreightLine)
                break;
            }
          }
        }  // End of going through all the lines

        // A new freight line is added only when no existing freight line was seen, and even then
        // only when a rule below fills in the message.
        if (!foundFreightLine)
        {
          // A freight value of 0 and an empty reference are used unless a rule below sets them.
          decimal freightValue = 0.0m;
          string freightContractRef = "";
          switch (deliveryType)
          {
            // Set contractRef to Urgent value if relevant
            case enumPurchaseOrderDeliveryType.UrgentOurTruck:
            case enumPurchaseOrderDeliveryType.UrgentSupplierTruck:
              // Urgent deliveries get the urgent value whenever the supplier has one above 0.
              if (payableAccountDR.UrgentFreightValue > 0.0m)
              {
                message = " freight charge " + this.PurchaseOrderDR.PurchaseOrderDeliveryType;
                freightValue = payableAccountDR.UrgentFreightValue;
                freightContractRef = payableAccountDR.UrgentFreightContractReference;
                message = "Added urgent order freight value maximum agreed value " + payableAccountDR.UrgentFreightValue;
              }
              break;
            // No freight if will collect or rely on in person collection
            case enumPurchaseOrderDeliveryType.WillCollect:
            case enumPurchaseOrderDeliveryType.InPersonCollection:
              break;
            // Set contractRef to non-urgent value if relevant
            default:
              // Other delivery types get freight only when the order is below the freight-free
              // minimum and a freight value exists. With a 500 minimum, a 300 total and 25
              // freight, a 25.00 line is added; a minimum of 0 never adds one.
              if (payableAccountDR.MinimumValueFreightFree > total && payableAccountDR.FreightValue > 0.0m)
              {
                message = " freight charge for order below "
                  + payableAccountDR.MinimumValueFreightFree;
                freightValue = payableAccountDR.FreightValue;
                freightContractRef = payableAccountDR.FreightContractReference;
                message = "Added non-urgent order freight value maximum agreed value " + payableAccountDR.FreightValue;
              }
              break;
          }
          // An empty message means no rule applied, so nothing is added; the message is shown only
          // after the row is in the table.
          if (!String.IsNullOrEmpty(message))
          {
              // The new freight line is built like a stock line: delivery expected today, linked
              // to this order's Oid, a quantity of 1, the agreed price and no discount.
              DataRow drNew = polTable.NewRow();
              PurchaseOrderLineDR newPOLDR = new PurchaseOrderLineDR(drNew);
              newPOLDR.ExpectedDeliveryDate = DateTime.Today;
              newPOLDR.PurchaseOrder = this.PurchaseOrderDR.Oid;

              DataSet stockDS = stkgService.GetStockDataSet(false, stockMgrDR.FreightInwardsChargeStock, false,
                false, false, false, false, false, false, false);
              // 0 is passed for the payable account when the freight stock is set on the line.
              newPOLDR.SetStock(stockDS, 0);
              newPOLDR.SupplierContractRef = freightContractRef;
              newPOLDR.Quantity = 1.0m;
              newPOLDR.Price = freightValue;
              newPOLDR.DiscountPercent = 0.0m;

              // Placing the line ten beyond the highest sort order seen puts it last.
              maxSortOrder += 10;
              newPOLDR.SortOrder = maxSortOrder;

              AccountService aService = ClientApplicationManager.Instance.Factory.GetAccountService();
              DataSet PODataSet = aService.GetAccountDataSet(this.PurchaseOrderDR.PayableAccount);
              // Tax comes from the first row of the V7Tax table in the supplier's account DataSet,
              // not from the account type as in AddStockToOrder.
              TaxDR taxDrFreight = new TaxDR(PODataSet.Tables["V7Tax"].Rows[0]);
              newPOLDR.SetTax(taxDrFreight);

              // A temporary negative Oid is set before the row is added, as for every other new
              // line.
              SetTheRowOidToATempValue(drNew);

              // Add the row
              polTable.Rows.Add(drNew);

              MessageBox.Show(message);

          }
        }   // End of foundFreightLine
      }

      private void baseCombo_DeliveryType_SelectedIndexChanged(object sender, EventArgs e)
      {
        try
        {
          // Re-checks the freight whenever the delivery type changes, but only while the order is
          // in Creating status. Exceptions, including a failed cast of the combo value, are shown
          // in the status strip.
          if(this.PurchaseOrderDR.PurchaseOrderStatus == enumPurchaseOrderStatus.Creating)
          checkFreight();
        }
        catch (Exception ex)
        {
          this.StatusStripText = ex.Message;
        }
      }

      private void PurchaseOrderEdit_Shown(object sender, EventArgs e)
      {
        // The handler is attached only here, after loading and binding have set the combo, so
        // those initial assignments do not start a freight check.
        baseCombo_DeliveryType.SelectedValueChanged += baseCombo_DeliveryType_SelectedIndexChanged;

        PurchaseOrderDR dr = new PurchaseOrderDR(DataSet.Tables["PurchaseOrder"].Rows[0]);
        // A freight check runs once when the form first appears, but only for orders still in
        // Creating status.
        if(this.PurchaseOrderDR.PurchaseOrderStatus == enumPurchaseOrderStatus.Creating)
        checkFreight();
      }

      private void payableAccountLookUp1_Leave(object sender, EventArgs e)
      {
        try
        {
          // Returns while a browse is in progress or when no supplier is chosen, so defaults are
          // applied only once a real account has been settled on.
          if (payableAccountLookUp1.InHandleBrowse || payableAccountLookUp1.IntValue == 0)
            return;

          // A new order takes the supplier's default delivery type and contact point
          if (this.PurchaseOrderDR.Oid == 0)
          {
            // Only an order whose Oid is exactly 0 takes the supplier's default delivery type and
            // order contact point. This also fires the delivery-type handler wired in Shown.
            PayableService pService = ClientApplicationManager.Instance.Factory.GetPayableService();
            DataSet payableAccountDS = pService.GetPayableAccountDataSet(false, payableAccountLookUp1.IntValue);
            PayableAccountDR payableAccountDR = new PayableAccountDR(payableAccountDS);
            baseCombo_DeliveryType.SelectedValue = payableAccountDR.DefaultPurchaseOrderDeliveryType;
            contactPointLookUp1.IntValue = payableAccountDR.PurchaseOrderContactPoint;
          }

          // The supplier's special buying instructions and internal notes are shown only while the
          // order is in Creating status.
          if (this.PurchaseOrderDR.PurchaseOrderStatus == enumPurchaseOrderStatus.Creating)
            payableAccountLookUp1.CheckAndDisplaySpecialBuyingInstructionsAndInternalNotes();

          // This setting sends focus to the internal notes, and memoEdit_InternalNotes_Leave then
          // moves on to the stock lookup; otherwise focus goes straight to the stock lookup.
          if (this.PayableManagerDR != null && this.PayableManagerDR.PurchaseOrderShouldTabToInternalNotes)
            memoEdit_InternalNotes.Focus();
          else
            stockLookUp1.Focus();
        }
        catch (Exception ex)
        {
          this.StatusStripText = ex.Message;
        }
      }

      private void dataGridViewBase_DeliveryNote_DoubleClick(object sender, EventArgs e)
      {
        try
        {
          // A missing highlighted row or a row that cannot be wrapped throws here and ends up in
          // the status strip instead of opening the editor.
          DataRow currentDataRow = dataGridViewBase_DeliveryNote.GetHighlightedDataRowFromDataGridView();
          new DeliveryNoteDR(currentDataRow);

          // The delivery note editor is modal and receives the grid's own row, so the changes it
          // makes land in this DataSet's DeliveryNote table.
          PayableDeliveryNoteEdit f = new PayableDeliveryNoteEdit();
          f.DataRowPassed = currentDataRow;
          f.StartPosition = FormStartPosition.CenterScreen;
          f.ShowDialog();
        }
        catch (Exception ex)
        {
          this.StatusStripText = ex.Message;
        }
      }

      /// <summary>
      /// Validate the editable decimal cells and apply the rounded value to the line, then refresh the totals
      /// </summary>
      private void dataGridViewBase1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
      {
        // A negative row index is the header row, which has nothing to validate.
        if (e.RowIndex < 0)
          return;

        // Only Quantity, Price and Disc% are checked for a decimal value; the other editable
        // columns accept any text.
        List<int> decimalColumnIndexes = new List<int>();
        decimalColumnIndexes.Add(colQuantity.Index);
        decimalColumnIndexes.Add(colPrice.Index);
        decimalColumnIndexes.Add(colDiscountPercent.Index);
        if (decimalColumnIndexes.Contains(e.ColumnIndex))
        {
          try
          {
            // A non-string or unparsable value throws, and the catch cancels the edit so the cell
            // stays in edit mode until it is corrected.
            decimal.Parse(e.FormattedValue as string);
          }
          catch
          {
            e.Cancel = true;
            MessageBox.Show("You have entered an invalid value. Value must be a decimal.");
            return;
          }
        }

        if (e.ColumnIndex == colQuantity.Index)
        {
          // Each valid value is rounded and written into the bound row straight away, then the
          // totals are redrawn. Quantity uses the application's configured number of decimal
          // places.
          decimal quantity = decimal.Round(HelperObject.ObjectToDecimal(e.FormattedValue), ClientApplicationManager.Instance.QuantityDecimalPlaces);
          DataRowView rowView = dataGridViewBase1.CurrentRow.DataBoundItem as DataRowView;
          PurchaseOrderLineDR lineDR = new PurchaseOrderLineDR(rowView.Row);
          lineDR.Quantity = quantity;
          redisplayPurchaseOrderTotals();
        }
        if (e.ColumnIndex == colPrice.Index)
        {
          // Price rounds to 3 places, so 12.34567 becomes 12.346. decimal.Round uses banker's
          // rounding, so an exact midpoint goes to the even digit.
          decimal linePrice = decimal.Round(HelperObject.ObjectToDecimal(e.FormattedValue), 3);
          DataRowView rowView = dataGridViewBase1.CurrentRow.DataBoundItem as DataRowView;
          PurchaseOrderLineDR lineDR = new PurchaseOrderLineDR(rowView.Row);
          lineDR.Price = linePrice;
          redisplayPurchaseOrderTotals();
        }
        if (e.ColumnIndex == colDiscountPercent.Index)
        {
          // Discount rounds to 2 places; by banker's rounding 2.345 becomes 2.34 and 2.355 becomes
          // 2.36.
          decimal discountPercent = decimal.Round(HelperObject.ObjectToDecimal(e.FormattedValue), 2);
          DataRowView rowView = dataGridViewBase1.CurrentRow.DataBoundItem as DataRowView;
          PurchaseOrderLineDR lineDR = new PurchaseOrderLineDR(rowView.Row);
          lineDR.DiscountPercent = discountPercent;
          redisplayPurchaseOrderTotals();
        }
      }

      private void CheckCanCreatePackingSlipsForSalesOrders()
      {
        // Blocks invoicing while any sales order linked to this order's lines through allocations
        // is open for editing. Each locked sales order is listed with the staff code, order code
        // and lock time.
        CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

        // A null DataSet is reported before the header Oid is read.
        if (this.DataSet == null)
          throw new System.Exception("Purchase order details not selected");
        PurchaseOrderDR PO = new PurchaseOrderDR(DataSet);

        // The inner joins to User and Staff mean a locked sales order whose locking user has no
        // staff record is not listed.
        string query = String.Format(@"
						SELECT DISTINCT
						SO.Code As SalesOrderCode,
						SO.EditLockDateTime,
						STF.Code As StaffCode
						FROM PurchaseOrderLineAllocation POLA
						INNER JOIN PurchaseOrderLine POL ON POLA.PurchaseOrderLine = POL.Oid
						INNER JOIN SalesOrderLine SOL ON POLA.SalesOrderLine = SOL.Oid
						INNER JOIN SalesOrder SO ON SOL.SalesOrder = SO.Oid
						INNER JOIN [User] USR ON SO.EditLockByUser = USR.Oid --ABC 11May09 USER, Not Staff, so extra join
						INNER JOIN Staff STF ON USR.Staff = STF.Oid						
						WHERE 
						SO.EditLockDateTime IS NOT NULL
						AND POL.PurchaseOrder = {0}
						", PO.Oid.ToString());

        DataSet dsSalesOrders = commonService.GetDataSetFromSql(query);
        // With no result table or no rows there is nothing locked, and invoicing may go ahead.
        if ((dsSalesOrders.Tables.Count == 0) || (dsSalesOrders.Tables[0].Rows.Count == 0))
          return;

        StringBuilder saleOrdersWereStarted = new StringBuilder();
        foreach (DataRow drRow in dsSalesOrders.Tables[0].Rows)
        {
          saleOrdersWereStarted.Append("\r\n" + HelperObject.ObjectToString(drRow["StaffCode"])
            + " started editing " + HelperObject.ObjectToString(drRow["SalesOrderCode"])
            + " " + HelperObject.ObjectToDateTime(drRow["EditLockDateTime"]));
        }

        // Any locked order stops the approval with a message asking for those orders to be saved
        // first.
        if (saleOrdersWereStarted.Length > 0)
          throw new System.Exception("Ask staff to SAVE their Sales Orders, then choose Accept again" + saleOrdersWereStarted.ToString());
      }

      private void button_SupplierApproveInvoice_Click(object sender, EventArgs e)
      {
        try
        {
          // Saves first, so the server calls below work on the saved order, and DataSet is
          // replaced with the server's copy.
          saveDetailsAndRebind();

          PayableService pService = ClientApplicationManager.Instance.Factory.GetPayableService();
          PayableManagerDR payableManagerDR = pService.GetPayableManagerDR();
          // The invoice approval role is checked after the save, so a user without it still has
          // the order saved.
          ClientApplicationManager.Instance.CheckUserContainsSecurityRole(payableManagerDR.ApprovePayableInvoiceSecurityRole);

          DataTable deliveryNoteDT = DataSet.Tables["DeliveryNote"];
          // Quick approval covers the whole order at once, so it is refused once any delivery note
          // exists.
          if (deliveryNoteDT.Rows.Count > 0)
            throw new System.Exception("Some delivery notes have already been received.  This option not available");

          // The invoice number must be present and the date must be set and not later than today;
          // each failure throws before anything is created.
          if (String.IsNullOrEmpty(upperCaseEdit_SupplierInvoiceNo.Text))
          {
            upperCaseEdit_SupplierInvoiceNo.Focus();
            throw new System.Exception("Supplier Invoice No must be entered");
          }
          if (dateEdit_SupplierInvoiceDate.DateTimeValue == System.DateTime.MinValue ||
            dateEdit_SupplierInvoiceDate.DateTimeValue > System.DateTime.Today)
            throw new System.Exception("The Supplier Invoice Date must be entered and not greater than today");
          // Must be on or after the first day of the current month-ending period
          DateTime monthBeginDate = HelperDate.GetMonthBeginDate(payableManagerDR.MonthEndingDate);
          // The date must fall in or after the month containing the payable manager's month-ending
          // date, starting on that month's first day.
          if (dateEdit_SupplierInvoiceDate.DateTimeValue < monthBeginDate)
            throw new System.Exception("The Supplier Invoice Date must be greater than or equal to " + monthBeginDate.ToShortDateString());

          // Ensure totals are okay
          redisplayPurchaseOrderTotals();
          decimal supplierInvoiceAmount = moneyEdit_SupplierInvoiceAmount.DecimalValue;
          PurchaseOrderDR purchaseOrderDR = new PurchaseOrderDR(DataSet);
          decimal includingTotalAmount = moneyEdit_IncludingTotal.DecimalValue;
          // Variance is the invoice amount less the on-screen including total; the check is
          // inclusive. With a permitted amount of 0.05, an invoice of 1000.03 against 1000.00
          // passes, while 1000.06 fails.
          decimal roundingVarianceAmount = supplierInvoiceAmount - includingTotalAmount;
          decimal permittedRoundingVarianceAmount = payableManagerDR.PermittedRoundingVarianceAmount;
          // Rounding must be within the permitted variance either way
          if (roundingVarianceAmount > permittedRoundingVarianceAmount || roundingVarianceAmount < -permittedRoundingVarianceAmount)
            throw new System.Exception("The supplier invoice total is NOT within the rounding tolerance (" + permittedRoundingVarianceAmount.ToString("n2") + ")  Variance " + roundingVarianceAmount.ToString("n2"));

          // Locked sales orders are checked after every local rule and before anything is written
          // on the server.
          CheckCanCreatePackingSlipsForSalesOrders();

          // Get the currency for the Supplier
          AccountService aService = ClientApplicationManager.Instance.Factory.GetAccountService();
          DataSet accountDS = aService.GetAccountDataSet(purchaseOrderDR.PayableAccount);
          AccountDR accountDR = new AccountDR(accountDS);
          CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
          // Today's exchange rate for the supplier's currency is used both to create the delivery
          // note and for the invoice lines' local unit cost.
          decimal currencyExchangeRate = cService.GetCurrencyExchangeRate(accountDR.Currency, DateTime.Today);

          DataTable purchaseOrderLineDT = DataSet.Tables["PurchaseOrderLine"];
          // Every line is marked as fully received. Straight after the save no row is in the
          // Deleted state, so all rows can be read.
          foreach (DataRow drRow in purchaseOrderLineDT.Rows)
          {
            PurchaseOrderLineDR purchaseOrderLineDR = new PurchaseOrderLineDR(drRow);
            purchaseOrderLineDR.ReceivedToday = purchaseOrderLineDR.Quantity;
          }

          // Create the delivery note and/or goods returned note on behalf of the supplier
          List<int> oidDeliveryNoteGoodsReturnedList = pService.CheckAndCreateDeliveryNoteAndOrGoodsReturnNote(DataSet, ClientApplicationManager.Instance.StaffOid, upperCaseEdit_SupplierInvoiceNo.Text, "", "", "", "", enumPurchaseOrderReturnsType.ReturnAll, purchaseOrderDR.Branch, currencyExchangeRate);
          // Only the first Oid returned is used, and an empty list or a 0 skips invoicing but
          // still closes the form.
          if (oidDeliveryNoteGoodsReturnedList.Count > 0 && oidDeliveryNoteGoodsReturnedList[0] != 0)
          {
            int DeliveryNoteOid = oidDeliveryNoteGoodsReturnedList[0];

            List<int>thisNewPackingSlipOidList = null;
            List<int> thisNewSalesInvoiceOidList = null;
            // Packing slips and sales invoices for linked sales orders are made from the new
            // delivery note; the lists filled by reference are not used afterwards.
            pService.DeliveryNoteCheckMakePackingSlipsAndInvoices(DeliveryNoteOid, 0, ref thisNewPackingSlipOidList, ref thisNewSalesInvoiceOidList);

            // Get the actual data structures
            DataSet deliveryNoteDS = pService.GetDeliveryNoteDataSet(DeliveryNoteOid);
            DeliveryNoteDR deliveryNoteDR = new DeliveryNoteDR(deliveryNoteDS);
            DataTable delNoteLineDT = deliveryNoteDS.Tables["DeliveryNoteLine"];

            // Get other structures (delnote and invoice are children under one dataset)
            DataSet poAccountDS = aService.GetAccountDataSet(purchaseOrderDR.PayableAccount);
            AccountDR poAccountDR = new AccountDR(poAccountDS);
            // The invoice starts as an empty constructed DataSet, is filled on the client and is
            // saved once at the end.
            DataSet invoiceDS = PayableInvoiceDR.ConstructDataSet();
            PayableInvoiceDR payableInvoiceDR = new PayableInvoiceDR(invoiceDS);
            payableInvoiceDR.PayableAccount = purchaseOrderDR.PayableAccount;
            payableInvoiceDR.SupplierInvoiceNo = upperCaseEdit_SupplierInvoiceNo.Text;
            payableInvoiceDR.Branch = purchaseOrderDR.Branch;
            payableInvoiceDR.RoundingAmount = roundingVarianceAmount;           // Useful for Xero type integrations
            payableInvoiceDR.InvoiceDate = dateEdit_SupplierInvoiceDate.DateTimeValue;
            DataTable invoiceLineDT = invoiceDS.Tables["PayableInvoiceLine"];

            int lineSortOrder = 0;
            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
            StockManagerDR stockManagerDR = stockService.GetStockManagerDR();
            TaxDR taxDR = null;

            // For each delivery note line created above, create a new corresponding invoice line
            foreach (DataRow dataRowDNL in delNoteLineDT.Rows)
            {
              DeliveryNoteLineDR deliveryNoteLineDR = new DeliveryNoteLineDR(dataRowDNL);
              // Each row is added to the table before being filled, so the wrapper writes into a
              // row that is already part of the invoice.
              DataRow dataRow = invoiceLineDT.NewRow();
              invoiceLineDT.Rows.Add(dataRow);
              PayableInvoiceLineDR payableInvoiceLineDR = new PayableInvoiceLineDR(dataRow);
              payableInvoiceLineDR.SetDeliveryNoteLine(deliveryNoteLineDR);
              // Get the branch as the delivery Note line will show the original warehouse
              payableInvoiceLineDR.OverrideBranch = deliveryNoteDR.Branch;
              // The header's order details and invoice number are written again on each pass with
              // the same values.
              payableInvoiceDR.PurchaseOrderDetails = "P/O " + purchaseOrderDR.PurchaseOrderNo;
              payableInvoiceDR.SupplierInvoiceNo = upperCaseEdit_SupplierInvoiceNo.Text;

              // Get the stock
              DataSet stockDS = stockService.GetStockDataSet(false, deliveryNoteLineDR.Stock,
                true, true, false, false, false, false, false, false);
              StockDR stockDR = new StockDR(stockDS);

              payableInvoiceLineDR.SetStock(stockDR);
              // The line description prefers the purchase order line's supplier notes and falls
              // back to the stock's full description when they are empty.
              payableInvoiceLineDR.Description = deliveryNoteLineDR.PurchaseOrderLineSupplierNotes;
              if (String.IsNullOrEmpty(payableInvoiceLineDR.Description))
              {
                payableInvoiceLineDR.Description = stockDR.FullDescription;
              }
              payableInvoiceLineDR.Quantity = deliveryNoteLineDR.Quantity;
              payableInvoiceLineDR.Price = deliveryNoteLineDR.PurchaseOrderLinePrice;
              payableInvoiceLineDR.DiscountPercent = deliveryNoteLineDR.PurchaseOrderLineDiscountPercent;

              // The tax record is fetched only when the tax Oid changes from the previous line, so
              // a run of lines with the same tax needs one fetch.
              if (taxDR == null || taxDR.Oid != deliveryNoteLineDR.PurchaseOrderLineTax)
              {
                // Get the Tax for this line, including the tax account #, for BAS
                DataSet taxDataSet = cService.GetTaxDataSet(false, deliveryNoteLineDR.PurchaseOrderLineTax);
                taxDR = new TaxDR(taxDataSet);
              }
              payableInvoiceLineDR.SetTax(taxDR);

              // An override purchases account on the order line wins; otherwise the stock's
              // purchases account is derived from the stock and the stock manager settings.
              if (deliveryNoteLineDR.PurchaseOrderLineOverridePurchasesGeneralLedgerAccount != 0)
              {
                payableInvoiceLineDR.GeneralLedgerAccount = deliveryNoteLineDR.PurchaseOrderLineOverridePurchasesGeneralLedgerAccount;
              }
              else
              {
                // Get and use the general ledger account for this stock (if non-standard purchases)
                payableInvoiceLineDR.GeneralLedgerAccount = StockDR.GetPurchasesGeneralLedgerAccount(stockDS, stockManagerDR);
              }

              payableInvoiceLineDR.SetDeliveryNoteLine(deliveryNoteLineDR);

              // Set the sort order
              lineSortOrder += 10;
              payableInvoiceLineDR.SortOrder = lineSortOrder;
              payableInvoiceLineDR.Truck = purchaseOrderDR.Truck;
              // Local unit cost is the discounted price divided by the rate: 11.00 at a rate of
              // 1.1 gives 10.00.
              payableInvoiceLineDR.CalulatedLocalCurrencyUnitCost = payableInvoiceLineDR.DiscountedPrice / currencyExchangeRate;
            }

            // Embed the Delivery Note in the Invoice as a child object that has been changed
            ArrayList changedChildren = new ArrayList();
            // The delivery note row is passed as a changed child, so it is saved together with the
            // invoice.
            changedChildren.Add(deliveryNoteDR.Row);

            // Save the invoice
            pService.SetPayableInvoiceDataSet(ClientApplicationManager.Instance.StaffOid, invoiceDS,
              changedChildren, currencyExchangeRate, true,
              purchaseOrderDR.PurchaseOrderNo, upperCaseEdit_SupplierInvoiceNo.Text, "",
              System.DateTime.MinValue, 0m, "");

            // This check and set must be done AFTER the delivery notes are invoiced
            pService.CheckAndSetStatusOnPurchaseOrder(purchaseOrderDR.Oid);
            
            // Fire the callback if one was passed
            if (this.AcceptHandler != null)
              AcceptHandler(DataSet);
          }
          // Exit
          FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
          // The form closes whether or not an invoice was created, once every check has passed.
          Close();
        }
        catch (Exception ex)
        {
          this.StatusStripText = ex.Message;
        }
      }

      /// <summary>
      /// Get the purchase order as csv text
      /// </summary>
      /// <returns>The purchase order csv lines</returns>
      private string ExportPurchaseOrderToCSV()
      {
        // The Oid from the order row is what is passed to the service.
        PayableService pService = ClientApplicationManager.Instance.Factory.GetPayableService();
        // The Oid is read straight from the header row and converted with ObjectToInt before being
        // sent to the server.
        int purchaseOrderOid = HelperObject.ObjectToInt(DataSet.Tables["PurchaseOrder"].Rows[0]["Oid"]);
        return pService.GetPurchaseOrderAsCSV(purchaseOrderOid);
      }

      private void button_EditSalesOrder_Click(object sender, EventArgs e)
      {
        // A linked sales order Oid opens directly; when it is 0 the order number is taken from
        // internal notes that begin "FOR S/O ".
        int salesOrderOid = HelperObject.ObjectToInt(DataSet.Tables["PurchaseOrder"].Rows[0]["SalesOrder"]);
        if (salesOrderOid == 0)
        {
          // Try to find it from the internal notes
          string internalNotes = HelperObject.ObjectToString(DataSet.Tables["PurchaseOrder"].Rows[0]["InternalNotes"]);
          string salesOrderNoSt = string.Empty;
          // The prefix check is case-sensitive and must sit at the very start of the notes.
          if (internalNotes.StartsWith("FOR S/O "))
          {
            try
            {
              // Skips the 8-character prefix and takes the first space-separated word, so "FOR S/O
              // 12345 urgent" yields "12345".
              salesOrderNoSt = internalNotes.Substring(8).Split(' ')[0].Trim();
            }
            catch
            {
              // ignore
            }
          }
          // An empty or non-numeric number ends the handler silently.
          if (string.IsNullOrEmpty(salesOrderNoSt))
            return;
          if (!HelperString.IsNumeric(salesOrderNoSt))
            return;

          // The number is looked up by sales order Code with any quote characters doubled, and the
          // locking user's description is joined in.
          DataSet ds = cService.GetDataSetFromSql(
            "SELECT SO.Oid, SO.EditLockByUser, SO.EditLockDateTime, U.Description " +
            "FROM SalesOrder SO LEFT OUTER JOIN [User] U On SO.EditLockByUser = U.Oid " +
            "WHERE SO.Code = '" + salesOrderNoSt.Replace("'", "''") + "' ");
          if (ds == null)
            return;
          // Anything other than exactly one match ends the handler silently.
          if (ds.Tables[0].Rows.Count != 1)
            return;
          salesOrderOid = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
          // A sales order found this way that is locked for editing is reported in the status
          // strip and not opened; the direct Oid path does not check the lock.
          if (HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["EditLockByUser"]) != 0)
          {
            StatusStripText = "Sales Order is currently being edited by " + HelperObject.ObjectToString(ds.Tables[0].Rows[0]["Description"]);
            return;
          }
          salesOrderOid = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
        }

        ReceivableService service = ClientApplicationManager.Instance.Factory.GetReceivableService();
        DataSet salesOrderDS = service.GetSalesOrderDataSet(false, salesOrderOid);
        // Without the transport system the plain sales order editor opens; otherwise the transport
        // editor opens. Both are non-modal MDI children of this form's parent.
        if (!ClientApplicationManager.Instance.IsTransportSystemActive)
        {
          SalesOrderEdit f = new SalesOrderEdit();
          f.MdiParent = this.MdiParent;
          f.MaximiseHeight = true;
          f.DataSet = salesOrderDS;
          f.Show();
          return;
        }

        // Get the TransportSalesOrder view
        TransportSalesOrderEdit transportSalesOrderEdit = new TransportSalesOrderEdit();
        transportSalesOrderEdit.MdiParent = this.MdiParent;
        transportSalesOrderEdit.MaximiseHeight = true;
        transportSalesOrderEdit.DataSet = salesOrderDS;
        transportSalesOrderEdit.Show();
      }

      private void memoEdit_InternalNotes_Leave(object sender, EventArgs e)
      {
        try
        {
          // When the setting sends focus to the notes after the supplier, leaving the notes moves
          // it on to the stock lookup.
          if (this.PayableManagerDR != null && this.PayableManagerDR.PurchaseOrderShouldTabToInternalNotes)
            stockLookUp1.Focus();
        }
        catch (Exception ex)
        {
          this.StatusStripText = ex.Message;
        }
      }

      /// <summary>
      /// Browse the National price file filtered for the supplier's national supplier
      /// </summary>
      private void button_NationalStock_Click(object sender, EventArgs e)
      {
        try
        {
          // The supplier is required because the browse is filtered to that supplier's national
          // supplier.
          int payableAccountOid = this.payableAccountLookUp1.IntValue;
          if (payableAccountOid == 0)
          {
            payableAccountLookUp1.Focus();
            throw new System.Exception("Payable Account should be entered before calling National Price File");
          }

          PayableService pService = ClientApplicationManager.Instance.Factory.GetPayableService();
          DataSet dsPayableAccount = pService.GetPayableAccountDataSet(false, payableAccountOid);
          PayableAccountDR PA_dr = new PayableAccountDR(dsPayableAccount);

          // Logs in to national stock before the browse is created.
          ClientApplicationManager.Instance.LoginNationalStock();

          // The browse is non-modal; the chosen item comes back later through
          // nationalStockCompleteCallBack, which works on whatever branch is selected at that
          // moment.
          NationalStockBrowse f = new NationalStockBrowse();
          f.InLookup = true;
          f.MdiParent = this.MdiParent;
          f.AcceptHandler = new Callback(this.nationalStockCompleteCallBack);
          f.MaximiseWidth = true;
          f.MaximiseHeight = true;
          // Pre-sets the browse's national supplier filter to the supplier's NationalSupplier.
          f.nationalSupplierLookUp1.IntValue = PA_dr.NationalSupplier;
          f.Show();
        }
        catch (Exception ex)
        {
          this.StatusStripText = ex.Message;
        }
      }
      /// <summary>
      /// Set details of the national stock item selected
      /// </summary>
      /// <param name="obj"></param>
      private void nationalStockCompleteCallBack(object obj)
      {
        CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
        
        try
        {
          // The callback's object must be a NationalStockDR, and a branch must be chosen, or the
          // message goes to the status strip.
          NationalStockDR NST_dr = obj as NationalStockDR;
          if (NST_dr == null)
            throw new System.Exception("National Stock item must be entered");
          if (branchLookUp1.IntValue == 0)
          {
            branchLookUp1.Focus();
            throw new System.Exception("Branch must be entered");
          }

          // The helper is loaded in order (branch, a quantity of 1, the national item, then
          // payable price details), and its results fill the line fields.
          stockAndNationalStockLineHelper.SetBranch(branchLookUp1.IntValue);
          stockAndNationalStockLineHelper.SetQuantity(1.0m);
          stockAndNationalStockLineHelper.SetNationalStock(NST_dr, 0);
          stockAndNationalStockLineHelper.SetPayablePriceDetails();

          // Populate the description for invoicing
          generalTextEdit_LineNotes.Text = stockAndNationalStockLineHelper.NationalStockDescriptionForClientDocuments;
          // The stock code, notes and price are taken from the helper, so the Add button then
          // builds the line from these values.
          stockLookUp1.IntValue = stockAndNationalStockLineHelper.StockOid;
          priceEdit_LinePrice.DecimalValue = stockAndNationalStockLineHelper.PayableAccountCostPriceContractRef;

          // More than one contract row asks the user to choose one. Otherwise the helper's best
          // contract is used, which may be null.
          if (stockAndNationalStockLineHelper.PayableContractDT != null && stockAndNationalStockLineHelper.PayableContractDT.Rows.Count > 1)
          {
            PayableService pService = ClientApplicationManager.Instance.Factory.GetPayableService();
            PayableManagerDR pManagerDR = pService.GetPayableManagerDR();
            PayableContractSelectionForm payableContractSelectionForm = new PayableContractSelectionForm();
            payableContractSelectionForm.PayableContractPassedInDataTable = stockAndNationalStockLineHelper.PayableContractDT;
            payableContractSelectionForm.BranchOid = branchLookUp1.IntValue;
            payableContractSelectionForm.StartPosition = FormStartPosition.CenterScreen;
            payableContractSelectionForm.ShowDialog();

            contractToUseWhenAddingStockToOrder = payableContractSelectionForm.PayableContractSelectedDR;
          }
          else
          {
            // With no contracts or a single contract row, the helper's best contract is used
            // without prompting.
            contractToUseWhenAddingStockToOrder = stockAndNationalStockLineHelper.BestPayableContractDR;
          }
          if (contractToUseWhenAddingStockToOrder != null && contractToUseWhenAddingStockToOrder.MinimumOrderQuantity != 0)
          {
            quantityEdit_LineQuantity.DecimalValue = contractToUseWhenAddingStockToOrder.MinimumOrderQuantity;
          }
          // A contract minimum pre-fills the quantity, and focus then goes to the quantity box for
          // confirmation.
          quantityEdit_LineQuantity.Focus();


          //Maybe there are None and if so we should display Buying Instructions
          if (!String.IsNullOrEmpty(stockAndNationalStockLineHelper.StockDR.BuyingInstructions))
          {
            // Only display buying instructions if no contract is pre-selected
            if (contractToUseWhenAddingStockToOrder == null)
            {
              // Buying instructions are shown only when no contract has been pre-selected.
              MessageBox.Show(stockAndNationalStockLineHelper.StockDR.BuyingInstructions, "Buying Instructions", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
          }
        }
        catch (Exception ex)
        {
          this.StatusStripText = ex.Message;
        }
      }
    }
}
