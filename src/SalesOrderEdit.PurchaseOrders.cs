/*
 * Turns the proposed purchase order lines in a to-order table, built from this sales order, into
 * purchase orders, and holds the edit form's event handlers for account, client order number,
 * stock, staff and national stock entry, plus invoice-and-print and save-and-next.
 * CheckAllValidToCreate and RemoveNotReviewed validate and filter the table.
 * UpdateCostPriceOnSalesOrderLines copies the chosen supplier pricing back onto the sales order
 * lines. AddLinesToExistingPurchaseOrders merges rows into purchase orders they name and removes
 * those rows. CreateOtherPurchaseOrders then builds one new purchase order per supplier from
 * whatever rows remain. CheckAndAddFreightLines adds a freight line to a purchase order and may
 * add a matching recovery line to this sales order, saving the sales order as it does so.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;


namespace Veldazo
{
	/// <summary>
	/// handle the editing of the sales order details
	/// </summary>
	public partial class SalesOrderEdit : BaseEditForm
	{
		/// <summary>
		/// an error message if we cannot create
		/// </summary>
		/// <param name="toOrderTable"></param>
		private void CheckAllValidToCreate(DataTable toOrderTable)
		{
			// The receivable account of the current sales order is loaded once, so every row below
			// is checked against the same stop flag.
			AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
			DataSet receivableAccountDS = accountService.GetAccountDataSet(salesOrderDR.ReceivableAccount);
			AccountDR receivableAccountDR = new AccountDR(receivableAccountDS);	
            
			// Only rows marked Reviewed are checked, so an unreviewed row with no supplier passes.
			// The first failing row throws, so the caller gets one message and no later rows are
			// looked at.
			foreach (DataRow row in toOrderTable.Rows)
			{
				PurchaseOrderLineDR passedPurchaseOrderLineDR = new PurchaseOrderLineDR(row);
				if ((bool)row["Reviewed"])
				{
					// A supplier oid of zero means no supplier was chosen. The cast needs the
					// column to hold a non-null int.
					if (((int)row["ProposedSupplierAccountOid"]) == 0)
					{
						throw new Exception("Some lines approved to order do not have a supplier.  Please correct");
					}
					// A stopped account blocks only positive quantities. For example, quantity 3
					// on a stopped account throws, while quantity 0 or -2 passes.
					if (receivableAccountDR.AccountStopped && passedPurchaseOrderLineDR.Quantity > 0)
					{
						throw new Exception("Ordering new or extra goods is not permitted as account ["+receivableAccountDR.Code+"] is on Account STOPPED");
					}
				}
			}
		}

		/// <summary>
		/// Loop through deleting any not reviewed
		/// </summary>
		/// <param name="toOrderTable"></param>
		private void RemoveNotReviewed(DataTable toOrderTable)
		{
			// The loop walks down from the last index so that removing a row never shifts a row
			// not yet visited. A foreach over Rows would throw once the collection changed.
			int count = toOrderTable.Rows.Count;
			while (count > 0)
			{
				count--;
				DataRow row = toOrderTable.Rows[count];
				if (!((bool)row["Reviewed"]))
				{
					toOrderTable.Rows.Remove(row);
				}
			}
		}

		/// <summary>
		/// we may need to update margin costs to the expected stock supplier to purchase from
		/// </summary>
		/// <param name="toOrderTable"></param>
		/// <param name="salesOrderLineDT"></param>
		private void UpdateCostPriceOnSalesOrderLines(DataTable toOrderTable, DataTable salesOrderLineDT)
		{
			// Nothing changes unless the receivable manager setting asks for invoice margin cost
			// to come from the linked purchase order.
			ReceivableManagerDR managerDR = rService.GetReceivableManagerDR();
			if (managerDR.GetInvoiceMarginCostFromLinkedPurchaseOrder)
			{
				// update cost prices (probably likely from contract goods).
				foreach (DataRow soRow in toOrderTable.Rows)
				{
					PurchaseOrderLineDR poLineDR = new PurchaseOrderLineDR(soRow);
					int solineOid = (int)soRow["SalesOrderLineOid"];
					// Each to-order row does a linear search for the sales order line whose Oid
					// equals its SalesOrderLineOid and stops at the first match. A row that
					// matches no line is skipped without error.
					foreach (DataRow solineRow in salesOrderLineDT.Rows)
					{
						// Reading fields from a deleted DataRow throws, so deleted lines are
						// skipped before they are wrapped.
						if (solineRow.RowState != DataRowState.Deleted)
						{
							SalesOrderLineDR solineDR = new SalesOrderLineDR(solineRow);
							if (solineDR.Oid == solineOid)
							{
								// The margin cost becomes the purchase price after its discount
								// percent, as HelperMath.GetDiscountedPrice computes it from the
								// proposed line.
								solineDR.CostPriceMarginReport = HelperMath.GetDiscountedPrice(poLineDR.Price, poLineDR.DiscountPercent);
								solineDR.SalesQuoteSupplierContractRef = poLineDR.SupplierContractRef;
								// The sales line also records which supplier account it is
								// expected to be bought from.
								solineDR.SalesQuoteSupplierPayableAccount = (int)poLineDR.Row["ProposedSupplierAccountOid"];
								solineDR.SupplierRebate = poLineDR.Rebate;
								break;
							}
						}
					}
				}
			} // otherwise ignore
		} // UpdateCostPriceOnSalesOrderLines

		/// <summary>
		/// add the line to an existing purchase order, adding to a matching line where possible
		/// </summary>
		/// <param name="salesOrderDR"></param>
		/// <param name="passedPurchaseOrderLineDR"></param>
		/// <param name="purchaseOrderOid"></param>
		private void AddLineToPurchaseOrder(SalesOrderDR salesOrderDR, PurchaseOrderLineDR passedPurchaseOrderLineDR, int purchaseOrderOid)
		{
			// then we need to
			// either add the qty to the proposed line, or
			// or add it with the correct supplier, price, disc, rebate and taxation

			DataSet purchaseOrderDS = pService.GetPurchaseOrderDataSet(purchaseOrderOid);
			// The line and allocation tables come from the same dataset, so one
			// SetPurchaseOrderDataSet call saves changes to both.
			DataTable poDT = purchaseOrderDS.Tables["PurchaseOrderLine"];
			DataTable poAllocationDT = purchaseOrderDS.Tables["PurchaseOrderLineAllocation"];

			// This minimum order quantity is applied only after any quantity is added, so a line
			// is never raised before its need is known.
			decimal propMinimumOrderQty = HelperObject.ObjectToDecimal(passedPurchaseOrderLineDR.Row["ProposedMinimumOrderQuantity"]);

			// The first existing line with the same stock is merged into, but only when that stock
			// has no stock control. Stock-controlled items always fall through to a new line. A
			// merge saves and returns from inside the loop.
			foreach(DataRow poRow in poDT.Rows)
			{
				PurchaseOrderLineDR poLineDR = new PurchaseOrderLineDR(poRow);
                // Only add to a line matching stock if no stock controlled (contract goods)
				if (passedPurchaseOrderLineDR.Stock == poLineDR.Stock && passedPurchaseOrderLineDR.StockStockControl == enumStockControl.NoStockControl)
				{
					// This starts from the line quantity and takes away what allocations still
					// need. Example: a line of 10 with one sales allocation of required 6 and
					// supplied 2 leaves 10 - 4 = 6 awaiting and unallocated.
					decimal alreadyAwaitingQty = poLineDR.Quantity;
					foreach (DataRow poaRow in poAllocationDT.Rows)
					{
						PurchaseOrderLineAllocationDR allocationDR = new PurchaseOrderLineAllocationDR(poaRow);
						if (allocationDR.PurchaseOrderLine == poLineDR.Oid)
						{
							// Both receivable and sales order outstanding amounts (required minus
							// supplied) are taken away for every allocation on this line.
							alreadyAwaitingQty -= allocationDR.ReceivableQuantityRequired - allocationDR.ReceivableQuantitySupplied;
							alreadyAwaitingQty -= allocationDR.SalesOrderLineQuantityRequired - allocationDR.SalesOrderLineQuantitySupplied;
						}
					}
					// Only the shortfall is added. Passing 8 against 6 awaiting adds 2, taking the
					// line from 10 to 12. If 8 or more is already awaiting, or the passed quantity
					// is negative, the line quantity stays as it is.
					decimal additionalQty = passedPurchaseOrderLineDR.Quantity - alreadyAwaitingQty;
					if (additionalQty > 0)
					{
						poLineDR.Quantity += additionalQty;
					}

					// we also should bump the MOQ up in case more is required for the same line
					if (poLineDR.Quantity > 0 && poLineDR.Quantity < propMinimumOrderQty)
						poLineDR.Quantity = propMinimumOrderQty;

					// we decided if the price base on existing lines then they are likely contract goods based, so do not need to update
					if (passedPurchaseOrderLineDR.Quantity > 0 && poLineDR.DiscountedPrice > passedPurchaseOrderLineDR.DiscountedPrice)
					{
						poLineDR.SupplierContractRef = passedPurchaseOrderLineDR.SupplierContractRef;
						poLineDR.Price = passedPurchaseOrderLineDR.Price;
						poLineDR.DiscountPercent = passedPurchaseOrderLineDR.DiscountPercent;
						poLineDR.Rebate = passedPurchaseOrderLineDR.Rebate;
					}

					// The full passed quantity, not just the shortfall, is added to the
					// allocation. It goes onto an existing allocation for the same sales order
					// line if there is one, or else onto a new allocation.
					bool foundAllocationMatch = false;
					foreach (DataRow poaRow in poAllocationDT.Rows)
					{
						PurchaseOrderLineAllocationDR allocationDR = new PurchaseOrderLineAllocationDR(poaRow);
						if (allocationDR.PurchaseOrderLine == poLineDR.Oid)
						{
							int solineOid = HelperObject.ObjectToInt(passedPurchaseOrderLineDR.Row["SalesOrderLineOid"]);
							if (solineOid == allocationDR.SalesOrderLine)
							{
								allocationDR.SalesOrderLineQuantityRequired += passedPurchaseOrderLineDR.Quantity;
								foundAllocationMatch = true;
								break;
							}
						}
					}
					if (!foundAllocationMatch)
					{
						// The row is added to the table before it is wrapped and filled. The same
						// pattern is used for the new rows further down.
						DataRow allocationNewRow = poAllocationDT.NewRow();
						poAllocationDT.Rows.Add(allocationNewRow);
						PurchaseOrderLineAllocationDR allocationDR = new PurchaseOrderLineAllocationDR(allocationNewRow);
						allocationDR.PurchaseOrderLine = poLineDR.Oid;
						allocationDR.SetSalesOrderLine(salesOrderDR, (int) passedPurchaseOrderLineDR.Row["SalesOrderLineOid"]);
						allocationDR.SalesOrderLineQuantityRequired = passedPurchaseOrderLineDR.Quantity;
						allocationDR.SalesOrderLineQuantitySupplied = 0;
					}
					// Saving here and returning keeps the new-line path below from also running
					// for a line that was merged.
					pService.SetPurchaseOrderDataSet(purchaseOrderDS);
					return;
				}
			}
			
			// else it is new
			DataRow criteriaNewRow = poDT.NewRow();
			poDT.Rows.Add(criteriaNewRow);
			// update the old lastrow with values from newrow
			PurchaseOrderLineDR criteriaDR = new PurchaseOrderLineDR(criteriaNewRow);
			VeldazoDR.CopyFromOneRowToAnotherRow(passedPurchaseOrderLineDR.Row, criteriaNewRow);
			// The allocation row below uses the same -1 as its PurchaseOrderLine to refer to this
			// new line.
			criteriaNewRow["Oid"] = -1;
			// A positive quantity below the minimum is raised to it. The allocation below still
			// records the unraised quantity, so the extra stays unallocated.
			if (passedPurchaseOrderLineDR.Quantity > 0 && passedPurchaseOrderLineDR.Quantity < propMinimumOrderQty)
			{
				criteriaNewRow["Quantity"] = propMinimumOrderQty;
			}

			DataRow allocationCriteriaNewRow = poAllocationDT.NewRow();
			poAllocationDT.Rows.Add(allocationCriteriaNewRow);
			// update the old lastrow with values from newrow
			PurchaseOrderLineAllocationDR allocationCriteriaDR = new PurchaseOrderLineAllocationDR(allocationCriteriaNewRow);
			allocationCriteriaDR.PurchaseOrderLine = -1;
			allocationCriteriaDR.SetSalesOrderLine(salesOrderDR, (int) passedPurchaseOrderLineDR.Row["SalesOrderLineOid"]);
			allocationCriteriaDR.SalesOrderLineQuantityRequired = passedPurchaseOrderLineDR.Quantity;
			allocationCriteriaDR.SalesOrderLineQuantitySupplied = 0;
			// Each call saves its purchase order on its own, so a purchase order that several rows
			// name is loaded and saved once per row.
			pService.SetPurchaseOrderDataSet(purchaseOrderDS);
		} // AddLineToPurchaseOrder

		/// <summary>
		/// see if its freight managed and add the freight lines
		/// </summary>
		/// <param name="purchaseOrderDS"></param>
		private void CheckAndAddFreightLines(DataSet purchaseOrderDS)
		{
			// Early returns leave the order untouched in these cases: a negative total, no
			// supplier, client pickup or split delivery, a supplier with no freight values, or no
			// freight-inwards stock set up.
			PurchaseOrderDR poDR = new PurchaseOrderDR(purchaseOrderDS);
			if (poDR.TotalExcludingTaxAmount < (decimal)0.0)
				return;
			if (poDR.PayableAccount == 0)
				return;
			if (poDR.PurchaseOrderDeliveryType == enumPurchaseOrderDeliveryType.ClientPickup)
				return;
			if (poDR.PurchaseOrderDeliveryType == enumPurchaseOrderDeliveryType.Split)
				return;
			PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
			DataSet payableAccountDS = payableService.GetPayableAccountDataSet(false, poDR.PayableAccount);
			PayableAccountDR payableAccountDR = new PayableAccountDR(payableAccountDS);
			// The first check returns when there is neither a free-freight threshold nor an urgent
			// value. The second returns when there is neither a freight value nor an urgent value.
			if (payableAccountDR.MinimumValueFreightFree == (decimal) 0.0 && payableAccountDR.UrgentFreightValue == (decimal) 0.0)
				return;
			if (payableAccountDR.FreightValue == (decimal) 0.0 && payableAccountDR.UrgentFreightValue == (decimal) 0.0)
				return;
			StockManagerDR stockManagerDR = sService.GetStockManagerDR();
			if (stockManagerDR.FreightInwardsChargeStock == 0)
				return;
			// then we know we are managing freight
			DataTable poLineDT = purchaseOrderDS.Tables["PurchaseOrderLine"];
			int sortOrder = 0;
			// If any line is already the freight-inwards stock or a freight item, the method
			// returns, so calling it twice does not add a second freight line. The same pass finds
			// the highest sort order, and it loads the stock dataset for every line.
			foreach (DataRow poLineRow in poLineDT.Rows)
			{
				PurchaseOrderLineDR poLineDR = new PurchaseOrderLineDR(poLineRow);
				if (poLineDR.Stock == stockManagerDR.FreightInwardsChargeStock)
					return;
				DataSet stockForeignKeyDS = sService.GetStockDataSet(false, poLineDR.Stock, false, false, false, false, false, false, false, false);
				StockDR stockDR = new StockDR(stockForeignKeyDS);
				if (stockDR.IsFreightItem)
					return;
				if (poLineDR.SortOrder > sortOrder)
					sortOrder = poLineDR.SortOrder;
			}
			// The sort order is raised by 10 here and again before it is assigned. For example, a
			// highest sort order of 30 puts the freight line at 50.
			sortOrder += 10;
			decimal freightValue = (decimal) 0.0;
			string contractRef = "";
			string freightChargeNote = "";
			// Standard delivery is charged only below the free threshold. With a threshold of 500,
			// a total of 420 is charged FreightValue and a total of 500 is not. Any other delivery
			// type that reaches the else branch is charged the urgent value whenever that value is
			// set.
			if (poDR.PurchaseOrderDeliveryType == enumPurchaseOrderDeliveryType.Standard)
			{
				if (payableAccountDR.MinimumValueFreightFree == (decimal) 0.0)
					return;
				if (payableAccountDR.MinimumValueFreightFree <= poDR.TotalExcludingTaxAmount)
					return;
				freightChargeNote = " freight charge for order below "+payableAccountDR.MinimumValueFreightFree.ToString();
				freightValue = payableAccountDR.FreightValue;
				contractRef = payableAccountDR.FreightContractReference;
			}
			else
			{
				if (payableAccountDR.UrgentFreightValue == (decimal) 0.0)
					return;
				freightChargeNote = " freight charge "+poDR.PurchaseOrderDeliveryType.ToString();
				freightValue = payableAccountDR.UrgentFreightValue;
				contractRef = payableAccountDR.UrgentFreightContractReference;
			}

			// The new line is wrapped and filled before it is added to the table at the end of
			// this block.
			DataRow newRow = poLineDT.NewRow();
			PurchaseOrderLineDR freightPoLineDR = new PurchaseOrderLineDR(newRow);
			freightPoLineDR.ExpectedDeliveryDate = DateTime.Today;
			freightPoLineDR.PurchaseOrder = poDR.Oid;
			DataSet freightPoLineForeignKeyDS = sService.GetStockDataSet(false, stockManagerDR.FreightInwardsChargeStock, false, false, false, false, false, false, false, false);
			freightPoLineDR.SetStock(freightPoLineForeignKeyDS, 0);
			freightPoLineDR.SupplierContractRef = contractRef;
			freightPoLineDR.Quantity = (decimal) 1.0;
			freightPoLineDR.Price = freightValue;
			freightPoLineDR.DiscountPercent = (decimal) 0.0;
			sortOrder += 10;
			freightPoLineDR.SortOrder = sortOrder;
			AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
			DataSet poAccountDS = accountService.GetAccountDataSet(poDR.PayableAccount);
			// Tax comes from the first V7Tax row of the supplier's account dataset, so an empty
			// table throws here.
			TaxDR taxDR = new TaxDR(poAccountDS.Tables["V7Tax"].Rows[0]);
			freightPoLineDR.SetTax(taxDR);
			// The negative Oid is read back at the end through freightPoLineDR.Oid to link the
			// sales allocation to this line.
			newRow["Oid"] = -sortOrder;
			poLineDT.Rows.Add(newRow);

			// no recovered freight stock setup, so nothing to charge on the sales order
			if (stockManagerDR.FreightRecoveredStock == 0)
				return;

			// From here a recovery line is added to this form's sales order. It is priced at the
			// freight value plus the supplier's extra receivable freight, with the freight value
			// as its margin cost. For example, freight 25 with an extra 5 gives price 30 and cost
			// 25.
			SalesOrderDR soDR = new SalesOrderDR(this.DataSet);
			DataTable slineDT = this.DataSet.Tables["SalesOrderLine"];
			DataRow newSLineRow = slineDT.NewRow();
			SalesOrderLineDR freightSoLineDR = new SalesOrderLineDR(newSLineRow);
			freightSoLineDR.SalesOrder = soDR.Oid;
			DataSet soLineForeignKeyDS = sService.GetStockDataSet(false, stockManagerDR.FreightRecoveredStock, false, false, false, false, false, false, false, false);
			StockDR stockDR2 = new StockDR(soLineForeignKeyDS);
			// SetStock fills the line from the stock dataset for the sales order's receivable
			// account, and Stock is then set again explicitly.
			freightSoLineDR.SetStock(soLineForeignKeyDS, soDR.ReceivableAccount, null, false);
			freightSoLineDR.Stock = stockManagerDR.FreightRecoveredStock;
			freightSoLineDR.Quantity = (decimal) 1.0;
			freightSoLineDR.Price = freightValue+payableAccountDR.ReceivableExtraFreightValue;
			freightSoLineDR.CostPriceMarginReport = freightValue;
			freightSoLineDR.DiscountPercent = (decimal) 0.0;
			freightSoLineDR.PricingReference="PA["+contractRef+"]";
			freightSoLineDR.SalesQuoteSupplierPayableAccount = poDR.PayableAccount;
			AccountDR payAccountDR = new AccountDR(poAccountDS); // from above
			// The internal notes read as the supplier account code followed by the freight charge
			// note built above.
			freightSoLineDR.InternalNotes=payAccountDR.Code+freightChargeNote;
			DataSet receiveAccountDS = accountService.GetAccountDataSet(soDR.ReceivableAccount);
			// The sales line uses the receivable account's first V7Tax row, unlike the purchase
			// line, which uses the supplier's.
			taxDR = new TaxDR(receiveAccountDS.Tables["V7Tax"].Rows[0]);
			freightSoLineDR.SetTax(taxDR);
			// see if we can find the highest sort order
			sortOrder = 0;
			// The new sales line goes 10 above the highest sort order among non-deleted lines, and
			// its temporary Oid is the negative of that sort order.
			foreach (DataRow slineRow in slineDT.Rows)
			{
				if (slineRow.RowState != DataRowState.Deleted)
				{
					SalesOrderLineDR slineDR = new SalesOrderLineDR(slineRow);
					if (slineDR.SortOrder > sortOrder)
						sortOrder = slineDR.SortOrder;
				}
			}
			sortOrder += 10;
			freightSoLineDR.SortOrder = sortOrder;
			newSLineRow["Oid"] = -sortOrder;
			slineDT.Rows.Add(newSLineRow);

			ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
			// The sales order is saved at once so the freight line gets a real Oid for the
			// allocation below. The returned dataset then replaces this.DataSet, and the grids are
			// set up again against it.
			DataSet salesOrderDS = receivableService.SetSalesOrderDataSet(this.DataSet);
			salesOrderDS.AcceptChanges(); // notice creating GRV, get the Oids into the dataset so we dont lose contact when the dataset is updated?
			this.DataSet = salesOrderDS;
			SetupDataGridViews();

			slineDT = this.DataSet.Tables["SalesOrderLine"];
			freightSoLineDR = null;
			int maxRow = slineDT.Rows.Count;
			// The lines are searched from the end for the last non-deleted line with the recovered
			// freight stock and this supplier. That line is taken to be the one just added.
			for (int i=maxRow-1;i>=0;i--)
			{
				DataRow sRow = slineDT.Rows[i];
				if (sRow.RowState != DataRowState.Deleted)
				{
					SalesOrderLineDR sLineDR = new SalesOrderLineDR(sRow);
					if (sLineDR.Stock == stockManagerDR.FreightRecoveredStock && sLineDR.SalesQuoteSupplierPayableAccount == poDR.PayableAccount)
					{
						freightSoLineDR = sLineDR;
						break;
					}
				}
			}
			// The message is raised when no such line is found after the save.
			if (freightSoLineDR == null)
				throw new Exception("Expected last line to be the newly added freight recovered line");

			// The allocation links the freight purchase line to the saved freight sales line with
			// quantity 1. It is only added to purchaseOrderDS, so saving it is left to the caller.
			DataTable allocationDT = purchaseOrderDS.Tables["PurchaseOrderLineAllocation"];
			DataRow newAllocationRow = allocationDT.NewRow();
			PurchaseOrderLineAllocationDR allocationDR = new PurchaseOrderLineAllocationDR(newAllocationRow);
			allocationDT.Rows.Add(newAllocationRow);
			allocationDR.PurchaseOrderLine = freightPoLineDR.Oid;
            allocationDR.SetSalesOrderLine(soDR, freightSoLineDR.Oid);
			allocationDR.SalesOrderLineQuantityRequired = 1;
		} // CheckAndAddFreightLines

		/// <summary>
		/// check if any prospective purchase orders are being added to any other 
		/// purchase orders already in progress.
		/// </summary>
		/// <param name="toOrderTable"></param>
		private void AddLinesToExistingPurchaseOrders(DataTable toOrderTable)
		{
			// Holds each purchase order touched, with no duplicates, so each one gets a single
			// freight check.
			List<int> listPurchaseOrderOid = new List<int>();
			// The loop runs backwards because matched rows are removed from toOrderTable while it
			// runs.
			int count = toOrderTable.Rows.Count;
			while (count > 0)
			{
				count--;
				DataRow row = toOrderTable.Rows[count];
				PurchaseOrderLineDR passedPurchaseOrderLineDR = new PurchaseOrderLineDR(row);
				// A nonzero oid means the row targets an existing purchase order. The row is
				// merged there and then removed, so any later step working on toOrderTable sees
				// only rows that still need a new order.
				int purchaseOrderOid = (int) row["ProposedPurchaseOrderOidToAddTo"];
				if (purchaseOrderOid != 0)
				{
					AddLineToPurchaseOrder(salesOrderDR, passedPurchaseOrderLineDR, purchaseOrderOid);
					if (!listPurchaseOrderOid.Contains(purchaseOrderOid))
						listPurchaseOrderOid.Add(purchaseOrderOid);
					toOrderTable.Rows.Remove(row);
				}
			}
			// The freight check runs after all rows are merged, on a freshly loaded dataset,
			// because AddLineToPurchaseOrder saved its own copy. The result is then saved again.
			foreach(int purchaseOrderOid in listPurchaseOrderOid)
			{
				DataSet purchaseOrderDS = pService.GetPurchaseOrderDataSet(purchaseOrderOid);
				CheckAndAddFreightLines(purchaseOrderDS);
				pService.SetPurchaseOrderDataSet(purchaseOrderDS);
			}
		} // AddLinesToExistingPurchaseOrders

		/// <summary>
		/// create and launch the remaining purchase orders for new PO items
		/// </summary>
		/// <param name="toOrderTable"></param>
		/// <param name="branchOid"></param>
		private void CreateOtherPurchaseOrders(DataTable toOrderTable, int branchOid)
		{
			// Suppliers are collected in the order they first appear, and each gets one new
			// purchase order and one edit window. CheckAllValidToCreate rejects reviewed rows with
			// a supplier oid of zero.
			List<int> listPOAccount = new List<int>();
			foreach (DataRow row in toOrderTable.Rows)
			{
				int payableAccountOid = (int)row["ProposedSupplierAccountOid"];
				if (!listPOAccount.Contains(payableAccountOid))
					listPOAccount.Add(payableAccountOid);
			}
			foreach(int payableAccountOid in listPOAccount)
			{
				CreatePurchaseOrderForAccountAndEdit(payableAccountOid, branchOid, toOrderTable);
			}
		}

		/// <summary>
		/// create a purchase order based off the list of items
		/// </summary>
		/// <param name="payableAccountOid"></param>
		/// <param name="branchOid"></param>
		/// <param name="toOrderTable"></param>
		private void CreatePurchaseOrderForAccountAndEdit(int payableAccountOid, int branchOid, DataTable toOrderTable)
		{
			// create DS for payable
			DataSet purchaseOrderDS = pService.GetNewPurchaseOrderDataSet();

			// The purchase order header takes its supplier, transport contact point and branch
			// before any lines are added.
			PurchaseOrderDR purchaseOrderDR = new PurchaseOrderDR(purchaseOrderDS);

			purchaseOrderDR.PayableAccount = payableAccountOid;
			DataSet payableAccountDS = pService.GetPayableAccountDataSet(false, payableAccountOid);
			PayableAccountDR payableAccountDR = new PayableAccountDR(payableAccountDS);
			purchaseOrderDR.TransportContactPoint = payableAccountDR.PurchaseOrderContactPoint;

			purchaseOrderDR.Branch = branchOid;
			DataTable poLineDT = purchaseOrderDS.Tables["PurchaseOrderLine"];
			DataTable poAllocationDT = purchaseOrderDS.Tables["PurchaseOrderLineAllocation"];

			// set the reference
			SalesOrderDR soDR = new SalesOrderDR(DataSet);
			// The query builds the client name as entity description plus account description,
			// trimmed. CONCAT_NULL_YIELDS_NULL OFF lets a null part act as empty instead of making
			// the whole name null. Rows[0] below throws if the account is not found.
			DataTable receivableAccountNameDT = cService.GetDataTableFromSql(@"SET CONCAT_NULL_YIELDS_NULL OFF;			
				SELECT LTRIM(RTRIM(E.Description + ' ' + A.Description)) 
				 FROM Account A inner join ReceivableAccount RA on A.OID = RA.OID
				 inner join Entity E on A.MainEntity = E.OID where A.oid = "+soDR.ReceivableAccount);
			// The internal note reads "FOR S/O", then the sales order code, then the client name.
			purchaseOrderDR.InternalNotes = "FOR S/O " +salesOrderDR.Code +" "+HelperObject.ObjectToString(receivableAccountNameDT.Rows[0][0]);
			// Ordered-by is copied only when the form field has text.
			if(! string.IsNullOrEmpty(nameEdit_OrderedBy.Text))
			{
				purchaseOrderDR.ReceivableClientOrderedBy = nameEdit_OrderedBy.Text;
			}


			// set the lines
			int count = 0;
			// Only rows for this supplier are copied. Their temporary Oids run -1, -2, and so on,
			// and each allocation uses the same negative value to point at its line.
			foreach (DataRow row in toOrderTable.Rows)
			{
				int rowPayableAccountOid = (int)row["ProposedSupplierAccountOid"];
				if (rowPayableAccountOid == payableAccountOid)
				{
					count++;
					DataRow newRow = poLineDT.NewRow();
					poLineDT.Rows.Add(newRow);

					VeldazoDR.CopyFromOneRowToAnotherRow(row, newRow);
					newRow["Oid"] = -count;
					decimal propMinimumOrderQty = HelperObject.ObjectToDecimal(row["ProposedMinimumOrderQuantity"]);
					decimal qty = HelperObject.ObjectToDecimal(row["Quantity"]);
					// Here a quantity of zero is also raised. For example, quantity 0 with a
					// minimum of 5 becomes 5. The allocation still takes the row's own Quantity,
					// cast directly to decimal.
					if (qty >= 0 && qty < propMinimumOrderQty)
					{
						newRow["Quantity"] = propMinimumOrderQty;
					}

					DataRow allocationNewRow = poAllocationDT.NewRow();
					poAllocationDT.Rows.Add(allocationNewRow);
					// update the old lastrow with values from newrow
					PurchaseOrderLineAllocationDR allocationDR = new PurchaseOrderLineAllocationDR(allocationNewRow);
					allocationDR.PurchaseOrderLine = -count;
					allocationDR.SetSalesOrderLine(salesOrderDR, (int) row["SalesOrderLineOid"]);
					allocationDR.SalesOrderLineQuantityRequired = (decimal) row["Quantity"];
					allocationDR.SalesOrderLineQuantitySupplied = 0;
				}
			}

			// add any freight lines
			CheckAndAddFreightLines(purchaseOrderDS);

			// and load into a window
			PurchaseOrderEdit purchaseOrderEdit = new PurchaseOrderEdit();
			purchaseOrderEdit.MdiParent = this.MdiParent;
			purchaseOrderEdit.MaximiseHeight = true;
			purchaseOrderEdit.DataSet = purchaseOrderDS;

			// Show does not wait, so with several suppliers several purchase order windows open
			// side by side.
			purchaseOrderEdit.Show();
		} // CreatePurchaseOrderForAccountAndEdit

		private void receivableAccountLookUp_ReceivableAccount_Leave_1(object sender, System.EventArgs e)
		{
			// the funny thing here is, that we want the check to be done even when
			// clicked back onto tab, etc
			// but avoid reloading (SQL calls) if there has been not change
			if (!receivableAccountLookUp_ReceivableAccount.ReadOnly)
			{
				// When the field is read-only, the timestamp is left alone so the load below can
				// skip reloading if nothing changed.
				LastAccountReload = DateTime.MinValue; // force redisplay
			}
			CheckAndLoadReceivableAccountDR();
			// Uniqueness is checked only for an account that requires it and when a client order
			// number is entered. Notes and credit limit are shown for any nonzero account.
			if (receivableAccountLookUp_ReceivableAccount.IntValue != 0)
			{
				if (this.ReceivableAccountDR != null)
				{
					if (this.ReceivableAccountDR.HasUniqueClientOrderNo)
					{
						if (!string.IsNullOrEmpty(upperCaseEdit_ClientOrderNo.Text))
						{
							checkUniqueClientOrderNo();
						}
					}
				}
				receivableAccountLookUp_ReceivableAccount.CheckAndDisplayInternalNotesAndCreditLimit();
			}
		}

		private void button_InvoiceAndPrint_Click(object sender, System.EventArgs e)
		{
			// Each guard throws a message that the catch shows through DisplayException. Nothing
			// on the form is changed until all of them pass.
			try
			{
				// confirm ok
				if (salesOrderDR.ReceivableAccount == 0)
				{
					throw new Exception("Receivable account not entered");
				}
				CheckAndLoadReceivableAccountDR();
				if (this.ReceivableAccountDR.CashSaleAccount)
				{
					throw new Exception("Cannot invoice cash sale account.  Make sure client pays for goods via the 'Cash Sale Payment Details' tab");
				}
				if (salesOrderDR.InvoiceCreateTime == enumReceivableAccountInvoiceCreateTime.HoldOrder)
				{
					throw new Exception("Cannot invoice a held sales order.  Make sure this is taken off hold before continuing");
				}

				if (salesOrderDR.MarginStatus == enumSalesOrderMarginStatus.ManagementForceAway)
				{
					throw new Exception("Margin has not been approved");
				}

				// force the invoice lookups to change to cause the events to work
				baseCombo_InvoiceCreateTime.SelectedValue = enumReceivableAccountInvoiceCreateTime.AutoCreateOnAccept;
				baseCombo_InvoiceCreateTime1.SelectedValue = enumReceivableAccountInvoiceCreateTime.AutoCreateOnAccept;
                
				// create the invoice and print out
				if (HandleAccept())
				{
					// The handler gets the dataset before the form closes, and ProgramMustClose is
					// set before Close is called.
					if (AcceptHandler != null)
					{
						AcceptHandler(DataSet);
					}
                    
					// just close
					this.FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
					this.Close();
				}
			}
			catch (Exception exception)
			{
				BaseForm.DisplayException(exception);
			}
		}

		/// <summary>
		/// check the back end value for uniqueness
		/// </summary>
		private void checkUniqueClientOrderNo()
		{
			// The method returns quietly when there is no number, no loaded account, or an account
			// that does not require unique numbers.
			string clientOrderNo = upperCaseEdit_ClientOrderNo.Text;
			if (string.IsNullOrEmpty(clientOrderNo))
				return;
			if (this.ReceivableAccountDR == null)
				return;
			if (!this.ReceivableAccountDR.HasUniqueClientOrderNo)
				return;
			// The query finds other sales orders (a different Oid) on the same account with the
			// same client order number. The text goes through HelperString.SqlSafe before it is
			// put into the SQL.
			string sql = "SELECT Code FROM SalesOrder ";
			sql += " WHERE ReceivableAccount = "+this.ReceivableAccountDR.Oid;
			sql += " AND ClientOrderNo = '"+HelperString.SqlSafe(clientOrderNo)+"' ";
			sql += " AND Oid <> "+salesOrderDR.Oid;
			DataTable duplicateDT = cService.GetDataTableFromSql(sql);
			if (duplicateDT.Rows.Count > 0)
			{
				// Each duplicate order code is added after a space. The check only warns and does
				// not stop the order being saved.
				string errorMessage = "Client Order number must be unique. Already used on Sales Order(s)";
				foreach (DataRow row in duplicateDT.Rows)
				{
					errorMessage+=" "+HelperObject.ObjectToString(row[0]);
				}
				MessageBox.Show(errorMessage);
			}
		} // checkUniqueClientOrderNo

		private void upperCaseEdit_ClientOrderNo_Leave_1(object sender, System.EventArgs e)
		{
			try
			{
				// alreadyInLeave keeps this handler from running again while it is still running,
				// for example through the focus moves below. The finally clause always clears it.
				if (!alreadyInLeave)
				{
					alreadyInLeave = true;
					checkUniqueClientOrderNo();
					if (this.ReceivableAccountDR != null)
					{
						// Focus goes to the client reference if the account requires it, then to
						// taken-by if that is required, and otherwise to stock entry.
						if (this.ReceivableAccountDR.SalesOrderReferenceRequired)
						{
							this.nameEdit_ClientOrderReference.Focus();
						}
						else if (this.ReceivableAccountDR.SalesOrderTakenByRequired)
						{
							this.nameEdit_TakenBy.Focus();
						}
						else
						{
							this.stockLookUp_Stock.Focus();
						}
					}
				}
			}
			catch (Exception exception)
			{
				// Errors go to the status strip rather than to a dialog.
				this.StatusStripText = exception.Message;
			} 
			finally
			{
				alreadyInLeave = false;
			} 
		}

		private void stockLookUp_Stock_Leave(object sender, System.EventArgs e)
		{
			// The handler does nothing while the lookup is in its browse handling.
			if (!stockLookUp_Stock.InHandleBrowse)
			{
				try
				{
					int oid = stockLookUp_Stock.IntValue;
					if (oid != 0 )
					{
						// Both the account and the branch must be set before stock. The missing
						// field gets focus before the throw, whose message ends up in the status
						// strip.
						if (receivableAccountLookUp_ReceivableAccount.IntValue == 0)
						{
							receivableAccountLookUp_ReceivableAccount.Focus();
							throw new Exception("Receivable Account must be entered");
						}
						if (branchLookUp_Branch.IntValue == 0)
						{
							branchLookUp_Branch.Focus();
							throw new Exception("Branch must be entered");
						}

						DataSet stockDS = sService.GetStockDataSet(false, oid, true, false, false, false, false, false, false, false);
						StockDR stockDR = new StockDR(stockDS);

						// ensure we have been setup for tax calcs, etc
						stockAndNationalStockLineHelper.SetBranch(branchLookUp_Branch.IntValue);
						stockAndNationalStockLineHelper.SetStock(stockDS, 0);
						stockAndNationalStockLineHelper.SetReceivableAccount(receivableAccountLookUp_ReceivableAccount.IntValue);
						stockAndNationalStockLineHelper.SetPayablePriceDetails();
						stockAndNationalStockLineHelper.SetReceivablePriceDetails();

						upperCaseEdit_UnitDescription.Text = stockDR.UnitDescription;

						// Misc stock gets an editable unit description, and focus moves to the
						// client notes. Other stock clears the notes, locks the description and
						// moves focus to quantity.
						if (stockDR.IsMiscStock)
						{
							nameEdit_CopyLineClientNotes.Focus();
							upperCaseEdit_UnitDescription.ReadOnly = false;
							upperCaseEdit_UnitDescription.TabStop = true;
						}
						else
						{
							nameEdit_CopyLineClientNotes.Text = "";
							quantityEdit_Quantity.Focus();
							upperCaseEdit_UnitDescription.ReadOnly = true;
							upperCaseEdit_UnitDescription.TabStop = false;
						}
						// A selling note, if any, is shown in an information box each time a stock
						// is chosen.
						if (!String.IsNullOrEmpty(stockDR.SellingNote))
						{
							MessageBox.Show(stockDR.SellingNote, "Selling Note", MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
					}
				}
				catch (Exception exception)
				{
					this.StatusStripText = exception.Message;
				}
			}
		}

		private void staffLookup_EnteredByStaff_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (!staffLookup_EnteredByStaff.InHandleBrowse)
				{
					int oid = staffLookup_EnteredByStaff.IntValue;
					// Entered-by is copied to packing-slip staff only when that field is still
					// empty. Focus then goes to branch if it is missing, or else to the account.
					if (oid != 0 && staffLookup_PackingSlipStaff.IntValue == 0)
					{
						staffLookup_PackingSlipStaff.IntValue = oid;
						if (branchLookUp_Branch.IntValue == 0)
						{
							this.branchLookUp_Branch.Focus();
						}
						else
						{
							this.receivableAccountLookUp_ReceivableAccount.Focus();
						}
					}
				}
			
			}
			catch (Exception exception)
			{
				this.StatusStripText = exception.Message;
			}
		}

		private void staffLookup_PackingSlipStaff_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (!staffLookup_PackingSlipStaff.InHandleBrowse)
				{
					int salesOrderOid = salesOrderDR.Oid;
				}
			}
			catch (Exception exception)
			{
				this.StatusStripText = exception.Message;
			}
		}

		/// <summary>
		/// NationalStock from browse window, assign the stock
		/// </summary>
		/// <param name="obj"></param>
		private void nationalStockCompleteCallBack(object obj)
		{
			// This runs as the browse window's AcceptHandler. Any object that is not a
			// NationalStockDR counts as none chosen and raises the error.
			try
			{
				CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
				NationalStockDR nationalStockDR = obj as NationalStockDR;
				
				if (nationalStockDR == null)
					throw new Exception("National stock item must be entered");
				if (receivableAccountLookUp_ReceivableAccount.IntValue == 0)
				{
					receivableAccountLookUp_ReceivableAccount.Focus();
					throw new Exception("Receivable Account must be entered");
				}
				if (branchLookUp_Branch.IntValue == 0)
				{
					branchLookUp_Branch.Focus();
					throw new Exception("Branch must be entered");
				}

				stockAndNationalStockLineHelper.SetBranch(branchLookUp_Branch.IntValue);
				// The helper is set up with quantity 1 and the national stock before prices are
				// worked out. Its StockOid and client description then fill the stock lookup and
				// the notes.
				stockAndNationalStockLineHelper.SetQuantity(1);
				stockAndNationalStockLineHelper.SetNationalStock(nationalStockDR, 0);
				stockAndNationalStockLineHelper.SetReceivableAccount(receivableAccountLookUp_ReceivableAccount.IntValue);
				stockAndNationalStockLineHelper.SetPayablePriceDetails();
				stockAndNationalStockLineHelper.SetReceivablePriceDetails();
                

				nameEdit_CopyLineClientNotes.Text = stockAndNationalStockLineHelper.NationalStockDescriptionForClientDocuments;
				this.stockLookUp_Stock.IntValue = stockAndNationalStockLineHelper.StockOid;
				this.quantityEdit_Quantity.Focus();

				if (!String.IsNullOrEmpty(stockAndNationalStockLineHelper.StockDR.SellingNote))
				{
					MessageBox.Show(stockAndNationalStockLineHelper.StockDR.SellingNote, "Selling Note", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}

			}
			catch  (Exception exception)
			{
				this.StatusStripText = exception.Message;
			}
		}
		
		private void button_NationalStock_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The login call comes first. The browse then opens in lookup mode without
				// blocking, and its result arrives later through nationalStockCompleteCallBack.
				ClientApplicationManager.Instance.LoginNationalStock();

				NationalStockBrowse nationalStockBrowse = new NationalStockBrowse();
				nationalStockBrowse.InLookup = true;
				nationalStockBrowse.MdiParent = this.MdiParent;
				nationalStockBrowse.AcceptHandler = new Callback(nationalStockCompleteCallBack);

				nationalStockBrowse.MaximiseWidth = true;
				nationalStockBrowse.MaximiseHeight = true;
				
				nationalStockBrowse.Show();
			}
			catch  (Exception exception)
			{
				this.StatusStripText = exception.Message;
			}
		}

		/// <summary>
		/// Save sales order and call Edit for next order
		/// </summary>
		/// <param name="sender">Button</param>
		/// <param name="e">EventArgs</param>
		private void button_SaveAndEditNext_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The form closes before MoveNextAndEditHandler is invoked with null. Errors go to
				// the status strip, unlike invoice-and-print, which shows them through
				// DisplayException.
				if (HandleAccept())
				{
					this.FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
					this.Close();
					if(MoveNextAndEditHandler != null)
					{
						MoveNextAndEditHandler(null);
					}
				}
			}
			catch (Exception exception)
			{
				this.StatusStripText = exception.Message;
			}
		}

	} // partial class SalesOrderEdit
}
