using System;
using System.Data;

namespace Veldazo
{
	public partial class StockDR
	{
		public decimal LastPurchaseCostPrice { get { return GetDecimal("LastPurchaseCostPrice"); } }

		/// <summary>The stock item's own purchases account, else the stock manager's.</summary>
		public static int GetPurchasesGeneralLedgerAccount(DataSet stockDataSet, StockManagerDR stockManagerDR)
		{
			int account = new StockDR(stockDataSet).GetInt("PurchasesGeneralLedgerAccount");
			return account != 0 ? account : HelperObject.ObjectToInt(stockManagerDR.Row.Table.Columns.Contains("PurchasesGeneralLedgerAccount") ? stockManagerDR.Row["PurchasesGeneralLedgerAccount"] : null);
		}
	}
}
