using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the StockListItem table.
	/// </summary>
	public partial class StockListItemDR : VeldazoDR
	{
		public const string TableName = "StockListItem";

		public StockListItemDR(DataRow row) : base(row) { }
		public StockListItemDR(DataSet dataSet) : base(dataSet, TableName) { }
		public StockListItemDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public decimal Quantity { get { return GetDecimal("Quantity"); } set { SetValue("Quantity", value); } }

		/// <summary>Sets the item's stock, with the code and description the list's grid shows.</summary>
		public void SetStock(DataSet stockDataSet)
		{
			StockDR stockDR = new StockDR(stockDataSet);
			SetValue("Stock", stockDR.Oid);
			SetValue("StockCode", stockDR.Code);
			SetValue("StockFullDescription", stockDR.FullDescription);
		}
	}
}
