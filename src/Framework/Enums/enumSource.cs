/*
 * A single member, holding the default value zero.
 */
namespace Veldazo
{
	public enum enumSource
	{
		VELDAZO,
	}
}
