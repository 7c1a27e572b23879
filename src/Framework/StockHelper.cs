using System.Data;

namespace Veldazo
{
	/// <summary>Stock prices shared by the buying screens.</summary>
	public static class StockHelper
	{
		/// <summary>The price of the stock's latest purchase order line, or DBNull when it was never bought.</summary>
		public static object GetLastPrice(int stockOid, StockService stockService)
		{
			return stockService.GetLastPurchasePrice(stockOid) ?? System.DBNull.Value;
		}
	}
}
