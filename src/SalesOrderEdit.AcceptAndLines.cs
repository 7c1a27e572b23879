/*
 * Runs the sales order form's accept and cancel actions, its line add, edit, delete and
 * not-delivered actions, and the opening of related packing slip, invoice and purchase order
 * forms. Accept commits pending grid edits, renumbers the lines, runs the invoice-date and account
 * checks, saves the order, creates packing slips and may invoice them. It then checks the newest
 * packing slip for returned non-stocked goods and emails a return request. Line actions work
 * directly on the form's SalesOrderLine table and pass rows to a modal line editor. The editor's
 * callbacks re-sort, renumber and re-total the lines, while packing slip edits are copied back
 * into the form's own PackingSlip table.
 */
using System;
using System.Linq;
using System.Collections;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Security.Permissions;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using Veldazo.Report;


namespace Veldazo
{
	public partial class SalesOrderEdit : BaseEditForm
	{
		/// <summary>
		/// Reports negative packing slip lines for non-stocked goods that came from a supplier
		/// delivery, shows them to the user, and, when an email contact point can be found, emails
		/// the packing slip PDF and records a non-stock return.
		/// </summary>
		private void CheckForNonStockReturns(ArrayList packingSlipOids)
		{
			// An empty list returns before any edit is committed or any service is called.
			if (packingSlipOids.Count == 0)
				return;

			// Pending grid edits are pushed into the data set so that the order header and line
			// rows read below hold the values on screen.
			this.bindingSource_SalesOrder.EndEdit();
			this.bindingSource_SalesOrderLines.EndEdit();

			SalesOrderDR soDR = new SalesOrderDR(this.DataSet);
			DataTable soLineDT = this.DataSet.Tables["SalesOrderLine"];

			// Only the last oid is examined, so for a list of [101, 102] only packing slip 102 is
			// checked.
			int packingSlipOid = (int)packingSlipOids[packingSlipOids.Count-1];
			System.Data.DataSet psDS = rService.GetPackingSlipDataSet(packingSlipOid);
			PackingSlipDR psDR = new PackingSlipDR(psDS.Tables[0].Rows[0]);
			
			String msg = String.Empty;
			foreach (DataRow dr in psDS.Tables["PackingSlipLine"].Rows)
			{
				if (dr.RowState != DataRowState.Deleted)
				{
					PackingSlipLineDR psLineDR = new PackingSlipLineDR(dr);
					// Only negative quantities, which are goods coming back, are considered.
					if (psLineDR.Quantity < 0)
					{
						//	find the sales order line
						SalesOrderLineDR soLineDR = null;
						foreach (DataRow dr2 in soLineDT.Rows)
						{
							if (dr2.RowState != DataRowState.Deleted)
							{
								soLineDR = new SalesOrderLineDR(dr2);
								if (psLineDR.SalesOrderLine == soLineDR.Oid)
								{
									break;
								}
							}
						}
						// The line must have nothing delivered today or a negative figure, and
						// must not be a kit.
						if (soLineDR != null && soLineDR.DeliveredToday <= 0 && !soLineDR.StockIsKit )
						{
							// A line is skipped when it is at the same time NotControlled, Sell
							// and Buy; any other mix of these settings goes on to the next test.
							if (soLineDR.StockStockControl != enumStockControl.NotControlled
								|| soLineDR.StockPolicy != enumStockPolicy.Sell
								|| soLineDR.StockPurchaseControl != enumStockPurchaseControl.Buy )
							{
								// Ordinary stock items, meaning StockItem lines that are neither
								// misc stock nor non-diminishing, are left out here.
								if (!(soLineDR.StockStockControl == enumStockControl.StockItem && soLineDR.StockIsMiscStock == false && soLineDR.StockIsNonDiminishing == false))
								{
									// Exclude Freight Inwards Charge
									StockManagerDR smDR = sService.GetStockManagerDR();
									// A zero freight-inwards stock setting means nothing is
									// excluded by this test.
									if (smDR.FreightInwardsChargeStock == 0 || ( soLineDR.Stock != smDR.FreightInwardsChargeStock ) )
									{
										// Finds the purchase order number and supplier delivery
										// note of the most recent receipt that supplied a positive
										// quantity against this sales order line; TOP 1 with the
										// descending received time picks the latest.
										DataTable dt = cService.GetDataTableFromSql(String.Format(@"
SELECT TOP 1 PO.PurchaseOrderNo + ' D/N ' + DN.SupplierDeliveryNote
FROM DeliveryNote DN
INNER JOIN PurchaseOrder PO On DN.PurchaseOrder = PO.Oid
INNER JOIN PackingSlip PS ON PS.DeliveryNote = DN.Oid 
INNER JOIN PackingSlipLine PSL On PSL.PackingSlip = PS.OID
WHERE PSL.SalesOrderLine = {0} AND PSL.Quantity > 0
ORDER BY DN.ReceivedDateTime DESC", soLineDR.Oid));
										// Lines with no such receipt are not reported, since there
										// is no delivery note to return the goods against.
										if (dt != null && dt.Rows.Count > 0)
										{
											// DeliveredToday is negative for a return, so a value
											// of -2 is shown as 2.0.
											decimal qty = -soLineDR.DeliveredToday;
											msg = HelperString.AddLine( msg, (qty).ToString("#,##0.0")
												+ " of " + soLineDR.StockCodeDescriptionAndClientNotes
												+ "[" + HelperObject.ObjectToString(dt.Rows[0][0] + "]")	);
										}
									}
								}
							}
						}
					}
				}
			}
			// With nothing to report, no message box, email or return record is produced.
			if (String.IsNullOrEmpty(msg))
				return;
			MessageBox.Show(	msg, "Please return to the Supplier. Consider a re-stocking fee." );

			// The email goes to the packing slip staff member's email contact point, or else to
			// the branch manager of the order's branch.
			System.Data.DataSet st = cService.GetStaffDataSet( false, psDR.Staff, false, false, false);
			StaffDR stDR = new StaffDR( st );
			int cp = stDR.EmailContactPoint;
			if (cp == 0)
			{
				System.Data.DataSet b = cService.GetBranchDataSet( false, soDR.Branch);
				BranchDR bDR = new BranchDR( b );
				if (bDR.BranchManager > 0)
				{
					System.Data.DataSet bst = cService.GetStaffDataSet( false, bDR.BranchManager, false, false, false);
					StaffDR bstDR = new StaffDR( bst );
					cp = bstDR.EmailContactPoint;
				}
			}
			// When neither contact point is set, the user still sees the message but no
			// communication or return record is made.
			if (cp == 0)
				return;

			if ( !String.IsNullOrEmpty( stDR.EmailSignature) && !String.IsNullOrEmpty( stDR.EmailSignature) )
			{
				msg = HelperString.AddLine( msg, " ");
				msg = HelperString.AddLine( msg, stDR.EmailSignature);
			}
			// The PDF is built from this single packing slip only.
			PackingSlipReport ps = new PackingSlipReport();
			List<int> psList = new List<int>();
			psList.Add( packingSlipOid);
			ps.Init( psList, false, "Please return negative non-stocked items", true, false);
			AccountService aService = ClientApplicationManager.Instance.Factory.GetAccountService();
			System.Data.DataSet acDS = aService.GetAccountDataSet( soDR.ReceivableAccount);
			AccountDR acDR = new AccountDR( acDS );
			// The communication is filed against the receivable account and its main entity, and
			// the subject joins the order code and packing slip number.
			int commOid = cService.MakePdfCommunication( psDR.Staff,
					"Non Stocked Returns On Packing Slip"
					+ soDR.Code + "-" + psDR.PackingSlipNo.ToString().Trim(),
					msg, ps.GetPDF(), acDR.MainEntity, acDR.Oid, cp, false);
			System.Data.DataSet comm = cService.GetCommunicationDataSet( false, commOid);
			CommunicationDR commDR = new CommunicationDR( comm );
			cService.EmailCommunication( commOid, String.Empty, String.Empty);
			// The return is recorded under the same order-code and packing-slip-number key and
			// linked to the communication just emailed.
			sService.RecordNonStockReturn( soDR.Code + "-" + psDR.PackingSlipNo.ToString().Trim(), "Non Stocked Return Needed", msg, commOid, soDR.Oid);

		}

		/// <summary>
		/// Warns when the account's projected exposure would pass its credit limit. A No answer
		/// throws "Cancelled Order", which stops HandleAccept before the save. A Yes answer emails
		/// the staff member and the branch manager when the manager has an address.
		/// </summary>
		private void CheckIsAccountOverCreditAndNewPositiveSalesOrderLines()
		{
			this.bindingSource_SalesOrder.EndEdit();
			this.bindingSource_SalesOrderLines.EndEdit();

			AccountService aService = ClientApplicationManager.Instance.Factory.GetAccountService();

			SalesOrderDR soDR = new SalesOrderDR(this.DataSet);
			System.Data.DataSet acDS = aService.GetAccountDataSet(soDR.ReceivableAccount);
			AccountDR acDR = new AccountDR(acDS);
			// A credit limit of zero turns the check off.
			if (acDR.CreditLimit == 0.0M)
				return;

			String msg = "";

			decimal suppliedNotYetInvoicedAmount = 0.0M;
			decimal notYetSuppliedAmountExcludingTax = 0.0M;
			// Account-wide figures come from the first row of the credit details; without rows
			// both stay zero.
			DataTable detailsDT = aService.GetAccountCreditDetails(acDR.Oid);
			if (detailsDT != null && detailsDT.Rows.Count > 0)
			{
				suppliedNotYetInvoicedAmount = HelperObject.ObjectToDecimal(detailsDT.Rows[0]["SuppliedNotYetInvoicedAmount"]);
				notYetSuppliedAmountExcludingTax = HelperObject.ObjectToDecimal(detailsDT.Rows[0]["NotYetSuppliedAmount"]);
			}

			decimal suppliedThisOrderExcludingTax = 0.0M;
			decimal toFollowThisOrderExcludingTax = 0.0M;
			DataTable soLineDT = this.DataSet.Tables["SalesOrderLine"];
			foreach (DataRow dr in soLineDT.Rows)
			{
				if (dr.RowState != DataRowState.Deleted)
				{
					SalesOrderLineDR soLineDR = new SalesOrderLineDR(dr);
					decimal onOrderAlready = GetOnOrderAlready(soLineDR.Oid);
					// For example, Quantity 10, supplied 3, already on order 2 and delivered today
					// 1 leaves 4 to follow.
					decimal quantityToFollow = soLineDR.Quantity - soLineDR.SuppliedQuantity - onOrderAlready - soLineDR.DeliveredToday;
					if (quantityToFollow > 0.0M)
					{
						decimal toFollowAmount = soLineDR.ExcludingTaxAmount;
						// The line amount is scaled by the share still to follow, so 200 for 10
						// units with 4 to follow gives 80. A zero quantity keeps the whole amount
						// and avoids dividing by zero.
						if (soLineDR.Quantity != 0.0M)
							toFollowAmount = toFollowAmount * (quantityToFollow / soLineDR.Quantity);
						toFollowThisOrderExcludingTax += toFollowAmount;
					}
					// Any delivery today, even a part one, counts the whole line amount as
					// supplied on this order.
					if (soLineDR.DeliveredToday > 0.0M)
					{
						suppliedThisOrderExcludingTax += soLineDR.ExcludingTaxAmount;
					}
				}
			}
			
			// On an existing order, the account-wide not-yet-supplied figure already
			// includes this order. This order's to-follow total is taken off so it is not
			// added twice. The window title marks a new order, for which no subtraction is
			// made.
			if (!this.Text.Contains(" NEW Sales Order ") && notYetSuppliedAmountExcludingTax > 0.0M && toFollowThisOrderExcludingTax > 0.0M && notYetSuppliedAmountExcludingTax >= toFollowThisOrderExcludingTax)
			{
				// With 500 not yet supplied and 80 to follow this leaves 420; the >= test in the
				// condition keeps the figure from going below zero.
				notYetSuppliedAmountExcludingTax -= toFollowThisOrderExcludingTax;
			}

			// For example, balance 1,000 plus 200 supplied not invoiced, 420 not yet supplied, 150
			// supplied this order and 80 to follow gives 1,850, which passes a 1,500 limit.
			if (acDR.Balance + suppliedNotYetInvoicedAmount + notYetSuppliedAmountExcludingTax + suppliedThisOrderExcludingTax + toFollowThisOrderExcludingTax> acDR.CreditLimit)
			{
				msg = HelperString.AddLine(msg, "Credit Limit " + acDR.CreditLimit.ToString("n2"));
				msg = HelperString.AddLine(msg, "Balance " + acDR.Balance.ToString("n2"));
				msg = HelperString.AddLine(msg, " ");
				msg = HelperString.AddLine(msg, "(Pending Invoice, Below, Excludes Tax)");
				msg = HelperString.AddLine(msg, "Supplied, Not Yet Invoiced " + suppliedNotYetInvoicedAmount.ToString("n2"));
				msg = HelperString.AddLine(msg, "Not Yet Supplied " + notYetSuppliedAmountExcludingTax.ToString("n2"));
				msg = HelperString.AddLine(msg, "Supplied This Order " + suppliedThisOrderExcludingTax.ToString("n2"));
				msg = HelperString.AddLine(msg, "To Follow This Order " + toFollowThisOrderExcludingTax.ToString("n2"));
				msg = HelperString.AddLine(msg, " ");
			}

			// The message is only filled when the limit is passed, so an order within the limit
			// goes on silently.
			if (!String.IsNullOrEmpty(msg))
			{
				DialogResult dr = MessageBox.Show(	msg, "Credit Limit Exceeded - Proceed with Sale?", MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning);
				if (dr == DialogResult.Yes)
				{
					// The sender is the current user, replaced by the order's entered-by staff,
					// and then by this packing slip's staff when either is set.
					int sOid = ClientApplicationManager.Instance.StaffOid;
					if (soDR.EnteredByStaff != 0)
						sOid = soDR.EnteredByStaff;
					if (soDR.ThisPackingSlipStaff != 0)
						sOid = soDR.ThisPackingSlipStaff;

					//	Email Current Staff and Branch Manager
					System.Data.DataSet sDS = cService.GetStaffDataSet( false, sOid, false, false, false);
					StaffDR sDR = new StaffDR( sDS );
					String sMail = StaffDR.GetEmailAddress (sDS);

					int branchOid = soDR.Branch;
					// With no branch on the order, the first row of the staff input branch table
					// is used, then the staff member's own branch.
					if (branchOid == 0)
					{
						foreach (System.Data.DataRow drs in ClientApplicationManager.Instance.StaffInputBranchDT.Rows)
						{
							branchOid = HelperObject.ObjectToInt( drs[0] );
							break;
						}
					}
					if (branchOid == 0)
					{
						branchOid = ClientApplicationManager.Instance.StaffBranchOid;
					}
					System.Data.DataSet b = cService.GetBranchDataSet( false, branchOid);
					BranchDR bDR = new BranchDR( b );
					if( bDR.BranchManager > 0)
					{
						System.Data.DataSet bst = cService.GetStaffDataSet( false, bDR.BranchManager, false, false, false);
						StaffDR bstDR = new StaffDR( bst );
						String bstMail = StaffDR.GetEmailAddress (bst);
						// Nothing is sent unless the branch manager has an address; the manager
						// then also stands in as sender when the staff member has none.
						if (!String.IsNullOrEmpty( bstMail ) )
						{
							if (String.IsNullOrEmpty(sMail ) )
								sMail = bstMail;							
							System.Data.DataSet ent = cService.GetEntityDataSet( false, acDR.MainEntity, false, false, false, false, false, false, false, false);
							EntityDR entDR = new EntityDR( ent );

							String subject = "Credit Limit Exceeded On Sales Order ";
							if ( !String.IsNullOrEmpty( sDR.EmailSignature) )
							{
								msg = HelperString.AddLine( msg, " ");
								msg = HelperString.AddLine( msg, sDR.EmailSignature);
							}
							if ( !String.IsNullOrEmpty( soDR.Code) )
								subject = subject + soDR.Code + " ";
							subject = subject + "For " + acDR.Code + " - " + entDR.Description + " " + acDR.Description;
							cService.SendEmail( sMail, sDR.Description , bstMail, bstDR.Description, subject, msg, null, null, null);
						}
					}
				}
				else
				{
					// HandleAccept catches this and shows "Cancelled Order" on the status strip
					// with nothing saved.
					throw new Exception("Cancelled Order");
				}
			}
		}

		/// <summary>
		/// DateTime.MinValue means no date was set. Any other date must fall from the first day of
		/// the receivable month through its month-ending date, both ends included.
		/// </summary>
		private void CheckIsRequiredInvoiceDateWithinCurrentMonth(DateTime requiredInvoiceDate)
		{
			if (requiredInvoiceDate != DateTime.MinValue)
			{
				DateTime monthEnd = ClientApplicationManager.Instance.ReceivableManagerDR.MonthEndingDate;
				DateTime monthBegin = HelperDate.GetMonthBeginDate(monthEnd);
				if (requiredInvoiceDate < monthBegin || requiredInvoiceDate > monthEnd)
				{
					// Focus goes to the date field so the user can correct it; HandleAccept
					// catches the exception and shows it on the status strip.
					this.dateEdit_RequiredInvoiceDate.Focus();
					throw new Exception("Required Invoice Date " + requiredInvoiceDate.ToString("ddMMMyy")
											+ " must be in current Receivable Month ending on "
											+ monthEnd.ToString("ddMMMyy"));
				}
			}
		}

		/// <summary>
		/// Saves the order and runs the follow-up steps, returning true when the form may close.
		/// Checks come before the save, so a failure there leaves the order unsaved and returns
		/// false. A failure after the save returns true, because the order is already stored.
		/// </summary>
		public override bool HandleAccept()
		{
			this.bindingSource_SalesOrder.EndEdit();
			this.bindingSource_SalesOrderLines.EndEdit();

			// Lines are renumbered in their displayed order so the saved SortOrder matches the
			// grid.
			this.SetSortOrderOnExistingOrder();
			bool saved = false; // set to true after SaveSalesOrderAndResetDataSources so that the don't log or set status
			try
			{
				ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();

				// Each check can throw, and since all of them run before the save, a rejected
				// order never reaches the database.
				if (salesOrderDR.RequiredInvoiceDate != DateTime.MinValue)
				{
					CheckIsRequiredInvoiceDateWithinCurrentMonth(salesOrderDR.RequiredInvoiceDate);
				}

				this.CheckIsAccountStoppedAndNewPositivePackingSlipLines();

				this.CheckIsAccountOverCreditAndNewPositiveSalesOrderLines();

				this.SaveSalesOrderAndResetDataSources(false);
				// The data set is reset by the save, so the header wrapper and grids are rebuilt
				// before packing slips are created from it.
				this.salesOrderDR = new SalesOrderDR(this.DataSet);
				this.SetupDataGridViews();
				ArrayList psOids = rService.SalesOrderCreatePackingSlipsIfRequired(this.DataSet, false);

				// From here on, errors are shown in a dialog rather than on the status strip,
				// since the order is already stored.
				saved = true;

				this.PrintOrSendPackingSlipsIfRequired(psOids);

				// Invoice failures are caught here so that packing slip returns and the accept
				// callback still run.
				if (salesOrderDR.InvoiceCreateTime == enumReceivableAccountInvoiceCreateTime.OnSimpleTransaction) 
				{
					try
					{
						ArrayList invoiceOids =rService.SalesOrderInvoiceOutstandingPackingSlips(salesOrderDR.Oid, null, 0.0M, DateTime.Today);
						this.PrintOrSendInvoicesIfRequired(invoiceOids);
					}
					catch(Exception ex)
					{
						String s = ex.Message;
						s += "\r\n\r\nThe sales order has been saved and the appropriate packing slips have been created.";
						s += "\r\nYou should review the above message and take the appropriate action to ensure the invoice can be created at the counter and or has been sent or printed correctly.";
						s += "\r\nThe sales order form will be closed as you requested.";
						System.Windows.Forms.MessageBox.Show(s, "WARNING", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					}
				}
				// Returned non-stocked goods are only checked when packing slips were created on
				// this accept.
				if (psOids != null && psOids.Count > 0)
					CheckForNonStockReturns(psOids);

				if(this.AcceptHandler != null)
					this.AcceptHandler(this.DataSet);
				return true;
			}
			catch(MustLogException ex)
			{
				// MustLogException is logged first and then reported in the same way as other
				// exceptions.
				BaseForm.LogException(ex);
				if (!saved)
					this.StatusStripText = ex.Message;
				else
					BaseForm.DisplayException(ex);
			}
			catch(Exception ex)
			{
				if (!saved)
					this.StatusStripText = ex.Message;
				else
					BaseForm.DisplayException(ex);
			}
			// Reached only after an exception, so this is true only when the failure came after
			// the save.
			return saved;
		}

		/// <summary>
		/// Returns true when the form may close. Unchanged data closes without calling
		/// CancelHandler. With changes, Yes closes only if HandleAccept succeeds, Cancel keeps the
		/// form open, and No calls CancelHandler and closes.
		/// </summary>
		public override bool HandleCancel()
		{
			this.bindingSource_SalesOrder.EndEdit();
			this.bindingSource_SalesOrderLines.EndEdit();

			String msg = HelperDataSet.GetMemberChangedDetails(DataSet);
			if (!String.IsNullOrEmpty(msg))
			{
				String m = msg + "\r\n\r\nSave Changes?";
				DialogResult dr = MessageBox.Show(m, "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				if (dr == DialogResult.Yes)
				{
					if (this.HandleAccept())
						return true;
					return false;
				}
				else if (dr == DialogResult.Cancel)
				{
					return false;
				}
				else if (dr == DialogResult.No)
				{
					if(this.CancelHandler != null)
						this.CancelHandler(this.DataSet);
					return true;
				}
			}
			return true;
		}

		private void HandleAddEventSalesOrderLine(object sender, System.EventArgs e)
		{
			this.HandleAddSalesOrderLine();
		}

		private void HandleEditEventSalesOrderLine(object sender, System.EventArgs e)
		{
			this.HandleEditSalesOrderLine();
		}
		private void HandleDeleteEventSalesOrderLine(object sender, System.EventArgs e)
		{
			this.HandleDeleteSalesOrderLine();
		}
		private void HandleSetNotDeliveredEventSalesOrderLine(object sender, System.EventArgs e)
		{
			this.HandleSetNotDeliveredSalesOrderLine();
		}
		/// <summary>
		/// Gives lines SortOrder values of 10, 20, 30 and so on, in the order of the table's
		/// default view. The gaps of ten let a new line take a value between two neighbours. Rows
		/// are copied into a list first because changing SortOrder could reorder the view while it
		/// is being walked.
		/// </summary>
		private void SetSortOrderOnExistingOrder()
		{
			List<DataRow> drList = new List<DataRow>();
			foreach (DataRowView drv in this.DataSet.Tables["SalesOrderLine"].DefaultView)
			{
				drList.Add(drv.Row);
			}
			int count = 1;
			foreach (DataRow dr in drList)
			{
				dr["SortOrder"] = count * 10;
				count++;
			}
		}

		/// <summary>
		/// Runs when the line editor is accepted. The form may already be closed, so it checks for
		/// that first; it then re-sorts by the sort column, renumbers, re-totals and scrolls to the
		/// edited row.
		/// </summary>
		private void AcceptCallbackSalesOrderLine(Object objRow)
		{
			if (this.IsDisposed == true)
				return;

			DataRow dr = objRow as DataRow;

			this.dataGridViewBase_Lines.Sort(this.colSort, ListSortDirection.Ascending);
			this.SetSortOrderOnExistingOrder();
			this.redisplaySalesOrderTotals();
			this.dataGridViewBase_Lines.SetRowVisibleInDataGridView(dr);
			this.stockLookUp_Stock.Focus();
		}

		private void dataGridViewBase_Lines_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// The new row is added to the table before the editor opens, so cancelling the add removes
		/// it again.
		/// </summary>
		private void CancelAddCallbackSalesOrderLine(Object objRow)
		{
			if (this.IsDisposed == true)
				return;

			DataTable dt = this.DataSet.Tables["SalesOrderLine"];
			dt.Rows.Remove(objRow as DataRow);

		}

		/// <summary>
		/// Inserts a blank line just after the highlighted row and opens the modal line editor on
		/// it. The highlighted row's value in the sorted column plus one is used, so a row at 30
		/// gives 31. After accept, renumbering turns that into 40 and moves the later rows down.
		/// </summary>
		private void HandleAddSalesOrderLine()
		{
			try
			{
				SalesOrderDR sDR = new SalesOrderDR(this.DataSet);
				if (sDR.ReceivableAccount == 0)
					throw new Exception("Receivable Account must be entered before adding or editing sales order lines");

				DataTable dt = this.DataSet.Tables["SalesOrderLine"];
				DataRow selectRow = null;
				// Failing to read a highlighted row is ignored; the new line then gets SortOrder 1
				// and lands first.
				try
				{
					selectRow = this.dataGridViewBase_Lines.GetHighlightedDataRowFromDataGridView();
				}
				catch
				{
				}
				int	sort = 0;
				if (selectRow != null && this.dataGridViewBase_Lines.SortedColumn != null)
				{
					sort = HelperObject.ObjectToInt(selectRow[this.dataGridViewBase_Lines.SortedColumn.DataPropertyName]);
					int	rowIndex = this.dataGridViewBase_Lines.CurrentRow.Index;
				}
				///////////////////////
				DataRow blankRow = dt.NewRow();

				// With no highlighted row or no sorted column, sort stays 0 and becomes 1 here.
				blankRow["SortOrder"] = ++sort;
				dt.Rows.Add(blankRow);

				SalesOrderLineDR salesOrderLineDR = new SalesOrderLineDR(blankRow);

				System.Data.DataSet aDS = this.aService.GetAccountDataSet(sDR.ReceivableAccount);
				DataTable tDT = aDS.Tables["V7Tax"];
				// The default tax for the line is taken from the first row of the account's V7Tax
				// table.
				TaxDR tDR = new TaxDR(tDT.Rows[0]);

				salesOrderLineDR.SetTax(tDR);
///////////////////////
				SalesOrderLineEdit pos = new SalesOrderLineEdit();
				pos.DataSet = this.DataSet;
				pos.DataRowPassed = blankRow;
				pos.CancelHandler = new Callback(this.CancelAddCallbackSalesOrderLine);
				pos.AcceptHandler = new Callback(this.AcceptCallbackSalesOrderLine);
				pos.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
				pos.ShowDialog();

				pos.stockLookUp_Stock.Focus();
			}
			catch(Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Opens the modal line editor on the highlighted row. Only an accept callback is set, so
		/// accepting re-sorts, renumbers and re-totals the lines.
		/// </summary>
		private void HandleEditSalesOrderLine()
		{
			try
			{
				SalesOrderDR sDR = new SalesOrderDR(this.DataSet);
				if (sDR.ReceivableAccount == 0)
					throw new Exception("Receivable Account must be entered before adding or editing sales order lines");

				DataRow dr = this.dataGridViewBase_Lines.GetHighlightedDataRowFromDataGridView();
				SalesOrderLineEdit pos = new SalesOrderLineEdit();
				pos.DataSet = this.DataSet;
				pos.DataRowPassed = dr;
				pos.AcceptHandler = new Callback(this.AcceptCallbackSalesOrderLine);
				pos.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
				pos.ShowDialog();

				pos.stockLookUp_Stock.Focus();
			}
			catch(Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Deletes the highlighted line. A line still on back order first lists the linked purchase
		/// orders that are not yet filled and asks before going on. A line already on a packing
		/// slip is zeroed rather than deleted.
		/// </summary>
		private void HandleDeleteSalesOrderLine()
		{
			try
			{
				DataRow dr = DataGridViewBase.GetHighlightedDataRowFromDataGridView(this.dataGridViewBase_Lines);
				SalesOrderLineDR soLineDR = new SalesOrderLineDR( dr );
				if (soLineDR.NotYetSuppliedQuantity > 0)
				{
//	CHECK for Link To Unfilled Purchase Orders
					String per = String.Empty;
					String sql =
@"
                    EXEC sp_executesql N'SELECT DISTINCT PO.PurchaseOrderNo
                    FROM PurchaseOrderLineAllocation POLA 
                    INNER JOIN PurchaseOrderLine POL ON POLA.PurchaseOrderLine = POL.Oid 
                    INNER JOIN PurchaseOrder PO On POL.PurchaseOrder = PO.Oid
                    WHERE POLA.SalesOrderLineQuantityRequired - POLA.SalesOrderLineQuantitySupplied > 0
                    AND POLA.SalesOrderLine =  @Oid',N'@Oid int',"
					+ soLineDR.Oid;
					
					System.Data.DataSet d = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataSetFromSql(sql);
					if (d != null && d.Tables[0].Rows.Count > 0)
					{
						foreach (DataRow drs in d.Tables[0].Rows)
						{
							// Purchase order numbers are joined with commas for the warning text.
							per = HelperString.AddWithComma(per, HelperObject.ObjectToString(drs[0]));
						}
						if (!String.IsNullOrEmpty(per))
						{
							DialogResult dr2 = MessageBox.Show( "This line has "
																+soLineDR.NotYetSuppliedQuantity.ToString("#0.0")
																+" on Back Order.\r\nPlease refer to Purchase Order "
																+ per
																+ ".\r\nIf you proceed it will also break the link to the Purchase Order.\r\nThe goods will still be on order from the Supplier unless you edit the Purchase Order.",
																"Proceed with delete and break of Purchase Order link?",
																MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning
																);
							// Answering No leaves the line untouched.
							if ( dr2 == DialogResult.No)
								return;
						}
					}

				}
				/////////////////////////
				if (dr.RowState == DataRowState.Added)
				{
					// A row added since the last save has never been stored, so it is taken out of
					// the table.
					DataTable dt = this.DataSet.Tables["SalesOrderLine"];
					dt.Rows.Remove(dr);
					dr.Delete();
				}
				else
				{
					SalesOrderLineDR salesOrderLineDR = new SalesOrderLineDR(dr);

					int cnt = 0;
					String sql =  @"EXEC sp_executesql N'select count(*) from PackingSlipLine inner join SalesOrderLine On PackingSlipLine.SalesOrderLine = SalesOrderLine.Oid where SalesOrderLine.oid = @Oid',N'@Oid int'," 
						+ salesOrderLineDR.Oid;
					System.Data.DataSet ds = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataSetFromSql(sql);
					cnt = HelperObject.ObjectToInt(ds.Tables[0].Rows[0][0]);
					// A line already on a packing slip must stay, so it is zeroed; supplied 5
					// gives DeliveredToday -5, which reverses the supply on the next save.
					if(cnt > 0)
					{
						salesOrderLineDR.Quantity = 0.0M;
						salesOrderLineDR.DeliveredToday = -salesOrderLineDR.SuppliedQuantity;
						salesOrderLineDR.NotYetSuppliedQuantity = 0.0M;
					}
					else
					{
						DataTable dt = this.DataSet.Tables["SalesOrderLine"];
						// Lines never packed are marked deleted and removed from the database on
						// the next save.
						dr.Delete();
					}
				}

				this.redisplaySalesOrderTotals();
			}
			catch(Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Reverses today's delivery on the highlighted line: with Quantity 10 and supplied 4,
		/// DeliveredToday becomes -4 and NotYetSuppliedQuantity becomes 10.
		/// </summary>
		private void HandleSetNotDeliveredSalesOrderLine()
		{
			try
			{
				DataRow dr = DataGridViewBase.GetHighlightedDataRowFromDataGridView(this.dataGridViewBase_Lines);
				SalesOrderLineDR salesOrderLineDR = new SalesOrderLineDR(dr);
				salesOrderLineDR.DeliveredToday = -salesOrderLineDR.SuppliedQuantity;
				salesOrderLineDR.NotYetSuppliedQuantity = salesOrderLineDR.Quantity;
			}
			catch(Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		/*
		 * Receivable Associated
		 */
		private void HandleEditEventPackingSlip(object sender, System.EventArgs e)
		{
			this.HandleEditPackingSlip();
		}

		private void HandleEditEventReceivableInvoice(object sender, System.EventArgs e)
		{
			this.HandleEditReceivableInvoice();
		}

		/// <summary>
		/// Copies an accepted packing slip back into the row of the form's PackingSlip table with
		/// the same oid and scrolls the grid to it; an oid with no matching row changes nothing.
		/// </summary>
		private void AcceptCallbackPackingSlip(Object objRow)
		{
			if (this.IsDisposed == true)
				return;

			DataRow dr = objRow as DataRow;
			PackingSlipDR psDR = new PackingSlipDR(dr);

			foreach (DataRow tdr in this.DataSet.Tables["PackingSlip"].Rows)
			{
				PackingSlipDR ptDR = new PackingSlipDR(tdr);
				if (ptDR.Oid == psDR.Oid )
				{
					VeldazoDR.CopyFromOneRowToAnotherRow(dr, tdr);
					this.dataGridViewBase_PackingSlips.SetRowVisibleInDataGridView(tdr);
					break;
				}
			}
		}

		/// <summary>
		/// Opens the highlighted packing slip in a non-modal child form, passing it a customer name
		/// and delivery address for display.
		/// </summary>
		private void HandleEditPackingSlip()
		{
			try
			{
				DataRow dr = this.dataGridViewBase_PackingSlips.GetHighlightedDataRowFromDataGridView();
				String ar = String.Empty;
				// The name is the order's override bill-to name, else the entity and account
				// descriptions, else "Customer Name Unknown".
				if (!String.IsNullOrEmpty( salesOrderDR.OverrideBillToName ) )
				{
					ar = salesOrderDR.OverrideBillToName;							
				}

				if (ar == String.Empty && salesOrderDR.ReceivableAccount != 0)
				{
					System.Data.DataSet ds = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataSetFromSql(String.Format(@"SELECT E.Description +' ' +A.Description
										FROM Account A inner join Entity E on A.MainEntity = E.Oid where A.Oid = {0}",salesOrderDR.ReceivableAccount));

					ar = HelperObject.ObjectToString(ds.Tables[0].Rows[0][0]);
				}
				
				if (String.IsNullOrEmpty(ar ) )
					ar = "Customer Name Unknown";

				/*	Build Address -> Override Address, Account Address, Main Entity Address	*/
				System.Data.DataSet ds99 = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataSetFromSql(String.Format(
				@"Select COALESCE( 
					NULLIF(SA.OverrideDeliveryAddress,' ')
					,NULLIF(RADA.Address,' ')
					,NULLIF(OAAACP.DeliveryAddress+ ' '+OAAACP.Street+' '+OAAACP.Suburb+' '+OAAACP.City+' '+OAAACP.PostCode,' ')
					,NULLIF(CPAA.DeliveryAddress+ ' '+CPAA.Street+' '+CPAA.Suburb+' '+CPAA.City+' '+CPAA.PostCode,' ')
					,NULLIF(CPPA.DeliveryAddress+ ' '+CPPA.Street+' '+CPPA.Suburb+' '+CPPA.City+' '+CPPA.PostCode,' ')
				) as Address
				from SalesOrder SA
				inner join Account A on SA.ReceivableAccount=A.oid
				inner join ReceivableAccount RA on A.Oid = RA.Oid
				inner join Entity E on A.MainEntity = E.Oid
				Left Outer join ReceivableAccountDeliveryAddress RADA on SA.DeliveryAddress = RADA.Oid
				Left Outer join Contactpoint CPAA	on E.ActualAddressContactPoint = CPAA.Oid --Actual Address, Postal Address
				Left Outer Join Contactpoint CPPA	on E.PostalAddressContactPoint = CPPA.Oid
				Left outer join ContactPoint OAAACP	on A.OverrideAccountActualAddressContactPoint = OAAACP.Oid
				where SA.Oid = {0}", salesOrderDR.Oid)
				);


				String a = HelperObject.ObjectToString( ds99.Tables[0].Rows[0][0] );
				ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
				System.Data.DataSet ps = rService.GetPackingSlipDataSet(HelperObject.ObjectToInt(dr["Oid"]));
				PackingSlipEdit p = new PackingSlipEdit();
				p.DataSet = ps;
				p.CustomerNameAndAddress = ar + "\r\n" + a;
				p.MdiParent = this.MdiParent;
				p.DataRow = ps.Tables["PackingSlip"].Rows[0];
				p.AcceptHandler = new Callback(this.AcceptCallbackPackingSlip);
				// The form is shown without blocking, and its accept callback copies the changes
				// back into this form's packing slip grid.
				p.Show();
			}
			catch(Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Loads the receivable invoice whose oid is in the first column of the highlighted invoice
		/// row and opens it in a non-modal child form with no callback.
		/// </summary>
		private void HandleEditReceivableInvoice()
		{
			try
			{
				DataRow dr = this.dataGridViewBase_Invoices.GetHighlightedDataRowFromDataGridView();
				System.Data.DataSet d = cService.GetDataSetFromSql(
					@"EXEC sp_executesql N'SELECT * FROM ReceivableInvoice WHERE Oid = @Oid',N'@Oid int'," + 
					HelperObject.ObjectToInt(dr[0]));
				ReceivableInvoiceEdit p = new ReceivableInvoiceEdit();
				p.DataSet = d;
				p.MdiParent = this.MdiParent;
				p.Show();
			}
			catch(Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

/*
 * Purchase Orders Made During Sales Order
 */
		private void HandleEditEventPurchaseOrder(object sender, System.EventArgs e)
		{
			this.HandleEditPurchaseOrder();
		}

		/// <summary>
		/// After a purchase order edit is accepted, the list of purchase orders linked to this
		/// order is reloaded, unless this form has already been closed.
		/// </summary>
		private void AcceptCallbackPurchaseOrder(Object objRow)
		{
			if (this.IsDisposed == true)
				return;
			this.RefreshAssociatedPurchaseOrders();
		}
}
}
