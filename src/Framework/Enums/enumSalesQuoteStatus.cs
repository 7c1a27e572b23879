namespace Veldazo
{
	public enum enumSalesQuoteStatus
	{
		Quote,
	}
}
