/*
 * Four explicit values, Pneumatic zero through Polyurethane three.
 */
namespace Veldazo
{
	public enum enumTyreType
	{
		Pneumatic = 0,
		SolidPneumatic = 1,
		Cushion = 2,
		Polyurethane = 3,
	}
}
