/*
 * Any is zero; Payment is 2 and Journal 3, despite declaration order.
 */
namespace Veldazo
{
	public enum enumAccountTransactionInputTypeSelection
	{
		Any = 0,
		Invoice = 1,
		Journal = 3,
		Payment = 2,
	}
}
