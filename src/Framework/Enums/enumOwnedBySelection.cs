/*
 * Any is zero and the default; AdminOnly one, Receptionist two.
 */
namespace Veldazo
{
	public enum enumOwnedBySelection
	{
		AdminOnly = 1,
		Any = 0,
		Receptionist = 2,
	}
}
