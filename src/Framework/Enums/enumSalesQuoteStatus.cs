/*
 * Quote is zero and the default; Won one, Lost two.
 */
namespace Veldazo
{
	public enum enumSalesQuoteStatus
	{
		Lost = 2,
		Quote = 0,
		Won = 1,
	}
}
