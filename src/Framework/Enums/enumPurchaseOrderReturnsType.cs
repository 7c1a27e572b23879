/*
 * Three implicit values zero to two, in declaration order.
 */
namespace Veldazo
{
	public enum enumPurchaseOrderReturnsType
	{
		CreditRequest,
		GoodsReturnNoteOnly,
		ReturnAll,
	}
}
