/*
 * Creating is zero and the default; Completing one, FullyInvoiced two.
 */
namespace Veldazo
{
	public enum enumPurchaseOrderStatus
	{
		Creating = 0,
		Completing = 1,
		FullyInvoiced = 2,
	}
}
