/*
 * Drives the sales order edit form from construction through loading, validation, printing and
 * disposal. The constructor fills the enum combos, and Show applies the optional SecurityCrud
 * permissions before the form appears. The Load handler binds the grids, builds the caption,
 * applies the receivable manager settings, may start an autosave timer and locks the order.
 * Dispose releases that lock when the current user still holds it. The salesOrderDR,
 * ReceivableAccountDR, BranchDR, receivableManagerDR and timer fields carry state between these
 * steps, and SetupDataGridViews must run before any code that reads the salesOrderDR field.
 * IsValid and the account-stopped check stop a save by throwing; the print helpers decide from
 * account settings whether packing slips and invoices are printed, sent or only marked.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Veldazo.Report;

namespace Veldazo 
{
	public partial class SalesOrderEdit: BaseEditForm
	{
		/// <summary>
		/// Each form instance takes its own service objects from the application factory when it is
		/// built, and every later call on this form goes through them.
		/// </summary>
		private CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
        private StockService sService = ClientApplicationManager.Instance.Factory.GetStockService();
        private AccountService aService = ClientApplicationManager.Instance.Factory.GetAccountService();
        private ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
        private PayableService pService = ClientApplicationManager.Instance.Factory.GetPayableService();

		/// <summary>
		/// When set before the form loads, the Load handler selects and focuses the first line
		/// whose stock code equals this text; left empty, no line is selected this way.
		/// </summary>
		public string HighlightedStockCode = string.Empty;
		/// <summary>
		/// Set by LoadReceivableAccountDR each time it fetches an account;
		/// CheckAndLoadReceivableAccountDR compares it with the current time to skip a fetch within
		/// one minute. MinValue never falls inside that minute.
		/// </summary>
		private DateTime LastAccountReload = DateTime.MinValue;

		StockAndNationalStockLineHelper stockAndNationalStockLineHelper = new StockAndNationalStockLineHelper();
		
		public SalesOrderEdit()
		{
			InitializeComponent();

            // The delivery address lookup takes its account from this lookup; the same link is set
            // again during Load.
            receivableAccountDeliveryAddressLookUp_DeliveryAddress.ReceivableAccountLookUp = receivableAccountLookUp_ReceivableAccount;

            // Each combo is filled from its enum, and the second argument becomes the selected
            // value until bound data or Load replaces it.
            baseCombo_InvoiceStatus.InitialiseComboUsingEnum(typeof(enumSalesOrderInvoiceStatus), enumSalesOrderInvoiceStatus.NotInvoiced);
            baseCombo_InvoiceCreateTime.InitialiseComboUsingEnum(typeof(enumReceivableAccountInvoiceCreateTime), enumReceivableAccountInvoiceCreateTime.DeferrToIndividualInvoiceSettting);
            baseCombo_InvoiceCreateTime1.InitialiseComboUsingEnum(typeof(enumReceivableAccountInvoiceCreateTime), enumReceivableAccountInvoiceCreateTime.DeferrToIndividualInvoiceSettting);
            baseCombo_MarginStatus.InitialiseComboUsingEnum(typeof(enumSalesOrderMarginStatus), enumSalesOrderMarginStatus.Pending);
            baseCombo_PackingSlipFormat.InitialiseComboUsingEnum(typeof(enumReceivableAccountPackingSlipFormat), enumReceivableAccountPackingSlipFormat.DeferTo_IndividualPackingSlipSetting);
            baseCombo_PackingSlipStatus.InitialiseComboUsingEnum(typeof(enumSalesOrderPackingSlipStatus), enumSalesOrderPackingSlipStatus.Opened);
            baseCombo_CashSalePaymentMethod.InitialiseComboUsingEnum(typeof(enumPaymentMethod), enumPaymentMethod.Cash);
            baseCombo_CashSaleSecondaryPaymentMethod.InitialiseComboUsingEnum(typeof(enumSecondaryPaymentMethod), enumSecondaryPaymentMethod.NotApplicable);
            baseCombo_PointsMethod.InitialiseComboUsingEnum(typeof(enumReceivablePointsCalculationMethod), enumReceivablePointsCalculationMethod.DeferToReceivableAccount);
            baseCombo_Status.InitialiseComboUsingEnum(typeof(enumSalesOrderStatus), enumSalesOrderStatus.Complete);
            baseCombo_SalesOrderBackOrderPackingSlipWatermarkSelection.InitialiseComboUsingEnum(typeof(enumSalesOrderBackOrderPackingSlipWatermarkSelection), enumSalesOrderBackOrderPackingSlipWatermarkSelection.Disabled);

			// The DesignMode test keeps the truck and job card controls visible in the designer;
			// at run time they are hidden whenever the transport system is off.
			if (!this.DesignMode && !ClientApplicationManager.Instance.IsTransportSystemActive)
			{
				label_Truck.Visible = false;
				truckLookUp1.Visible = false;
				button_PrintJobCard.Visible = false;
			}
		}

        protected override void Dispose(bool disposing)
        {
            // An order whose Oid is -1 skips the lock check, so no query runs for it.
            if (this.salesOrderDR != null && this.salesOrderDR.Oid != -1)
            {
                // if this sales order is locked by this user, but stock is unlocked so no editing
                // can occur after form closes, then unlock it
                string sql = "EXEC sp_executesql N'SELECT COUNT(Oid) FROM SalesOrder ";
                sql += " WHERE Oid = @Oid";
                // The Oid and user Oid are appended as integers to the parameter list of
                // sp_executesql; a count of exactly 1 means this user holds the edit lock on this
                // order.
                sql += " AND EditLockByuser = @User',N'@Oid int, @User int'," + salesOrderDR.Oid + "," + ClientApplicationManager.Instance.UserOid;
                DataSet ds = cService.GetDataSetFromSql(sql);
                if (HelperObject.ObjectToInt(ds.Tables[0].Rows[0][0]) == 1)
                {
                    // This sales order is locked by this user (while on the Edit form), so unlock it now
                    try
                    {
                        rService.UnlockSalesOrder(this.salesOrderDR.Oid);
                    }
                    catch
                    {
                        // not worried about error.  Also, Dispose may have been called by ShowDialog, which
                        // disposes of the form once it is closed (which causes Dispose to be called twice)
                    }
                }
            }

            // Setting the field to null after disposing means a second Dispose call finds no timer
            // and skips this block.
            if (this.timer != null)
            {
                this.timer.Stop();
                this.timer.Dispose();
                this.timer = null;
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// Show hides the base Show. The SecurityCrud table is optional, and without it the form
		/// opens with no restriction. When it is present its first row is read. Without Read the
		/// method throws before the form appears; without Update the form stays viewable but
		/// read-only, with the account lookups, invoice button and tab control disabled and
		/// UpdateErrorText in the status strip.
		/// </summary>
		public void Show()
		{
			DataTable dtSecurityCrud = null;
			if (this.DataSet.Tables.Contains("SecurityCrud") )
			{
				dtSecurityCrud = this.DataSet.Tables["SecurityCrud"];
				SecurityCrudDR crudDR = new SecurityCrudDR(dtSecurityCrud.Rows[0]);
				if (!crudDR.Read )
				{
					// can't read so shouldn't be on the form at all! ...
					throw new Exception(crudDR.ReadErrorText);
				}
				if (!crudDR.Update)
				{
					// can't Update so make form look and act read only ...
					this.SetFormReadOnly();
					this.button_InvoiceAndPrint.Enabled = false;
					this.receivableAccountLookUp_ReceivableAccount.Enabled = false;
					this.receivableAccountLookUp_OverrideBillToReceivableAccount.Enabled = false;
					this.tabControl1.Enabled = false;
					this.StatusStripText = crudDR.UpdateErrorText;
				}
			}
			base.Show();
		}

		private void SalesOrderEdit_Load(object sender, System.EventArgs e)
		{
			// Binding errors on the order header go to the status strip through
			// bindingSource_SalesOrder_DataError.
			this.bindingSource_SalesOrder.DataError += new BindingManagerDataErrorEventHandler(bindingSource_SalesOrder_DataError);

			// These combos only display state that other parts of the program set, so the user
			// cannot change them here.
			this.baseCombo_InvoiceCreateTime1.ReadOnly = true;
			this.baseCombo_Status.ReadOnly = true;
			this.baseCombo_InvoiceStatus.ReadOnly = true;
			this.baseCombo_MarginStatus.ReadOnly = true;
			this.baseCombo_PackingSlipStatus.ReadOnly = true;
			this.receivableAccountDeliveryAddressLookUp_DeliveryAddress.ReceivableAccountLookUp = receivableAccountLookUp_ReceivableAccount;
			this.stockLookUp_Stock.ReceivableAccountLookup = this.receivableAccountLookUp_ReceivableAccount;
			
			// SetupDataGridViews assigns the salesOrderDR field; the local declared below shadows
			// that field for the rest of this method.
			SetUpMenuItemsInGrids();
			this.SetupDataGridViews();

            SalesOrderDR salesOrderDR = new SalesOrderDR(this.DataSet.Tables["SalesOrder"].Rows[0]);
			// An Oid of zero or less marks a new order, so the caption gets the code and a NEW
			// marker; a saved order gets the entity and account descriptions as well.
			if (salesOrderDR.Oid <= 0)
			{
				this.Text = this.Text + " " + salesOrderDR.Code + " - NEW Sales Order";
			}
			else
			{
				this.Text = this.Text + " " + salesOrderDR.Code;
				// The extra lookups only decorate the caption; if either fails, the caption keeps
				// just the code.
				try
				{
					DataSet accountDataSet = this.aService.GetAccountDataSet(salesOrderDR.ReceivableAccount);
					AccountDR accountDR = new AccountDR(accountDataSet);

					DataSet entityDataSet = cService.GetEntityDataSet(false, accountDR.MainEntity, false, false, false, false, false, false, false, false);
					EntityDR entityDR = new EntityDR (entityDataSet);
                    this.Text = this.Text + " - " + entityDR.Description + " " + accountDR.Description;
				}
				catch
				{
					// doesn't matter if fails
				}
				SetStatusPanelOid(salesOrderDR.Oid.ToString());
			}
		
			this.colOrdered.DefaultCellStyle			= QuantityEdit.GetDataGridViewCellStyle;
			this.colDeliveredToday.DefaultCellStyle		= QuantityEdit.GetDataGridViewCellStyle;
			this.colQuantity.DefaultCellStyle			= QuantityEdit.GetDataGridViewCellStyle;
			this.colOrderedMT.DefaultCellStyle			= QuantityEdit.GetDataGridViewCellStyle;
			this.colBackOrder.DefaultCellStyle			= QuantityEdit.GetDataGridViewCellStyle;
			this.colPrice.DefaultCellStyle				= PriceEdit.GetDataGridViewCellStyle;
			this.colNettPrice.DefaultCellStyle			= PriceEdit.GetDataGridViewCellStyle;

            // The receivable manager record is kept in a field because the validation and print
            // helpers read it again later.
            receivableManagerDR = this.rService.GetReceivableManagerDR();
            // With autosave on, the timer ticks every 60 seconds, and timer_Tick saves only once
            // 15 minutes have passed since lastActionTime.
            if (receivableManagerDR.AutosavePendingSalesOrders)
            {
                this.lastActionTime = DateTime.Now;
                this.timer = new System.Windows.Forms.Timer();
                timer.Interval = 60 * 1000;
                timer.Tick += new EventHandler(timer_Tick);
                timer.Start();
            }
            if (!receivableManagerDR.CashSalesAllowDirectCredit)
            {
                // When direct credit is not allowed for cash sales, the Credit option is removed
                // from the payment method combo.
                baseCombo_CashSalePaymentMethod.RemoveItem((int)enumPaymentMethod.Credit);
            }

            if (receivableManagerDR.SalesOrderIncludeClientReferenceTabStop)
            {
                this.nameEdit_ClientOrderReference.TabStop = true;
            }
            if (receivableManagerDR.SalesOrderIncludeClientNotesTabStop)
            {
                this.memoEdit_ClientNotes.TabStop = true;
            }
            if (receivableManagerDR.HideSalesOrderCopyButton)
            {
                this.button_CopySalesOrder.Visible = false;
            }
            // Both account lookups stay editable only while the order is not invoiced. Once
            // invoiced they become read-only, and the main lookup keeps its tab stop only when the
            // account has a nonzero credit limit.
            if (salesOrderDR.InvoiceStatus == enumSalesOrderInvoiceStatus.NotInvoiced)
            {
                this.receivableAccountLookUp_OverrideBillToReceivableAccount.ReadOnly = false;
                this.receivableAccountLookUp_ReceivableAccount.ReadOnly = false;
            }
            else
            {
                this.receivableAccountLookUp_OverrideBillToReceivableAccount.ReadOnly = true;
                this.receivableAccountLookUp_ReceivableAccount.ReadOnly = true;
                this.receivableAccountLookUp_ReceivableAccount.TabStop= false;

                DataSet accountDataSet = this.aService.GetAccountDataSet(salesOrderDR.ReceivableAccount);
                AccountDR accountDR = new AccountDR(accountDataSet);
                if (accountDR.CreditLimit != 0)
                    receivableAccountLookUp_ReceivableAccount.TabStop = true;
            }
            // A setting of -1 leaves the Disabled default chosen in the constructor.
            if ((int)this.receivableManagerDR.DefaultSalesOrderBackOrderPackingSlipWatermarkSelection != -1 && salesOrderDR.Oid <= 0)
            {
                // Only set this default for a NEW Sales Order.  Existing order loads from DB with its own value
                this.baseCombo_SalesOrderBackOrderPackingSlipWatermarkSelection.InitialiseComboUsingEnum(typeof(enumSalesOrderBackOrderPackingSlipWatermarkSelection), 
                    this.receivableManagerDR.DefaultSalesOrderBackOrderPackingSlipWatermarkSelection);
            }

            // The branch can be changed only while the packing slip status is Opened; otherwise it
            // is read-only and skipped by Tab.
            if (salesOrderDR.PackingSlipStatus == enumSalesOrderPackingSlipStatus.Opened)
                this.branchLookUp_Branch.ReadOnly = false;
            else
            {
                this.branchLookUp_Branch.ReadOnly = true;
                this.branchLookUp_Branch.TabStop = false;
            }
            
            // An order locked by a staff member makes the whole form read-only except the lock
            // button. The status text needs that staff row to exist, because the query result's
            // first row is read.
            if (salesOrderDR.LockedByStaff != 0)
            {
                this.SetFormReadOnly();
                button_LockOnOff.Enabled = true;

                // get the descriptiion of the staff for the status bar
                DataSet ds = this.cService.GetDataSetFromSql("EXEC sp_executesql N'Select Description from Staff where Oid = @Oid'," +
                    "N'@Oid int'," + salesOrderDR.LockedByStaff);
                DisplayProgress("SALES ORDER LOCKED by " + HelperObject.ObjectToString(ds.Tables[0].Rows[0][0]));
            }
            // The cost price column stays editable only when the user holds both the
            // price-and-discount role and the cost price role; missing either one makes it
            // read-only.
            if (!ClientApplicationManager.Instance.DoesUserContainSecurityRole(receivableManagerDR.SalesOrderPriceAndDiscountSecurityRole))
            {
                this.colDiscountPercent.ReadOnly = true;
                this.colPrice.ReadOnly = true;
                this.colCostPrice.ReadOnly = true;
            }
            if (!ClientApplicationManager.Instance.DoesUserContainSecurityRole(receivableManagerDR.SalesOrderCostPriceSecurityRole))
            {
                this.colCostPrice.ReadOnly = true;
            }

            this.moneyEdit_AmountTendered.ReadOnly = true;
			this.redisplaySalesOrderTotals();
            this.receivableAccountDeliveryAddressLookUp_DeliveryAddress.ReceivableAccountLookUp = receivableAccountLookUp_ReceivableAccount;
            this.contactPointLookUp1.AssociatedReceivableAccountLookUp = receivableAccountLookUp_ReceivableAccount;
			this.contactPointLookUp_ForInvoice.AssociatedReceivableAccountLookUp = receivableAccountLookUp_ReceivableAccount;

			// For a saved order with lines, the binding moves to the last row and its first cell
			// is selected, so the grid opens scrolled to the end.
			if (salesOrderDR.Oid != -1 && this.DataSet.Tables["SalesOrderLine"].Rows.Count > 0)
			{
				this.bindingSource_SalesOrderLines.MoveLast(); // This fixes the scroll to row issue for the data grid
				this.dataGridViewBase_Lines[0, this.dataGridViewBase_Lines.RowCount-1].Selected = true;
			}
			// The lock is taken for every order, new ones included; Dispose releases it only if
			// the database still shows this user as the holder.
			rService.LockSalesOrder(salesOrderDR.Oid);

            // The handler is attached only after this method has filled and changed the payment
            // combo, so those earlier changes do not raise it.
            baseCombo_CashSalePaymentMethod.SelectedValueChanged += new EventHandler(baseCombo_CashPaymentMethod_SelectedIndexChanged);
            // The branch record is loaded or refreshed before the lookup is restricted to the
            // staff member's input branches.
            CheckAndLoadBranchDR();
            branchLookUp_Branch.RestrictStaffInputBranch = true;
            // Only saved orders load their account here. A cash sale account then calls
            // disableCashSave, and its result is ignored at this point.
            if (salesOrderDR.Oid > 0)
            {
                CheckAndLoadReceivableAccountDR();
                if (ReceivableAccountDR != null && this.ReceivableAccountDR.CashSaleAccount)
                {
                    this.disableCashSave();
                }
            }
			// Null stock code cells cast to a null string and never match. The loop stops at the
			// first match, so a repeated code selects only its earliest row in grid order.
			if (!string.IsNullOrEmpty(this.HighlightedStockCode))
			{
				foreach(DataGridViewRow row in this.dataGridViewBase_Lines.Rows)
				{
					string stockCode = (string)row.Cells[this.ColStockCode.Index].Value;
					if (stockCode == this.HighlightedStockCode)
					{
						this.dataGridViewBase_Lines[0, this.dataGridViewBase_Lines.Rows.IndexOf(row)].Selected = true;
						this.dataGridViewBase_Lines.Focus();
						break;
					}
				}
			}
        }

        /// <summary>
        /// BranchDR is fetched again only when the lookup holds a branch different from the cached
        /// one; a lookup value of 0 leaves any cached record untouched.
        /// </summary>
        private void CheckAndLoadBranchDR()
        {
            int branchOid = this.branchLookUp_Branch.IntValue;
            if (branchOid != 0)
            {
                if (this.BranchDR == null || this.BranchDR.Oid != branchOid)
                {
                    // need branch record so that we know which stock lookups to use
                    DataSet activeBranchDS = cService.GetBranchDataSet(false, branchOid);
                    this.BranchDR = new BranchDR(activeBranchDS);
                }
            }
        }
        /// <summary>
        /// ReceivableAccountDR acts as a cache keyed by the lookup's Oid. A lookup value of 0
        /// clears it, and a different Oid triggers a fetch. On a fetch, an order row not yet saved
        /// takes its invoice create time and packing slip format from the account and gets
        /// NoPoints. A cash sale account always copies its invoice create time, and both
        /// invoice-time combos are kept in step with the row.
        /// </summary>
        private void LoadReceivableAccountDR()
        {
            int receivableAccountOid = this.receivableAccountLookUp_ReceivableAccount.IntValue;
            if (receivableAccountOid == 0)
            {
                this.ReceivableAccountDR = null;
                return;
            }
            if (this.ReceivableAccountDR == null || receivableAccountOid != this.ReceivableAccountDR.Oid)
            {
                // need debtor record so that we can check pricing level and barcode
                DataSet receivableAccountDS = this.rService.GetReceivableAccountDataSet(false, receivableAccountOid, false, false);
                // The timestamp is taken as soon as the account data is fetched, before the copied
                // values and email are applied.
                LastAccountReload = DateTime.Now; // so can avoid multiple reloads after actually saving.
                this.ReceivableAccountDR = new ReceivableAccountDR(receivableAccountDS.Tables["ReceivableAccount"].Rows[0]);
                // RowState Added means the order row has never been saved, so account defaults may
                // overwrite its settings.
                if (this.salesOrderDR.Row.RowState == DataRowState.Added)
                {
                    this.salesOrderDR.InvoiceCreateTime = this.ReceivableAccountDR.InvoiceCreateTime;
                    this.salesOrderDR.PackingSlipFormat = this.ReceivableAccountDR.PackingSlipFormat;
                    this.salesOrderDR.PointsCalculationMethod = enumReceivablePointsCalculationMethod.NoPoints;
                    this.baseCombo_InvoiceCreateTime.SelectedValue = this.salesOrderDR.InvoiceCreateTime;
                    this.baseCombo_InvoiceCreateTime1.SelectedValue = this.salesOrderDR.InvoiceCreateTime;
                }
                if (this.ReceivableAccountDR.CashSaleAccount)
                {
                    this.salesOrderDR.InvoiceCreateTime = this.ReceivableAccountDR.InvoiceCreateTime;
                    this.baseCombo_InvoiceCreateTime.SelectedValue = this.salesOrderDR.InvoiceCreateTime;
                    this.baseCombo_InvoiceCreateTime1.SelectedValue = this.salesOrderDR.InvoiceCreateTime;
                }
                // The Account table arrives in the same data set as the receivable account, so no
                // separate account call is needed.
                DataTable accountDT = receivableAccountDS.Tables["Account"];
                AccountDR accountDR = new AccountDR(accountDT);

                DataSet entityDataSet = cService.GetEntityDataSet(false, accountDR.MainEntity, true, false, false, false, false, false, false, false);
                EntityDR entityDR = new EntityDR(entityDataSet);
                // The email contact point stores the address in its DeliveryAddress field. When no
                // such contact point is found, the text box keeps its previous value.
                ContactPointDR contactPointDR = EntityDR.GetContactPointFromDataSet(entityDataSet, entityDR.EmailContactPoint);
                if (contactPointDR != null)
                {
                    this.generalTextEdit_EmailSalesOrderDetails.Text = contactPointDR.DeliveryAddress; // this is the email
                }
            }
        }

        /// <summary>
        /// Returns early when the cached record matches the lookup and was fetched less than a
        /// minute ago. Otherwise it defers to LoadReceivableAccountDR, which fetches only when
        /// nothing is cached or the Oid differs.
        /// </summary>
        private void CheckAndLoadReceivableAccountDR()
        {
            int receivableAccountOid = this.receivableAccountLookUp_ReceivableAccount.IntValue;
            if (receivableAccountOid == 0)
            {
                this.ReceivableAccountDR = null;
                return;
            }
            if (this.ReceivableAccountDR != null && this.ReceivableAccountDR.Oid == receivableAccountOid)
            {
                if (this.LastAccountReload > DateTime.Now.AddMinutes(-1))
                {
                    // within one minute don't reload as some extra info is loaded with it (email stuff)
                    return;
                }
            }
            LoadReceivableAccountDR();
        }

		private void bindingSource_SalesOrder_DataError(object sender, BindingManagerDataErrorEventArgs e)
		{
			StatusStripText = e.Exception.Message;
		}

		/// <summary>
		/// Runs every 60 seconds while autosave is on. With a last action at 10:00, a tick at 10:14
		/// does nothing and a tick at 10:15:30 saves. The timer is stopped before saving and is
		/// restarted only by the error path, which also resets lastActionTime, so the next attempt
		/// waits another 15 minutes.
		/// </summary>
		private void timer_Tick(object sender, EventArgs e)
		{
			DateTime timeToSave = this.lastActionTime.AddMinutes(15);
			if (timeToSave < DateTime.Now)
			{
				try
				{
					timer.Stop();
					this.Focus();
					// The DeliveredToday reset below runs only when HandleAccept returns true.
					if  (HandleAccept())
					{
						// now reset quantity delivered today to zero so that this page gets reset for any
						// new inputs from the user
						foreach (DataRow dr in DataSet.Tables["SalesOrderLine"].Rows)
						{
							// Each line, deleted rows included, goes through the line wrapper to
							// zero DeliveredToday.
							SalesOrderLineDR salesOrderLineDR = new SalesOrderLineDR(dr);
							salesOrderLineDR.DeliveredToday = 0;
						}
					}
				}
				catch(Exception ex)
				{
					BaseForm.DisplayException(ex);
					this.lastActionTime = DateTime.Now;
					timer.Start();
				}
			}
		}
		
		/// <summary>
		/// Each grid's context menu gets its commands with shortcut keys: F8 to add a line, F12 to
		/// edit, and Shift+F9 to delete. The not-delivered command has no key.
		/// </summary>
		private void SetUpMenuItemsInGrids()
		{
			// SalesOrderLines
			ContextMenuStrip contextMenuStrip = DataGridViewBase.GetContextMenuStripForADataGridView(this.dataGridViewBase_Lines);
			contextMenuStrip.Items.Add(new ToolStripMenuItem("Add Sales Order Line", Image.Add, new EventHandler(this.HandleAddEventSalesOrderLine), Keys.F8));
			contextMenuStrip.Items.Add(new ToolStripMenuItem("Edit Sales Order Line", Image.Edit, new EventHandler(this.HandleEditEventSalesOrderLine), Keys.F12));
			contextMenuStrip.Items.Add(new ToolStripMenuItem("Delete Sales Order Line", Image.Clear, new EventHandler(this.HandleDeleteEventSalesOrderLine), Keys.Shift | Keys.F9));
			contextMenuStrip.Items.Add(new ToolStripMenuItem("Set Sales Order Line Not Delivered", null, new EventHandler(this.HandleSetNotDeliveredEventSalesOrderLine)));
		
			// PackingSlips
			contextMenuStrip = DataGridViewBase.GetContextMenuStripForADataGridView(this.dataGridViewBase_PackingSlips);
			contextMenuStrip.Items.Add(new ToolStripMenuItem("Edit", Image.Edit, new EventHandler(this.HandleEditEventPackingSlip), Keys.F12));

			// Invoices
			contextMenuStrip = DataGridViewBase.GetContextMenuStripForADataGridView(this.dataGridViewBase_Invoices);
			contextMenuStrip.Items.Add(new ToolStripMenuItem("Edit", Image.Edit, new EventHandler(this.HandleEditEventReceivableInvoice), Keys.F12));

			// Associated Purchase Orders
			contextMenuStrip = DataGridViewBase.GetContextMenuStripForADataGridView(this.dataGridViewBase_AssociatedPurchaseOrders);
			contextMenuStrip.Items.Add(new ToolStripMenuItem("Edit", Image.Edit, new EventHandler(this.HandleEditEventPurchaseOrder), Keys.F12));
		}
		
		/// <summary>
		/// Binds the header, and must run before anything reads the salesOrderDR field, which it
		/// sets from the first SalesOrder row. The lines grid is editable, but its computed columns
		/// are read-only. A display column shows "Supply required" where NotYetSuppliedQuantity is
		/// nonzero, and the rows are sorted by colSort.
		/// </summary>
		private void SetupDataGridViews()
		{
            this.bindingSource_SalesOrder.DataSource = DataSet.Tables["SalesOrder"];

			salesOrderDR = new SalesOrderDR(DataSet.Tables["SalesOrder"].Rows[0]);

			this.dataGridViewBase_Lines.SetDefaultsForADataGridView();
			this.dataGridViewBase_Lines.KeysToSendWhenEnterPressed = "";
			this.dataGridViewBase_Lines.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
			dataGridViewBase_Lines.SelectionMode = DataGridViewSelectionMode.CellSelect;

			this.dataGridViewBase_Lines.ReadOnly = false;
			this.colWarningMessage.ReadOnly = true;
			this.ColStockCode.ReadOnly = true;
			this.colItem.ReadOnly = true;
			this.colQuantity.ReadOnly = true;
			this.colBackOrder.ReadOnly = true;
			this.colNettPrice.ReadOnly = true;
			this.colTotal.ReadOnly = true;
			this.colTotalInc.ReadOnly = true;
			this.colCostPriceMarginReport.ReadOnly = true;
			
			DataTable dt = DataSet.Tables["SalesOrderLine"];

            VeldazoDR.AddColumnToTable(dt, "WarningMessageString", typeof(string));

			foreach(DataRow dr in dt.Rows)
			{
				if (HelperObject.ObjectToDecimal(dr["NotYetSuppliedQuantity"]) != 0)
				{
					dr["WarningMessageString"] = "Supply required";
				}
			}

			this.bindingSource_SalesOrderLines.DataSource = dt;

			dataGridViewBase_Lines.DataSource = bindingSource_SalesOrderLines;
			dataGridViewBase_Lines.Sort(this.colSort, ListSortDirection.Ascending);

			// Each packing slip row gets two display columns: an invoiced label taken from
			// ReceivableInvoice, and a number built from the order code, a dash and PackingSlipNo,
			// so order code SO100 and slip 2 give "SO100-2".
			this.dataGridViewBase_PackingSlips.SetDefaultsForADataGridView();
            {
                DataTable dataTable = DataSet.Tables["PackingSlip"];
                VeldazoDR.AddColumnToTable(dataTable, "InvoiceStatus", typeof(string));
                VeldazoDR.AddColumnToTable(dataTable, "PackingSlipNoString", typeof(string));
                foreach (DataRow dr in dataTable.Rows)
                {
                    PackingSlipDR packingSlipDR = new PackingSlipDR(dr);
                    if (packingSlipDR.ReceivableInvoice != 0)
                    {
                        dr["InvoiceStatus"] = "Invoiced";
                    }
                    else
                    {
                        dr["InvoiceStatus"] = "Not Invoiced";
                    }
                    dr["PackingSlipNoString"] = this.salesOrderDR.Code + "-" + HelperObject.ObjectToString(dr["PackingSlipNo"]);
                }
                // Filling the display columns marks the rows as modified; AcceptChanges returns
                // them to unchanged, so the display values do not count as edits.
                dataTable.AcceptChanges();
                this.dataGridViewBase_PackingSlips.DataSource = dataTable;
                this.dataGridViewBase_PackingSlips.MultiSelect = true;

                this.dataGridViewBase_MarginAnalysis.SetDefaultsForADataGridView();
                {
                    // The margin grid views the same line table as the lines grid but hides lines
                    // with zero quantity, so edits in one grid show in the other.
                    DataView dataView = new DataView(DataSet.Tables["SalesOrderLine"]);
                    dataView.RowFilter = "Quantity <> 0";
                    this.dataGridViewBase_MarginAnalysis.DataSource = dataView;
                    this.dataGridViewBase_AssociatedPurchaseOrders.SetDefaultsForADataGridView();
                    this.dataGridViewBase_Invoices.SetDefaultsForADataGridView();
                    this.dataGridViewBase_ToOrder.SetDefaultsForADataGridView();
                    this.dataGridViewBase_ToOrder.MultiSelect = true;
                }
            }
		}

		#region IsValid

		/// <summary>
		/// Hard failures throw at once. The softer checks add flags of 1 for packing slip staff, 2
		/// for client order number and 4 for taken-by, and the switch focuses the control for the
		/// lowest flag set: a total of 6 focuses the client order number, and 5 focuses the packing
		/// slip staff. The message holds every failed check.
		/// </summary>
		private void IsValid(bool cashPayment)
		{
			SalesOrderDR salesOrderDR = new SalesOrderDR(this.DataSet);

            // Unless the caller is completing a cash payment, a true result from disableCashSave
            // stops the save.
            if (!cashPayment && disableCashSave())
            {
                // They haven't filled out payment details on the cash payment gui and clicked save and print, record receipt button
                throw new Exception("You must complete the cash sale payment details using the Save, Print, Record Receipt button");
            }

			// A nonzero stock lookup means an item was picked but not yet added as a line.
			if (this.stockLookUp_Stock.IntValue != 0)
			{
				this.stockLookUp_Stock.Focus();
				throw(new Exception("Please check sales order.  It appears pending item details have not been added to the sales order"));
			}

			if (salesOrderDR.ReceivableAccount == 0)
			{
				throw(new Exception("Receivable Account must be entered"));
			}
			if (salesOrderDR.Branch == 0)
			{
				throw(new Exception("Branch must be entered"));
			}

			StringBuilder messageString = new StringBuilder();
			int errorBits = 0;
			// The packing slip staff check runs only when some line is being delivered in this
			// session.
			bool someDeliveredToday = GetSomeDeliveredToday();
			if (someDeliveredToday)
			{
				if (salesOrderDR.ThisPackingSlipStaff == 0)
				{
					// no packing slip staff but there is an order for this session - require it now
					errorBits ++;
					messageString.Append("This packing slip staff must be entered");
				}

			}

            // The required-field settings come from the bill-to override account when one is set,
            // and from the order's own account otherwise.
            int accountOid = salesOrderDR.OverrideBillToReceivableAccount;
            if (accountOid == 0)
            {
                accountOid = salesOrderDR.ReceivableAccount;
            }
            if (accountOid != 0)
            {
                // The account row must exist, because the first row of the result is read without
                // a count check.
                DataSet accountDS = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataSetFromSql("EXEC sp_executesql N'Select SalesOrderReferenceRequired, SalesOrderTakenByRequired" + @"
 					    from ReceivableAccount where Oid = @Oid',N'@Oid int'," + accountOid);
                bool salesOrderReferenceRequired = HelperObject.ObjectToBool(accountDS.Tables[0].Rows[0][0]);
                bool salesOrderTakenByRequired = HelperObject.ObjectToBool(accountDS.Tables[0].Rows[0][1]);
                if (salesOrderReferenceRequired && string.IsNullOrEmpty(salesOrderDR.ClientOrderNo))
                {
                    errorBits += 2;
                    messageString.Append("\nClient Order No is required for this account");
                }
                // Taken By is demanded only when the account requires it and something is
                // delivered today.
                if (salesOrderTakenByRequired && someDeliveredToday && string.IsNullOrEmpty(salesOrderDR.TakenBy))
                {
                    errorBits += 4;
                    messageString.Append("\nTaken By is required for this account");
                }
            }
			if (errorBits > 0)
			{
				switch(errorBits)
				{
					case 1:
					case 3:
					case 5:
					case 7:
						// Packing Slip Staff
						this.staffLookup_PackingSlipStaff.Focus();
						break;
					case 2:
					case 6:
						// Client Order No
						this.upperCaseEdit_ClientOrderNo.Focus();
						break;
					case 4:
						// Taken By
						this.nameEdit_TakenBy.Focus();
						break;
				}
				throw(new Exception(messageString.ToString()));
			}
		}
		#endregion

		#region Print and Send Packing slips and Invoices

		/// <summary>
		/// Acts only when a line that is not deleted has a nonzero DeliveredToday. It reads
		/// ReceivableAccountDR as already loaded. An ask-to-print setting shows a Yes/No prompt
		/// defaulting to No, and a must-not-print setting suppresses printing. Every listed slip is
		/// still marked printed and saved.
		/// </summary>
		private void PrintOrSendPackingSlipsIfRequired(ArrayList packingSlipOids)
		{
			bool anythingDeliveredToday = false;
			foreach(DataRow dr in DataSet.Tables["SalesOrderLine"].Rows)
			{
				if (dr.RowState != DataRowState.Deleted)
				{
					SalesOrderLineDR salesOrderLineDR = new SalesOrderLineDR(dr);

					if (salesOrderLineDR.DeliveredToday != 0)
					{
						// we have a packing slip to print
						anythingDeliveredToday = true;
						break;
					}
				}
			}
			if (anythingDeliveredToday)
			{
				// There is a packing slip to print
				bool mustNotPrintPackingSlip = false;

				if (ReceivableAccountDR.PackingSlipTime == enumReceivableAccountPackingSlipTime.AskToPrintPackingSlip)
				{
					// ask the user if they want to print now
					if (System.Windows.Forms.MessageBox.Show("Print Packing Slip?", "Print Packing Slip", MessageBoxButtons.YesNo, MessageBoxIcon.Question , MessageBoxDefaultButton.Button2) != DialogResult.Yes)
					{
						mustNotPrintPackingSlip = true;
					}
				}
				if (ReceivableAccountDR.PackingSlipTime == enumReceivableAccountPackingSlipTime.MustNotPrintPackingSlip)
				{
					// never print
					mustNotPrintPackingSlip = true;
				}

				// The first Oid is used as it is, and each later Oid is joined to the list through
				// HelperString.AddWithComma, giving the list for the IN clause below.
				string packingSlipOidsString = "";
				foreach (int packingSlipOid in packingSlipOids)
				{
					if (packingSlipOidsString.Length > 0)
					{
						packingSlipOidsString = HelperString.AddWithComma(packingSlipOidsString, packingSlipOid.ToString());
					}
					else
					{
						packingSlipOidsString = packingSlipOid.ToString();
					}
				}
				// go and find which packing slips should be printed
				DataSet packingSlipDS = cService.GetDataSetFromSql(@"
				Select * from  PackingSlip where Oid in (" + packingSlipOidsString + " )");
				// Print and/or mark as printed if they've been successfully printed
                bool hidePricing = false;
                bool hideBackOrders = false;
                bool hidePackingSlipTotals = false;
				foreach(DataRow dr in packingSlipDS.Tables[0].Rows)
				{
					PackingSlipDR packingSlipDR = new PackingSlipDR(dr);
					// Each slip is printed as its own report with one Oid, using the three hide
					// flags set just above.
					if (!mustNotPrintPackingSlip)
					{
						// always print if not told not to
						PackingSlipReport packingSlipReport = new PackingSlipReport();
						List<int> packingSlipOidList = new List<int>();
						packingSlipOidList.Add(HelperObject.ObjectToInt(dr["Oid"]));
						packingSlipReport.Init(packingSlipOidList, hidePricing, "", hideBackOrders, hidePackingSlipTotals);
						packingSlipReport.Print();
					}

					// Printed is set even when printing was suppressed. The row is copied into a
					// new data set built from a clone of the form's PackingSlip schema and saved
					// one slip at a time.
					packingSlipDR.Printed = true;

					DataSet ds = new DataSet();
					ds.Tables.Add(this.DataSet.Tables["PackingSlip"].Clone());
					ds.Tables[0].ImportRow(dr);
					rService.SetPackingSlipHeaderDataSet(ds);
				}

				// print an extra office copy if specified
                if (this.receivableManagerDR.PackingSlipMustPrintOfficeCopy)
                {
                    try
                    {
						foreach(DataRow dr in packingSlipDS.Tables[0].Rows)
						{
							PackingSlipDR packingSlipDR = new PackingSlipDR(dr);
							PackingSlipReport packingSlipReport = new PackingSlipReport();
							List<int> packingSlipOidList = new List<int>();
							packingSlipOidList.Add(HelperObject.ObjectToInt(dr["Oid"]));
							// The office copy passes false where the normal print passes
							// hidePricing and true where it passes hideBackOrders, and titles
							// itself "Office Copy".
							packingSlipReport.Init(packingSlipOidList, false, "Office Copy", true, this.receivableManagerDR.PackingSlipOfficeCopyShowBinLocations);
							packingSlipReport.Print();
						}
                    }
                    catch (Exception ex)
                    {
                        throw(new Exception("Could not create Office Copy packing slip.", ex));
                    }
                }
			}
		}

		/// <summary>
		/// Does nothing for an empty list. Trace by contact point: none prints and marks sent; an
		/// email contact point neither prints nor sends; an electronic file contact point sends
		/// through the service; any other type prints and marks sent. Printing is checked first, so
		/// printed invoices are never also sent.
		/// </summary>
		private void PrintOrSendInvoicesIfRequired(ArrayList newInvoiceOids)
		{
			if (newInvoiceOids.Count > 0)
			{
				// The invoices need to be printed or sent depending upon the debtors contact point
				CheckAndLoadReceivableAccountDR();
				int invoiceContactPointOid = this.ReceivableAccountDR.InvoiceContactPoint;
				bool printInvoice = false;
				bool sendToServer = false;
				if (invoiceContactPointOid == 0)
				{
					// no contact point specified - print the invoice
					printInvoice = true;
				}
				else
				{
					string sql = "EXEC sp_executesql N'SELECT * FROM ContactPoint WHERE Oid = @Oid',N'@Oid int'," + invoiceContactPointOid;
					DataSet dsContactPoint = cService.GetDataSetFromSql(sql);
					ContactPointDR contactPointDR = new ContactPointDR(dsContactPoint);
					if (contactPointDR.Type == enumContactPointType.ElectronicFile ||
						contactPointDR.Type == enumContactPointType.Email)
					{
						// electronic file or email contact point - do not print
						printInvoice = false;
					}
					else
					{
						// other contact point types print
						printInvoice = true;
					}

					if (contactPointDR.Type != enumContactPointType.Email)
					{
						sendToServer = true;
					}
				}
			
				// Each ArrayList item is unboxed to int while copying into the List<int> that the
				// report and service calls take.
				List<int> newInvoiceOids2 = new List<int>();
				foreach(int oid in newInvoiceOids)
				{
					newInvoiceOids2.Add(oid);
				}
                if (printInvoice)
                {
                    // print directly
                    ReceivableInvoiceReport newInvoiceReport = new ReceivableInvoiceReport();
                    newInvoiceReport.Init(newInvoiceOids2, false, "");
                    newInvoiceReport.Print();
                    
                    this.rService.MarkInvoicesAsSent(newInvoiceOids2);
                }
                else if (sendToServer)
				{
					// send to contact point
					this.rService.SendInvoicesAndMarkAsSent(invoiceContactPointOid, newInvoiceOids2, "");
				}
            }
		}
		#endregion

		/// <summary>
		/// Ending both edits first pushes any value still being typed into the data set before the
		/// check reads it. An account that is not stopped returns at once.
		/// </summary>
		private void CheckIsAccountStoppedAndNewPositivePackingSlipLines()
		{
			bindingSource_SalesOrder.EndEdit();
			bindingSource_SalesOrderLines.EndEdit();
			AccountService aService = ClientApplicationManager.Instance.Factory.GetAccountService();
			SalesOrderDR salesOrderDR = new SalesOrderDR(DataSet);
			DataSet dsAccount = aService.GetAccountDataSet(salesOrderDR.ReceivableAccount);
			AccountDR accountDR = new AccountDR(dsAccount);
			if (!accountDR.AccountStopped)
			{
				// fine
				return;
			}
			// account is stopped
			bool allowSave = true;
			// On a stopped account, an order with Oid 0 is blocked even if nothing is delivered
			// today.
			if (salesOrderDR.Oid == 0)
			{
				allowSave = false;
			}
			DataTable dt = DataSet.Tables["SalesOrderLine"];
			foreach(DataRow dr in dt.Rows)
			{
				if (dr.RowState != DataRowState.Deleted)
				{
					SalesOrderLineDR salesOrderLineDR = new SalesOrderLineDR(dr);
					if (salesOrderLineDR.DeliveredToday > 0)
					{
						// must block the save as account is on Account Stopped and new Packing Slips are being created
						allowSave = false;
					}
				}
			}
			// The exception is raised when allowSave is false: an order with Oid 0, or any live
			// line with DeliveredToday above zero, stops the save on a stopped account.
			if (!allowSave)
			{
				throw(new Exception("Save not permitted as account [" + accountDR.Code + "] is on Account STOPPED"));
			}
		}
	}
}
