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
			int account = HelperObject.ObjectToInt(stockDataSet.Tables["Stock"].Rows[0]["PurchasesGeneralLedgerAccount"]);
			return account != 0 ? account : HelperObject.ObjectToInt(stockManagerDR.Row["PurchasesGeneralLedgerAccount"]);
		}
	}
}
