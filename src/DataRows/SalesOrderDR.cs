/*
 * Wraps a sales order header row and holds the order-wide calculations that walk the
 * SalesOrderLine table of the same data set. ConstructDataSet builds the set those calculations
 * expect: the order row, a SalesOrderLine table with its extra display columns and an empty
 * PackingSlip table. HasNonStockedItemsWithNoPrice, SetMargin and SetAllStatusDetails each skip
 * deleted line rows and wrap the rest in SalesOrderLineDR, and SetMargin also writes each line's
 * amounts before totalling them. Header results are written through a SalesOrderDR built from the
 * whole data set.
 */
using System.Data;

using System;
namespace Veldazo
{
	/// <summary>
	/// A row of the SalesOrder table.
	/// </summary>
	public partial class SalesOrderDR : VeldazoDR
	{
		public const string TableName = "SalesOrder";

		public SalesOrderDR(DataRow row) : base(row) { }
		public SalesOrderDR(DataSet dataSet) : base(dataSet, TableName) { }
		public SalesOrderDR(DataTable table) : base(table) { }

		/// <summary>A new order with empty SalesOrderLine (display columns too) and PackingSlip tables, as the order browse makes one.</summary>
		public static DataSet ConstructDataSet()
		{
			// The base helper returns a set whose first table already holds a row, which the next
			// line indexes directly.
			DataSet dataSet = ConstructDataSet(TableName);
			// A new order starts unlocked: the column gets DBNull, the same stored form the
			// LockedByStaff setter writes for 0.
			dataSet.Tables[0].Rows[0]["LockedByStaff"] = DBNull.Value;
			// Tables.Add(name) creates an empty SalesOrderLine table, and AddNonDBColumnsToTable
			// gives it the database columns plus the stock and delivery columns the order
			// calculations read, such as DeliveredToday and StockIsFreightItem.
			SalesOrderLineDR.AddNonDBColumnsToTable(dataSet.Tables.Add(SalesOrderLineDR.TableName));
			// Clone copies the PackingSlip column layout without any rows, so a new order starts
			// with no packing slips.
			dataSet.Tables.Add(PackingSlipDR.DBColumnDefinitions.Clone());
			return dataSet;
		}
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public int Branch { get { return GetInt("Branch"); } set { SetValue("Branch", value); } }
		public string ClientNotes { get { return GetString("ClientNotes"); } set { SetValue("ClientNotes", value); } }
		public string ClientOrderNo { get { return GetString("ClientOrderNo"); } set { SetValue("ClientOrderNo", value); } }
		public string ClientOrderReference { get { return GetString("ClientOrderReference"); } set { SetValue("ClientOrderReference", value); } }
		public string Code { get { return GetString("Code"); } set { SetValue("Code", value); } }
		public int DeliveryAddress { get { return GetInt("DeliveryAddress"); } set { SetValue("DeliveryAddress", value); } }
		public int EnteredByStaff { get { return GetInt("EnteredByStaff"); } set { SetValue("EnteredByStaff", value); } }
		public DateTime EnteredDateTime { get { return GetDateTime("EnteredDateTime"); } set { SetValue("EnteredDateTime", value); } }
		public DateTime FirstDeliveredDate { get { return GetDateTime("FirstDeliveredDate"); } set { SetValue("FirstDeliveredDate", value); } }
		public DateTime FirstInvoicedDate { get { return GetDateTime("FirstInvoicedDate"); } set { SetValue("FirstInvoicedDate", value); } }
		public string InternalNotes { get { return GetString("InternalNotes"); } set { SetValue("InternalNotes", value); } }
		public enumReceivableAccountInvoiceCreateTime InvoiceCreateTime { get { return (enumReceivableAccountInvoiceCreateTime)GetInt("InvoiceCreateTime"); } set { SetValue("InvoiceCreateTime", value); } }
		public DateTime LastDeliveredDate { get { return GetDateTime("LastDeliveredDate"); } set { SetValue("LastDeliveredDate", value); } }
		public DateTime LastInvoicedDate { get { return GetDateTime("LastInvoicedDate"); } set { SetValue("LastInvoicedDate", value); } }
		/// <summary>The staff member who locked the order; 0 (unlocked) is stored as null, as the queries for unlocked orders expect.</summary>
		public int LockedByStaff { get { return GetInt("LockedByStaff"); } set { SetValue("LockedByStaff", value == 0 ? (object)null : value); } }
		public string OverrideBillToAddress { get { return GetString("OverrideBillToAddress"); } set { SetValue("OverrideBillToAddress", value); } }
		public string OverrideBillToName { get { return GetString("OverrideBillToName"); } set { SetValue("OverrideBillToName", value); } }
		public int OverrideBillToReceivableAccount { get { return GetInt("OverrideBillToReceivableAccount"); } set { SetValue("OverrideBillToReceivableAccount", value); } }
		public decimal OverridePointsValue { get { return GetDecimal("OverridePointsValue"); } set { SetValue("OverridePointsValue", value); } }
		public enumReceivableAccountPackingSlipFormat PackingSlipFormat { get { return (enumReceivableAccountPackingSlipFormat)GetInt("PackingSlipFormat"); } set { SetValue("PackingSlipFormat", value); } }
		public enumReceivablePointsCalculationMethod PointsCalculationMethod { get { return (enumReceivablePointsCalculationMethod)GetInt("PointsCalculationMethod"); } set { SetValue("PointsCalculationMethod", value); } }
		public int ReceivableAccount { get { return GetInt("ReceivableAccount"); } set { SetValue("ReceivableAccount", value); } }
		public DateTime RequiredDate { get { return GetDateTime("RequiredDate"); } set { SetValue("RequiredDate", value); } }
		public int SalesQuote { get { return GetInt("SalesQuote"); } set { SetValue("SalesQuote", value); } }
		public enumSalesOrderStatus Status { get { return (enumSalesOrderStatus)GetInt("Status"); } set { SetValue("Status", value); } }
		public string TakenBy { get { return GetString("TakenBy"); } set { SetValue("TakenBy", value); } }

		public bool HoldDeliveryUntilComplete { get { return GetBool("HoldDeliveryUntilComplete"); } set { SetValue("HoldDeliveryUntilComplete", value); } }
		public enumSalesOrderInvoiceStatus InvoiceStatus { get { return (enumSalesOrderInvoiceStatus)GetInt("InvoiceStatus"); } set { SetValue("InvoiceStatus", value); } }
		public string LastCashSalePaymentDetails { get { return GetString("LastCashSalePaymentDetails"); } set { SetValue("LastCashSalePaymentDetails", value); } }
		public int LastMarginApprovedBy { get { return GetInt("LastMarginApprovedBy"); } set { SetValue("LastMarginApprovedBy", value); } }
		public DateTime LastMarginApprovedDateTime { get { return GetDateTime("LastMarginApprovedDateTime"); } set { SetValue("LastMarginApprovedDateTime", value); } }
		public DateTime LockedDateTime { get { return GetDateTime("LockedDateTime"); } set { SetValue("LockedDateTime", value); } }
		public decimal Margin { get { return GetDecimal("Margin"); } set { SetValue("Margin", value); } }
		public int MarginApprovedBy { get { return GetInt("MarginApprovedBy"); } set { SetValue("MarginApprovedBy", value); } }
		public enumSalesOrderMarginStatus MarginStatus { get { return (enumSalesOrderMarginStatus)GetInt("MarginStatus"); } set { SetValue("MarginStatus", value); } }
		public string PackingSlipNotes { get { return GetString("PackingSlipNotes"); } set { SetValue("PackingSlipNotes", value); } }
		public enumSalesOrderPackingSlipStatus PackingSlipStatus { get { return (enumSalesOrderPackingSlipStatus)GetInt("PackingSlipStatus"); } set { SetValue("PackingSlipStatus", value); } }
		public DateTime RequiredInvoiceDate { get { return GetDateTime("RequiredInvoiceDate"); } set { SetValue("RequiredInvoiceDate", value); } }
		public int ThisPackingSlipStaff { get { return GetInt("ThisPackingSlipStaff"); } set { SetValue("ThisPackingSlipStaff", value); } }

		/// <summary>Adds the columns the order's screens add to a SalesOrder table.</summary>
		public static void AddNonDBColumnsToTable(DataTable table)
		{
			// Only the database columns are added; unlike the line table, the order table gets no
			// extra display columns.
			AddColumnsToTable(table, DBColumnDefinitions);
		}

		/// <summary>True when a line of non-controlled (non-stocked) stock with a quantity has no price.</summary>
		public static bool HasNonStockedItemsWithNoPrice(DataSet dataSet)
		{
			// Tables["SalesOrderLine"] returns null when the set has no such table, so the set
			// must carry one, as ConstructDataSet provides.
			foreach (DataRow row in dataSet.Tables["SalesOrderLine"].Rows)
			{
				// Deleted rows are skipped because reading their current values throws
				// DeletedRowInaccessibleException.
				if (row.RowState == DataRowState.Deleted)
					continue;
				SalesOrderLineDR lineDR = new SalesOrderLineDR(row);
				// A line counts when its stock is not controlled or is miscellaneous, its price is
				// exactly 0 and its quantity is non-zero; for example misc stock with price 0 and
				// quantity -2 returns true, while price 0 with quantity 0 does not.
				if ((lineDR.StockStockControl == enumStockControl.NotControlled || lineDR.StockIsMiscStock) && lineDR.Price == 0 && lineDR.Quantity != 0)
					return true;
			}
			return false;
		}

		/// <summary>Works out each line's amounts and margin, then the order's margin percent over them; freight lines left out when asked.</summary>
		public static void SetMargin(DataSet dataSet, bool ignoreFreight)
		{
			decimal sell = 0, cost = 0;
			foreach (DataRow row in dataSet.Tables["SalesOrderLine"].Rows)
			{
				if (row.RowState == DataRowState.Deleted)
					continue;
				SalesOrderLineDR lineDR = new SalesOrderLineDR(row);
				// Each line's amounts and margin are written before the freight check, so freight
				// lines are updated too even when left out of the order totals.
				lineDR.SetMargin();
				if (ignoreFreight && lineDR.StockIsFreightItem)
					continue;
				// ExcludingTaxAmount is recomputed from price, discount and quantity and rounded
				// to 2 places.
				sell += lineDR.ExcludingTaxAmount;
				// Cost is the per-unit margin cost times quantity without rounding, so it may
				// carry more decimals than the rounded sell total.
				cost += lineDR.CostPriceMarginReport * lineDR.Quantity;
			}
			// Example: sell 200 and cost 150 give (200 - 150) * 100 / 200 = 25.00; an order with
			// no sell value, such as one whose lines are all freight when freight is ignored, gets
			// 0 rather than dividing by zero.
			new SalesOrderDR(dataSet).Margin = sell == 0 ? 0 : decimal.Round((sell - cost) * 100 / sell, 2);
		}

		/// <summary>
		/// Sets the order's status, packing slip status and invoice status from its lines, and approves
		/// the margin of an order not yet approved when no line sells below cost.
		/// </summary>
		public static void SetAllStatusDetails(DataSet dataSet, ReceivableManagerDR managerDR, ReceivableAccountDR accountDR, ReceivableAccountTypeDR accountTypeDR)
		{
			SalesOrderDR orderDR = new SalesOrderDR(dataSet);
			decimal ordered = 0, supplied = 0;
			bool belowCost = false;
			foreach (DataRow row in dataSet.Tables["SalesOrderLine"].Rows)
			{
				if (row.RowState == DataRowState.Deleted)
					continue;
				SalesOrderLineDR lineDR = new SalesOrderLineDR(row);
				// Absolute values make lines with negative quantities count toward progress the
				// same way as positive ones; supplied adds DeliveredToday to SuppliedQuantity
				// before taking the absolute value.
				ordered += Math.Abs(lineDR.Quantity);
				supplied += Math.Abs(lineDR.SuppliedQuantity + lineDR.DeliveredToday);
				// Only positive-quantity lines can flag below-cost selling, comparing the
				// discounted price with the per-unit margin cost.
				belowCost |= lineDR.Quantity > 0 && lineDR.DiscountedPrice < lineDR.CostPriceMarginReport;
			}
			// Example: ordered 10 and supplied 4 give PartiallyDelivered and Incomplete; supplied
			// 10 or more gives NoneLeftToPack and Complete; supplied 0, which includes an order
			// with no lines, gives NotDelivered and NotYetProcessed.
			orderDR.PackingSlipStatus = supplied == 0 ? enumSalesOrderPackingSlipStatus.NotDelivered
				: supplied < ordered ? enumSalesOrderPackingSlipStatus.PartiallyDelivered : enumSalesOrderPackingSlipStatus.NoneLeftToPack;
			orderDR.Status = supplied == 0 ? enumSalesOrderStatus.NotYetProcessed
				: supplied < ordered ? enumSalesOrderStatus.Incomplete : enumSalesOrderStatus.Complete;
			// Only a NotSet margin status is changed, and only to the approved value; a below-cost
			// line leaves it NotSet, and a status already set stays as it is.
			if (orderDR.MarginStatus == enumSalesOrderMarginStatus.NotSet && !belowCost)
				orderDR.MarginStatus = enumSalesOrderMarginStatus.EnoughAndNoLessThanMin;
		}
	}
}
