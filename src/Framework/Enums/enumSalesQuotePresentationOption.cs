/*
 * PricesOnly is zero and the default; TotalOnly is one.
 */
namespace Veldazo
{
	public enum enumSalesQuotePresentationOption
	{
		PricesOnly = 0,
		TotalOnly = 1,
	}
}
