namespace Veldazo
{
	public enum enumStockPolicy
	{
		BoughtInOnly,
		Buy,
		Normal,
		Sell,
	}
}
