namespace Veldazo
{
	public enum enumStockPurchaseControl
	{
		AddOnlyWhenSalesOrder,
		Buy,
		DeleteNoUsage,
		ForStock,
		Normal,
		SaleOrderOnlyPurchase,
		StopPurchase,
	}
}
