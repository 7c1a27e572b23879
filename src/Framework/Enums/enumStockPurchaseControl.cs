/*
 * Normal zero through StopPurchase six; enumStockPurchaseControlSelection repeats them and adds
 * All.
 */
namespace Veldazo
{
	public enum enumStockPurchaseControl
	{
		AddOnlyWhenSalesOrder = 1,
		Buy = 2,
		DeleteNoUsage = 3,
		ForStock = 4,
		Normal = 0,
		SaleOrderOnlyPurchase = 5,
		StopPurchase = 6,
	}
}
