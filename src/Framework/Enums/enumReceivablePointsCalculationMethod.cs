/*
 * Five implicit values zero to four; NoPoints and None are distinct.
 */
namespace Veldazo
{
	public enum enumReceivablePointsCalculationMethod
	{
		DeferToReceivableAccount,
		NoPoints,
		None,
		SalesMarginAboveCostPrice,
		Static,
	}
}
