/*
 * A single member, FAIL, valued 2; the default zero is unnamed.
 */
namespace Veldazo
{
	public enum enumMarginStatus
	{
		FAIL = 2,
	}
}
