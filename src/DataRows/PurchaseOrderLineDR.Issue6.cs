using System;
using System.Data;

namespace Veldazo
{
	public partial class PurchaseOrderLineDR
	{
		public decimal DiscountedPrice { get { return GetDecimal("DiscountedPrice"); } set { SetValue("DiscountedPrice", value); } }
		public DateTime ExpectedDeliveryDate { get { return GetDateTime("ExpectedDeliveryDate"); } set { SetValue("ExpectedDeliveryDate", value); } }
		public int PurchaseOrder { get { return GetInt("PurchaseOrder"); } set { SetValue("PurchaseOrder", value); } }
		public decimal Rebate { get { return GetDecimal("Rebate"); } set { SetValue("Rebate", value); } }
		public int Stock { get { return GetInt("Stock"); } set { SetValue("Stock", value); } }
		public enumStockControl StockStockControl { get { return (enumStockControl)GetInt("StockStockControl"); } set { SetValue("StockStockControl", value); } }

		/// <summary>An empty PurchaseOrderLine table with the database's columns and the stock's code and control.</summary>
		public static DataTable ConstructDataTable()
		{
			DataTable table = DBColumnDefinitions.Clone();
			AddColumnToTable(table, "StockCode", typeof(string));
			AddColumnToTable(table, "StockStockControl", typeof(int));
			return table;
		}
	}
}
