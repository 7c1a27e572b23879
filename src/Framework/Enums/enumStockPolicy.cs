/*
 * Normal is zero; enumStockPolicySelection repeats these numbers and adds minus one.
 */
namespace Veldazo
{
	public enum enumStockPolicy
	{
		BoughtInOnly = 1,
		Buy = 2,
		Normal = 0,
		Sell = 3,
	}
}
