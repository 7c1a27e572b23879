/*
 * Wraps one PayableStock row, which ties a Stock oid to a PayableAccount oid and to a national
 * supplier oid, with the supplier's own stock code, category, group, discount group and pack size
 * options. Each property maps to one column through the base helpers. BuyingUnit, SellingUnit and
 * SupplierPackSizeOptions have getters only.
 */
using System.Data;

using System;
namespace Veldazo
{
	/// <summary>
	/// A row of the PayableStock table.
	/// </summary>
	public partial class PayableStockDR : VeldazoDR
	{
		public const string TableName = "PayableStock";

		public PayableStockDR(DataRow row) : base(row) { }
		public PayableStockDR(DataSet dataSet) : base(dataSet, TableName) { }
		public PayableStockDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		/// <summary>
		/// Read-only decimal; the class sets no relation between it and SellingUnit.
		/// </summary>
		public decimal BuyingUnit { get { return GetDecimal("BuyingUnit"); } }
		public int NationalSupplierOid { get { return GetInt("NationalSupplierOid"); } set { SetValue("NationalSupplierOid", value); } }
		public int PayableAccount { get { return GetInt("PayableAccount"); } set { SetValue("PayableAccount", value); } }
		public decimal SellingUnit { get { return GetDecimal("SellingUnit"); } }
		public int Stock { get { return GetInt("Stock"); } set { SetValue("Stock", value); } }
		public string SupplierDiscountGroup { get { return GetString("SupplierDiscountGroup"); } set { SetValue("SupplierDiscountGroup", value); } }
		public string SupplierStockCategory { get { return GetString("SupplierStockCategory"); } set { SetValue("SupplierStockCategory", value); } }
		public string SupplierStockCode { get { return GetString("SupplierStockCode"); } set { SetValue("SupplierStockCode", value); } }
		public string SupplierStockGroup { get { return GetString("SupplierStockGroup"); } set { SetValue("SupplierStockGroup", value); } }

		/// <summary>
		/// Read-only text column, returned as stored.
		/// </summary>
		public string SupplierPackSizeOptions { get { return GetString("SupplierPackSizeOptions"); } }
	}
}
