/*
 * Wraps one DeliveryNoteLine row. Its quantity and stock item can be read and written, while the
 * purchase order line's discount, price, rebate, tax, ledger override and supplier notes come from
 * columns of the same row and can only be read.
 */
using System.Data;

using System;
namespace Veldazo
{
	/// <summary>
	/// A row of the DeliveryNoteLine table.
	/// </summary>
	public partial class DeliveryNoteLineDR : VeldazoDR
	{
		public const string TableName = "DeliveryNoteLine";

		public DeliveryNoteLineDR(DataRow row) : base(row) { }
		public DeliveryNoteLineDR(DataSet dataSet) : base(dataSet, TableName) { }
		public DeliveryNoteLineDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public decimal Quantity { get { return GetDecimal("Quantity"); } set { SetValue("Quantity", value); } }
		public int Stock { get { return GetInt("Stock"); } set { SetValue("Stock", value); } }
		/// <summary>
		/// None of the PurchaseOrderLine values has a setter, so these copies cannot be changed
		/// through this class.
		/// </summary>
		public decimal PurchaseOrderLineDiscountPercent { get { return GetDecimal("PurchaseOrderLineDiscountPercent"); } }
		public int PurchaseOrderLineOverridePurchasesGeneralLedgerAccount { get { return GetInt("PurchaseOrderLineOverridePurchasesGeneralLedgerAccount"); } }
		public decimal PurchaseOrderLinePrice { get { return GetDecimal("PurchaseOrderLinePrice"); } }
		public int PurchaseOrderLineRebate { get { return GetInt("PurchaseOrderLineRebate"); } }
		public string PurchaseOrderLineSupplierNotes { get { return GetString("PurchaseOrderLineSupplierNotes"); } }
		public int PurchaseOrderLineTax { get { return GetInt("PurchaseOrderLineTax"); } }
	}
}
