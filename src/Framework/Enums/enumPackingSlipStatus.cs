/*
 * A single member, LOGGED, valued 2; zero has no name.
 */
namespace Veldazo
{
	public enum enumPackingSlipStatus
	{
		LOGGED = 2,
	}
}
