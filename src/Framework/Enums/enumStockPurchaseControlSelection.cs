namespace Veldazo
{
	/// <summary>A purchase control; All (-1) does not filter.</summary>
	public enum enumStockPurchaseControlSelection
	{
		AddOnlyWhenSalesOrder = 1,
		All = -1,
		Buy = 2,
		DeleteNoUsage = 3,
		ForStock = 4,
		None = All,
		Normal = 0,
		SaleOrderOnlyPurchase = 5,
		StopPurchase = 6,
	}
}
