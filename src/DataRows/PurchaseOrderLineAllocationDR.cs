/*
 * Wraps one PurchaseOrderLineAllocation row, which ties a purchase order line to a sales order
 * line and holds required and supplied quantities for both the receivable side and the sales order
 * line. Each property maps to one column through the base helpers. SetSalesOrderLine writes the
 * sales order line oid and the sales order oid together. ReceivableAccount is get-only here.
 */
using System.Data;

using System;
namespace Veldazo
{
	/// <summary>
	/// A row of the PurchaseOrderLineAllocation table.
	/// </summary>
	public partial class PurchaseOrderLineAllocationDR : VeldazoDR
	{
		public const string TableName = "PurchaseOrderLineAllocation";

		public PurchaseOrderLineAllocationDR(DataRow row) : base(row) { }
		public PurchaseOrderLineAllocationDR(DataSet dataSet) : base(dataSet, TableName) { }
		public PurchaseOrderLineAllocationDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public int PurchaseOrderLine { get { return GetInt("PurchaseOrderLine"); } set { SetValue("PurchaseOrderLine", value); } }
		/// <summary>
		/// Required and supplied quantities are plain stored decimals; nothing here keeps supplied
		/// within required.
		/// </summary>
		public decimal ReceivableQuantityRequired { get { return GetDecimal("ReceivableQuantityRequired"); } set { SetValue("ReceivableQuantityRequired", value); } }
		public decimal ReceivableQuantitySupplied { get { return GetDecimal("ReceivableQuantitySupplied"); } set { SetValue("ReceivableQuantitySupplied", value); } }
		public int SalesOrderLine { get { return GetInt("SalesOrderLine"); } set { SetValue("SalesOrderLine", value); } }
		public decimal SalesOrderLineQuantityRequired { get { return GetDecimal("SalesOrderLineQuantityRequired"); } set { SetValue("SalesOrderLineQuantityRequired", value); } }
		public decimal SalesOrderLineQuantitySupplied { get { return GetDecimal("SalesOrderLineQuantitySupplied"); } set { SetValue("SalesOrderLineQuantitySupplied", value); } }

		/// <summary>Links the allocation to that line of the sales order.</summary>
		public void SetSalesOrderLine(SalesOrderDR salesOrderDR, int salesOrderLineOid)
		{
			// Goes through the property, which writes the SalesOrderLine column.
			SalesOrderLine = salesOrderLineOid;
			// Written through the DataRow indexer because the class has no SalesOrder property; if
			// the row's table lacks that column the indexer throws ArgumentException.
			Row["SalesOrder"] = salesOrderDR.Oid;
		}

		public int ReceivableAccount { get { return GetInt("ReceivableAccount"); } }
	}
}
