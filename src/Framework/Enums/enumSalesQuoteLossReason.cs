/*
 * None zero, Price one, Other two, declared out of value order.
 */
namespace Veldazo
{
	public enum enumSalesQuoteLossReason
	{
		None = 0,
		Other = 2,
		Price = 1,
	}
}
