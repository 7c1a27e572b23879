using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	public partial class SalesOrderEdit : Veldazo.BaseEditForm
	{
		private void button_PrintPickList_Click_1(object sender, System.EventArgs e)
		{
	
			try
			{
				// Don't set focus on buttons for this module - it can cause DataRow State exceptions because the focus
				// could change prior to accepting data and then due to the blocking nature / threads of client, the 
				// validation event can fire after the GUI has changed - and hence no datarows
				// Client is intended to be used with the mouse

				bindingSource_SalesOrder.EndEdit();
				bindingSource_SalesOrderLines.EndEdit();

				// Saved first so the report, which loads by Oid, prints what is on screen.
				this.SaveSalesOrderAndResetDataSources(false);

				Veldazo.Report.SalesOrderPickListReport rdl = new Veldazo.Report.SalesOrderPickListReport();

				// We could use a global dataset except that we don't know whether the global one will be valid
				// without checks (is there a row of the right Oid (if there is a presence of the extra logic))
				// Hence using the dr for the row we want
				rdl.Init(this.salesOrderDR.Oid);
				rdl.Print();
				// The form closes only after printing succeeds. An exception leaves it open.
				this.FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
				this.Close();
			}
			catch (Exception ex)
			{
				DisplayException(ex);
			}
		}

		private void button_PreviewInvoice_Click_1(object sender, System.EventArgs e)
		{
			try
			{
				List<int> oids = new List<int>();
				// Only selected rows are previewed. With none selected, nothing is shown.
				foreach (DataGridViewRow rw in this.dataGridViewBase_Invoices.SelectedRows)
				{
					oids.Add(HelperObject.ObjectToInt(((DataRowView)rw.DataBoundItem).Row["InvoiceOid"]));
				}
				if (oids.Count > 0)
				{
					Veldazo.Report.ReceivableInvoiceReport rdl = new Veldazo.Report.ReceivableInvoiceReport();
					rdl.Init(oids, false, "");
					rdl.ShowPreview();
				}
			}
			catch (Exception ex)
			{
				DisplayException(ex);
			}
		}
		
		private void button_SavePrintConsolidatePackingSlipCreateInvoice_Click_1(object sender, System.EventArgs e)
		{
			ReceivableService rService	= ClientApplicationManager.Instance.Factory.GetReceivableService();
			CommonService cService	= ClientApplicationManager.Instance.Factory.GetCommonService();

			this.bindingSource_SalesOrder.EndEdit();
			this.bindingSource_SalesOrderLines.EndEdit();
			// Don't set focus on buttons for this module - it can cause DataRow State exceptions because the focus
			// could change prior to accepting data and then due to the blocking nature / threads of client, the 
			// validation event can fire after the GUI has changed - and hence no datarows
			// Client is intended to be used with the mouse

			try
			{
				// These checks run before the save, so a failure leaves the order unsaved and the
				// form open.
				SalesOrderDR orderDR = new SalesOrderDR(this.DataSet);
				if (orderDR.ReceivableAccount == 0)
					throw new Exception("Receivable account not entered");
				CheckAndLoadReceivableAccountDR();
				if (this.ReceivableAccountDR.CashSaleAccount)
					throw new Exception("Cannot invoice cash sale account.  Make sure client pays for goods via the 'Cash Sale Payment Details' tab");
				if (orderDR.MarginStatus == enumSalesOrderMarginStatus.NotSet)
					throw new Exception("Margin has not been approved");
				if (orderDR.InvoiceCreateTime == enumReceivableAccountInvoiceCreateTime.HoldSalesOrder)
					throw new Exception("Cannot invoice a held sales order.  Make sure this is taken off hold before continuing");

				// Needs to check before continuing as can be affected by intermediate decisions which may not be obvious to the user
				CheckIsAccountStoppedAndNewPositivePackingSlipLines();

				SaveSalesOrderAndResetDataSources(false);


				// Built from the DataSet as it stands after the save, because the save resets the
				// data sources.
				SalesOrderDR orderDRSaved = new SalesOrderDR(this.DataSet);
				// Creates packing slips but suspects that this actually flags the sales order lines as not having packing slips
				rService.SalesOrderCreatePackingSlipsIfRequired(DataSet, true);

				// Only packing slips with no invoice are picked up, including any left from
				// earlier saves. The Oid is an int, so it is appended as the parameter value.
				string s = @"EXEC sp_executesql N'SELECT * FROM PackingSlip WHERE ReceivableInvoice is null AND SalesOrder = @Oid',N'@Oid int', "
					+ orderDRSaved.Oid;
				DataSet dsPS = cService.GetDataSetFromSql(s);
				List<int> psOids = new List<int>();

				DataTable dt = dsPS.Tables[0];
				// With no uninvoiced packing slips, nothing is printed or invoiced. The handler
				// still runs AcceptHandler and closes the form.
				if (dt.Rows.Count > 0)
				{
					PackingSlipDR psDR;
					foreach (DataRow dr in dt.Rows)
					{
						psDR = new PackingSlipDR(dr);
						psOids.Add(psDR.Oid);
					}
					Veldazo.Report.PackingSlipReport rdl = new Veldazo.Report.PackingSlipReport();
					rdl.Init(psOids, false, "", false, false);
					rdl.Print();

					// Invoices every outstanding packing slip of the order, dated today.
					rService.SalesOrderInvoiceOutstandingPackingSlips(orderDRSaved.Oid, null, 0, System.DateTime.Today);
				}

				if (this.AcceptHandler != null)
					this.AcceptHandler(this.DataSet);

				this.FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
				this.Close();
			}
			catch (Exception ex)
			{
				// Errors go to the status strip, not a dialog, and the form stays open.
				this.StatusStripText = ex.Message;
			}

		}

		private void button_AddStock_Click_1(object sender, System.EventArgs e)
		{
			// Don't set focus on buttons for this module - it can cause DataRow State exceptions because the focus
			// could change prior to accepting data and then due to the blocking nature / threads of client, the 
			// validation event can fire after the GUI has changed - and hence no datarows
			// Client is intended to be used with the mouse

			lastActionTime = System.DateTime.Now;
			// Override default enter for this extra button
			this.AcceptButton = this.button_AddStock;
			
			try
			{
				// Lines need an account first. Focus moves to the account lookup before the error
				// is shown.
				if(this.salesOrderDR.ReceivableAccount == 0)
				{
					this.receivableAccountLookUp_ReceivableAccount.Focus();
					throw new Exception("Receivable Account must be set up before adding lines");
				}

				HandleAddSalesOrderLine();
			}
			catch(Exception ex)
			{
				DisplayException(ex);
			}

		}

		private void dataGridViewBase_Lines_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)

		{
			if (e == null)
				return;
			// A null value leaves the cell style untouched.
			if (e.Value == null)
				// Needs to return before colouring the background - or the value will be left from the previous row
				// - which will be problematic
				return;

			if (this.dataGridViewBase_Lines.Columns[e.ColumnIndex].Name == "colWarningMessage"
				&& e.Value.ToString() == "Supply required")
				e.CellStyle.BackColor = System.Drawing.Color.Red;

			// Any non-zero back order, negative included, shows red.
			if (e.ColumnIndex == this.colBackOrder.Index)
			{
				decimal v = HelperObject.ObjectToDecimal(e.Value);
				if (v != 0)
				{
					e.CellStyle.BackColor = System.Drawing.Color.Red;
				}
			}


		}

		private void dataGridViewBase_Lines_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{

			// Needs to check for datetype (so user has to be careful with delete and pasting data which isnt the right type)
			// We check the data here before going any further

			if (e.RowIndex >= 0)
			{
				List<int> chk = new List<int>();
				chk.Add(this.colDeliveredToday.Index);
				chk.Add(this.colOrdered.Index);
				chk.Add(this.colPrice.Index);
				chk.Add(this.colDiscountPercent.Index);
				chk.Add(this.colCostPrice.Index);

				if (chk.Contains(e.ColumnIndex))
				{
					try
					{
						// A blank cell fails decimal.Parse as well. A numeric column cannot be
						// cleared, and cancelling keeps the user in the cell.
						decimal.Parse((string)e.FormattedValue);
					}
					catch
					{
						e.Cancel = true;
						MessageBox.Show("You have entered an invalid value. Value must be a decimal.");
						return;
					}
				}
			
				if (e.ColumnIndex == this.colDeliveredToday.Index)
				{
					DataGridViewTextBoxCell c = this.dataGridViewBase_Lines[e.ColumnIndex, e.RowIndex] as DataGridViewTextBoxCell;

					// d is the cell value before this edit, so diff is the change the user made.
					decimal d = HelperObject.ObjectToDecimal(c.Value);
					decimal nd = HelperObject.ObjectToDecimal(e.FormattedValue);
					nd = decimal.Round(nd, ClientApplicationManager.Instance.QuantityDecimalPlaces);
					decimal diff = nd - d;

					DataGridViewRow r = this.dataGridViewBase_Lines.CurrentRow;
					DataRowView v = (DataRowView)r.DataBoundItem;
					DataRow row = v.Row;
					SalesOrderLineDR sl = new SalesOrderLineDR(row);
					sl.DeliveredToday = nd;


					// Raising DeliveredToday past what is left raises Quantity to match. For
					// example, Quantity 10, Supplied 4, DeliveredToday 0 to 8 gives Quantity 12
					// and NotYetSupplied 0.
					if (diff > 0 && ((sl.SuppliedQuantity + sl.DeliveredToday) > sl.Quantity))
						sl.Quantity = sl.SuppliedQuantity + sl.DeliveredToday;

					// Lowering DeliveredToday shrinks Quantity by the same amount, floored at
					// zero. For example, Quantity 12, Supplied 4, DeliveredToday 8 to 2 gives
					// Quantity 6 and NotYetSupplied 0.
					if (diff < 0 && ((sl.SuppliedQuantity + sl.DeliveredToday) < sl.Quantity))
					{
						decimal n = sl.Quantity + diff;
						if (n < 0) n = 0;
						sl.Quantity = n;
					}
					sl.NotYetSuppliedQuantity = sl.Quantity - sl.SuppliedQuantity - sl.DeliveredToday;

					sl.SetMargin();
					// Need to do full redisplay in case margin status / packing slip must be fully picked status has changed
					redisplaySalesOrderTotals();
				}


				if (e.ColumnIndex == this.colOrdered.Index)
				{
					decimal nd = HelperObject.ObjectToDecimal(e.FormattedValue);
					nd = decimal.Round(nd, ClientApplicationManager.Instance.QuantityDecimalPlaces);

					DataGridViewRow r = this.dataGridViewBase_Lines.CurrentRow;
					DataRowView v = (DataRowView)r.DataBoundItem;
					DataRow row = v.Row;
					SalesOrderLineDR sl = new SalesOrderLineDR(row);
					sl.Quantity = nd;
					sl.NotYetSuppliedQuantity = sl.Quantity - sl.SuppliedQuantity - sl.DeliveredToday;

					sl.SetMargin();
					// Need to do full redisplay in case margin has changed
					redisplaySalesOrderTotals();
				}

				if (e.ColumnIndex == this.colPrice.Index)
				{
					decimal nd = HelperObject.ObjectToDecimal(e.FormattedValue);
					nd = decimal.Round(nd, ClientApplicationManager.Instance.PriceDecimalPlaces);

					DataGridViewRow r = this.dataGridViewBase_Lines.CurrentRow;
					DataRowView v = (DataRowView)r.DataBoundItem;
					DataRow row = v.Row;
					SalesOrderLineDR sl = new SalesOrderLineDR(row);
					bool okToSet = true;
					// Once any of the line is invoiced, price, discount and cost price are never
					// applied here. The margin and totals are left as they were.
					if (sl.SomeInvoiced)
					{
						sl.Price = sl.Price;
						e.Cancel = true;
						this.dataGridViewBase_Lines.CancelEdit();
						this.StatusStripText = "Some Invoiced - Price may not be changed";
						okToSet = false;
					}

					// Below-cost and low-margin are separate prompts. Cancelling the first sets
					// okToSet false, so the second is never shown. Accepting both applies the
					// change.
					if (okToSet && this.receivableManagerDR.CheckForSellingBelowCost)
					{
						// This uses the new price with the line's existing discount. The discount
						// column does the reverse: existing price with the new discount.
						decimal discPrice = HelperMath.GetDiscountedPrice(nd, sl.DiscountPercent);
						if (discPrice < sl.CostPriceMarginReport)
						{
							// May be cancel is false and we are accepting the change
							DialogResult r1 = MessageBox.Show("Discounted Price " + discPrice.ToString("n2") + " Selling Below Cost " + sl.CostPriceMarginReport.ToString("n2"),
								"WARNING", MessageBoxButtons.OKCancel,
								MessageBoxIcon.Warning,
								MessageBoxDefaultButton.Button1);
							if (r1 == DialogResult.Cancel)
							{
								sl.Price = sl.Price;
								okToSet = false;
							}
						}
					}
					// A zero LowMarginThreshold turns the margin warning off.
					if (okToSet && stockAndNationalStockLineHelper.LowMarginThreshold != 0)
					{
						decimal discPrice = HelperMath.GetDiscountedPrice(nd, sl.DiscountPercent);
						decimal marg = HelperMath.Margin(discPrice, sl.CostPriceMarginReport);
						if (marg < stockAndNationalStockLineHelper.LowMarginThreshold)
						{
							DialogResult r2 = MessageBox.Show("Discounted Price " + discPrice.ToString("n2") + " Selling Below normal Margin " + stockAndNationalStockLineHelper.LowMarginThreshold.ToString("n2"),
								"WARNING", MessageBoxButtons.OKCancel,
								MessageBoxIcon.Warning,
								MessageBoxDefaultButton.Button1);
							if (r2 == DialogResult.Cancel)
							{
								sl.Price = sl.Price;
								okToSet = false;
							}
						}
					}

					if (okToSet)
					{
						sl.Price = nd;

						sl.SetMargin();
						// Need to do full redisplay in case margin has changed
						redisplaySalesOrderTotals();
					}
				
				}

				if (e.ColumnIndex == this.colDiscountPercent.Index)
				{
					decimal nd = HelperObject.ObjectToDecimal(e.FormattedValue);
					// Discount is kept to 2 places and must lie within -100 to 100 inclusive.
					nd = decimal.Round(nd, 2);

					DataGridViewRow r = this.dataGridViewBase_Lines.CurrentRow;
					DataRowView v = (DataRowView)r.DataBoundItem;
					DataRow row = v.Row;
					SalesOrderLineDR sl = new SalesOrderLineDR(row);

					bool okToSet = true;
					if (sl.SomeInvoiced)
					{
						sl.DiscountPercent = sl.DiscountPercent;
						e.Cancel = true;
						this.dataGridViewBase_Lines.CancelEdit();
						this.StatusStripText = "Some Invoiced - Discount may not be changed";
						okToSet = false;
					}

					if (okToSet &&
						(nd > 100 || nd < -100))
					{
						sl.DiscountPercent = sl.DiscountPercent;
						this.StatusStripText = "Discount " + nd.ToString("n1") + " must not exceed 100";
						okToSet = false;
					}

					if (okToSet && this.receivableManagerDR.CheckForSellingBelowCost)
					{
						decimal discPrice = HelperMath.GetDiscountedPrice(sl.Price, nd);
						if (discPrice < sl.CostPriceMarginReport)
						{
							// May be cancel is false and we are accepting the change
							DialogResult r1 = MessageBox.Show("Discounted Price " + discPrice.ToString("n2") + " Selling Below Cost " + sl.CostPriceMarginReport.ToString("n2"),
								"WARNING", MessageBoxButtons.OKCancel,
								MessageBoxIcon.Warning,
								MessageBoxDefaultButton.Button1);
							if (r1 == DialogResult.Cancel)
							{
								sl.DiscountPercent = sl.DiscountPercent;
								okToSet = false;
							}
						}
					}
					if (okToSet && stockAndNationalStockLineHelper.LowMarginThreshold != 0)
					{
						decimal discPrice = HelperMath.GetDiscountedPrice(sl.Price, nd);
						decimal marg = HelperMath.Margin(discPrice, sl.CostPriceMarginReport);
						if (marg < stockAndNationalStockLineHelper.LowMarginThreshold)
						{
							DialogResult r2 = MessageBox.Show("Discounted Price " + discPrice.ToString("n2") + " Selling Below normal Margin " + stockAndNationalStockLineHelper.LowMarginThreshold.ToString("n2"),
								"WARNING", MessageBoxButtons.OKCancel,
								MessageBoxIcon.Warning,
								MessageBoxDefaultButton.Button1);
							if (r2 == DialogResult.Cancel)
							{
								sl.DiscountPercent = sl.DiscountPercent;
								okToSet = false;
							}
						}
					}

					if (okToSet)
					{
						sl.DiscountPercent = nd;

						sl.SetMargin();
						// Need to do full redisplay in case margin has changed
						redisplaySalesOrderTotals();
					}
				}

				if (e.ColumnIndex == this.colCostPrice.Index)
				{
					decimal nd = HelperObject.ObjectToDecimal(e.FormattedValue);
					nd = decimal.Round(nd, ClientApplicationManager.Instance.PriceDecimalPlaces);

					DataGridViewRow r = this.dataGridViewBase_Lines.CurrentRow;
					DataRowView v = (DataRowView)r.DataBoundItem;
					DataRow row = v.Row;
					SalesOrderLineDR sl = new SalesOrderLineDR(row);
					bool okToSet = true;
					if (sl.SomeInvoiced)
					{
						sl.CostPriceMarginReport = sl.CostPriceMarginReport;
						okToSet = false;
						this.StatusStripText = "Some Invoiced - Cost Price may not be changed";

					}
				
					// This compares the line's current discounted price against the new cost. The
					// price and discount themselves are not changed by a cost edit.
					if (okToSet && this.receivableManagerDR.CheckForSellingBelowCost && sl.DiscountedPrice < nd)
					{
						DialogResult r1 = MessageBox.Show("Discounted Price " + sl.DiscountedPrice.ToString("n2") + " Selling Below Cost " + nd.ToString("n2"),
							"WARNING", MessageBoxButtons.OKCancel,
							MessageBoxIcon.Warning,
							MessageBoxDefaultButton.Button1);
						if (r1 == DialogResult.Cancel)
						{
							sl.CostPriceMarginReport = sl.CostPriceMarginReport;
							okToSet = false;
						}
					}

					if (okToSet && stockAndNationalStockLineHelper.LowMarginThreshold != 0)
					{
						decimal marg = HelperMath.Margin(sl.DiscountedPrice, nd);
						if (marg < stockAndNationalStockLineHelper.LowMarginThreshold)
						{
							DialogResult r2 = MessageBox.Show("Discounted Price " + sl.DiscountedPrice.ToString("n2") + " Selling Below normal Margin " + stockAndNationalStockLineHelper.LowMarginThreshold.ToString("n2"),
								"WARNING", MessageBoxButtons.OKCancel,
								MessageBoxIcon.Warning,
								MessageBoxDefaultButton.Button1);
							if (r2 == DialogResult.Cancel)
							{
								sl.CostPriceMarginReport = sl.CostPriceMarginReport;
								okToSet = false;
							}
						}
					}

					if (okToSet)
					{
						sl.CostPriceMarginReport = nd;
						sl.SetMargin();

						// Need to do full redisplay in case margin has changed
						redisplaySalesOrderTotals();
					}
				}


			}
		
		}

		private void button_SavePrintInvoiceRecordReceipt_Click_1(object sender, System.EventArgs e)

		{
			ReceivableService rService	= ClientApplicationManager.Instance.Factory.GetReceivableService();
			CommonService cService	= ClientApplicationManager.Instance.Factory.GetCommonService();

			this.bindingSource_SalesOrder.EndEdit();
			this.bindingSource_SalesOrderLines.EndEdit();
			// Sort order is set before any check, so it applies even when a check below fails.
			this.SetSortOrderOnExistingOrder();
			// Don't set focus on buttons for this module - it can cause DataRow State exceptions because the focus
			// could change prior to accepting data and then due to the blocking nature / threads of client, the 
			// validation event can fire after the GUI has changed - and hence no datarows
			// Client is intended to be used with the mouse

			try
			{
				// The receipts record the order's packing slip staff, so this must be entered
				// first.
				if (this.staffLookup_PackingSlipStaff.IntValue == 0)
					throw new Exception("Packing Slip Staff has not been entered");

				int userOid = ClientApplicationManager.Instance.UserOid;

				int invoiceAccountToUse = this.salesOrderDR.OverrideBillToReceivableAccount;

				if (salesOrderDR.ReceivableAccount == 0)
					throw new Exception("Account has not been entered");

				DataSet ds = rService.GetReceivableAccountDataSet(false, salesOrderDR.ReceivableAccount, false, false);
				this.ReceivableAccountDR = new ReceivableAccountDR(ds);
				// Needed to calculate extended days 
				ReceivableAccountTypeDR accountTypeDR = new ReceivableAccountTypeDR(ds.Tables["ReceivableAccountType"].Rows[0]);
				
				
				// If no OverrideBillToReceivableAccount for this sales order then
				// If no BillToReceivableAccount for the account set then
				// Invoice and email to 'this' account
				if (invoiceAccountToUse == 0)
					invoiceAccountToUse = this.ReceivableAccountDR.BillToReceivableAccount;
				if (invoiceAccountToUse == 0)
					invoiceAccountToUse = salesOrderDR.ReceivableAccount;

				// Get account for receipting of the invoice we are about to create.  Even if the invoice is a 'send to'
				// account, the receipt itself must be made against the account the products are being sent to
				ds = rService.GetReceivableAccountDataSet(false, salesOrderDR.ReceivableAccount, false, false);
				// This is the order's own account, not the bill-to account. Receipts and the
				// cash-sale check below both use it.
				ReceivableAccountDR invAccountDR = new ReceivableAccountDR(ds);

				// A non-cash account is allowed only when the receivable manager permits cash
				// sales on such accounts.
				if (this.receivableManagerDR.AllowCashSalesOnNonCashAccount == false && invAccountDR.CashSaleAccount == false)
					throw new Exception("Account is not a cash sales account");


				enumPaymentMethod primaryPaymentMethod = (enumPaymentMethod)this.baseCombo_CashSalePaymentMethod.SelectedValue;
				// Unknown is rejected here. NotSet gets past this check but may not carry a
				// secondary amount.
				if (primaryPaymentMethod == enumPaymentMethod.Unknown)
					throw new Exception("A payment method must be entered");

				decimal cashSaleInvoiceTotal = moneyEdit_CashSaleAdjustedInvoiceTotal.DecimalValue;

				decimal secondaryReceipt = moneyEdit_SecondaryPaymentAmount.DecimalValue;

				// From here on cashSaleInvoiceTotal is the primary receipt only. For example, a
				// 50.00 total with 20.00 secondary leaves 30.00 to receipt by the primary method.
				cashSaleInvoiceTotal -= secondaryReceipt;

				// This should normally not be an issue - but the presence of an edit to compel it - forces it in case
				// -  values do something 'silly'
				if(cashSaleInvoiceTotal == 0 && moneyEdit_CashSaleAdjustedInvoiceTotal.DecimalValue != 0)
					throw new Exception("Primary receipt amount has not been entered");

				// Not valid - this would indicate a bug
				if(secondaryReceipt < 0)
					throw new Exception("Secondary receipt amount cannot be negative");

				// Protect against the method being not set - but a secondary value entered
				if(primaryPaymentMethod == enumPaymentMethod.NotSet && secondaryReceipt != 0)
					throw new Exception("Secondary receipt amount cannot be entered");

				// Change must not be negative, which means tendered must cover the primary amount.
				if(this.moneyEdit_ChangeAmount.DecimalValue < 0)
					throw new Exception("Cannot have cash change as negative amount");
			
				if (primaryPaymentMethod == enumPaymentMethod.Cheque)
				{
					if (this.upperCaseEdit_ChequeBank.Text == "")
					{
						this.upperCaseEdit_ChequeBank.Focus();
						throw new Exception("Bank must be entered for a cheque");
					}
					if (this.upperCaseEdit_ChequeDrawer.Text == "")	
					{
						this.upperCaseEdit_ChequeDrawer.Focus();
						throw new Exception("Drawer (name on cheque) must be entered for a cheque");
					}
				}

				// This will set it on the current DataSet
				SalesOrderDR.SetAllStatusDetails(this.DataSet, receivableManagerDR, this.ReceivableAccountDR, accountTypeDR);
				if (salesOrderDR.MarginStatus == enumSalesOrderMarginStatus.NotSet)
					throw new Exception("Sales Order has not been approved.  Invoice will not be created");

				// Check secondary receipt stuff
				enumPaymentMethod secondaryPaymentMethod = (enumPaymentMethod)this.baseCombo_CashSaleSecondaryPaymentMethod.SelectedValue;

				// The secondary method is checked only when there is a secondary amount. Cheque is
				// barred because the secondary receipt carries no bank or drawer details.
				if (secondaryReceipt > 0)
				{
					bool valid = true;	// true unless proved otherwise
					if (secondaryPaymentMethod == enumPaymentMethod.Cheque)
						valid = false;
					if (secondaryPaymentMethod == enumPaymentMethod.Unknown)
						// There are potential issues with displayed value not been set correctly.  Do this extra check
						// prior to saving
						valid = false;
					if (!valid)
						throw new Exception("Secondary receipt method cannot be Cheque, Unknown");
				}

			
				// Set primary description
				string descr = "Paid by " + HelperString.ExplodePascalCaseString(primaryPaymentMethod.ToString()) + 
					" Amount " + cashSaleInvoiceTotal.ToString("n2");

				// Add on secondary if required
				if (secondaryReceipt != 0)
					descr += " (Plus " + HelperString.ExplodePascalCaseString(secondaryPaymentMethod.ToString()) + 
						" Amount " + secondaryReceipt.ToString("n2") + ")";

				// Set before the save below so the text is stored with the order.
				this.salesOrderDR.LastCashSalePaymentDetails = descr;

				// This locks in any differences between editable data and internals and deals with maxLines constraints
				// and updates datagrid
				this.bindingSource_SalesOrder.EndEdit();
				// Need to save here so that allocated (dist has been applied) else will have problems creating invoice as
				// quantity is not allocated yet
				// We then save again to lock in date associated with invoice stuff
				this.SaveSalesOrderAndResetDataSources(true);


				ArrayList packingSlipOids = rService.SalesOrderCreatePackingSlipsIfRequired(DataSet, true);

				// This is the difference between the adjusted and the expected total. For example,
				// expected 12.34 with cash adjusted to 12.30 gives -0.04. It is zero when the two
				// edits hold the same value.
				decimal totalRounding = moneyEdit_CashSaleAdjustedInvoiceTotal.DecimalValue - moneyEdit_ExpectedInvoiceTotal.DecimalValue;

				ArrayList outstandInvOids = rService.SalesOrderInvoiceOutstandingPackingSlips(salesOrderDR.Oid, descr, totalRounding, System.DateTime.Today);

				int accountTransact = 0;

				// The lounge doesn't need to be efficient as the data rows will be the only ones around
				if (outstandInvOids.Count > 0)
				{
					// If the first invoice Oid is zero and a second exists, the second is used.
					// With no invoices, accountTransact stays 0 for the receipts.
					int invoiceOid = (int)outstandInvOids[0];
					if (invoiceOid == 0 && outstandInvOids.Count > 1)
						invoiceOid = (int)outstandInvOids[1];
					
					DataSet dsTemp = cService.GetDataSetFromSql(@"EXEC sp_executesql N'SELECT * FROM ReceivableInvoice WHERE Oid = @Oid',N'@Oid int'," 
						+ invoiceOid);
					ReceivableInvoiceDR riDR = new ReceivableInvoiceDR(dsTemp);
					accountTransact = riDR.AccountTransaction;
				}

				// The primary receipt takes the cheque details. CheckAndCreateReceipt skips a zero
				// amount, so a zero total makes no receipt.
				CheckAndCreateReceipt(invAccountDR, this.salesOrderDR.Branch, cashSaleInvoiceTotal,
					accountTransact, primaryPaymentMethod, this.upperCaseEdit_ChequeBank.Text,
					this.upperCaseEdit_ChequeBranch.Text, this.upperCaseEdit_ChequeDrawer.Text);

				if (secondaryReceipt != 0)
					CheckAndCreateReceipt(invAccountDR, this.salesOrderDR.Branch, secondaryReceipt,
						accountTransact, secondaryPaymentMethod, "", "", "");


				// doesnt do one for a single
				PrintOrSendPackingSlipsIfRequired(packingSlipOids);
				PrintOrSendInvoicesIfRequired(outstandInvOids);

				if (this.AcceptHandler != null)
					this.AcceptHandler(this.DataSet);

				this.FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
				this.Close();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}

		}

		/// <summary>
		/// Builds one till receipt against the given account and account transaction and saves it.
		/// A zero amount returns without creating anything.
		/// </summary>
		private void CheckAndCreateReceipt(ReceivableAccountDR receivableAccountDR, int branchOid, decimal amount,
			int accountTransactionOid, enumPaymentMethod paymentMethod, string chequeBank,
			string chequeBranch, string chequeDrawer)
		{
			CashBookService cbService = ClientApplicationManager.Instance.Factory.GetCashBookService();
			AccountService aService	= ClientApplicationManager.Instance.Factory.GetAccountService();

			if (amount == 0)
				return;


			// This is almost definitely unnecessary because we can set part way through an accountTransaction
			DataSet dsAccount = aService.GetAccountDataSet(receivableAccountDR.Oid);
			AccountTypeDR accountTypeDR	= new AccountTypeDR(dsAccount.Tables["AccountType"].Rows[0]);
			AccountTypeGroupDR atgDR = new AccountTypeGroupDR(dsAccount.Tables["AccountTypeGroup"].Rows[0]);

			DataSet ds = CashBookTillReceiptDR.ConstructDataSet();

			CashBookTillReceiptDR cbreDR = new CashBookTillReceiptDR(ds);
			// If we don't have branch stuff via system manager then Account.Branch wouldnt matter except
			// if the user is forced to that branch

			// !important - must use the receipt account, not the bill to account as there may be products on the invoice
			// going to a 'ship to' address which would have a different account - but the receipt needs to be against
			// THIS account - not the ship to one
			cbreDR.Account = receivableAccountDR.Oid;
			cbreDR.AccountTransaction = accountTransactionOid;
			cbreDR.Amount = amount;
			cbreDR.Branch = branchOid;
			// This will always be filled in because this is only called if amount != 0
			cbreDR.CashBookBankAccount = atgDR.DefaultCashBookBankAccount;
			cbreDR.ChequeBank = chequeBank;
			cbreDR.ChequeBranch = chequeBranch;
			cbreDR.ChequeDrawer = chequeDrawer;
			cbreDR.EnteredDateTime = System.DateTime.Now;
			cbreDR.PaymentMethod = paymentMethod;
			cbreDR.ReceiptDate = System.DateTime.Today;
			// The staff is taken from the order. The save-and-receipt handler refuses to continue
			// until the packing slip staff lookup is entered.
			cbreDR.EnteredByStaff = this.salesOrderDR.ThisPackingSlipStaff;

			cbService.SetCashBookTillReceiptDataSet(ds);
		}

		private void baseCombo_CashSalePaymentMethod_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.DataSet != null)
			{
				// Every method change resets tendered and change to zero and recomputes the
				// totals. Tendered is editable only for Cash.
				recalculateAndDisplayAmounts();

				enumPaymentMethod pm = (enumPaymentMethod)this.baseCombo_CashSalePaymentMethod.SelectedValue;
				if (pm == enumPaymentMethod.Cash)
					moneyEdit_AmountTendered.Focus();
				if (pm == enumPaymentMethod.Cheque)
					upperCaseEdit_ChequeBank.Focus();
			}
		}

		private void recalculateAndDisplayAmounts()
		{
			// Need this in addition to the field vaue to help minitor primary changes
			enumPaymentMethod pm = (enumPaymentMethod)this.baseCombo_CashSalePaymentMethod.SelectedValue;

			this.moneyEdit_AmountTendered.DecimalValue = 0;
			this.moneyEdit_AmountTendered.ReadOnly = true;
			this.moneyEdit_ChangeAmount.DecimalValue = 0;

			decimal expInvTotal = ExpectedCashSaleTotal();
			// This is needed for cash changes or card changes which are displayed at the same time
			this.moneyEdit_CashSaleAdjustedInvoiceTotal.DecimalValue = expInvTotal;
			// The expected total keeps the unrounded value. The save-and-receipt handler later
			// subtracts it from the adjusted total to get the rounding passed to the invoice.
			this.moneyEdit_ExpectedInvoiceTotal.Value = expInvTotal;

			if (pm == enumPaymentMethod.Cash)
			{
				// Cash totals round to the nearest 10 cents, with .05 going toward zero. For
				// example, 12.34 and 12.35 become 12.30 and 12.36 becomes 12.40. Negative totals
				// mirror this, so -12.36 becomes -12.40, and zero stays zero.
				decimal val = moneyEdit_CashSaleAdjustedInvoiceTotal.DecimalValue;
				// Cash totals are rounded to 10 cents
				if (val > 0)
					val = decimal.Floor((val + .04m) * 10.0m) / 10.0m;
				else
					val = decimal.Ceiling((val - .04m) * 10.0m) / 10.0m;

				this.moneyEdit_CashSaleAdjustedInvoiceTotal.DecimalValue = val;

				this.moneyEdit_AmountTendered.ReadOnly = false;
			}
			// Primary amount is the adjusted total less the secondary amount, so changing the
			// secondary shifts the primary by the same amount.
			this.moneyEdit_PrimaryPaymentAmount.DecimalValue = this.moneyEdit_CashSaleAdjustedInvoiceTotal.DecimalValue -
				this.moneyEdit_SecondaryPaymentAmount.DecimalValue;
		}

		private void dataGridViewBase_ToOrder_Click(object sender, System.EventArgs e)
		{
			try
			{
				DataRow dr = dataGridViewBase_ToOrder.GetHighlightedDataRowFromDataGridView();
				DataGridViewCell c = this.dataGridViewBase_ToOrder.CurrentCell;
				// This only clears Reviewed. This handler never sets it to true.
				if (c.ColumnIndex == this.ColReviewCheckBokColumn.Index
					&& (bool)dr["Reviewed"])
				{
					dr["Reviewed"] = false;
				}

			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		private void dataGridViewBase_ToOrder_DoubleClick(object sender, System.EventArgs e)
		{

			try
			{
				DataRow dr = dataGridViewBase_ToOrder.GetHighlightedDataRowFromDataGridView();
				PurchaseOrderLineDR plDR = new PurchaseOrderLineDR(dr);

				SalesOrderLineDR slDR = null;
				foreach (DataRow tempDR in this.DataSet.Tables["SalesOrderLine"].Rows)
				{
					if (tempDR.RowState != DataRowState.Deleted)
					{
						slDR = new SalesOrderLineDR(tempDR);
						if (slDR.Oid == (int)plDR.Row["SalesOrderLineOid"])
							break;
					}
				}

				if (slDR != null)
					StockOverstockWarningForm.CheckAndDisplayIfOverStocked(slDR.Stock);


				SalesOrderPurchaseLineEdit dlg = new SalesOrderPurchaseLineEdit();
				dlg.SalesOrderDR = new SalesOrderDR(this.DataSet);
				dlg.SalesOrderLineDR = slDR;
				dlg.PurchaseOrderLineDR = plDR;
				dlg.MdiParent = this.MdiParent;
				dlg.Show();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		
		}

		private void button_SetSupplier_Click_1(object sender, System.EventArgs e)
		{
			try
			{
				int supplierOid = this.payableAccountLookUp_POPayableAccount.IntValue;
				if (supplierOid == 0)
				{
					this.payableAccountLookUp_POPayableAccount.Focus();
					throw new Exception("Supplier account must be entered before");
				}

				ArrayList sel = dataGridViewBase_ToOrder.GetSelectedDataRows();

				// Update line

				DataSet ds = aService.GetAccountDataSet(supplierOid);
				AccountDR accountDR = new AccountDR(ds);
				TaxDR taxDR = null;
				// The tax table is optional. taxDR stays null when it is absent or empty, and that
				// null is passed to SetTax.
				if (ds.Tables.Contains("V7Tax"))
				{

					DataTable tbl = ds.Tables["V7Tax"];
					if (tbl.Rows.Count > 0)
						taxDR = new TaxDR(tbl.Rows[0]);
				}


				DataSet ds2 = cService.GetEntityDataSet(false, accountDR.MainEntity, false, false, false, false, false, false, false, false);
				EntityDR entDR = new EntityDR(ds2);

				foreach (DataRow dr in sel)
				{
					PurchaseOrderLineDR plDR = new PurchaseOrderLineDR(dr);
					// Only the proposed supplier fields and tax of the selected lines change here.
					// No purchase order is created until Create Purchase Orders runs.
					dr["ProposedSupplierAccountOid"] = supplierOid;
					dr["ProposedSupplierAccountDescription"] = entDR.Description + " " + accountDR.Description;
					plDR.SetTax(taxDR);
				}
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		private void button_ResetReviewedStatus_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Behaviour is uncertain if we are actually going to create purchase orders.  Make both consistenet

				ArrayList pla = dataGridViewBase_ToOrder.GetSelectedDataRows();
				foreach (DataRow dr in pla)
				{
					dr["Reviewed"] = false;
				}
			}
			catch(Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		private void button_CreatePurchaseOrders_Click(object sender, System.EventArgs e)
		{

			// Must not have special need on this module as it isn't directly data bound
			// therefore exceptions are not a problem
		
			try
			{
				// Some accounts require Ordered By before purchase orders can be raised for them.
				if (this.ReceivableAccountDR.SalesOrderOrderedByRequired && string.IsNullOrEmpty(this.nameEdit_OrderedBy.Text))
				{
					nameEdit_OrderedBy.Focus();
					throw new Exception("Ordered By is required for this Account");
				}

				// Needs to check before continuing as can be affected by intermediate decisions which may not be obvious to the user
				CheckIsAccountOverCreditAndNewPositiveSalesOrderLines();

				DataTable dt = this.dataGridViewBase_ToOrder.DataSource as DataTable;
				DataTable dtSO = this.DataSet.Tables["SalesOrderLine"];

				// Validity is checked on all lines before the unreviewed ones are removed. Only
				// reviewed lines go on to purchase orders.
				CheckAllValidToCreate(dt);
				RemoveNotReviewed(dt);

				// Cost prices on the sales order lines are updated before any purchase order is
				// created or linked.
				UpdateCostPriceOnSalesOrderLines(dt, dtSO);

				// Any PO which requires linking to an existing PO must be done now
				// this is because CreateOtherPurchaseOrders() wont be aware of PO related to the sales order / any risk
				// of creating extras
				AddLinesToExistingPurchaseOrders(dt);


				// reservedFromSalesOrder of the stockReservedHelper should be set to allow for creation of pos where
				// stock reserved is based on this sales order itself
				CreateOtherPurchaseOrders(dt, this.salesOrderDR.Branch);

				// This may not lock in the data as click event of createpos done - but may also cause the form to be updated
				// This also means we are going to try to add stock lines which don't exist
				this.SaveSalesOrderAndResetDataSources(true);
				// Returns to the sales order tab once the purchase orders are created and the
				// order is saved.
				tabControl1.SelectedTab = tabPage_SalesOrder;
			}
			catch(Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}
	}
}
