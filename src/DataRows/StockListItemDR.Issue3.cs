using System.Data;

namespace Veldazo
{
	public partial class StockListItemDR
	{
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
