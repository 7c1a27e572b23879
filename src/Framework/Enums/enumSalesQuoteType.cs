namespace Veldazo
{
	public enum enumSalesQuoteType
	{
		Contract,
		Quote,
	}
}
