/*
 * Wraps one PackingSlipLine row with a decimal quantity and the Oid of the sales order line it
 * ships. Both can be read and written.
 */
using System.Data;

using System;
namespace Veldazo
{
	/// <summary>
	/// A row of the PackingSlipLine table.
	/// </summary>
	public partial class PackingSlipLineDR : VeldazoDR
	{
		public const string TableName = "PackingSlipLine";

		public PackingSlipLineDR(DataRow row) : base(row) { }
		public PackingSlipLineDR(DataSet dataSet) : base(dataSet, TableName) { }
		public PackingSlipLineDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		/// <summary>
		/// Decimal, so part quantities are allowed, and no sign or upper bound is checked here.
		/// </summary>
		public decimal Quantity { get { return GetDecimal("Quantity"); } set { SetValue("Quantity", value); } }
		public int SalesOrderLine { get { return GetInt("SalesOrderLine"); } set { SetValue("SalesOrderLine", value); } }
	}
}
