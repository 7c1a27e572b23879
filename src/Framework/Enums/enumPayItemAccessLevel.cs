/*
 * Two implicit values: Level1 is zero, Level2 is one.
 */
namespace Veldazo
{
	public enum enumPayItemAccessLevel
	{
		Level1,
		Level2,
	}
}
