/*
 * Zero through High take the values zero to three, declared out of order.
 */
namespace Veldazo
{
	public enum enumSalesQuoteProbability
	{
		High = 3,
		Low = 1,
		Medium = 2,
		Zero = 0,
	}
}
