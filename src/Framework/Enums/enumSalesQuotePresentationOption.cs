namespace Veldazo
{
	public enum enumSalesQuotePresentationOption
	{
		PricesOnly,
	}
}
