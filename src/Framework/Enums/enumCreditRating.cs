/*
 * A single member, Undefined, which is also the default zero.
 */
namespace Veldazo
{
	public enum enumCreditRating
	{
		Undefined,
	}
}
