/*
 * Quote is zero and the default; Contract is one.
 */
namespace Veldazo
{
	public enum enumSalesQuoteType
	{
		Contract = 1,
		Quote = 0,
	}
}
