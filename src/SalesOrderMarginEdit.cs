/*
 * Edits one sales order's lines and margin, working on a DataSet that the caller must assign
 * before the form loads. The form binds the order row to the header controls and the line table to
 * the grid. Each accepted grid edit to quantity, price, discount or cost writes the line row
 * directly, then recalculates the line margin, the order margin and both totals. The confirm
 * buttons stamp the current staff member as margin approver and save through HandleAccept.
 * HandleAccept replaces the DataSet with the one the receivable service returns, rebinds it and
 * raises AcceptHandler. On disposal, the order's edit lock is released if the current user still
 * holds it.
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
	public partial class SalesOrderMarginEdit : BaseEditForm
	{

		#region Constructors

		/// <summary>
		/// InitializeComponent has to run first because it creates the combos. Each status combo
		/// then gets its items from its enum, and the second argument is the item used by default.
		/// </summary>
		public SalesOrderMarginEdit()
		{
			InitializeComponent();

			// Most of bindingSource_SalesOrder is bound within InitializeComponent
			// Any combos which need initilaising using an enum are done here

			baseCombo_InvoiceStatus.InitialiseComboUsingEnum(typeof(enumSalesOrderInvoiceStatus), enumSalesOrderInvoiceStatus.Chargeable);
			baseCombo_InvoiceCreateTime1.InitialiseComboUsingEnum(typeof(enumReceivableAccountInvoiceCreateTime), default(enumReceivableAccountInvoiceCreateTime));
			baseCombo_MarginStatus.InitialiseComboUsingEnum(typeof(enumSalesOrderMarginStatus), enumSalesOrderMarginStatus.NotApproved);
			baseCombo_PackingSlipStatus.InitialiseComboUsingEnum(typeof(enumSalesOrderPackingSlipStatus), enumSalesOrderPackingSlipStatus.ToBeStatused);
			baseCombo_Status.InitialiseComboUsingEnum(typeof(enumSalesOrderStatus), enumSalesOrderStatus.Open);
		}

		#region Dispose

		protected override void Dispose(bool disposing)
		{
			// An order with no row wrapper, or with an Oid of -1, skips the lock query entirely.
			if (this.salesOrderDR != null)
			{
				if (this.salesOrderDR.Oid != -1)
				{
					// Sales Order may already have been unlocked
					string sql = "EXEC sp_executesql N'SELECT COUNT(Oid) FROM SalesOrder ";
					sql += " WHERE Oid = @Oid";
					sql +=  " AND EditLockByuser = @User',N'@Oid int, @User int',";
					sql += this.salesOrderDR.Oid ;
					sql += ","  ;
					sql += ClientApplicationManager.Instance.UserOid ;

					// The query counts rows for this order whose EditLockByuser is the current
					// user. Unlocking happens only when that count is exactly 1, so a lock that
					// was already released or taken by someone else is left alone.
					DataSet ds = cService.GetDataSetFromSql(sql);

					if (HelperObject.ObjectToInt(ds.Tables[0].Rows[0][0]) == 1)
					{
						// A failed unlock is swallowed so that base.Dispose still runs and the
						// form still closes.
						try
						{
							rService.UnlockSalesOrder(this.salesOrderDR.Oid);
						}
						catch
						{
						}
					}
				}
			}

			base.Dispose(disposing);
		}

		#endregion

		#endregion

		#region Load Handler

		/// <summary>
		/// The order of steps matters. SetupDataGridViews sets salesOrderDR, which the status
		/// checks below read, and receivableManagerDR must be loaded before the security-role
		/// checks use it.
		/// </summary>
		private void SalesOrderEdit_Load(object sender, System.EventArgs e)
		{
			this.MoveCancelAndAcceptButton();

			// If our BindingSource's Data Errors are to be identified during
			// development then hook-up to its DataError event here
			bindingSource_SalesOrder.DataError += new BindingManagerDataErrorEventHandler(bindingSource_SalesOrder_DataError);

			// Handle read only combos
			baseCombo_Status.ReadOnly = true;
			baseCombo_InvoiceStatus.ReadOnly = true;
			baseCombo_MarginStatus.ReadOnly = true;
			baseCombo_PackingSlipStatus.ReadOnly = true;

			// Set up all Tables and DataGridView
			SetupDataGridViews();

			// Form Text
			SalesOrderDR sdr = new SalesOrderDR(this.DataSet.Tables["SalesOrder"].Rows[0]);
			// An Oid of zero or less marks an order that has not been saved yet, so only the code
			// goes in the title and no status-panel Oid is set.
			if (sdr.Oid <= 0)
				this.Text += " " + sdr.Code + " - NEW Sales Order";
			else
			{
				this.Text += " " + sdr.Code;
				// The account and entity names only decorate the title, so any failure fetching
				// them is ignored and loading carries on.
				try
				{
					System.Data.DataSet dsAccount = aService.GetAccountDataSet(sdr.ReceivableAccount);
					AccountDR account = new AccountDR(dsAccount);
					DataSet dsEntity = cService.GetEntityDataSet(false, account.MainEntity, false, false, false, false, false, false, false, false);
					EntityDR entity = new EntityDR(dsEntity);
					this.Text += " - " + entity.Description + " " + account.Description;
				}
				catch
				{
				}
				// Set Oid into our StatusPanel
				this.SetStatusPanelOid(sdr.Oid.ToString());
			}

			// These shared styles replace the N1 and N3 formats set for these columns in
			// InitializeComponent.
			colOrdered.DefaultCellStyle = QuantityEdit.GetDataGridViewCellStyle;
			colQuantity.DefaultCellStyle = QuantityEdit.GetDataGridViewCellStyle;
			colPrice.DefaultCellStyle = PriceEdit.GetDataGridViewCellStyle;
			colNettPrice.DefaultCellStyle = PriceEdit.GetDataGridViewCellStyle;

			receivableManagerDR = rService.GetReceivableManagerDR();

			// The receivable account can be changed only while the order is still Chargeable.
			if (this.salesOrderDR.InvoiceStatus == enumSalesOrderInvoiceStatus.Chargeable)
			{
				// Editable
				receivableAccountLookUp_ReceivableAccount.ReadOnly = false;
			}
			else
			{
				// Once the order is past Chargeable the lookup is read-only. It is still put back
				// in the tab order when the account's credit limit is non-zero.
				receivableAccountLookUp_ReceivableAccount.ReadOnly = true;
				receivableAccountLookUp_ReceivableAccount.TabStop = false;
				// Editable if CreditLimit is non-zero
				DataSet ds = aService.GetAccountDataSet(sdr.ReceivableAccount);
				AccountDR ardr = new AccountDR(ds);
				if (ardr.CreditLimit != 0)
				{
					receivableAccountLookUp_ReceivableAccount.TabStop = true;
				}
			}

			// The branch can be changed only while the packing slip status is still ToBeStatused.
			if (this.salesOrderDR.PackingSlipStatus == enumSalesOrderPackingSlipStatus.ToBeStatused)
			{
				// Editable
				branchLookUp_Branch.ReadOnly = false;
			}
			else
			{
				branchLookUp_Branch.ReadOnly = true;
				branchLookUp_Branch.TabStop = false;
			}

			// A non-zero LockedByStaff makes the whole form and the grid read-only. The Staff
			// description of the lock holder is then shown as progress text.
			if (salesOrderDR.LockedByStaff != 0)
			{
				SetFormReadOnly();
				dataGridViewBase_Lines.ReadOnly = true;

				DataSet ds = cService.GetDataSetFromSql("EXEC sp_executesql N'Select Description from Staff where Oid = @Oid',N'@Oid int'," + this.salesOrderDR.LockedByStaff);
				this.DisplayProgress("SALES ORDER LOCKED by " + HelperObject.ObjectToString(ds.Tables[0].Rows[0][0]));
			}

			// Without the price-and-discount role, the price, discount and cost columns are all
			// locked. The cost column therefore stays editable only for a user who holds both this
			// role and the cost-price role.
			if (!ClientApplicationManager.Instance.DoesUserContainSecurityRole(this.receivableManagerDR.SalesOrderPriceAndDiscountSecurityRole))
			{
				colDiscountPercent.ReadOnly = true;
				colPrice.ReadOnly = true;
				colCostPrice.ReadOnly = true;
			}

			if (!ClientApplicationManager.Instance.DoesUserContainSecurityRole(this.receivableManagerDR.SalesOrderCostPriceSecurityRole))
			{
				colCostPrice.ReadOnly = true;
			}

			this.redisplaySalesOrderTotals();

			// The branch row is cached before RestrictStaffInputBranch is switched on.
			CheckAndLoadBranchDR();
			branchLookUp_Branch.RestrictStaffInputBranch = true;
		}

		#endregion

		#region CheckAndLoadBranchDR
		/// <summary>
		/// Caches the BranchDR for the branch in the lookup and refetches it only when the branch
		/// Oid changes. A branch value of 0 leaves any cached BranchDR in place, unlike the
		/// receivable account, which is cleared.
		/// </summary>
		private void CheckAndLoadBranchDR()
		{
			int branchOid = this.branchLookUp_Branch.IntValue;
			if (branchOid != 0)
			{
				if (this.BranchDR == null ||
					this.BranchDR.Oid != branchOid)
				{
					DataSet ds = cService.GetBranchDataSet(false, this.branchLookUp_Branch.IntValue);
					this.BranchDR = new BranchDR(ds);
				}
			}
		}
		#endregion

		#region LoadReceivableAccountDR
		/// <summary>
		/// An account value of 0 clears the cached account. Otherwise the account is fetched only
		/// when none is cached or the cached one has a different Oid, and each fetch stamps
		/// LastAccountReload.
		/// </summary>
		private void LoadReceivableAccountDR()
		{
			int accountOid = this.receivableAccountLookUp_ReceivableAccount.IntValue;
			if (accountOid == 0)
			{
				this.ReceivableAccountDR = null;
				return;
			}

			if (this.ReceivableAccountDR == null ||
				accountOid != this.ReceivableAccountDR.Oid)
			{
				DataSet ds = rService.GetReceivableAccountDataSet(false, accountOid, false, false);
				this.LastAccountReload = DateTime.Now;
				this.ReceivableAccountDR = new ReceivableAccountDR(ds.Tables["ReceivableAccount"].Rows[0]);
			}
		}

		#endregion

		#region CheckAndLoadReceivableAccountDR
		/// <summary>
		/// Returns early when the same account was loaded within the last minute. In every other
		/// case it defers to LoadReceivableAccountDR, which fetches only when none is cached or the
		/// Oid differs.
		/// </summary>
		private void CheckAndLoadReceivableAccountDR()
		{
			int accountOid = this.receivableAccountLookUp_ReceivableAccount.IntValue;
			if (accountOid == 0)
			{
				this.ReceivableAccountDR = null;
				return;
			}

			if (this.ReceivableAccountDR != null &&
				this.ReceivableAccountDR.Oid == accountOid)
			{
				if (this.LastAccountReload > DateTime.Now.AddMinutes(-1))
					return;
			}
			this.LoadReceivableAccountDR();
		}
		#endregion

		#region Binding Source Handlers

		/// <summary>
		/// Binding errors are reported in the status strip rather than raised, so a bad value does
		/// not stop the form.
		/// </summary>
		private void bindingSource_SalesOrder_DataError(object sender,BindingManagerDataErrorEventArgs e)
		{
			// Error description may be shown also using DataGridView.DataError Event
			this.StatusStripText = e.Exception.Message;
		}

		#endregion

		#region SetupDataGridViews

		/// <summary>
		/// Called from Load and again after every save, because the save swaps in a new DataSet
		/// that must be rebound.
		/// </summary>
		private void SetupDataGridViews()
		{
			// SalesOrder
			this.bindingSource_SalesOrder.DataSource = this.DataSet.Tables["SalesOrder"];
			// salesOrderDR wraps row 0 of the SalesOrder table, so the table must hold at least
			// one row.
			this.salesOrderDR = new SalesOrderDR(
				this.DataSet.Tables["SalesOrder"].Rows[0]);

			// Lines
			this.dataGridViewBase_Lines.SetDefaultsForADataGridView();
			// Remove Enter handling
			this.dataGridViewBase_Lines.KeysToSendWhenEnterPressed = "";

			// The grid as a whole is editable, but these columns are forced read-only. That leaves
			// only price, discount and cost for editing, subject to the role checks in Load.
			this.dataGridViewBase_Lines.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.dataGridViewBase_Lines.ReadOnly = false;
			ColStockCode.ReadOnly = true;
			colItem.ReadOnly = true;
			colQuantity.ReadOnly = true;
			colBackOrder.ReadOnly = true;
			colNettPrice.ReadOnly = true;
			colTotal.ReadOnly = true;
			colCostPriceMarginReport.ReadOnly = true;

			DataTable lines = this.DataSet.Tables["SalesOrderLine"];
			// Lines that still have a non-zero NotYetSuppliedQuantity are tagged "Supply required"
			// in the added WarningMessageString column.
			VeldazoDR.AddColumnToTable(lines, "WarningMessageString", typeof(string));
			foreach (DataRow dr in lines.Rows)
			{
				if (HelperObject.ObjectToDecimal(dr["NotYetSuppliedQuantity"]) != 0)
				{
					dr["WarningMessageString"] = "Supply required";
				}
			}

			this.BindSalesOrderLineTable();

		}
		#endregion

		#region Handle Accept Functionality

		public override bool HandleAccept()
		{
			// EndEdit pushes any value still pending in a bound control into its row, so the save
			// sends what is on screen.
			this.bindingSource_SalesOrder.EndEdit();
			this.bindingSource_SalesOrderLines.EndEdit();

			// Must make sure the following does not result in an exception being immediately thrown
			// or the program will continue running far to long before we catch it.
			// We need to catch all exceptions before exiting this procedure
			bool attemptReturnResult = false;
			try
			{
				ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();

				// A required invoice date outside the current receivable month throws here, before
				// anything is saved. The catch below then puts the message in the status strip and
				// the method returns false.
				if (this.salesOrderDR.RequiredInvoiceDate != DateTime.MinValue)
				{
					this.CheckIsRequiredInvoiceDateWithinCurrentMonth(this.salesOrderDR.RequiredInvoiceDate);
				}

				// After the save, salesOrderDR and the grid are rebuilt over the returned DataSet,
				// and only then are packing slips created from it.
				this.SaveSalesOrderAndResetDataSources(false);
				this.salesOrderDR = new SalesOrderDR(this.DataSet);
				this.SetupDataGridViews();

				rService.SalesOrderCreatePackingSlipsIfRequired(this.DataSet, false);

				// This flag is set just before AcceptHandler runs. A failure up to this point
				// returns false with a status-strip message. A failure inside AcceptHandler is
				// shown in a dialog, but the method still returns true because the order was
				// already saved.
				attemptReturnResult = true;
				// Called AcceptHandler with DataSet
				if (AcceptHandler != null)
					AcceptHandler(this.DataSet);

				return true;
			}
			catch (MustLogException mle)
			{
				// MustLogException is logged as well as reported, using the same false or true
				// rule as other exceptions.
				BaseForm.LogException(mle);
				if (attemptReturnResult == false)
					this.StatusStripText = mle.Message;
				else
					BaseForm.DisplayException(mle);
			}
			catch (Exception ee)
			{
				if (attemptReturnResult == false)
					this.StatusStripText = ee.Message;
				else
					BaseForm.DisplayException(ee);
			}
			return attemptReturnResult;
		}
		#endregion

		#region Handle Cancel Functionality

		public override bool HandleCancel()
		{
			this.bindingSource_SalesOrder.EndEdit();
			this.bindingSource_SalesOrderLines.EndEdit();

			// An empty summary means nothing changed, so the form closes without asking.
			string memberChanges = HelperDataSet.GetMemberChangedDetails(this.DataSet);
			if (!string.IsNullOrEmpty(memberChanges))
			{
				string str = memberChanges + "\r\n\r\nSave Changes?";
				DialogResult res = MessageBox.Show(str,
					"WARNING : Changes not saved",
					MessageBoxButtons.YesNoCancel,
					MessageBoxIcon.Exclamation,
					MessageBoxDefaultButton.Button1);
				if (res == DialogResult.Yes)
				{
					// Go to Yes Processing - treat as an Accept
					if (this.HandleAccept() == true)
						return true;
					else
						return false;
				}
				else if (res == DialogResult.Cancel)
				{
					// Cancel in the dialog returns false, which keeps the form open with its edits
					// intact.
					return false;
				}
				else if (res == DialogResult.No)
				{
					// Go to No Processing - treat as an Cancel
					if (this.CancelHandler != null)
						this.CancelHandler(this.DataSet);
					return true;
				}
			}

			return true;
		}
		#endregion

		#region GetSomeDeliveredToday

		/// <summary>
		/// Returns true at the first non-deleted line with a non-zero DeliveredToday. Deleted rows
		/// are skipped because reading the current values of a deleted DataRow throws.
		/// </summary>
		private bool GetSomeDeliveredToday()
		{
			System.Data.DataTable dt = this.DataSet.Tables["SalesOrderLine"];
			foreach (DataRow dr in dt.Rows)
			{
				if (dr.RowState != DataRowState.Deleted)
				{
					SalesOrderLineDR lndr = new SalesOrderLineDR(dr);
					if (lndr.DeliveredToday != 0)
						return true;
				}
			}

			return false;
		}
		#endregion

		#region Branch events

		private void branchLookUp_Branch_Leave(object sender,EventArgs e)
		{
			// Nothing is loaded while the lookup is in its own browse handling. Load errors go to
			// the status strip so that leaving the field never throws.
			if (this.branchLookUp_Branch.InHandleBrowse == false)
			{
				CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
				try
				{
					int branchOid = this.branchLookUp_Branch.IntValue;
					this.CheckAndLoadBranchDR();
				}
				catch (Exception ee)
				{
					this.StatusStripText = ee.Message;
				}
			}
		}
		#endregion

		#region ExcludingTaxAmountTotal
		/// <summary>
		/// Reads the table directly rather than the grid's view. Lines filtered out of the grid for
		/// having zero quantity are therefore included, and deleted rows are skipped.
		/// </summary>
		private decimal ExcludingTaxAmountTotal()
		{
			decimal result = 0;
			foreach (DataRow dr in this.DataSet.Tables["SalesOrderLine"].Rows)
			{
				if (dr.RowState != DataRowState.Deleted)
				{
					SalesOrderLineDR lndr = new SalesOrderLineDR(dr);
					result += lndr.ExcludingTaxAmount;
				}
			}
			return result;
		}
		#endregion

		#region IncludingTaxAmountTotal
		/// <summary>
		/// Groups line taxes by tax Oid so that tax can be recalculated on each group's pre-tax
		/// total. The difference from the sum of the per-line taxes is added to the tax-inclusive
		/// total.
		/// </summary>
		public class TaxArrayAssistant
		{
			public class TaxSummary
			{
				// Fields
				public TaxDR TaxDR;
				/// <summary>
				/// Running sum of the pre-tax amounts of all lines with this tax.
				/// </summary>
				public decimal BeforeTaxAmount;
				public decimal TaxAmount1;
				public decimal TaxAmount2;
				public decimal TaxAmount3;

				// Constructors
				public TaxSummary(TaxDR taxDR, decimal beforeTaxAmount,
					decimal taxAmount1, decimal taxAmount2, decimal taxAmount3)
				{
					this.TaxDR = taxDR;
					this.BeforeTaxAmount = beforeTaxAmount;
					this.TaxAmount1 = taxAmount1;
					this.TaxAmount2 = taxAmount2;
					this.TaxAmount3 = taxAmount3;
				}

				/// <summary>
				/// Tax on the grouped pre-tax amount minus the sum of the per-line tax amounts. For
				/// example, if the lines' taxes add to 3.00 and CalculateTax on their combined base
				/// gives 3.01, the variance is 0.01. With no TaxDR the computed tax stays 0, so the
				/// variance is minus the stored total.
				/// </summary>
				public decimal Variance
				{
					get
					{
						decimal taxAmount1 = 0;
						decimal taxAmount2 = 0;
						decimal taxAmount3 = 0;

						if (this.TaxDR != null)
						{
							this.TaxDR.CalculateTax(BeforeTaxAmount,
								ref taxAmount1,
								ref taxAmount2,
								ref taxAmount3);
						}

						return taxAmount1 + taxAmount2 + taxAmount3 - (TaxAmount1 + TaxAmount2 + TaxAmount3);
					}
				}

				public void AddAmount(decimal beforeTaxAmount,decimal taxAmount1,decimal taxAmount2,decimal taxAmount3)
				{
					this.BeforeTaxAmount += beforeTaxAmount;
					this.TaxAmount1 += taxAmount1;
					this.TaxAmount2 += taxAmount2;
					this.TaxAmount3 += taxAmount3;
				}
			}

			// Fields
			private System.Collections.ArrayList taxList;

			// Constructor
			public TaxArrayAssistant()
			{
				this.taxList = new ArrayList();
			}

			/// <summary>
			/// Searches the list for an entry with the same tax Oid and adds the amounts to it. The
			/// tax row is fetched from the service only the first time an Oid appears, so there is
			/// one service call per distinct tax.
			/// </summary>
			public void AddTaxDetails(int taxOid,decimal beforeTaxAmount,decimal taxAmount1,decimal taxAmount2,decimal taxAmount3)
			{
				CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();

				foreach (TaxSummary ts in taxList)
				{
					if (ts.TaxDR.Oid == taxOid)
					{
						// Found Add Amounts
						ts.AddAmount(beforeTaxAmount, taxAmount1, taxAmount2, taxAmount3);
						return;
					}
				}

				// Not Found need to create tax using taxOid
				DataSet taxDS = cService.GetTaxDataSet(false, taxOid);
				TaxDR taxDR = new TaxDR(taxDS);
				taxList.Add(new TaxSummary(taxDR, beforeTaxAmount, taxAmount1, taxAmount2, taxAmount3));
			}

			/// <summary>
			/// Returns only the entries whose Variance is non-zero. Variance is recalculated on
			/// each read, so CalculateTax runs once per entry here.
			/// </summary>
			public ArrayList GetVariancesInTotals()
			{
				ArrayList result = new ArrayList();
				decimal variance;
				foreach (TaxArrayAssistant.TaxSummary te in this.taxList)
				{
					variance = te.Variance;
					if (variance != 0)
					{
						result.Add(te);
					}
				}

				return result;
			}

			/// <summary>
			/// Each entry's Variance is recalculated again while summing.
			/// </summary>
			public decimal GetTotalOfAllVariances()
			{
				decimal variances = 0;
				ArrayList taxEntries = GetVariancesInTotals();
				if (taxEntries != null)
				{
					foreach (TaxArrayAssistant.TaxSummary te in taxEntries)
					{
						variances += te.Variance;
					}
				}
				return variances;
			}
		}

		/// <summary>
		/// Sums IncludingTaxAmount over the non-deleted lines and feeds each line into the
		/// assistant. It then adds the total variance, so the result matches tax worked out per tax
		/// group.
		/// </summary>
		private decimal IncludingTaxAmountTotal()
		{
			TaxArrayAssistant taxArrayAssistant = new TaxArrayAssistant();
			decimal result = 0;
			foreach (DataRow dr in this.DataSet.Tables["SalesOrderLine"].Rows)
			{
				if (dr.RowState != DataRowState.Deleted)
				{
					SalesOrderLineDR lndr = new SalesOrderLineDR(dr);
					result += lndr.IncludingTaxAmount;

					taxArrayAssistant.AddTaxDetails(lndr.Tax, lndr.ExcludingTaxAmount,
						lndr.TaxAmount1, lndr.TaxAmount2, lndr.TaxAmount3);
				}
			}
			result += taxArrayAssistant.GetTotalOfAllVariances();
			return result;
		}
		#endregion

		#region redisplaySalesOrderTotals
		/// <summary>
		/// Margin is recalculated across the whole DataSet first and then read back, so the margin
		/// box always shows the value just computed. The freight flag from the receivable manager
		/// is passed on to that calculation.
		/// </summary>
		private void redisplaySalesOrderTotals()
		{
			ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
			ReceivableManagerDR receivableManagerDR = rService.GetReceivableManagerDR();

			SalesOrderDR.SetMargin(this.DataSet, receivableManagerDR.FreightIgnoreInMarginApproval);

			SalesOrderDR sdr = new SalesOrderDR(this.DataSet);
			this.percentEdit_Margin.DecimalValue = sdr.Margin;

			this.moneyEdit_TotalExcludingTax.DecimalValue = this.ExcludingTaxAmountTotal();
			this.moneyEdit_TotalIncludingTax.DecimalValue = this.IncludingTaxAmountTotal();
		}
		#endregion

		#region confirmMargin
		/// <summary>
		/// The security-role check runs before any approval field is written, so if the check
		/// throws the order is not stamped.
		/// </summary>
		private void confirmMargin()
		{
			SalesOrderDR sdr;

			ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
			ReceivableManagerDR receivableManagerDR = rService.GetReceivableManagerDR();

			ClientApplicationManager.Instance.CheckUserContainsSecurityRole(receivableManagerDR.MarginSecurityRole);

			sdr = new SalesOrderDR(this.DataSet);
			sdr.MarginApprovedBy = ClientApplicationManager.Instance.StaffOid;
			sdr.MarginStatus = enumSalesOrderMarginStatus.EnoughAndNoLessThanMin;
			sdr.LastMarginApprovedBy = ClientApplicationManager.Instance.StaffOid;
			sdr.LastMarginApprovedDateTime = DateTime.Now;

			// Copied into the bound controls so the screen shows the new status and approver
			// before the save.
			this.baseCombo_MarginStatus.SelectedValue = sdr.MarginStatus;
			this.staffLookup_MarginApprovedBy.IntValue = sdr.MarginApprovedBy;

		}
		#endregion

		#region button_ConfirmMargin_Click
		/// <summary>
		/// The form closes only when HandleAccept reports success. Otherwise it stays open showing
		/// the status-strip message.
		/// </summary>
		private void button_ConfirmMargin_Click(object sender,System.EventArgs e)
		{
			try
			{
				this.confirmMargin();

				if (this.HandleAccept() == true)
				{
					// ProgramMustClose is set before Close so the close is treated as
					// program-driven.
					this.FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
					this.Close();
				}
			}
			catch (Exception ee)
			{
				BaseForm.DisplayException(ee);
			}
		}
		#endregion

		#region button_ConfirmMarginNoPoints_Click
		private void button_ConfirmMarginNoPoints_Click(object sender,System.EventArgs e)
		{
			try
			{
				this.confirmMargin();
				SalesOrderDR sdr = new SalesOrderDR(this.DataSet);
				if (sdr != null)
				{
					// This runs after confirmMargin, so the order is saved both approved and with
					// no points calculation.
					sdr.PointsCalculationMethod = enumReceivablePointsCalculationMethod.None;
				}

				if (this.HandleAccept() == true)
				{
					this.FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
					this.Close();
				}
			}
			catch (Exception ee)
			{
				BaseForm.DisplayException(ee);
			}
		}
		#endregion

		#region SaveSalesOrderAndResetDataSources

		private void SaveSalesOrderAndResetDataSources(bool cashSale)
		{
			this.bindingSource_SalesOrder.EndEdit();
			this.bindingSource_SalesOrderLines.EndEdit();
			// The service returns a new DataSet, which replaces the form's own, so every binding
			// must be reattached to it.
			System.Data.DataSet newSaleOrderDS = this.rService.SetSalesOrderDataSet(this.DataSet);
			this.DataSet = newSaleOrderDS;

			// Link DataSet to the BindingSource
			this.DataSet.AcceptChanges();
			// AcceptChanges marks the returned rows unchanged before the header and lines are
			// rebound.
			this.bindingSource_SalesOrder.DataSource = this.DataSet.Tables["SalesOrder"];
			this.BindSalesOrderLineTable();

			this.salesOrderDR = new SalesOrderDR(this.DataSet);

			// Recalculate NotYet Supplied for all lines
			DataTable linesTable = this.DataSet.Tables["SalesOrderLine"];
			// Back order is recomputed for every live line as Quantity minus SuppliedQuantity
			// minus DeliveredToday. For example, 10 ordered, 4 supplied and 3 delivered today
			// gives 3.
			foreach (DataRow dr in linesTable.Rows)
			{
				if (dr.RowState != DataRowState.Deleted)
				{
					SalesOrderLineDR lndr = new SalesOrderLineDR(dr);
					lndr.NotYetSuppliedQuantity = lndr.Quantity - lndr.SuppliedQuantity - lndr.DeliveredToday;
				}
			}
		}
		#endregion

		#region BindSalesOrderLineTable
		private void BindSalesOrderLineTable()
		{
			DataTable salesOrderLine = this.DataSet.Tables["SalesOrderLine"];
			// The view hides zero-quantity lines, and a line edited to quantity 0 drops out of the
			// grid. Totals and margin still read the full table.
			DataView dv = new DataView(salesOrderLine);
			dv.RowFilter = "Quantity <> 0";
			this.bindingSource_SalesOrderLines.DataSource = dv;
			// Rows are shown in ascending order of the hidden SortOrder column.
			this.dataGridViewBase_Lines.DataSource = bindingSource_SalesOrderLines;

			// Sort DataGridView
			this.dataGridViewBase_Lines.Sort(this.colSort, System.ComponentModel.ListSortDirection.Ascending);
		}
		#endregion

		#region Cell formatting / validating event handlers

		private void dataGridViewBase_Lines_CellFormatting(object sender,DataGridViewCellFormattingEventArgs e)
		{
			if (e == null)
				return;

			if (e.Value == null)
				return;

			if (dataGridViewBase_Lines.Columns[e.ColumnIndex].Name == "colWarningMessage" &&
				e.Value.ToString() == "Supply required")
			{
				e.CellStyle.BackColor = Color.Red;
			}

			// A back-order cell with any non-zero value is painted red to flag lines still to be
			// supplied.
			if (e.ColumnIndex == colBackOrder.Index)
			{
				decimal val = HelperObject.ObjectToDecimal(e.Value);
				if (val != 0)
				{
					e.CellStyle.BackColor = Color.Red;
				}
			}
		}

		/// <summary>
		/// Header cells (RowIndex below 0) are ignored.
		/// </summary>
		private void dataGridViewBase_Lines_CellValidating(object sender,DataGridViewCellValidatingEventArgs e)
		{
			// Most columns supply a setting source for any changes to be bound back into
			//
			if (e.RowIndex >= 0)
			{
				// Is Quantity or Price being Validated
				//
				if (new List<int>() { this.colOrdered.Index, this.colPrice.Index, this.colDiscountPercent.Index, this.colCostPrice.Index }.Contains(e.ColumnIndex))
				{
					// Uses the current culture. A null or non-numeric entry makes Parse throw,
					// which cancels validation and keeps the user in the cell.
					try
					{
						decimal result = decimal.Parse(e.FormattedValue as string);
					}
					catch
					{
						// Throw a cancel this validating
						e.Cancel = true;
						MessageBox.Show("You have entered an invalid value. Value must be a decimal.");
						return;
					}
				}

				if (e.ColumnIndex == colOrdered.Index)
				{
					// Rounds to the configured quantity places using decimal.Round's default
					// to-even rule. With 2 places, 2.345 becomes 2.34.
					decimal newQuantity = HelperObject.ObjectToDecimal(e.FormattedValue);
					newQuantity = decimal.Round(newQuantity, ClientApplicationManager.Instance.QuantityDecimalPlaces);

					// Use current row to unpack the data row that is being edited
					DataGridViewRow dgr = this.dataGridViewBase_Lines.CurrentRow;
					System.Data.DataRowView drv = dgr.DataBoundItem as System.Data.DataRowView;
					System.Data.DataRow dr = drv.Row;

					SalesOrderLineDR srdr = new SalesOrderLineDR(dr);
					srdr.Quantity = newQuantity;

					srdr.NotYetSuppliedQuantity = srdr.Quantity - srdr.SuppliedQuantity - srdr.DeliveredToday;
					srdr.SetMargin();

					// Redisplay the total
					this.redisplaySalesOrderTotals();
				}

				if (e.ColumnIndex == colPrice.Index)
				{
					decimal newPrice = HelperObject.ObjectToDecimal(e.FormattedValue);
					newPrice = decimal.Round(newPrice, ClientApplicationManager.Instance.PriceDecimalPlaces);

					// Use current row to unpack the data row that is being edited
					DataGridViewRow dgr = this.dataGridViewBase_Lines.CurrentRow;
					System.Data.DataRowView drv = dgr.DataBoundItem as System.Data.DataRowView;
					System.Data.DataRow dr = drv.Row;

					// Once any of the line is invoiced its price is frozen. Validation is
					// cancelled and the cell edit is rolled back, so the user's entry is
					// discarded.
					SalesOrderLineDR srdr = new SalesOrderLineDR(dr);
					if (srdr.SomeInvoiced)
					{
						srdr.Price = srdr.Price;
						e.Cancel = true;
						this.dataGridViewBase_Lines.CancelEdit();
						this.StatusStripText = "Some Invoiced - Price may not be changed";
					}
					else
					{
						srdr.Price = newPrice;
					}
					srdr.SetMargin();

					// Redisplay the total
					this.redisplaySalesOrderTotals();
				}


				if (e.ColumnIndex == colDiscountPercent.Index)
				{
					decimal discountPercent = HelperObject.ObjectToDecimal(e.FormattedValue);
					// The discount is always rounded to 2 places with the to-even rule, so 12.345
					// becomes 12.34 and 12.355 becomes 12.36.
					discountPercent = decimal.Round(discountPercent, 2);

					// Use current row to unpack the data row that is being edited
					DataGridViewRow dgr = this.dataGridViewBase_Lines.CurrentRow;
					System.Data.DataRowView drv = dgr.DataBoundItem as System.Data.DataRowView;
					System.Data.DataRow dr = drv.Row;

					SalesOrderLineDR srdr = new SalesOrderLineDR(dr);
					// As with price, a partly invoiced line keeps its discount and the cell edit
					// is cancelled.
					if (srdr.SomeInvoiced)
					{
						srdr.DiscountPercent = srdr.DiscountPercent;
						e.Cancel = true;
						this.dataGridViewBase_Lines.CancelEdit();
						this.StatusStripText = "Some Invoiced - Discount may not be changed";
					}
					else
					{
						srdr.DiscountPercent = discountPercent;
					}
					srdr.SetMargin();

					// Redisplay the total
					this.redisplaySalesOrderTotals();
				}

				if (e.ColumnIndex == colCostPrice.Index)
				{
					decimal newPrice = HelperObject.ObjectToDecimal(e.FormattedValue);
					newPrice = decimal.Round(newPrice, ClientApplicationManager.Instance.PriceDecimalPlaces);

					// Use current row to unpack the data row that is being edited
					DataGridViewRow dgr = this.dataGridViewBase_Lines.CurrentRow;
					System.Data.DataRowView drv = dgr.DataBoundItem as System.Data.DataRowView;
					System.Data.DataRow dr = drv.Row;

					// The cost column is bound to CostPriceMarginReport, which is the figure the
					// margin is worked from. A partly invoiced line keeps its stored cost, and the
					// status strip says why.
					SalesOrderLineDR srdr = new SalesOrderLineDR(dr);
					if (srdr.SomeInvoiced)
					{
						srdr.CostPriceMarginReport = srdr.CostPriceMarginReport;
						this.StatusStripText = "Some Invoiced - Cost Price may not be changed";
					}
					else
					{
						srdr.CostPriceMarginReport = newPrice;
					}
					srdr.SetMargin();

					// Redisplay the total
					this.redisplaySalesOrderTotals();
				}
			}
		}

		#endregion

		#region receivableAccountLookUp_ReceivableAccount_Leave_1
		private void receivableAccountLookUp_ReceivableAccount_Leave_1(object sender,EventArgs e)
		{
			// When the lookup is editable, the account row is refetched on leaving. This way an
			// account that was just changed is read fresh before the order-number and credit
			// checks.
			if (this.receivableAccountLookUp_ReceivableAccount.ReadOnly == false)
			{
				// Forcing a reload on leave
				this.LastAccountReload = DateTime.MinValue;
			}
			this.CheckAndLoadReceivableAccountDR();
			if (this.receivableAccountLookUp_ReceivableAccount.IntValue != 0)
			{
				// The order-number check runs only for accounts that require unique client order
				// numbers, and only when a number has been entered.
				if (this.ReceivableAccountDR != null &&
					this.ReceivableAccountDR.HasUniqueClientOrderNo && !String.IsNullOrEmpty(this.upperCaseEdit_ClientOrderNo.Text))
				{
					this.checkUniqueClientOrderNo();
				}
				this.receivableAccountLookUp_ReceivableAccount.CheckAndDisplayInternalNotesAndCreditLimit();
			}
		}
		#endregion

		#region checkUniqueClientOrderNo
		/// <summary>
		/// Looks for other sales orders of the same account that use the same client order number,
		/// leaving out this order by its Oid. It only warns, listing the codes found; it does not
		/// block the save.
		/// </summary>
		private void checkUniqueClientOrderNo()
		{
			string clientOrderNo = this.upperCaseEdit_ClientOrderNo.Text;
			if (string.IsNullOrEmpty(clientOrderNo))
				return;
			if (this.ReceivableAccountDR == null)
				return;
			if (!this.ReceivableAccountDR.HasUniqueClientOrderNo)
				return;
			string sql = "SELECT Code FROM SalesOrder ";
			sql += " WHERE ReceivableAccount = " + this.ReceivableAccountDR.Oid;
			sql += " AND ClientOrderNo = '" + HelperString.SqlSafe(clientOrderNo) + "' ";
			sql += " AND Oid <> " + this.salesOrderDR.Oid;

			DataTable dt = cService.GetDataTableFromSql(sql);
			if (dt.Rows.Count > 0)
			{
				string str = "Client Order number must be unique. Already used on Sales Order(s)";
				foreach (DataRow dr in dt.Rows)
				{
					str += " " + HelperObject.ObjectToString(dr[0]);
				}
				MessageBox.Show(str);
			}
		}


		#endregion

		#region ClientOrderNo leave handler
		private void upperCaseEdit_ClientOrderNo_Leave_1(object sender,EventArgs e)
		{
			try
			{
				// Moving focus inside a Leave handler can raise Leave again. The flag stops that
				// re-entry, and finally clears it even when the check throws.
				if (this.alreadyInLeave == true)
					return;
				this.alreadyInLeave = true;

				this.checkUniqueClientOrderNo();
				if (this.ReceivableAccountDR != null)
				{
					// Accounts that require a sales order reference send the cursor straight to
					// the reference box.
					if (this.ReceivableAccountDR.SalesOrderReferenceRequired)
						this.nameEdit_ClientOrderReference.Focus();
					else if (this.ReceivableAccountDR.SalesOrderTakenByRequired)
					{
					}
				}
			}
			catch (Exception ee)
			{
				this.StatusStripText = ee.Message;
			}
			finally
			{
				this.alreadyInLeave = false;
			}
		}
		#endregion

		#region button_SaveAndNext_Click
		private void button_SaveAndEditNext_Click(object sender,EventArgs e)
		{
			try
			{
				this.confirmMargin();

				if (this.HandleAccept() == true)
				{
					this.FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
					this.Close();
					// The next-record callback runs after this form has closed. It gets null, and
					// only when the save succeeded.
					if (this.MoveNextAndEditHandler != null)
						this.MoveNextAndEditHandler(null);
				}
			}
			catch (Exception ee)
			{
				// Unlike the other confirm buttons, a failure here goes to the status strip rather
				// than a dialog.
				this.StatusStripText = ee.Message;
			}
		}
		#endregion

		#region button_Bought_Click
		private void button_Bought_Click(object sender,EventArgs e)
		{
			try
			{
				// Works on the highlighted grid line. A line with no stock Oid (0) is rejected
				// with a message instead of opening the history form.
				System.Data.DataRow dr = this.dataGridViewBase_Lines.GetHighlightedDataRowFromDataGridView();
				SalesOrderLineDR srdr = new SalesOrderLineDR(dr);
				int stockOid = srdr.Stock;
				if (stockOid == 0)
					throw new Exception("Stock details not entered.  Cannot display bought details");

				StockLastBoughtForm f = new StockLastBoughtForm(stockOid);

				f.ShowDialog();
			}
			catch (Exception ee)
			{
				this.StatusStripText = ee.Message;
			}
		}
		#endregion

		#region button_Sold_Click
		private void button_Sold_Click(object sender,EventArgs e)
		{
			try
			{
				System.Data.DataRow dr = this.dataGridViewBase_Lines.GetHighlightedDataRowFromDataGridView();
				SalesOrderLineDR srdr = new SalesOrderLineDR(dr);
				// Shows sales of the highlighted line's stock to this order's receivable account,
				// as a modal dialog.
				StockLastSoldForm f = new StockLastSoldForm(srdr.Stock, salesOrderDR.ReceivableAccount);
				f.StartPosition = FormStartPosition.CenterScreen;
				f.ShowDialog();
			}
			catch (Exception ee)
			{
				this.StatusStripText = ee.Message;
			}
		}
		#endregion

		#region button_ViewStock_Click
		private void button_ViewStock_Click(object sender,EventArgs e)
		{
			try
			{
				System.Data.DataRow dr = this.dataGridViewBase_Lines.GetHighlightedDataRowFromDataGridView();
				SalesOrderLineDR srdr = new SalesOrderLineDR(dr);
				int stock = srdr.Stock;

				StockService sService = ClientApplicationManager.Instance.Factory.GetStockService();
				// The stock editor opens non-modally under the same MDI parent, so this form stays
				// usable.
				DataSet stockDS = sService.GetStockDataSet(true, stock, true, true, true, true, true, true, true, true);

				StockEdit f = new StockEdit();
				f.MdiParent = this.MdiParent;
				f.DataSet = stockDS;
				f.Show();

			}
			catch (Exception ee)
			{
				this.StatusStripText = ee.Message;
			}
		}
		#endregion

		#region button_HoldOnOff_Click
		private void button_HoldOnOff_Click(object sender,EventArgs e)
		{
			try
			{
				// Wait means the order is on hold, so the button toggles between Wait and a
				// release state.
				if (this.salesOrderDR.InvoiceCreateTime == enumReceivableAccountInvoiceCreateTime.Wait)
				{
					// Taking off hold
					// Check all lines are okay
					foreach (DataRow dr in this.DataSet.Tables["SalesOrderLine"].Rows)
					{
						if (dr.RowState != DataRowState.Deleted)
						{
							SalesOrderLineDR lndr = new SalesOrderLineDR(dr);
							// Before a release, every live line with a quantity is checked. A
							// non-stocked or miscellaneous stock line with a zero price blocks the
							// release, and the message is shown by the catch below.
							if (lndr.StockStockControl == enumStockControl.NonStocked &&
								lndr.Price == 0 && lndr.Quantity != 0)
							{
								throw new Exception("This sales order has non stocked items with no Price.  It may not be taken off Hold until this is corrected");
							}
							if (HelperObject.ObjectToBool(lndr.Row["StockIsMiscStock"]) &&
								lndr.Price == 0 && lndr.Quantity != 0)
							{
								throw new Exception("This sales order has miscellaneous stock items with no Price.  It may not be taken off Hold until this is corrected");
							}
						}
					}
					if (this.salesOrderDR.ReceivableAccount != 0)
					{
						// Okay any cash sale here?
						this.CheckAndLoadReceivableAccountDR();
						// Cash-sale accounts cannot be released from here at all.
						if (this.ReceivableAccountDR.CashSaleAccount)
						{
							throw new Exception("Cannot take a Cash Sales Order off hold.  If paying for this cash sale use the 'Cash Sale Payment Details' tab");
						}
						// reconstitute original status
						this.salesOrderDR.InvoiceCreateTime = this.ReceivableAccountDR.InvoiceCreateTime;
						// The order takes back the account's own invoice-create time. If the
						// account itself is set to Wait, Normal is used instead, so this path
						// always leaves the hold.
						if (this.salesOrderDR.InvoiceCreateTime == enumReceivableAccountInvoiceCreateTime.Wait)
						{
							this.salesOrderDR.InvoiceCreateTime = enumReceivableAccountInvoiceCreateTime.Normal;
						}
					}
					else
					{
						this.salesOrderDR.InvoiceCreateTime = enumReceivableAccountInvoiceCreateTime.Normal;
					}
				}
				else
				{
					// Placing on hold
					this.salesOrderDR.InvoiceCreateTime = enumReceivableAccountInvoiceCreateTime.Wait;
				}
				// The combo is updated by hand so the display follows the new value straight away.
				this.baseCombo_InvoiceCreateTime1.SelectedValue = this.salesOrderDR.InvoiceCreateTime;
			}
			catch (Exception ee)
			{
				BaseForm.DisplayException(ee);
			}
		}
		#endregion

		#region CheckIsRequiredInvoiceDateWithinCurrentMonth
		/// <summary>
		/// DateTime.MinValue means no date was entered and is accepted. Any other date must fall
		/// between the start of the month ending at the manager's MonthEndingDate and that ending
		/// date, both ends included. Otherwise focus moves to the date box and the exception
		/// carries both dates.
		/// </summary>
		private void CheckIsRequiredInvoiceDateWithinCurrentMonth(DateTime requiredInvoiceDate)
		{
			if (requiredInvoiceDate != DateTime.MinValue)
			{
				DateTime endMonth = ClientApplicationManager.Instance.ReceivableManagerDR.MonthEndingDate;
				DateTime beginMonth = HelperDate.GetMonthBeginDate(endMonth);
				if (requiredInvoiceDate < beginMonth || requiredInvoiceDate > endMonth)
				{
					this.dateEdit1.Focus();
					throw new Exception("Required Invoice Date " + requiredInvoiceDate.ToString("ddMMMyy") + " must be in current Receivable Month ending on " + endMonth.ToString("ddMMMyy"));
				}
			}
		}

		#endregion

		/// <summary>
		/// Gives an early status-strip warning on leaving the date box. The same check throws again
		/// in HandleAccept, which is what stops the save.
		/// </summary>
		private void dateEdit1_Leave(object sender,EventArgs e)
		{
			try
			{
				DateTime requiredInvoiceDate = this.dateEdit1.DateTimeValue;
				if (requiredInvoiceDate != DateTime.MinValue)
				{
					this.CheckIsRequiredInvoiceDateWithinCurrentMonth(requiredInvoiceDate);
				}
			}
			catch (Exception ee)
			{
				this.StatusStripText = ee.Message;
			}
		}

		#region Data-------()

		/// <summary>
		/// Each form gets its service objects from the application factory when it is constructed.
		/// They are field initialisers, so they exist before the constructor body and Load run.
		/// </summary>
		private CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
		private StockService sService = ClientApplicationManager.Instance.Factory.GetStockService();
		private AccountService aService = ClientApplicationManager.Instance.Factory.GetAccountService();
		private ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
		private PayableService pService = ClientApplicationManager.Instance.Factory.GetPayableService();

		// Public Fields
		public DataSet DataSet;
		/// <summary>
		/// Invoked with null after a successful save-and-next, once this form has closed.
		/// </summary>
		public Callback MoveNextAndEditHandler = null;

		// Private Fields
		private SalesOrderDR salesOrderDR;
		private ReceivableManagerDR receivableManagerDR;
		/// <summary>
		/// Starts at MinValue so that the first check always counts as stale. The leave handler
		/// resets it to MinValue to force a refetch.
		/// </summary>
		private DateTime LastAccountReload = DateTime.MinValue;
		private BranchDR BranchDR = null;
		private ReceivableAccountDR ReceivableAccountDR = null;

		/// <summary>
		/// Re-entry guard for the client order number leave handler.
		/// </summary>
		private bool alreadyInLeave = false;
		#endregion
	}
}
