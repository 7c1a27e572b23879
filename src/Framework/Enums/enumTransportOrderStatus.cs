/*
 * A single member, CANCELLED, valued 99; zero has no name.
 */
namespace Veldazo
{
	public enum enumTransportOrderStatus
	{
		CANCELLED = 99,
	}
}
