/*
 * Runs the sales order form's tab-page actions: approval toggling, supplying lines from stock,
 * confirming margins, building a proposed purchase order list, copying an order and printing or
 * sending packing slips. Most actions first commit bound edits and often save through
 * SaveSalesOrderAndResetDataSources, which replaces the form's DataSet and rebinds the two binding
 * sources, so later steps read the saved rows. Changing tabs triggers the loading work: invoices
 * load once, the order-goods tab saves and rebuilds its lists, and the cash-sale tab validates
 * without saving. Errors are reported through DisplayException, except in the tab handler and the
 * purchase order refresh, which write the message to the status strip.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using Veldazo.Report;

namespace Veldazo
{
	public partial class SalesOrderEdit : BaseEditForm
	{
		#region Methods to handle controls on each tab



        #region Tab: tabPage_SalesOrder

		private void button_ApproOnOff_Click_1(object sender, System.EventArgs e)
		{
			try
			{
				// Saving first means the status toggle works on the freshly saved row 0, and a
				// failed validation or save stops before any status change.
				SaveSalesOrderAndResetDataSources(false);
				SalesOrderDR salesOrder = new SalesOrderDR(DataSet.Tables["SalesOrder"].Rows[0]);
				// Toggles status: an order on appro becomes confirmed; any other status, including
				// completed, is sent to ConvertToOnAppro, which rejects only invoiced orders.
				if (salesOrder.Status == enumSalesOrderStatus.OnAppro)
				{
					ConvertToConfirmedOrder(salesOrder);
				}
				else
				{
					ConvertToOnAppro(salesOrder);
				}
				// The changed status is not saved by this handler itself; HandleAccept runs before
				// the form is closed with ProgramMustClose, and any exception leaves the form
				// open.
				HandleAccept();
				FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
				this.Close();
			}
			catch (Exception ex)
			{
				DisplayException(ex);
			}
		}

		public void ConvertToOnAppro(SalesOrderDR order)
		{
			// Only the invoice status is checked, so an order in any order status that has no
			// invoiced lines can be put on appro.
			if (order.InvoiceStatus == enumSalesOrderInvoiceStatus.CompletelyInvoiced
			|| order.InvoiceStatus == enumSalesOrderInvoiceStatus.PartiallyInvoiced)
			{
				throw new Exception("Some or all of these items have been invoiced");
			}
			order.Status = enumSalesOrderStatus.OnAppro;
		}

		public void ConvertToConfirmedOrder(SalesOrderDR order)
		{
			// Completed and partially completed orders are rejected, a confirmed order is left as
			// is, and every other status, on appro included, ends as confirmed.
			if (order.Status == enumSalesOrderStatus.Completed)
			{
				throw new Exception("This order is already completed");
			}
			if (order.Status == enumSalesOrderStatus.ConfirmedOrder)
			{
				return;
			}
			if (order.Status == enumSalesOrderStatus.OnAppro)
			{
				order.Status = enumSalesOrderStatus.ConfirmedOrder;
				return;
			}
			if (order.Status == enumSalesOrderStatus.PartiallyCompleted)
			{
				throw new Exception("This order is already partially completed");
			}
			order.Status = enumSalesOrderStatus.ConfirmedOrder;
		}

		#endregion // tabPage_SalesOrder


       
		#region Tab: tabPage_OrderGoods

		private void button_SupplyAvailable_Click_1(object sender, System.EventArgs e)
		{
			// The stock service is fetched outside the try block, so a failure here is not
			// reported through DisplayException.
			StockService sService = ClientApplicationManager.Instance.Factory.GetStockService();
			try
			{
				SalesOrderDR salesOrder = new SalesOrderDR(DataSet.Tables["SalesOrder"].Rows[0]);
				if (salesOrder != null)
				{
					// A zero branch means none was entered; stock on hand is looked up per branch,
					// so the fill cannot run without one.
					if (salesOrder.Branch == 0)
					{
						throw new Exception("Branch must be entered");
					}
					DataSet branchDS = cService.GetBranchDataSet(false, salesOrder.Branch);
					new BranchDR(branchDS);
					int postingBranch = salesOrder.Branch;
					// A nonzero SalesOrderPostingBranch replaces the order's own branch as the
					// branch whose stock is checked.
					if (BranchDR.SalesOrderPostingBranch != 0)
					{
						postingBranch = BranchDR.SalesOrderPostingBranch;
					}
					foreach (DataRow row in DataSet.Tables["salesOrderLine"].Rows)
					{
						if (row.RowState != DataRowState.Deleted)
						{
							SalesOrderLineDR salesOrderLine = new SalesOrderLineDR(row);
							// The outstanding quantity is captured before the line is changed, so
							// the later subtraction uses the value from before this pass.
							decimal	notSuppliedThenQty = salesOrderLine.NotYetSuppliedQuantity;
							if (salesOrderLine.NotYetSuppliedQuantity != 0)
							{
								// Starts at decimal.MaxValue so the first kit component always
								// lowers it; for plain stock it is overwritten by the direct
								// lookup.
								decimal stockOnHand = decimal.MaxValue;
								bool isKit = false;
								DataTable isKitTable = cService.GetDataTableFromSql("SELECT IsKit FROM Stock WHERE Oid = " + salesOrderLine.Stock);
								if(isKitTable != null && isKitTable.Rows.Count == 1){
									isKit = HelperObject.ObjectToBool(isKitTable.Rows[0][0]);
								}
								if(isKit){
									decimal onHand = 0;
									// A kit can be supplied only as far as its scarcest component
									// allows: each component's on-hand quantity is divided by the
									// number needed per kit, and the smallest result wins.
									DataTable componentTable = cService.GetDataTableFromSql("SELECT * FROM StockComponent WHERE Stock = "+salesOrderLine.Stock);
									if(componentTable !=null){
										foreach(DataRow dr in componentTable.Rows){
											StockComponentDR stockComponent = new StockComponentDR(dr);
											onHand = sService.GetStockOnHandQuantity(stockComponent.Component, postingBranch);
											decimal componentQuantityForKit = onHand;
											// Example: 10 on hand of a component needed 4 per kit
											// gives 2.5 kits; the division is decimal and is not
											// rounded down.
											if(stockComponent.Quantity > 1)
												componentQuantityForKit = onHand/stockComponent.Quantity;  //more than one per kit
											if(stockOnHand > componentQuantityForKit){
												stockOnHand = componentQuantityForKit;
											}
										}
										// A kit with no component rows leaves the value at
										// MaxValue, so it is reset to zero and nothing is supplied
										// for it.
										if(stockOnHand == decimal.MaxValue)
											stockOnHand = 0;
									}
								}else
									stockOnHand = sService.GetStockOnHandQuantity(salesOrderLine.Stock, postingBranch);
								// Example: 5 outstanding with 3 on hand adds 3 to DeliveredToday
								// and leaves 2 outstanding; with 0 or less on hand the line is
								// left unchanged.
								if (stockOnHand >= notSuppliedThenQty)
								{
									salesOrderLine.DeliveredToday += notSuppliedThenQty;
									salesOrderLine.NotYetSuppliedQuantity -= notSuppliedThenQty;
								}
								else if (stockOnHand > 0)
								{
									salesOrderLine.DeliveredToday += stockOnHand;
									salesOrderLine.NotYetSuppliedQuantity -= stockOnHand;
								}
							}
						}
					}
					// The delivered quantities changed only in memory, so the totals are
					// redisplayed here; nothing is saved by this handler.
					redisplaySalesOrderTotals();
				}
			}
			catch (Exception ex)
			{
				ex.Data.Add("ParentControl", this);
				DisplayException(ex);
			}
		}


		private void confirmMargin()
		{
			ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
			ReceivableManagerDR rmDR = rService.GetReceivableManagerDR();
			// The role check is made before any field changes, so if it throws the margin fields
			// keep their old values.
			ClientApplicationManager.Instance.CheckUserContainsSecurityRole(rmDR.MarginSecurityRole);
			SalesOrderDR salesOrder = new SalesOrderDR(DataSet);
			// MarginApprovedBy and LastMarginApprovedBy are both set to the current staff member;
			// the last-approval time uses local clock time.
			salesOrder.MarginApprovedBy = ClientApplicationManager.Instance.StaffOid;
			salesOrder.MarginStatus = enumSalesOrderMarginStatus.Confirmed;
			salesOrder.LastMarginApprovedBy = ClientApplicationManager.Instance.StaffOid;
			salesOrder.LastMarginApprovedDateTime = System.DateTime.Now; 
			// The new status and approver are written straight into the combo and lookup so the
			// screen shows them.
			baseCombo_MarginStatus.SelectedValue = salesOrder.MarginStatus;
			staffLookup_MarginApprovedBy.IntValue = salesOrder.MarginApprovedBy;
		}


		private void button_ConfirmMargin_Click(object sender, System.EventArgs e)
		{
			try
			{
				confirmMargin();
			}
			catch (Exception ex)
			{
				DisplayException(ex);
			}
		}

		private void button_ConfirmMarginNoPoints_Click(object sender, System.EventArgs e)
		{
			try
			{
				// If confirming the margin throws, the points settings below are left unchanged.
				confirmMargin();
				SalesOrderDR salesOrder = new SalesOrderDR(DataSet);
				if (salesOrder != null)
				{
					// Static points with a zero override value means this order earns no points.
					salesOrder.PointsCalculationMethod = enumReceivablePointsCalculationMethod.Static;
					salesOrder.OverridePointsValue = 0;
					baseCombo_PointsMethod.SelectedValue = salesOrder.PointsCalculationMethod;
					rateEdit_OverridePointsValue.DecimalValue = salesOrder.OverridePointsValue;
				}
			}
			catch (Exception ex)
			{
				DisplayException(ex);
			}
		}

		private void SaveSalesOrderAndResetDataSources(bool cashSale)
		{
			// Ending the edits pushes values still held in bound controls into the rows before
			// they are validated and sent.
			bindingSource_SalesOrder.EndEdit();
			bindingSource_SalesOrderLines.EndEdit();
			IsValid(cashSale);
			// The service returns a new DataSet, which replaces the form's own, so every later
			// read uses the saved rows.
			DataSet newDS = rService.SetSalesOrderDataSet(DataSet);
			DataSet = newDS; //new dataset kept around for PackingSlip and Cash Sale pages
			// AcceptChanges marks the returned rows as unchanged; the outstanding quantities set
			// below become fresh pending changes on top of that.
			DataSet.AcceptChanges();
			// The binding sources still point at the old DataSet's tables, so they are rebound to
			// the new ones.
			bindingSource_SalesOrder.DataSource = DataSet.Tables["SalesOrder"];
			bindingSource_SalesOrderLines.DataSource = DataSet.Tables["SalesOrderLine"];
			// The salesOrderDR field is rebuilt on the new DataSet; the tab handler, purchase
			// order refresh and packing slip sending read it.
			salesOrderDR = new SalesOrderDR(DataSet);
			DataTable dtLines = DataSet.Tables["SalesOrderLine"];
			foreach (DataRow dr in dtLines.Rows)
			{
				if(dr.RowState != DataRowState.Deleted)
				{
					SalesOrderLineDR orderLineDR = new SalesOrderLineDR(dr);
					// Example: quantity 10, 4 already supplied and 3 delivered today leaves 7 - 3
					// = 3 not yet supplied.
					orderLineDR.NotYetSuppliedQuantity = orderLineDR.Quantity - orderLineDR.SuppliedQuantity - orderLineDR.DeliveredToday;
				}
			}
		}


		private void baseTabControl1_SelectedIndexChanged_1(object sender, System.EventArgs e)
		{
			try
			{
				// The invoice grid is filled only while its DataSource is null, so it loads once
				// per form and later visits reuse it.
				if (tabControl1.SelectedTab == tabPage_PromotionPointPackingSlipsInvoices && dataGridViewBase_Invoices.DataSource == null)
				{
					DataSet ds = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataSetFromSql(string.Format(@"
							Select distinct RI.Oid as InvoiceOid, 
							AT.OurReference AS Code,
							LTRIM(RTRIM(ISNULL(E.Description,'') +' '+ISNULL(A.Description,''))) as BillToAccountName, --XYZ 27Mar12 added ISNULL
							AT.TransactionDate as TransactionDate, InvoiceDeliveredDateTime
							From ReceivableInvoice RI 
							inner join PackingSlip PS on PS.ReceivableInvoice = RI.Oid
							inner join SalesOrder SO on PS.SalesOrder = SO.Oid
							inner join AccountTransaction AT on RI.AccountTransaction = AT.Oid
							inner join Account A on RI.BillToReceivableAccount = A.Oid
							inner join Entity E on A.MainEntity = E.Oid
							where SO.Oid = {0}", salesOrderDR.Oid));
					if (ds != null)
					{
						dataGridViewBase_Invoices.DataSource = ds.Tables[0];
					}

                    // Newest delivery first, by the invoice delivery date column.
                    dataGridViewBase_Invoices.Sort(colInvoiceDeliveryDate, ListSortDirection.Descending);
				}
				if (tabControl1.SelectedTab == tabPage_OrderGoods)
				{
					// Entering this tab saves the order, so the purchase order list and proposed
					// lines are built from saved line Oids and quantities.
					SaveSalesOrderAndResetDataSources(false);
					RefreshAssociatedPurchaseOrders();
					GetCollectionOfLinesToOrderAndSetPreferredSupplierDetails();
				}
				if (tabControl1.SelectedTab == tabPage_CashSalePaymentDetails)
				{
					// The cash sale tab validates as a cash sale and recalculates amounts but does
					// not save.
					bindingSource_SalesOrder.EndEdit();
					bindingSource_SalesOrderLines.EndEdit();
					IsValid(true);
					recalculateAndDisplayAmounts();
					baseCombo_CashSalePaymentMethod.Focus();
				}
				if (tabControl1.SelectedTab == tabPage_Margin)
				{
					try
					{
						// Only the first style is applied; rows whose line has nothing invoiced
						// get an orange first cell.
						DataGridViewCellStyle Style1 = new DataGridViewCellStyle(dataGridViewBase_MarginAnalysis.DefaultCellStyle);
						DataGridViewCellStyle Style2 = new DataGridViewCellStyle(dataGridViewBase_MarginAnalysis.DefaultCellStyle);
						DataGridViewCellStyle Style3 = new DataGridViewCellStyle(dataGridViewBase_MarginAnalysis.DefaultCellStyle);
							Style1.BackColor = Color.Orange;
							Style2.BackColor = Color.OrangeRed;
							Style3.BackColor = Color.Red;
						foreach (DataGridViewRow grdRow in dataGridViewBase_MarginAnalysis.Rows)
						{
							DataRowView thisrow = grdRow.DataBoundItem as DataRowView;
							DataRow drMarginAnalysis = thisrow.Row;
							SalesOrderLineDR salesOrderLine = new SalesOrderLineDR(drMarginAnalysis);
							if (salesOrderLine.SomeInvoiced == false)
							{
								grdRow.Cells[0].Style = Style1;
							}
						}
					}
					catch
					{
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure, such as validation while entering the order-goods tab, sends the
				// user back to the sales order tab with the message in the status strip.
				tabControl1.SelectedTab = tabPage_SalesOrder;
				StatusStripText = ex.Message;
			}
		}
		
		private void RefreshAssociatedPurchaseOrders()
		{
			try
			{
				CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
				// With CONCAT_NULL_YIELDS_NULL off, a null branch, order or staff code is treated
				// as empty in the concatenated Code rather than making the whole Code null.
				string selectCommand = "SET CONCAT_NULL_YIELDS_NULL OFF ; ";
				selectCommand += " Select distinct PO.Oid as Oid, B.Code+PO.Code+S.Code as Code, ";
				selectCommand += " PO.OrderDate, ";
				selectCommand += " E.Description+' '+A.Description as PayableAccountName, ";
				selectCommand += " PO.PurchaseOrderStatus, '' as PurchaseOrderStatusString,B.Code As BranchCode, S.Code as StaffCode, PO.SupplierNotes, ";
				selectCommand += " PO.InternalNotes ";
				selectCommand += " FROM purchaseOrder PO ";
				// The joins go through allocations to sales order lines, so a purchase order shows
				// if any of its lines is allocated to any line of this order; distinct removes
				// repeats.
				selectCommand += " INNER JOIN PurchaseOrderLine POL on PO.Oid = POL.PurchaseOrder ";
				selectCommand += " inner join purchaseOrderLineAllocation POLA on POL.Oid = POLA.PurchaseOrderLine ";
				selectCommand += " inner join SalesOrderLine SOL on SOL.Oid = POLA.SalesOrderLine ";
				selectCommand += " inner join SalesOrder SO on SOL.SalesOrder = SO.Oid ";
				selectCommand += " inner join Branch B on PO.Branch = B.Oid ";
				selectCommand += " inner join Staff S on PO.Staff = S.Oid ";
                selectCommand += " inner join Account A on PO.PayableAccount = A.Oid ";
                selectCommand += " inner join Entity E on A.MainEntity = E.Oid ";
				selectCommand += " where SO.Oid = " + salesOrderDR.Oid;
				DataSet purchaseOrdersDS = cService.GetDataSetFromSql(selectCommand);
				foreach (DataRow row in purchaseOrdersDS.Tables[0].Rows)
				{
					// The empty string placeholder column is filled with the enum value for each
					// row's numeric status.
					row["PurchaseOrderStatusString"] = (enumPurchaseOrderStatus)HelperObject.ObjectToInt(row["PurchaseOrderStatus"]);
				}
				dataGridViewBase_AssociatedPurchaseOrders.DataSource = purchaseOrdersDS.Tables[0];
			}
			catch (Exception ex)
			{
				// A failure is shown in the status strip and leaves the grid with its previous
				// data.
				StatusStripText = ex.Message;
			}
		}

		private decimal GetOnOrderAlready(int salesOrderLineOid)
		{
			// An unsaved line, Oid zero or less, cannot have allocations, so no query is run.
			if (salesOrderLineOid <= 0)
			{
				return 0;
			}
			CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
			decimal qtyStillOnOrder = 0;
			// The line Oid is passed through sp_executesql as a typed int parameter.
			string selectStr = "EXEC sp_executesql N'SELECT * FROM PurchaseOrderLineAllocation WHERE SalesOrderLine = @Oid',N'@Oid int'," + salesOrderLineOid;
			DataSet ds = cService.GetDataSetFromSql(selectStr);
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				PurchaseOrderLineAllocationDR purchaseOrderLineAllocation = new PurchaseOrderLineAllocationDR(row);
				// Each allocation adds what it still owes: allocations of 5 required with 2
				// supplied and 3 required with 3 supplied give 3 + 0 = 3.
				qtyStillOnOrder += (purchaseOrderLineAllocation.SalesOrderLineQuantityRequired - purchaseOrderLineAllocation.SalesOrderLineQuantitySupplied);
			}
			return qtyStillOnOrder;
		}

		private void GetCollectionOfLinesToOrderAndSetPreferredSupplierDetails()
		{
			// set dataGridViewBase_ToOrder.DataSource to a collection of PurchaseOrderLineDRs
			// the purchaseOrderLines contain all the data and needed to create a purchase order
			rService.GetReceivableManagerDR();
			PayableManagerDR pmDR = pService.GetPayableManagerDR();
			DatabaseManagerDR dmDR = cService.GetDatabaseManagerDR();
			// The extra columns carry proposal data that is not part of a purchase order line: the
			// suggested supplier, review flag, source line and minimum order quantity.
			DataTable purchaseOrderLineDT = PurchaseOrderLineDR.ConstructDataTable();
			VeldazoDR.AddColumnToTable(purchaseOrderLineDT, "ProposedSupplierAccountOid",typeof(int));
			VeldazoDR.AddColumnToTable(purchaseOrderLineDT, "ProposedSupplierAccountDescription",typeof(string));
			VeldazoDR.AddColumnToTable(purchaseOrderLineDT, "Reviewed",typeof(bool));
			VeldazoDR.AddColumnToTable(purchaseOrderLineDT, "SalesOrderLineOid",typeof(int));
			VeldazoDR.AddColumnToTable(purchaseOrderLineDT, "ProposedPurchaseOrderOidToAddTo", typeof(int));
			VeldazoDR.AddColumnToTable(purchaseOrderLineDT, "ProposedMinimumOrderQuantity", typeof(decimal));
			DataTable sodt = DataSet.Tables["SalesOrderLine"];
			foreach (DataRow row in sodt.Rows)
			{
				if(row.RowState != DataRowState.Deleted)
				{
					SalesOrderLineDR salesOrderLine = new SalesOrderLineDR(row);
					// Lines already fully supplied are skipped before any purchase order
					// allocations are queried.
					if ((salesOrderLine.Quantity - salesOrderLine.SuppliedQuantity) > 0)
					{
						decimal qtyStillOnOrder = GetOnOrderAlready(salesOrderLine.Oid);
						// Example: quantity 10, supplied 2, 3 still on order and 1 delivered today
						// leaves 4 to order; results of zero or less produce no row.
						decimal qty = salesOrderLine.Quantity - salesOrderLine.SuppliedQuantity - qtyStillOnOrder - salesOrderLine.DeliveredToday;
						if (qty <= 0)
						{
							qty = 0;
						}
						if (qty > 0)
						{
							DataRow purchaseOrderLineDR = purchaseOrderLineDT.NewRow();
							// The row is added to the table before wrapping it, so the later
							// setters act on a row that belongs to the grid's table.
							purchaseOrderLineDT.Rows.Add(purchaseOrderLineDR);
							PurchaseOrderLineDR purchaseOrderLine = new PurchaseOrderLineDR(purchaseOrderLineDR);
							DataSet stockDS = sService.GetStockDataSet(false, salesOrderLine.Stock, false, false, false, false, false, false, false, false);
							StockDR stockDR = new StockDR(stockDS);
							purchaseOrderLine.SupplierNotes = salesOrderLine.ClientNotes;
							// get the preferred payable account
							purchaseOrderLineDR["Reviewed"] = false;
							// SalesOrderLineOid links the proposal back to its sales order line;
							// the other extra columns start as not reviewed, no target order and
							// no minimum.
							purchaseOrderLineDR["SalesOrderLineOid"] = salesOrderLine.Oid;
							purchaseOrderLineDR["ProposedPurchaseOrderOidToAddTo"] = 0;
							purchaseOrderLineDR["ProposedMinimumOrderQuantity"] = 0;
							int payableAccountOid = 0;
							// The supplier named on the sales quote wins; the stock's preferred
							// payable account is used only when the quote gives none.
							payableAccountOid = salesOrderLine.SalesQuoteSupplierPayableAccount;
							if (payableAccountOid == 0)
							{
								payableAccountOid = stockDR.PreferredPayableAccount;
							}
							// Misc stock always takes the line's override price, discount and
							// contract reference, even when the price is zero, but is marked
							// reviewed only for a nonzero override price.
							if (stockDR.IsMiscStock == true)
							{
								purchaseOrderLine.Price = salesOrderLine.SupplierOverridePrice;
								purchaseOrderLine.DiscountPercent = salesOrderLine.SupplierOverrideDiscountPercent;
								purchaseOrderLine.SupplierContractRef = salesOrderLine.SalesQuoteSupplierContractRef;
								if (salesOrderLine.SupplierOverridePrice != 0)
								{
									purchaseOrderLineDR["Reviewed"] = true;
								}
                            }
							// set the price
							else if (salesOrderLine.SupplierOverridePrice != 0)
							{
								// A nonzero override price on normal stock also carries the rebate
								// and is marked reviewed.
								purchaseOrderLine.SupplierContractRef = salesOrderLine.SalesQuoteSupplierContractRef;
                                purchaseOrderLine.Price = salesOrderLine.SupplierOverridePrice;
								purchaseOrderLine.DiscountPercent = salesOrderLine.SupplierOverrideDiscountPercent;
								purchaseOrderLine.Rebate = salesOrderLine.SupplierRebate;
								purchaseOrderLineDR["Reviewed"] = true;
							}
							else 
							{
                                purchaseOrderLine.SupplierContractRef = salesOrderLine.SalesQuoteSupplierContractRef;
                                // Without an override, the expected best buy price excluding
                                // contracts is used, with no discount, and the line stays
                                // unreviewed unless a contract is found.
                                purchaseOrderLine.Price = stockDR.GetExpectedBestBuyPriceExcludingContracts();
								purchaseOrderLine.DiscountPercent = 0;
								purchaseOrderLine.Rebate = salesOrderLine.SupplierRebate;
								if (pmDR.AutoApproveBestContractForQuantity)
								{
                                    DataSet validContractsDS = pService.GetDataSetOfValidContractsForStock(stockDR.Oid);
									// A branch of zero lets the contract search ignore the branch
									// when out-of-branch contracts are allowed; otherwise the
									// form's branch is used.
									int branchOid = branchLookUp_Branch.IntValue;
									if (pmDR.AllowOutOfBranchPayableContracts)
									{
										branchOid = 0;
									}
                                    PayableContractDR contractDR = PayableContractDR.GetPayableContractBestStandardOrSpecificForStock(validContractsDS, stockDR, branchOid, qty, purchaseOrderLine.SupplierContractRef, dmDR);
                                    // EXAMINE CONTRACTS
                                    if (contractDR != null)
                                    {
                                        // A contract found for this quantity replaces the supplier
                                        // account, contract reference, price and discount, and its
                                        // minimum order quantity is proposed.
                                        payableAccountOid = contractDR.PayableAccount;
                                        purchaseOrderLine.SupplierContractRef = contractDR.SupplierContractRef;
                                        purchaseOrderLine.Price = contractDR.Price;
                                        // A contract with a zero price falls back to the stock's
                                        // selling price.
                                        if (purchaseOrderLine.Price == 0)
                                        {
                                            purchaseOrderLine.Price = stockDR.SellingPrice;
                                        }
                                        purchaseOrderLine.DiscountPercent = contractDR.DiscountPercent;
                                        purchaseOrderLineDR["ProposedMinimumOrderQuantity"] = contractDR.MinimumOrderQuantity;
                                        purchaseOrderLineDR["Reviewed"] = true;
                                    }
								}
							}
							TaxDR taxDR = null;

							// set account and tax using the preferred payable account
							purchaseOrderLineDR["ProposedSupplierAccountOid"] = payableAccountOid;
							// Tax comes from the first row of the account's V7Tax table; with no
							// supplier account, a null tax is passed to SetTax and the description
							// is empty.
							if (payableAccountOid != 0)
							{
								DataSet accountDS = aService.GetAccountDataSet(payableAccountOid);
								AccountDR accountDR = new AccountDR(accountDS);
								taxDR = new TaxDR(accountDS.Tables["V7Tax"].Rows[0]);
								DataSet entityDS = cService.GetEntityDataSet(false, accountDR.MainEntity, false, false, false, false, false, false, false, false);
								EntityDR entityDR = new EntityDR(entityDS);
								purchaseOrderLineDR["ProposedSupplierAccountDescription"] = entityDR.Description + " " + accountDR.Description;
							}
							else
							{
								purchaseOrderLineDR["ProposedSupplierAccountDescription"] = "";
							}
                            // SetStock and SetTax run before the quantity is set, and SetStock
                            // receives the chosen supplier account.
                            purchaseOrderLine.SetStock(stockDS, payableAccountOid);
                            purchaseOrderLine.SetTax(taxDR);
							purchaseOrderLine.Quantity = qty;
						}
					}
				}
			}
			dataGridViewBase_ToOrder.DataSource = purchaseOrderLineDT;
			}

		private void button_CopySalesOrder_Click_1(object sender, System.EventArgs e)
		{
			try
			{
				bindingSource_SalesOrder.EndEdit();
				bindingSource_SalesOrderLines.EndEdit();
				SalesOrderDR salesOrder = new SalesOrderDR(DataSet);
				// The copy requires a saved order, so a new one with an Oid of zero or less is
				// rejected before any validation or saving.
				if (salesOrder.Oid <= 0)
				{
					throw new Exception("This is a new Sales Order. This button is allowed only on Sales Orders which have already been saved.");
				}
				IsValid(false);
				ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
				// Saving first means the new lines are copied from the freshly saved rows.
				SaveSalesOrderAndResetDataSources(false);
				// The new DataSet gets empty SalesOrder, SalesOrderLine and PackingSlip tables
				// with database and extra columns, one blank header row, and a copy of the
				// SecurityCrud table.
				DataSet newDS = new DataSet();
				newDS.Tables.Add(new DataTable("SalesOrder"));
				VeldazoDR.AddColumnsToTable(newDS.Tables["SalesOrder"], SalesOrderDR.DBColumnDefinitions);
				SalesOrderDR.AddNonDBColumnsToTable(newDS.Tables["SalesOrder"]);
				newDS.Tables["SalesOrder"].Rows.Add(newDS.Tables["SalesOrder"].NewRow());
				newDS.Tables.Add(new DataTable("SalesOrderLine"));
				VeldazoDR.AddColumnsToTable(newDS.Tables["SalesOrderLine"], SalesOrderLineDR.DBColumnDefinitions);
				SalesOrderLineDR.AddNonDBColumnsToTable(newDS.Tables["SalesOrderLine"]);
				newDS.Tables.Add(new DataTable("PackingSlip"));
				VeldazoDR.AddColumnsToTable(newDS.Tables["PackingSlip"], PackingSlipDR.DBColumnDefinitions);
				PackingSlipDR.AddNonDBColumnsToTable(newDS.Tables["PackingSlip"]);
				newDS.Tables.Add(DataSet.Tables["SecurityCrud"].Copy());
				SalesOrderDR newOrder = new SalesOrderDR(newDS.Tables["SalesOrder"].Rows[0]);
				// A fresh code comes from the receivable service, and Oid 0 marks the header as
				// new.
				newOrder.Code = ClientApplicationManager.Instance.Factory.GetReceivableService().SalesOrderGetNewCode();
				newOrder.Row["Oid"] = 0;
				newOrder.Branch = salesOrder.Branch;
				newOrder.ClientNotes = salesOrder.ClientNotes;
				newOrder.ClientOrderNo = salesOrder.ClientOrderNo;
				newOrder.ClientOrderReference = salesOrder.ClientOrderReference;
				newOrder.DeliveryAddress = salesOrder.DeliveryAddress;
				newOrder.HoldDeliveryUntilComplete = salesOrder.HoldDeliveryUntilComplete;
				newOrder.InternalNotes = salesOrder.InternalNotes;
				newOrder.InvoiceCreateTime = salesOrder.InvoiceCreateTime;
				newOrder.PackingSlipFormat = salesOrder.PackingSlipFormat;
				newOrder.PackingSlipNotes = salesOrder.PackingSlipNotes;
				newOrder.ReceivableAccount = salesOrder.ReceivableAccount;
				// Only the listed header fields are copied; the status is confirmed, nothing is to
				// pack, nothing is invoiced, and entry is stamped with now and the current staff
				// member.
				newOrder.Status = enumSalesOrderStatus.ConfirmedOrder;
				newOrder.PackingSlipStatus = enumSalesOrderPackingSlipStatus.NothingToPack;
				newOrder.InvoiceStatus = enumSalesOrderInvoiceStatus.NotInvoiced;
				newOrder.EnteredDateTime = DateTime.Now;
				newOrder.EnteredByStaff = ClientApplicationManager.Instance.StaffOid;
				DataTable ConfirmedSalesOrderLineDT = newDS.Tables["SalesOrderLine"];
				foreach (DataRow row in DataSet.Tables["SalesOrderLine"].Rows)
				{
					if(row.RowState != DataRowState.Deleted)
					{
						SalesOrderLineDR sLD = new SalesOrderLineDR(row);
						DataRow conSLDR = ConfirmedSalesOrderLineDT.NewRow();
						ConfirmedSalesOrderLineDT.Rows.Add(conSLDR);
						SalesOrderLineDR cSLD = new SalesOrderLineDR(conSLDR);
						VeldazoDR.CopyFromOneRowToAnotherRow(sLD.Row, cSLD.Row);
						// Each non-deleted line is copied whole, then gets Oid 0 and has its
						// delivered, supplied and invoiced state cleared so it starts unfulfilled.
						conSLDR["Oid"] = 0;
						cSLD.DeliveredToday = 0;
						cSLD.SuppliedQuantity = 0;
						cSLD.SomeInvoiced = false;
					}
				}
				// The copy opens in a new form under the same MDI parent and accept handler, and
				// this form is then closed with ProgramMustClose.
				SalesOrderEdit newSOE = new SalesOrderEdit();
				newSOE.MdiParent = this.MdiParent;
				newSOE.DataSet = newDS;
				newSOE.AcceptHandler = this.AcceptHandler;
				newSOE.Show();
				newSOE.MaximiseHeight = true;
			    FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
				this.Close();
			}
			catch (Exception ex)
			{
				DisplayException(ex);
			}
		}
		#endregion // tabPage_OrderGoods




		#region Tab: tabPage_PromotionPointPackingSlipsInvoices

		private void button_PrintPackingSlip_Click_1(object sender, System.EventArgs e)
		{
			try
			{
				// Single print and preview use only the highlighted row; with none highlighted
				// they throw and nothing prints.
				DataRow packingSlipRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase_PackingSlips);
				if (packingSlipRow == null)
				{
					throw new Exception("No Packing Slip selected to print");
				}
				PackingSlipReport report = new PackingSlipReport();
				List<int> PackingSlips = new List<int>();
				PackingSlips.Add(HelperObject.ObjectToInt(packingSlipRow["Oid"]));
				report.Init(PackingSlips, false,null,false,false);
				report.Print();
			}
			catch (Exception ex)
			{
				DisplayException(ex);
			}
		}

		private void button_PreviewPackingSlip_Click_1(object sender, System.EventArgs e)
		{
			try
			{
				DataRow packingSlipRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase_PackingSlips);
				if (packingSlipRow == null)
				{
					throw new Exception("No Packing Slip selected to print");
				}
				PackingSlipReport report = new PackingSlipReport();
				List<int> PackingSlips = new List<int>();
				PackingSlips.Add(HelperObject.ObjectToInt(packingSlipRow["Oid"]));
				report.Init(PackingSlips,false, null, false, false);
				report.ShowPreview();
			}
			catch (Exception ex)
			{
				DisplayException(ex);
			}
		}

		private void button_PrintConsolidatedPackingSlip_Click_1(object sender, System.EventArgs e)
		{
			try
			{
				// get list of packing slips selected
				PackingSlipReport report = new PackingSlipReport();
				// Every selected row's Oid goes into one report; with no rows selected an empty
				// list is passed to Init.
				List<int> PackingSlips = new List<int>();
				foreach (DataGridViewRow row in dataGridViewBase_PackingSlips.SelectedRows)
				{
					PackingSlips.Add(HelperObject.ObjectToInt(((DataRowView)row.DataBoundItem).Row["Oid"]));
				}
				report.Init(PackingSlips,false,null, false, false);
				report.Print();
			}
			catch (Exception ex)
			{
				DisplayException(ex);
			}
		}

		private void button_PreviewConsolidatedPackingSlip_Click_1(object sender, System.EventArgs e)
		{
			try
			{
				// get list of packing slips selected
				PackingSlipReport report = new PackingSlipReport();
				List<int> PackingSlips = new List<int>();
				foreach (DataGridViewRow row in dataGridViewBase_PackingSlips.SelectedRows)
				{
					PackingSlips.Add(HelperObject.ObjectToInt(((DataRowView)row.DataBoundItem).Row["Oid"]));
				}
				report.Init(PackingSlips, false, null, false, false);
				report.ShowPreview();
			}
			catch (Exception ex)
			{
				DisplayException(ex);
			}
		}

		private void button_SendConsolidatedPackingSlips_Click(object sender, System.EventArgs e)
		{
			try
			{
				int contactPointOid = contactPointLookUp1.IntValue;
				// Zero means no contact point was chosen, so nothing is sent or printed.
				if (contactPointOid == 0)
				{
					throw new Exception("A Contact Point to send the consolidated packing slip to must be entered");
				}
				DataSet ds = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataSetFromSql(string.Format(@"
						Select * from Contactpoint where Oid = {0}", contactPointOid));
				ContactPointDR cpDR = new ContactPointDR(ds.Tables[0].Rows[0]);
				List<int> PackingSlips = new List<int>();
				foreach (DataGridViewRow row in dataGridViewBase_PackingSlips.SelectedRows)
				{
					PackingSlips.Add(HelperObject.ObjectToInt(((DataRowView)row.DataBoundItem).Row["Oid"]));
				}
				if (PackingSlips.Count > 0)
				{
					DatabaseManagerDR dbMngrDR = ClientApplicationManager.Instance.Factory.GetCommonService().GetDatabaseManagerDR();
					string subject = "Consolidated Packing Slip for Sales Order " + salesOrderDR.Code + " from " + dbMngrDR.Name;
					int staffOidForFrom = ClientApplicationManager.Instance.StaffOid;
					// The sender is the last nonzero of current staff, entered-by staff and this
					// packing slip's staff, so packing slip staff takes priority.
					if (salesOrderDR.EnteredByStaff != 0)
					{
						staffOidForFrom = salesOrderDR.EnteredByStaff;
					}
					if (salesOrderDR.ThisPackingSlipStaff != 0)
					{
						staffOidForFrom = salesOrderDR.ThisPackingSlipStaff;
					}
					// Only email contact points send mail; any other type prints the consolidated
					// slip instead.
					if (cpDR.Type == enumContactPointType.Email)
					{
						if (staffOidForFrom == 0)
						{
							throw new Exception("This Packing Slip Staff or Entered By/Responsible Staff member must be entered");
						}
						ds = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataSetFromSql(string.Format(@"
								Select ltrim(rtrim(isnull(e.Description,'') + ' ' + isnull(a.description,''))) from account a inner join entity e --added isnull
								on a.mainentity = e.oid where a.oid =  {0}", salesOrderDR.ReceivableAccount));
						// The bill-to name is the entity and account descriptions joined and
						// trimmed, with nulls treated as empty.
						string invoiceToDescription = HelperObject.ObjectToString(ds.Tables[0].Rows[0][0]);
						ds = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataSetFromSql(string.Format(@"
								Select S.Description, DeliveryAddress from staff s left outer join contactpoint cp on
								s.EmailContactpoint = cp.oid where s.Oid = {0}", staffOidForFrom));
						// if each staff member has no distinct from email address use the default
						string fromAddress = string.Empty;
						// The sender's staff description is always used; the staff email address
						// is used if present, otherwise the email manager's default address.
						string fromDescription = HelperObject.ObjectToString(ds.Tables[0].Rows[0][0]);
						if (!string.IsNullOrEmpty(HelperObject.ObjectToString(ds.Tables[0].Rows[0][1])))
						{
							fromAddress = HelperObject.ObjectToString(ds.Tables[0].Rows[0][1]);
						}else{
							EmailManagerDR emailManagerDR = ClientApplicationManager.Instance.Factory.GetCommonService().GetEmailManagerDR();
							fromAddress = emailManagerDR.DefaultEmailAddress;
						}		
						ClientApplicationManager.Instance.Factory.GetReceivableService().SalesOrderEmailPackingSlip(PackingSlips,true,"",false,false, fromAddress, fromDescription, cpDR.DeliveryAddress, invoiceToDescription, subject);
						MessageBox.Show("Consolidated Packing Slip sent");
					}
					else
					{
						PackingSlipReport report = new PackingSlipReport();
						report.Init(PackingSlips,false, null, false, false);
						report.Print();
						MessageBox.Show("Consolidated Packing Slip printed");
					}
				}
				else
				{
					MessageBox.Show("You must select packing slips to consolidate and transport");
				}
			}
			catch (Exception ex)
			{
				DisplayException(ex);
			}
		}

		private void contactPointLookUp1_Enter(object sender, System.EventArgs e)
		{
			// Each time the contact point lookup gains focus, it is linked to the form's
			// receivable account lookup.
			contactPointLookUp1.AssociatedReceivableAccountLookUp = this.receivableAccountLookUp_ReceivableAccount;
		}

        #endregion // Tab: tabPage_PromotionPointPackingSlipsInvoices


		#endregion // methods to handle controls on each tab
	}
}
