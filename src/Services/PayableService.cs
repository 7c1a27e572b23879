/*
 * Runs the supplier side of purchasing against the database through the factory's DataAccess.
 * Purchase orders are built and saved with their lines and sales-order allocations; goods are then
 * received or returned on delivery notes, which move supplied quantities and branch stock.
 * Received delivery notes can feed sales orders' packing slips and invoices through the receivable
 * service, and supplier invoices post a credit to the supplier's account and mark the delivery
 * notes they cover. Multi-step writes run between BeginTransaction and Commit, rolling back and
 * rethrowing on any exception. Documents are emailed or printed and logged as communications, and
 * supplier price lists load from CSV tables as contracts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Net.Mail;
using System.Text;
using DevExpress.XtraReports.UI;
using Veldazo.Report;

namespace Veldazo
{
	/// <summary>
	/// The payables' services: supplier accounts, purchase orders, delivery notes, supplier invoices and payments.
	/// </summary>
	public partial class PayableService
	{
		/// <summary>
		/// Set in the constructor; dataAccess is taken from the factory, and every query and
		/// transaction in this class goes through it.
		/// </summary>
		private readonly ServiceFactory factory;
		private readonly DataAccess dataAccess;

		public PayableService(ServiceFactory factory)
		{
			this.factory = factory;
			dataAccess = factory.DataAccess;
		}

		/// <summary>
		/// Deletes the purchase order with its lines and its delivery notes not yet invoiced; false when the order
		/// does not exist.
		/// </summary>
		public bool DeletePurchaseOrder(int oid)
		{
			// The count is checked before the transaction opens, so a missing order returns false
			// without touching anything.
			if (HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT COUNT(*) FROM PurchaseOrder WHERE Oid = @Oid", "@Oid", oid)) == 0)
				return false;
			dataAccess.BeginTransaction();
			try
			{
				// Only delivery notes with no invoice are deleted, with ISNULL treating a null
				// PayableInvoice like 0; invoiced notes stay. The same subquery text is reused
				// with the same @Oid in both deletes.
				string notInvoiced = "SELECT Oid FROM DeliveryNote WHERE PurchaseOrder = @Oid AND ISNULL(PayableInvoice, 0) = 0";
				// Note lines go first, while their notes still exist for the subquery to match;
				// deleting the notes first would leave this subquery empty.
				dataAccess.ExecuteNonQuery("DELETE FROM DeliveryNoteLine WHERE DeliveryNote IN (" + notInvoiced + ")", "@Oid", oid);
				dataAccess.ExecuteNonQuery("DELETE FROM DeliveryNote WHERE Oid IN (" + notInvoiced + ")", "@Oid", oid);
				// Order lines are removed before the order row they point to.
				dataAccess.ExecuteNonQuery("DELETE FROM PurchaseOrderLine WHERE PurchaseOrder = @Oid", "@Oid", oid);
				dataAccess.ExecuteNonQuery("DELETE FROM PurchaseOrder WHERE Oid = @Oid", "@Oid", oid);
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
			return true;
		}

		/// <summary>A new purchase order (today's date, the staff member and branch, status Creating, delivered) with empty line, allocation and delivery note tables.</summary>
		public DataSet GetNewPurchaseOrderDataSet()
		{
			// Oid 0 marks the order as not yet saved; SetPurchaseOrderDataSet numbers such an
			// order when its Code is blank.
			DataSet dataSet = PurchaseOrderDR.ConstructDataSet();
			PurchaseOrderDR dr = new PurchaseOrderDR(dataSet);
			dr.Oid = 0;
			dr.OrderDate = DateTime.Today;
			dr.Branch = ClientApplicationManager.Instance.StaffBranchOid;
			dr.Staff = ClientApplicationManager.Instance.StaffOid;
			dr.PurchaseOrderStatus = enumPurchaseOrderStatus.Creating;
			dr.PurchaseOrderDeliveryType = enumPurchaseOrderDeliveryType.Delivered;
			// The empty tables carry the same names GetPurchaseOrderDataSet fills, so
			// SetPurchaseOrderDataSet finds PurchaseOrderLine and PurchaseOrderLineAllocation in a
			// new order just as in a loaded one.
			dataSet.Tables.Add(PurchaseOrderLineDR.ConstructDataTable());
			dataSet.Tables.Add(VeldazoDR.GetColumnDefinitions("PurchaseOrderLineAllocation").Clone());
			dataSet.Tables.Add(VeldazoDR.GetColumnDefinitions("DeliveryNote").Clone());
			dataSet.Tables.Add(SecurityCrudDR.ConstructTable(true, null));
			// Accepting changes keeps the defaults above as the starting values, with nothing
			// pending.
			dataSet.AcceptChanges();
			return dataSet;
		}

		public PayableManagerDR GetPayableManagerDR()
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "PayableManager", "SELECT * FROM PayableManager");
			return new PayableManagerDR(dataSet);
		}

		public DataSet GetPayableAccountDataSet(bool withCrud, int oid)
		{
			DataSet dataSet = factory.GetAccountService().GetAccountDataSet(oid);
			// Joins PayableAccount to Account on the shared Oid, adding the account's Code and
			// Description to the row.
			dataAccess.FillTable(dataSet, "PayableAccount", "SELECT PA.*, A.Code, A.Description FROM PayableAccount PA INNER JOIN Account A ON A.Oid = PA.Oid WHERE PA.Oid = @Oid", "@Oid", oid);
			// An empty result means there is no payable account with that Oid, which is reported
			// as an exception rather than as an empty DataSet.
			if (dataSet.Tables["PayableAccount"].Rows.Count == 0)
				throw new Exception("Payable account " + oid + " no longer exists");
			dataSet.Tables.Add(SecurityCrudDR.ConstructTable(true, ""));
			// Accepted so that only edits made afterwards count as changes when
			// SetPayableAccountDataSet saves.
			dataSet.AcceptChanges();
			return dataSet;
		}

		/// <summary>The stock's supplier contracts in force today.</summary>
		public DataSet GetDataSetOfValidContractsForStock(int stockOid)
		{
			DataSet dataSet = new DataSet();
			// A null StartDate or EndDate leaves that end open; both bounds are inclusive, so a
			// contract whose EndDate is today still counts.
			dataAccess.FillTable(dataSet, "PayableContract", "SELECT * FROM PayableContract WHERE Stock = @S AND (StartDate IS NULL OR StartDate <= @Today) AND (EndDate IS NULL OR EndDate >= @Today)",
				"@S", stockOid, "@Today", DateTime.Today);
			return dataSet;
		}

		/// <summary>Tables PurchaseOrder, PurchaseOrderLine (with the stock code) and PurchaseOrderLineAllocation.</summary>
		public DataSet GetPurchaseOrderDataSet(int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillRow(dataSet, "PurchaseOrder", oid, "Purchase order");
			// Lines come in SortOrder; the left join keeps lines with no stock, whose stock
			// columns come back null.
			dataAccess.FillTable(dataSet, "PurchaseOrderLine", "SELECT POL.*, S.Code AS StockCode, S.StockControl AS StockStockControl, S.Code + ' ' + ISNULL(S.Description, '') + ' ' + ISNULL(POL.SupplierNotes, '') AS StockCodeDescriptionAndSupplierNotes FROM PurchaseOrderLine POL LEFT OUTER JOIN Stock S ON S.Oid = POL.Stock WHERE POL.PurchaseOrder = @Oid ORDER BY POL.SortOrder", "@Oid", oid);
			// Delivery notes and goods-return notes alike come back in Oid order, with the branch
			// code and the receiving staff member's description.
			dataAccess.FillTable(dataSet, "DeliveryNote", "SELECT DN.*, B.Code AS BranchCode, S.Description AS StaffDescription FROM DeliveryNote DN LEFT OUTER JOIN Branch B ON B.Oid = DN.Branch LEFT OUTER JOIN Staff S ON S.Oid = DN.ReceivedInByStaff WHERE DN.PurchaseOrder = @Oid ORDER BY DN.Oid", "@Oid", oid);
			// Allocations have no PurchaseOrder column of their own, so they are found through
			// their line's PurchaseOrder.
			dataAccess.FillTable(dataSet, "PurchaseOrderLineAllocation", "SELECT POLA.* FROM PurchaseOrderLineAllocation POLA INNER JOIN PurchaseOrderLine POL ON POL.Oid = POLA.PurchaseOrderLine WHERE POL.PurchaseOrder = @Oid", "@Oid", oid);
			return dataSet;
		}

		/// <summary>Saves the order, its lines (amounts, totals) and their sales-order allocations; returns the DataSet with the new Oids.</summary>
		public DataSet SetPurchaseOrderDataSet(DataSet dataSet)
		{
			PurchaseOrderDR orderDR = new PurchaseOrderDR(dataSet);
			// Checked before any totals or transaction work.
			if (orderDR.PayableAccount == 0)
				throw new Exception("A supplier must be entered");
			decimal total = 0, including = 0;
			// Deleted rows are skipped, since reading their values would throw. SetAmounts works
			// out each line's amounts before they are added: two lines of 100 and 50 excluding tax
			// give a total of 150.
			foreach (DataRow row in dataSet.Tables["PurchaseOrderLine"].Rows)
			{
				if (row.RowState == DataRowState.Deleted)
					continue;
				PurchaseOrderLineDR lineDR = new PurchaseOrderLineDR(row);
				lineDR.SetAmounts();
				total += lineDR.ExcludingTaxAmount;
				including += lineDR.IncludingTaxAmount;
			}
			orderDR.TotalExcludingTaxAmount = total;
			orderDR.Row["TotalIncludingTaxAmount"] = including;
			// Every table in the DataSet passes through ReceivableService.PrepareRowsForSave
			// before the transaction opens.
			foreach (DataTable table in dataSet.Tables)
				ReceivableService.PrepareRowsForSave(table);
			dataAccess.BeginTransaction();
			try
			{
				// A new order with a blank Code is numbered one past the highest Oid: with a
				// highest Oid of 41, both Code and PurchaseOrderNo become "42".
				if (orderDR.Oid <= 0 && string.IsNullOrEmpty(HelperObject.ObjectToString(orderDR.Row["Code"])))
					orderDR.Row["Code"] = orderDR.Row["PurchaseOrderNo"] = (1 + HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT MAX(Oid) FROM PurchaseOrder"))).ToString();
				DataTable lines = dataSet.Tables["PurchaseOrderLine"];
				// Parents are saved before children: the order is saved first, and the map
				// SaveTable returns is handed to CarryNewOids for the lines' PurchaseOrder column.
				DataAccess.CarryNewOids(lines, "PurchaseOrder", dataAccess.SaveTable(dataSet.Tables["PurchaseOrder"], "PurchaseOrder"));
				// Any line still without a positive PurchaseOrder gets the order's Oid as read
				// after the save.
				foreach (DataRow row in lines.Rows)
					if (row.RowState != DataRowState.Deleted && HelperObject.ObjectToInt(row["PurchaseOrder"]) <= 0)
						row["PurchaseOrder"] = orderDR.Oid;
				// The lines save next, and their returned map goes to CarryNewOids for the
				// allocations' PurchaseOrderLine column before the allocations save last.
				DataAccess.CarryNewOids(dataSet.Tables["PurchaseOrderLineAllocation"], "PurchaseOrderLine", dataAccess.SaveTable(lines, "PurchaseOrderLine"));
				dataAccess.SaveTable(dataSet.Tables["PurchaseOrderLineAllocation"], "PurchaseOrderLineAllocation");
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
			return dataSet;
		}

		/// <summary>The DeliveryNote row (with its totals) and its DeliveryNoteLine rows with their purchase order line's details.</summary>
		public DataSet GetDeliveryNoteDataSet(int deliveryNoteOid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "DeliveryNote",
				"SELECT DN.*, PO.Code AS PurchaseOrderCode, PO.PurchaseOrderNo, PO.PayableAccount, B.Code AS BranchCode, S.Description AS StaffDescription " +
				"FROM DeliveryNote DN INNER JOIN PurchaseOrder PO ON PO.Oid = DN.PurchaseOrder LEFT OUTER JOIN Branch B ON B.Oid = DN.Branch " +
				"LEFT OUTER JOIN Staff S ON S.Oid = DN.ReceivedInByStaff WHERE DN.Oid = @Oid", "@Oid", deliveryNoteOid);
			if (dataSet.Tables["DeliveryNote"].Rows.Count == 0)
				throw new Exception("Delivery note " + deliveryNoteOid + " no longer exists");
			dataAccess.FillTable(dataSet, "DeliveryNoteLine",
				"SELECT DNL.*, S.Code AS StockCode, S.Description AS StockDescription, POL.SupplierNotes AS PurchaseOrderLineSupplierNotes, " +
				"POL.Price AS PurchaseOrderLinePrice, POL.DiscountPercent AS PurchaseOrderLineDiscountPercent, POL.DiscountedPrice AS PurchaseOrderLineDiscountedPrice, " +
				"POL.Rebate AS PurchaseOrderLineRebate, POL.Tax AS PurchaseOrderLineTax, POL.TaxPercent AS PurchaseOrderLineTaxPercent, " +
				"POL.SupplierContractRef AS PurchaseOrderLineSupplierContractRef, " +
				"POL.OverridePurchasesGeneralLedgerAccount AS PurchaseOrderLineOverridePurchasesGeneralLedgerAccount " +
				"FROM DeliveryNoteLine DNL LEFT OUTER JOIN PurchaseOrderLine POL ON POL.Oid = DNL.PurchaseOrderLine " +
				"LEFT OUTER JOIN Stock S ON S.Oid = DNL.Stock WHERE DNL.DeliveryNote = @Oid ORDER BY POL.SortOrder, DNL.Oid", "@Oid", deliveryNoteOid);
			return dataSet;
		}

		/// <summary>
		/// Receives the lines' ReceivedToday quantities on a new delivery note and returns their
		/// ReturnedToday quantities on a new goods-return note (a delivery note of negative
		/// quantities): the lines' supplied quantities and the branch's stock on hand follow.
		/// Returns the delivery note's Oid and the goods-return note's Oid, 0 where none was made.
		/// </summary>
		public List<int> CheckAndCreateDeliveryNoteAndOrGoodsReturnNote(DataSet purchaseOrderDataSet, int staffOid, string supplierDeliveryNote,
			string internalNotes, string supplierGoodsReturnAuthority, string returnReason, string returnMethod,
			enumPurchaseOrderReturnsType returnsType, int branchOid, decimal exchangeRate)
		{
			PurchaseOrderDR purchaseOrderDR = new PurchaseOrderDR(purchaseOrderDataSet);
			// Receipts and returns are written against saved order and line Oids, so an unsaved
			// order, or a new line with a quantity today, is refused before the transaction opens.
			if (purchaseOrderDR.Oid <= 0)
				throw new Exception("The purchase order must be saved before goods are received or returned");
			// A zero rate becomes 1 so the unit cost division in MakeDeliveryNote never divides by
			// zero.
			if (exchangeRate == 0)
				exchangeRate = 1;
			List<DataRow> received = new List<DataRow>(), returned = new List<DataRow>();
			foreach (DataRow row in purchaseOrderDataSet.Tables["PurchaseOrderLine"].Rows)
			{
				if (row.RowState == DataRowState.Deleted)
					continue;
				PurchaseOrderLineDR lineDR = new PurchaseOrderLineDR(row);
				if (lineDR.Oid <= 0 && (lineDR.ReceivedToday != 0 || lineDR.ReturnedToday != 0))
					throw new Exception("The purchase order must be saved before goods are received or returned");
				// Only positive quantities are taken; a line with both received and returned
				// quantities lands in both lists.
				if (lineDR.ReceivedToday > 0)
					received.Add(row);
				if (lineDR.ReturnedToday > 0)
					returned.Add(row);
			}
			dataAccess.BeginTransaction();
			try
			{
				List<int> oids = new List<int>();
				// The first element is always the delivery note's Oid and the second the
				// goods-return note's, each 0 when its list was empty. Returns pass sign -1, so
				// their quantities are stored as negatives.
				oids.Add(MakeDeliveryNote(purchaseOrderDR, received, "ReceivedToday", 1, staffOid, supplierDeliveryNote, internalNotes, "", "", "", returnsType, branchOid, exchangeRate));
				oids.Add(MakeDeliveryNote(purchaseOrderDR, returned, "ReturnedToday", -1, staffOid, supplierDeliveryNote, internalNotes,
					supplierGoodsReturnAuthority, returnReason, returnMethod, returnsType, branchOid, exchangeRate));
				// Only an order still at Creating moves to Completing, and only when at least one
				// note was made.
				if (oids[0] != 0 || oids[1] != 0)
					dataAccess.ExecuteNonQuery("UPDATE PurchaseOrder SET PurchaseOrderStatus = @Completing WHERE Oid = @Oid AND PurchaseOrderStatus = @Creating",
						"@Completing", (int)enumPurchaseOrderStatus.Completing, "@Oid", purchaseOrderDR.Oid, "@Creating", (int)enumPurchaseOrderStatus.Creating);
				dataAccess.Commit();
				return oids;
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
		}

		private int MakeDeliveryNote(PurchaseOrderDR purchaseOrderDR, List<DataRow> lines, string quantityColumn, int sign, int staffOid, string supplierDeliveryNote,
			string internalNotes, string supplierGoodsReturnAuthority, string returnReason, string returnMethod, enumPurchaseOrderReturnsType returnsType, int branchOid, decimal exchangeRate)
		{
			// An empty list makes no note and returns 0, which the caller reads as none made.
			if (lines.Count == 0)
				return 0;
			// Branch 0 falls back to the order's branch, for the note, the stock movement and the
			// branch stock row.
			if (branchOid == 0)
				branchOid = purchaseOrderDR.Branch;
			// The header totals are summed from the same per-line amounts written to the note
			// lines below, using the signed quantity, so a return's totals are negative.
			decimal excluding = 0, tax = 0;
			foreach (DataRow row in lines)
			{
				PurchaseOrderLineDR lineDR = new PurchaseOrderLineDR(row);
				decimal lineTax;
				excluding += HelperMath.GetLineAmount(sign * HelperObject.ObjectToDecimal(row[quantityColumn]), HelperMath.GetDiscountedPrice(lineDR.Price, lineDR.DiscountPercent),
					HelperObject.ObjectToDecimal(row["TaxPercent"]), out lineTax);
				tax += lineTax;
			}
			// SCOPE_IDENTITY returns the new note's identity from the same statement batch; it
			// becomes the Oid used for the note's code and lines.
			int oid = HelperObject.ObjectToInt(dataAccess.ExecuteScalar(
				"INSERT INTO DeliveryNote (PurchaseOrder, Branch, SupplierDeliveryNote, ReceivedDateTime, DeliveryDate, ReceivedInByStaff, InternalNotes, ExchangeRate, IsGoodsReturnNote, ReturnsType, " +
				"SupplierGoodsReturnAuthority, ReturnReason, ReturnMethod, ExcludingTaxAmount, TotalTaxAmount, IncludingTaxAmount) VALUES (@PurchaseOrder, @Branch, @SupplierDeliveryNote, @Now, @Today, @Staff, " +
				"@InternalNotes, @Rate, @IsReturn, @ReturnsType, @Authority, @Reason, @Method, @Excluding, @Tax, @Including); SELECT SCOPE_IDENTITY()",
				"@PurchaseOrder", purchaseOrderDR.Oid, "@Branch", branchOid, "@SupplierDeliveryNote", supplierDeliveryNote, "@Now", DateTime.Now, "@Today", DateTime.Today, "@Staff", staffOid,
				"@InternalNotes", internalNotes, "@Rate", exchangeRate, "@IsReturn", sign < 0, "@ReturnsType", (int)returnsType, "@Authority", supplierGoodsReturnAuthority,
				"@Reason", returnReason, "@Method", returnMethod, "@Excluding", excluding, "@Tax", tax, "@Including", excluding + tax));
			// The code is the prefix followed by the Oid: note 57 becomes DN57 as a receipt and
			// GRN57 as a return.
			dataAccess.ExecuteNonQuery("UPDATE DeliveryNote SET Code = @Code WHERE Oid = @Oid", "@Code", (sign < 0 ? "GRN" : "DN") + oid, "@Oid", oid);
			foreach (DataRow row in lines)
			{
				PurchaseOrderLineDR lineDR = new PurchaseOrderLineDR(row);
				decimal quantity = sign * HelperObject.ObjectToDecimal(row[quantityColumn]);
				decimal lineTax;
				decimal lineExcluding = HelperMath.GetLineAmount(quantity, HelperMath.GetDiscountedPrice(lineDR.Price, lineDR.DiscountPercent), HelperObject.ObjectToDecimal(row["TaxPercent"]), out lineTax);
				dataAccess.ExecuteNonQuery("INSERT INTO DeliveryNoteLine (DeliveryNote, PurchaseOrderLine, Stock, Description, Price, DiscountPercent, Tax, Quantity, ExcludingTaxAmount, TaxAmount, IncludingTaxAmount)"
					+ " VALUES (@DeliveryNote, @Line, @Stock, @Description, @Price, @Discount, @Tax, @Quantity, @Excluding, @TaxAmount, @Including)",
					"@DeliveryNote", oid, "@Line", lineDR.Oid, "@Stock", lineDR.Stock, "@Description", row["Description"], "@Price", lineDR.Price, "@Discount", lineDR.DiscountPercent,
					"@Tax", row["Tax"], "@Quantity", quantity, "@Excluding", lineExcluding, "@TaxAmount", lineTax, "@Including", lineExcluding + lineTax);
				// In SQL Server, SET expressions read the row's values from before the update, so
				// NotYetSuppliedQuantity uses the old SuppliedQuantity. With Quantity 10,
				// SuppliedQuantity 4 and 3 received, SuppliedQuantity becomes 7 and
				// NotYetSuppliedQuantity becomes 10 - 4 - 3 = 3.
				dataAccess.ExecuteNonQuery("UPDATE PurchaseOrderLine SET SuppliedQuantity = SuppliedQuantity + @Quantity, NotYetSuppliedQuantity = Quantity - SuppliedQuantity - @Quantity WHERE Oid = @Oid",
					"@Quantity", quantity, "@Oid", lineDR.Oid);
				// The caller's DataRow moves by the same amount, so the loaded order matches the
				// database without being read again.
				lineDR.SuppliedQuantity += quantity;
				// Receipts pass the discounted price divided by the exchange rate as the unit
				// cost: a discounted price of 20 at a rate of 2 gives 10. Returns pass 0, so the
				// last purchase cost stays.
				AddToStockOnHand(lineDR.Stock, branchOid, quantity, sign > 0 ? HelperMath.GetDiscountedPrice(lineDR.Price, lineDR.DiscountPercent) / exchangeRate : 0);
			}
			return oid;
		}

		/// <summary>Moves the branch's stock on hand of a stocked item, and records its last purchase cost when one is given.</summary>
		private void AddToStockOnHand(int stockOid, int branchOid, decimal quantity, decimal unitCost)
		{
			// A stock Oid that is not found returns with nothing moved.
			DataTable stock = dataAccess.GetDataTable("SELECT StockControl FROM Stock WHERE Oid = @Oid", "@Oid", stockOid);
			if (stock.Rows.Count == 0)
				return;
			enumStockControl stockControl = (enumStockControl)HelperObject.ObjectToInt(stock.Rows[0][0]);
			// Non-stock and non-inventory items keep no on-hand figures.
			if (stockControl == enumStockControl.NonStock || stockControl == enumStockControl.NonInventory)
				return;
			// The update reports how many rows it changed. Zero means the stock has no row for
			// this branch yet, so one is inserted holding the quantity, which is negative when the
			// first movement is a return.
			if (dataAccess.ExecuteNonQuery("UPDATE StockBranch SET OnHand = OnHand + @Quantity WHERE Stock = @Stock AND Branch = @Branch",
				"@Quantity", quantity, "@Stock", stockOid, "@Branch", branchOid) == 0)
				dataAccess.ExecuteNonQuery("INSERT INTO StockBranch (Stock, Branch, OnHand) VALUES (@Stock, @Branch, @Quantity)",
					"@Stock", stockOid, "@Branch", branchOid, "@Quantity", quantity);
			// The stock's total is recomputed as the sum over all its branch rows rather than
			// adjusted, so it matches them after this call.
			dataAccess.ExecuteNonQuery("UPDATE Stock SET OnHand = (SELECT SUM(OnHand) FROM StockBranch WHERE Stock = @Oid) WHERE Oid = @Oid", "@Oid", stockOid);
			// Only a positive cost is recorded, rounded to four decimal places.
			if (unitCost > 0)
				dataAccess.ExecuteNonQuery("UPDATE Stock SET LastPurchaseCostPrice = @Cost WHERE Oid = @Oid", "@Cost", Math.Round(unitCost, 4), "@Oid", stockOid);
		}

		/// <summary>
		/// Gives the delivery note's quantities to the receivable accounts and sales order lines the purchase
		/// order lines are allocated to, packs what each sales order got onto a new packing slip that records the delivery note, and invoices
		/// the orders invoiced on each transaction.
		/// </summary>
		public void DeliveryNoteCheckMakePackingSlipsAndInvoices(int deliveryNoteOid, int staffOid, ref List<int> packingSlipOids, ref List<int> salesInvoiceOids)
		{
			// Null lists are replaced and new Oids are appended, so a caller may pass lists that
			// already hold Oids from earlier notes.
			if (packingSlipOids == null)
				packingSlipOids = new List<int>();
			if (salesInvoiceOids == null)
				salesInvoiceOids = new List<int>();
			// Only positive quantities are taken, so a goods-return note gives nothing to sales
			// orders.
			DataTable lines = dataAccess.GetDataTable("SELECT PurchaseOrderLine, Quantity FROM DeliveryNoteLine WHERE DeliveryNote = @Oid AND Quantity > 0", "@Oid", deliveryNoteOid);
			// Keyed by sales order, then by sales order line, holding the quantity that line gets
			// from this note.
			Dictionary<int, Dictionary<int, decimal>> delivered = new Dictionary<int, Dictionary<int, decimal>>();
			foreach (DataRow line in lines.Rows)
			{
				decimal quantity = HelperObject.ObjectToDecimal(line["Quantity"]);
				// Allocations still short of their receivable quantity are filled in Oid order,
				// each taking the smaller of what is left and what it lacks. For example, 10
				// delivered against shortfalls of 4 and 3 supplies 4 and 3, leaving 3.
				DataTable allocations = dataAccess.GetDataTable("SELECT Oid, ReceivableQuantityRequired - ReceivableQuantitySupplied AS Outstanding FROM PurchaseOrderLineAllocation " +
					"WHERE PurchaseOrderLine = @Line AND ReceivableQuantityRequired > ReceivableQuantitySupplied ORDER BY Oid", "@Line", line["PurchaseOrderLine"]);
				foreach (DataRow allocation in allocations.Rows)
				{
					// Once nothing is left, the loop stops early.
					decimal supplied = Math.Min(quantity, HelperObject.ObjectToDecimal(allocation["Outstanding"]));
					if (supplied <= 0)
						break;
					dataAccess.ExecuteNonQuery("UPDATE PurchaseOrderLineAllocation SET ReceivableQuantitySupplied = ReceivableQuantitySupplied + @Supplied WHERE Oid = @Oid",
						"@Supplied", supplied, "@Oid", allocation["Oid"]);
					quantity -= supplied;
				}
				// The sales order lines then share only what the receivable allocations left.
				// Continuing the example, 3 is left for allocations short of their sales order
				// line quantity, in Oid order.
				DataTable salesOrderLines = dataAccess.GetDataTable("SELECT Oid, SalesOrder, SalesOrderLine, SalesOrderLineQuantityRequired - SalesOrderLineQuantitySupplied AS Outstanding " +
					"FROM PurchaseOrderLineAllocation WHERE PurchaseOrderLine = @Line AND SalesOrderLine > 0 AND SalesOrderLineQuantityRequired > SalesOrderLineQuantitySupplied ORDER BY Oid", "@Line", line["PurchaseOrderLine"]);
				foreach (DataRow allocation in salesOrderLines.Rows)
				{
					decimal supplied = Math.Min(quantity, HelperObject.ObjectToDecimal(allocation["Outstanding"]));
					if (supplied <= 0)
						break;
					dataAccess.ExecuteNonQuery("UPDATE PurchaseOrderLineAllocation SET SalesOrderLineQuantitySupplied = SalesOrderLineQuantitySupplied + @Supplied WHERE Oid = @Oid",
						"@Supplied", supplied, "@Oid", allocation["Oid"]);
					int salesOrder = HelperObject.ObjectToInt(allocation["SalesOrder"]);
					if (!delivered.ContainsKey(salesOrder))
						delivered[salesOrder] = new Dictionary<int, decimal>();
					int salesOrderLine = HelperObject.ObjectToInt(allocation["SalesOrderLine"]);
					// Adds to any quantity the same sales order line already got from another
					// delivery note line, so a line fed by two purchase order lines gets their
					// sum.
					delivered[salesOrder][salesOrderLine] = supplied + (delivered[salesOrder].ContainsKey(salesOrderLine) ? delivered[salesOrder][salesOrderLine] : 0);
					quantity -= supplied;
				}
			}
			ReceivableService receivableService = factory.GetReceivableService();
			foreach (KeyValuePair<int, Dictionary<int, decimal>> order in delivered)
			{
				// Each sales order is loaded, its lines' DeliveredToday values are set from the
				// map, and the receivable service creates packing slips from that DataSet.
				DataSet salesOrder = receivableService.GetSalesOrderDataSet(false, order.Key);
				foreach (DataRow row in salesOrder.Tables["SalesOrderLine"].Rows)
				{
					SalesOrderLineDR lineDR = new SalesOrderLineDR(row);
					if (order.Value.ContainsKey(lineDR.Oid))
						lineDR.DeliveredToday = order.Value[lineDR.Oid];
				}
				foreach (int oid in receivableService.SalesOrderCreatePackingSlipsIfRequired(salesOrder, false))
				{
					packingSlipOids.Add(oid);
					// Each new packing slip is stamped with this delivery note, tying the slip
					// back to the goods it came from.
					dataAccess.ExecuteNonQuery("UPDATE PackingSlip SET DeliveryNote = @DeliveryNote WHERE Oid = @Oid", "@DeliveryNote", deliveryNoteOid, "@Oid", oid);
				}
				// As the order screen does after packing, an order invoiced on each transaction is invoiced now.
				if (new SalesOrderDR(salesOrder).InvoiceCreateTime == enumReceivableAccountInvoiceCreateTime.OnSimpleTransaction)
					foreach (int oid in receivableService.SalesOrderInvoiceOutstandingPackingSlips(order.Key, null, 0, DateTime.Today))
						salesInvoiceOids.Add(oid);
			}
		}

		/// <summary>
		/// Saves a supplier invoice (the PayableInvoice row and its lines) with its totals, exchange
		/// rate, due date and dispute, posts it to the supplier's account and marks the delivery notes
		/// it covers as invoiced; when it costs stock, the stock's last purchase cost follows the
		/// lines' local currency unit cost. Returns the invoice's Oid.
		/// </summary>
		public int SetPayableInvoiceDataSet(int staffOid, DataSet dataSet, ArrayList deliveryNoteRows, decimal exchangeRate, bool updateStockCost,
			string ourReference, string supplierReference, string description, DateTime overrideDueDate, decimal disputedAmount, string disputedReason)
		{
			DataTable header = dataSet.Tables["PayableInvoice"];
			DataTable lines = dataSet.Tables["PayableInvoiceLine"];
			// Only the first PayableInvoice row is read and written; its amounts, rate, dates and
			// references are all set here from the lines and arguments.
			PayableInvoiceDR invoiceDR = new PayableInvoiceDR(header.Rows[0]);
			if (invoiceDR.PayableAccount == 0)
				throw new Exception("The supplier (payable account) must be entered");
			if (invoiceDR.InvoiceDate == DateTime.MinValue)
				throw new Exception("The supplier invoice date must be entered");
			// A new invoice made by ConstructDataSet has its changes accepted: it is still to be inserted.
			if (invoiceDR.Oid <= 0 && header.Rows[0].RowState != DataRowState.Added)
			{
				header.Rows[0].AcceptChanges();
				header.Rows[0].SetAdded();
			}
			// Blanks are zero-filled before summing, so the totals and the saved rows hold no
			// empty amounts.
			FillBlankAmounts(header);
			FillBlankAmounts(lines);
			decimal excluding = 0, including = 0;
			foreach (DataRow row in lines.Rows)
			{
				if (row.RowState == DataRowState.Deleted)
					continue;
				PayableInvoiceLineDR lineDR = new PayableInvoiceLineDR(row);
				excluding += lineDR.ExcludingTaxAmount;
				including += lineDR.IncludingTaxAmount;
			}
			// Header totals come from the undeleted lines, with tax taken as their difference and
			// the rounding added to the including total only. Lines of 100 excluding and 115
			// including, with rounding 0.02, give 100, 15 and 115.02.
			header.Rows[0]["ExcludingTaxAmount"] = excluding;
			header.Rows[0]["TaxAmount"] = including - excluding;
			header.Rows[0]["IncludingTaxAmount"] = including + invoiceDR.RoundingAmount;
			// A zero exchange rate is stored as 1.
			header.Rows[0]["ExchangeRate"] = exchangeRate == 0 ? 1 : exchangeRate;
			// Without an override, the due date is the first of the invoice's month, plus one
			// month, plus 19 days: an invoice dated the 15th falls due on the 20th of the next
			// month.
			header.Rows[0]["DueDate"] = overrideDueDate != DateTime.MinValue ? overrideDueDate : HelperDate.GetMonthBeginDate(invoiceDR.InvoiceDate).AddMonths(1).AddDays(19);
			header.Rows[0]["DisputedAmount"] = disputedAmount;
			header.Rows[0]["DisputedReason"] = disputedReason;
			header.Rows[0]["EnteredByStaff"] = staffOid;
			// Code always takes ourReference, while the supplier's invoice number is filled from
			// supplierReference only when it is blank.
			header.Rows[0]["Code"] = ourReference;
			if (string.IsNullOrEmpty(invoiceDR.SupplierInvoiceNo))
				invoiceDR.SupplierInvoiceNo = supplierReference;
			dataAccess.BeginTransaction();
			try
			{
				// The supplier's invoice is a credit on its account (a negative amount, due on the 20th of
				// the next month unless overridden), left unallocated until it is paid.
				decimal total = including + invoiceDR.RoundingAmount;
				// The transaction row is written first so that its Oid can be stored on the
				// invoice header before the header is saved.
				header.Rows[0]["AccountTransaction"] = HelperObject.ObjectToInt(dataAccess.ExecuteScalar(
					"INSERT INTO AccountTransaction (Account, AccountTransactionType, TransactionDate, DueDate, Reference, OurReference, YourReference, Description, Amount, UnallocatedAmount, DisputedAmount, EnteredByStaff, EnteredDateTime) " +
					"VALUES (@Account, @Type, @Date, @Due, @Reference, @OurReference, @YourReference, @Description, @Amount, @Amount, @Disputed, @Staff, @Now); SELECT SCOPE_IDENTITY()",
					"@Account", invoiceDR.PayableAccount, "@Type", 10, "@Date", invoiceDR.InvoiceDate, "@Due", header.Rows[0]["DueDate"], "@Reference", string.IsNullOrEmpty(description) ? supplierReference : description,
					"@OurReference", ourReference, "@YourReference", supplierReference, "@Description", description, "@Amount", -total, "@Disputed", -disputedAmount,
					"@Staff", staffOid, "@Now", DateTime.Now));
				// The account's balance goes down by the same total, with a null balance read as
				// 0.
				dataAccess.ExecuteNonQuery("UPDATE Account SET Balance = ISNULL(Balance, 0) - @Amount WHERE Oid = @Oid", "@Amount", total, "@Oid", invoiceDR.PayableAccount);
				Dictionary<int, int> newOids = dataAccess.SaveTable(header, "PayableInvoice");
				// The lines take the invoice's Oid as read from the header row after SaveTable.
				foreach (DataRow row in lines.Rows)
					if (row.RowState != DataRowState.Deleted)
						row["PayableInvoice"] = invoiceDR.Oid;
				dataAccess.SaveTable(lines, "PayableInvoiceLine");
				// Null when no delivery notes are covered; each row given must hold an Oid column.
				if (deliveryNoteRows != null)
					foreach (DataRow row in deliveryNoteRows)
						dataAccess.ExecuteNonQuery("UPDATE DeliveryNote SET PayableInvoice = @Invoice WHERE Oid = @Oid", "@Invoice", invoiceDR.Oid, "@Oid", row["Oid"]);
				// Only lines with a stock and a positive calculated local currency unit cost
				// change that stock's last purchase cost.
				if (updateStockCost)
					foreach (DataRow row in lines.Rows)
					{
						PayableInvoiceLineDR lineDR = new PayableInvoiceLineDR(row);
						if (lineDR.Stock != 0 && lineDR.CalulatedLocalCurrencyUnitCost > 0)
							dataAccess.ExecuteNonQuery("UPDATE Stock SET LastPurchaseCostPrice = @Cost WHERE Oid = @Oid", "@Cost", lineDR.CalulatedLocalCurrencyUnitCost, "@Oid", lineDR.Stock);
					}
				dataAccess.Commit();
				return invoiceDR.Oid;
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
		}

		/// <summary>Writes zero into blank amounts and switches, which the database does not take as empty.</summary>
		private static void FillBlankAmounts(DataTable table)
		{
			// Deleted rows are skipped, since reading their values throws. Read-only columns, and
			// columns that are neither decimal nor bool, keep their DBNull. A null decimal becomes
			// 0m and a null bool becomes false, boxed as object so the conditional has one type.
			foreach (DataRow row in table.Rows)
				if (row.RowState != DataRowState.Deleted)
					foreach (DataColumn column in table.Columns)
						if (row[column] is DBNull && !column.ReadOnly && (column.DataType == typeof(decimal) || column.DataType == typeof(bool)))
							row[column] = column.DataType == typeof(bool) ? (object)false : 0m;
		}

		/// <summary>
		/// Moves the purchase order on: fully invoiced once every line is supplied and every
		/// delivery note is invoiced, else completing once it has been sent or received against.
		/// </summary>
		public void CheckAndSetStatusOnPurchaseOrder(int purchaseOrderOid)
		{
			// One round trip returns three counts: lines with quantity still to come, all delivery
			// notes (goods-return notes included), and notes without an invoice.
			DataTable counts = dataAccess.GetDataTable(
				"SELECT (SELECT COUNT(*) FROM PurchaseOrderLine WHERE PurchaseOrder = @Oid AND Quantity - SuppliedQuantity > 0) AS Outstanding, " +
				"(SELECT COUNT(*) FROM DeliveryNote WHERE PurchaseOrder = @Oid) AS DeliveryNotes, " +
				"(SELECT COUNT(*) FROM DeliveryNote WHERE PurchaseOrder = @Oid AND PayableInvoice IS NULL) AS NotInvoiced", "@Oid", purchaseOrderOid);
			DataRow row = counts.Rows[0];
			// An order with no delivery notes keeps its status.
			if (HelperObject.ObjectToInt(row["DeliveryNotes"]) == 0)
				return;
			// FullyInvoiced needs both zero outstanding lines and zero uninvoiced notes. Any other
			// case sets Completing, since the update below does not check the current status.
			enumPurchaseOrderStatus status = HelperObject.ObjectToInt(row["Outstanding"]) == 0 && HelperObject.ObjectToInt(row["NotInvoiced"]) == 0
				? enumPurchaseOrderStatus.FullyInvoiced : enumPurchaseOrderStatus.Completing;
			dataAccess.ExecuteNonQuery("UPDATE PurchaseOrder SET PurchaseOrderStatus = @Status WHERE Oid = @Oid", "@Status", (int)status, "@Oid", purchaseOrderOid);
		}

		/// <summary>What the purchase order cost, what has come in and been invoiced, and what its sales orders sell it for.</summary>
		public string GetPurchaseOrderAnalysisStringSummary(int purchaseOrderOid)
		{
			// Every figure is a subquery on the one order row, so a missing order gives no row at
			// all. Invoiced sums each invoice once through IN, even when several delivery notes
			// share it. Sales is the required receivable quantity times the line's receivable
			// price.
			DataTable table = dataAccess.GetDataTable(
				"SELECT PO.Code, A.Description, " +
				"(SELECT COUNT(*) FROM PurchaseOrderLine WHERE PurchaseOrder = PO.Oid) AS Lines, " +
				"(SELECT SUM(Quantity) FROM PurchaseOrderLine WHERE PurchaseOrder = PO.Oid) AS Ordered, " +
				"(SELECT SUM(SuppliedQuantity) FROM PurchaseOrderLine WHERE PurchaseOrder = PO.Oid) AS Supplied, " +
				"(SELECT SUM(ExcludingTaxAmount) FROM PurchaseOrderLine WHERE PurchaseOrder = PO.Oid) AS Cost, " +
				"(SELECT COUNT(*) FROM DeliveryNote WHERE PurchaseOrder = PO.Oid) AS DeliveryNotes, " +
				"(SELECT SUM(PI.ExcludingTaxAmount) FROM PayableInvoice PI WHERE PI.Oid IN (SELECT PayableInvoice FROM DeliveryNote WHERE PurchaseOrder = PO.Oid)) AS Invoiced, " +
				"(SELECT SUM(POLA.ReceivableQuantityRequired * POL.ReceivablePrice) FROM PurchaseOrderLineAllocation POLA " +
				"INNER JOIN PurchaseOrderLine POL ON POL.Oid = POLA.PurchaseOrderLine WHERE POL.PurchaseOrder = PO.Oid) AS Sales " +
				"FROM PurchaseOrder PO LEFT OUTER JOIN Account A ON A.Oid = PO.PayableAccount WHERE PO.Oid = @Oid", "@Oid", purchaseOrderOid);
			if (table.Rows.Count == 0)
				throw new Exception("Purchase order " + purchaseOrderOid + " no longer exists");
			DataRow row = table.Rows[0];
			// Cost is the lines' excluding-tax total; Margin compares it with the allocated sales
			// and is printed as a percentage with two decimals.
			decimal cost = HelperObject.ObjectToDecimal(row["Cost"]), sales = HelperObject.ObjectToDecimal(row["Sales"]);
			StringBuilder text = new StringBuilder();
			text.AppendLine("Purchase order " + row["Code"] + "  " + row["Description"]);
			text.AppendLine("Lines " + row["Lines"] + "  ordered " + HelperObject.ObjectToDecimal(row["Ordered"]).ToString("N2") + "  supplied " + HelperObject.ObjectToDecimal(row["Supplied"]).ToString("N2"));
			text.AppendLine("Cost excluding tax " + cost.ToString("N2"));
			text.AppendLine("Delivery notes " + row["DeliveryNotes"] + "  invoiced " + HelperObject.ObjectToDecimal(row["Invoiced"]).ToString("N2"));
			text.Append("Allocated sales " + sales.ToString("N2") + "  margin " + HelperMath.Margin(sales, cost).ToString("N2") + "%");
			return text.ToString();
		}

		/// <summary>The purchase order's lines as CSV: order number, stock code, supplier notes, quantity, price, discount.</summary>
		public string GetPurchaseOrderAsCSV(int purchaseOrderOid)
		{
			// A fixed header line comes first, then the rows in the lines' SortOrder.
			StringBuilder csv = new StringBuilder("PurchaseOrderNo,StockCode,SupplierNotes,Quantity,Price,DiscountPercent\r\n");
			foreach (DataRow row in dataAccess.GetDataTable("SELECT PO.PurchaseOrderNo, S.Code, POL.SupplierNotes, POL.Quantity, POL.Price, POL.DiscountPercent " +
				"FROM PurchaseOrderLine POL INNER JOIN PurchaseOrder PO ON PO.Oid = POL.PurchaseOrder LEFT OUTER JOIN Stock S ON S.Oid = POL.Stock " +
				"WHERE POL.PurchaseOrder = @Oid ORDER BY POL.SortOrder", "@Oid", purchaseOrderOid).Rows)
				csv.AppendLine(string.Join(",", Array.ConvertAll(row.ItemArray, x => "\"" + HelperObject.ObjectToString(x).Replace("\"", "\"\"") + "\"")));
			return csv.ToString();
		}

		/// <summary>
		/// Sends the purchase order to its transport contact point (mailed to an email address,
		/// otherwise printed), records it as a communication on the supplier's account and marks the
		/// order as sent.
		/// </summary>
		public void SendPurchaseOrder(int purchaseOrderOid)
		{
			// The order row is only read; just PayableAccount, TransportContactPoint and Code are
			// used.
			PurchaseOrderDR purchaseOrderDR = new PurchaseOrderDR(dataAccess.GetDataTable("SELECT * FROM PurchaseOrder WHERE Oid = @Oid", "@Oid", purchaseOrderOid));
			Veldazo.Report.PurchaseOrderReport report = new Veldazo.Report.PurchaseOrderReport();
			report.Init(purchaseOrderOid, false, "");
			// Sending comes before marking, so an exception while sending leaves the order's
			// status and transport time unchanged.
			SendDocument(purchaseOrderDR.PayableAccount, purchaseOrderDR.TransportContactPoint, "Purchase Order " + purchaseOrderDR.Code, report);
			// TransportDateTime is stamped on every send, while the status moves only from
			// Creating to Completing.
			dataAccess.ExecuteNonQuery("UPDATE PurchaseOrder SET TransportDateTime = @Now, PurchaseOrderStatus = CASE WHEN PurchaseOrderStatus = @Creating THEN @Completing " +
				"ELSE PurchaseOrderStatus END WHERE Oid = @Oid", "@Now", DateTime.Now, "@Creating", (int)enumPurchaseOrderStatus.Creating,
				"@Completing", (int)enumPurchaseOrderStatus.Completing, "@Oid", purchaseOrderOid);
		}

		/// <summary>Sends the goods-return note (credit request) to its purchase order's transport contact point.</summary>
		public void SendCreditRequest(int goodsReturnNoteOid)
		{
			// The goods-return note has no account or contact point of its own; both come from its
			// purchase order.
			DataTable table = dataAccess.GetDataTable("SELECT PO.PayableAccount, PO.TransportContactPoint, DN.Code FROM DeliveryNote DN " +
				"INNER JOIN PurchaseOrder PO ON PO.Oid = DN.PurchaseOrder WHERE DN.Oid = @Oid", "@Oid", goodsReturnNoteOid);
			if (table.Rows.Count == 0)
				throw new Exception("Goods return note " + goodsReturnNoteOid + " no longer exists");
			Veldazo.Report.DeliveryNoteReport report = new Veldazo.Report.DeliveryNoteReport();
			report.Init(goodsReturnNoteOid, false, "");
			SendDocument(HelperObject.ObjectToInt(table.Rows[0]["PayableAccount"]), HelperObject.ObjectToInt(table.Rows[0]["TransportContactPoint"]),
				"Credit Request " + table.Rows[0]["Code"], report);
		}

		/// <summary>Mails the report's text to an email contact point, or prints it for any other, and records the communication.</summary>
		private void SendDocument(int accountOid, int contactPointOid, string description, XtraReport report)
		{
			// A missing contact point throws before the report is built or anything is sent or
			// recorded.
			DataTable contactPoint = dataAccess.GetDataTable("SELECT Type, DeliveryAddress FROM ContactPoint WHERE Oid = @Oid", "@Oid", contactPointOid);
			if (contactPoint.Rows.Count == 0)
				throw new Exception("The contact point to send " + description + " to has not been set");
			enumContactPointType type = (enumContactPointType)HelperObject.ObjectToInt(contactPoint.Rows[0]["Type"]);
			string address = HelperObject.ObjectToString(contactPoint.Rows[0]["DeliveryAddress"]).Trim();
			// The document is built once, and its text serves as both the mail body and the
			// recorded communication body.
			report.CreateDocument();
			enumCommunicationTransportMethod method = enumCommunicationTransportMethod.Print;
			if (type == enumContactPointType.Email)
			{
				method = enumCommunicationTransportMethod.Email;
				CommonService commonService = factory.GetCommonService();
				string from = commonService.GetEmailManagerDR().DefaultEmailAddress;
				// A blank default sender address falls back to a fixed local sender; the message
				// is disposed after sending.
				using (MailMessage message = new MailMessage(string.IsNullOrEmpty(from) ? "purchasing@localhost" : from, address, description, report.DocumentText))
					commonService.SendEmail(message);
			}
			else
				report.Print();
			// The communication is recorded as transported, with staff Oid 0 when there is no
			// client application manager instance.
			dataAccess.ExecuteNonQuery("INSERT INTO Communication (Account, ContactPoint, Description, BodyNotes, TransportMethod, TransportDateTime, Transported, EnteredByStaff, EnteredDateTime, Active) " +
				"VALUES (@Account, @ContactPoint, @Description, @Body, @Method, @Now, 1, @Staff, @Now, 1)", "@Account", accountOid, "@ContactPoint", contactPointOid,
				"@Description", description, "@Body", report.DocumentText, "@Method", (int)method, "@Now", DateTime.Now,
				"@Staff", ClientApplicationManager.Instance == null ? 0 : ClientApplicationManager.Instance.StaffOid);
		}

		/// <summary>
		/// Makes the remittance advice for a payment of the account's listed transactions as a communication of the
		/// outbound type: emailed (method 300) to the supplier's email address, or, when it has none, printed to the
		/// print folder (method 100). Returns the communication's Oid.
		/// </summary>
		public int MakeRemittanceAdvice(int staffOid, int accountOid, DateTime paymentDate, DataTable accountTransactionDue)
		{
			DataTable accounts = dataAccess.GetDataTable("SELECT A.Code, A.MainEntity, E.EmailAddress FROM Account A LEFT OUTER JOIN Entity E ON E.Oid = A.MainEntity WHERE A.Oid = @Oid", "@Oid", accountOid);
			if (accounts.Rows.Count == 0)
				throw new Exception("Account " + accountOid + " does not exist");
			DataRow account = accounts.Rows[0];
			// The transport method comes from the communication type set as outbound on the
			// communication manager.
			int communicationType = HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT OutboundCommunicationType FROM CommunicationManager"));
			int transportMethod = HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT TransportMethod FROM CommunicationType WHERE Oid = @Oid", "@Oid", communicationType));
			string emailAddress = HelperObject.ObjectToString(account["EmailAddress"]);
			AccountRemittanceReport report = new AccountRemittanceReport();
			report.Init(accountOid, paymentDate, accountTransactionDue, false, "");
			report.CreateDocument();
			// Only an email method with no address on the account's main entity is switched to
			// printing, and that printing happens here; any other method is recorded as
			// configured.
			if (transportMethod == (int)enumCommunicationTransportMethod.Email && emailAddress.Length == 0)
			{
				transportMethod = (int)enumCommunicationTransportMethod.Print;
				report.Print();
			}
			// The description, also used as the subject, gives the account code and the payment
			// date as day/month/year.
			string description = "Remittance Advice " + account["Code"] + " " + paymentDate.ToString("dd/MM/yyyy");
			// SCOPE_IDENTITY comes back as a decimal, hence Convert.ToInt32 for the new
			// communication's Oid.
			return Convert.ToInt32(dataAccess.ExecuteScalar("INSERT INTO Communication (Account, Entity, CommunicationType, EnteredByStaff, Description, EmailAddress, ToAddress, Subject, Body, BodyNotes, TransportMethod, EnteredDateTime)"
				+ " VALUES (@Account, @Entity, @Type, @Staff, @Description, @Email, @Email, @Description, @Body, @Body, @Method, @Now); SELECT SCOPE_IDENTITY()",
				"@Account", accountOid, "@Entity", account["MainEntity"], "@Type", communicationType, "@Staff", staffOid, "@Description", description,
				"@Email", emailAddress, "@Body", report.DocumentText, "@Method", transportMethod, "@Now", DateTime.Now));
		}

		/// <summary>
		/// Loads the CSV rows of the supplier's code (columns SupplierCode, StockCode, Price; optional DiscountPercent,
		/// MinimumOrderQuantity, SupplierContractRef, BranchCode, StartDate, EndDate) as its payable contracts, first
		/// deleting its contracts when asked. Rows in error are not loaded; the returned LLError DataSet lists them.
		/// </summary>
		public DataSet LoadPayableContractForPayableAccount(int payableAccountOid, bool deleteExisting, DataTable table)
		{
			// The first table of the error DataSet starts with one row, which is given the heading
			// description.
			DataSet errors = LLErrorDR.ConstructDataSet();
			string supplierCode = HelperObject.ObjectToString(dataAccess.ExecuteScalar("SELECT Code FROM Account WHERE Oid = @Oid", "@Oid", payableAccountOid));
			errors.Tables[0].Rows[0]["Description"] = "Payable contracts for " + supplierCode;
			// A missing required column stops the load before the transaction starts, leaving that
			// one error in the DataSet.
			foreach (string column in new[] { "StockCode", "Price" })
				if (!table.Columns.Contains(column))
				{
					LLErrorDR.AddErrorLine(errors, "The file has no '" + column + "' column");
					return errors;
				}
			dataAccess.BeginTransaction();
			try
			{
				// Deleting happens inside the transaction, so a failure during the load restores
				// the old contracts too; rows in error do not roll anything back.
				if (deleteExisting)
					dataAccess.ExecuteNonQuery("DELETE FROM PayableContract WHERE PayableAccount = @Account", "@Account", payableAccountOid);
				int line = 1;
				foreach (DataRow row in table.Rows)
				{
					line++;
					// Rows for other suppliers are skipped without an error; the codes are
					// compared ignoring case.
					if (!string.Equals(HelperObject.ObjectToString(row["SupplierCode"]), supplierCode, StringComparison.OrdinalIgnoreCase))
						continue;
					string stockCode = HelperObject.ObjectToString(row["StockCode"]);
					int stock = HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT Oid FROM Stock WHERE Code = @Code", "@Code", stockCode));
					string branchCode = Text(row, "BranchCode");
					int branch = branchCode.Length == 0 ? 0 : HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT Oid FROM Branch WHERE Code = @Code", "@Code", branchCode));
					decimal price = 0, discount = 0, minimum = 0;
					DateTime start = DateTime.MinValue, end = DateTime.MinValue;
					string error = stock == 0 ? "stock code [" + stockCode + "] not found"
						: branchCode.Length > 0 && branch == 0 ? "branch code [" + branchCode + "] not found"
						: !decimal.TryParse(Text(row, "Price"), NumberStyles.Number, CultureInfo.InvariantCulture, out price) || price < 0 ? "price [" + Text(row, "Price") + "] is not a number of zero or more"
						: Text(row, "DiscountPercent").Length > 0 && !decimal.TryParse(Text(row, "DiscountPercent"), NumberStyles.Number, CultureInfo.InvariantCulture, out discount) ? "discount percent [" + Text(row, "DiscountPercent") + "] is not a number"
						: Text(row, "MinimumOrderQuantity").Length > 0 && !decimal.TryParse(Text(row, "MinimumOrderQuantity"), NumberStyles.Number, CultureInfo.InvariantCulture, out minimum) ? "minimum order quantity [" + Text(row, "MinimumOrderQuantity") + "] is not a number"
						: Text(row, "StartDate").Length > 0 && !DateTime.TryParseExact(Text(row, "StartDate"), "d/M/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out start) ? "start date [" + Text(row, "StartDate") + "] is not dd/mm/yyyy"
						: Text(row, "EndDate").Length > 0 && !DateTime.TryParseExact(Text(row, "EndDate"), "d/M/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out end) ? "end date [" + Text(row, "EndDate") + "] is not dd/mm/yyyy"
						: null;
					if (error != null)
					{
						LLErrorDR.AddErrorLine(errors, "Line " + line + " " + supplierCode + ": " + error + ". Not loaded");
						continue;
					}
					// An unset branch or date is written as null, so a contract with no branch or
					// dates is open-ended, as GetDataSetOfValidContractsForStock reads it.
					dataAccess.ExecuteNonQuery("INSERT INTO PayableContract (PayableAccount, Stock, Branch, SupplierContractRef, Price, DiscountPercent, MinimumOrderQuantity, StartDate, EndDate)"
						+ " VALUES (@Account, @Stock, @Branch, @Ref, @Price, @Discount, @Minimum, @Start, @End)", "@Account", payableAccountOid, "@Stock", stock,
						"@Branch", branch == 0 ? null : (object)branch, "@Ref", Text(row, "SupplierContractRef"), "@Price", price, "@Discount", discount, "@Minimum", minimum,
						"@Start", start == DateTime.MinValue ? null : (object)start, "@End", end == DateTime.MinValue ? null : (object)end);
				}
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
			return errors;
		}

		private static string Text(DataRow row, string column)
		{
			// An absent column reads as an empty string, which lets optional columns be left out
			// of the file.
			return row.Table.Columns.Contains(column) ? HelperObject.ObjectToString(row[column]).Trim() : "";
		}

		/// <summary>Saves a payable account's Account and PayableAccount rows and returns it read back.</summary>
		public DataSet SetPayableAccountDataSet(DataSet dataSet)
		{
			// Account is saved before PayableAccount, which shares its Oid.
			dataAccess.BeginTransaction();
			try
			{
				dataAccess.SaveTable(dataSet.Tables["Account"], "Account");
				dataAccess.SaveTable(dataSet.Tables["PayableAccount"], "PayableAccount");
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
			// Read back after the commit, so the caller gets the saved values; this throws if the
			// PayableAccount row is not there.
			return GetPayableAccountDataSet(true, new AccountDR(dataSet).Oid);
		}

		public void DeleteAllPayableContractForAllPayableAccounts()
		{
			// Deletes every supplier's contracts in one statement, outside any transaction.
			dataAccess.ExecuteNonQuery("DELETE FROM PayableContract");
		}

		/// <summary>
		/// For a supplier's statement line with no transaction of ours: when the purchase order its YourReference names
		/// has delivery notes not yet invoiced whose total is the line's amount within the tolerance, invoices them as the
		/// supplier's invoice OurReference. Returns the new invoice's Oid, or 0 when there is nothing to invoice.
		/// </summary>
		public int CreatePayableInvoiceForAccountOtherPartyTransaction(decimal tolerance, int accountOtherPartyTransactionOid)
		{
			DataTable lines = dataAccess.GetDataTable("SELECT * FROM AccountOtherPartyTransaction WHERE Oid = @Oid", "@Oid", accountOtherPartyTransactionOid);
			if (lines.Rows.Count == 0)
				throw new Exception("Statement line " + accountOtherPartyTransactionOid + " does not exist");
			AccountOtherPartyTransactionDR line = new AccountOtherPartyTransactionDR(lines);
			// Takes the delivery note lines of uninvoiced notes on purchase orders whose
			// PurchaseOrderNo is the statement line's YourReference, for the same supplier
			// account.
			DataTable deliveryLines = dataAccess.GetDataTable("SELECT L.*, N.Branch AS DeliveryBranch FROM DeliveryNoteLine L INNER JOIN DeliveryNote N ON N.Oid = L.DeliveryNote"
				+ " INNER JOIN PurchaseOrder P ON P.Oid = N.PurchaseOrder WHERE P.PurchaseOrderNo = @No AND P.PayableAccount = @Account AND N.PayableInvoice IS NULL ORDER BY L.Oid",
				"@No", line.YourReference, "@Account", line.Account);
			decimal total = 0;
			foreach (DataRow row in deliveryLines.Rows)
				total += HelperObject.ObjectToDecimal(row["IncludingTaxAmount"]);
			// The statement amount is negated to compare with the delivery total: an amount of
			// -115.00 against notes totalling 114.98 differs by 0.02, which must not exceed the
			// tolerance.
			if (deliveryLines.Rows.Count == 0 || Math.Abs(-line.Amount - total) > tolerance)
				return 0;
			DataSet dataSet = PayableInvoiceDR.ConstructDataSet();
			PayableInvoiceDR invoiceDR = new PayableInvoiceDR(dataSet);
			invoiceDR.PayableAccount = line.Account;
			invoiceDR.InvoiceDate = line.TransactionDate;
			// The difference goes into the rounding amount, so the invoice total equals the
			// statement line: 114.98 plus 0.02 gives 115.00.
			invoiceDR.RoundingAmount = -line.Amount - total;
			// The first line's delivery branch becomes the invoice's branch, while each invoice
			// line keeps its own.
			invoiceDR.Row["Branch"] = deliveryLines.Rows[0]["DeliveryBranch"];
			DataTable invoiceLines = dataSet.Tables["PayableInvoiceLine"];
			foreach (DataRow row in deliveryLines.Rows)
			{
				DataRow invoiceLine = invoiceLines.NewRow();
				foreach (string column in new[] { "Stock", "Description", "Quantity", "Price", "DiscountPercent", "Tax", "ExcludingTaxAmount", "TaxAmount", "IncludingTaxAmount" })
					invoiceLine[column] = row[column];
				invoiceLine["Branch"] = row["DeliveryBranch"];
				invoiceLines.Rows.Add(invoiceLine);
			}
			// Saved at rate 1, with stock costs updated and the default due date. No delivery note
			// rows are passed, so the notes are marked by the update below, after the invoice's
			// own transaction has committed.
			int invoiceOid = SetPayableInvoiceDataSet(ClientApplicationManager.Instance.StaffOid, dataSet, null, 1, true, line.YourReference, line.OurReference, "Statement line " + line.Oid, DateTime.MinValue, 0, "");
			// Marks every still-uninvoiced note of the matching purchase orders with the new
			// invoice.
			dataAccess.ExecuteNonQuery("UPDATE DeliveryNote SET PayableInvoice = @Invoice WHERE PayableInvoice IS NULL AND Oid IN (SELECT L.DeliveryNote FROM DeliveryNoteLine L"
				+ " INNER JOIN DeliveryNote N ON N.Oid = L.DeliveryNote INNER JOIN PurchaseOrder P ON P.Oid = N.PurchaseOrder WHERE P.PurchaseOrderNo = @No AND P.PayableAccount = @Account)",
				"@Invoice", invoiceOid, "@No", line.YourReference, "@Account", line.Account);
			return invoiceOid;
		}
	}
}
