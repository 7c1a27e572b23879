namespace Veldazo
{
	public enum enumStockPurchaseControlSelection
	{
		All,
		None,
	}
}
