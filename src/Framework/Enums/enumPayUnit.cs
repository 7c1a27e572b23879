/*
 * A single member, Components, taking the default value zero.
 */
namespace Veldazo
{
	public enum enumPayUnit
	{
		Components,
	}
}
