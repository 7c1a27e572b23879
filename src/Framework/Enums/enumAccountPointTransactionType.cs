/*
 * A single member, Adjustment, which takes the default value zero.
 */
namespace Veldazo
{
	public enum enumAccountPointTransactionType
	{
		Adjustment,
	}
}
