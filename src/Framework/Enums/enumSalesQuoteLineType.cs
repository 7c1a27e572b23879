/*
 * Four implicit values; Normal is the default zero, and the options are one to three.
 */
namespace Veldazo
{
	public enum enumSalesQuoteLineType
	{
		Normal,
		OptionA,
		OptionB,
		OptionC,
	}
}
