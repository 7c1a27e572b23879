/*
 * Three explicit values; Hydrostatic is the default zero.
 */
namespace Veldazo
{
	public enum enumSteeringType
	{
		Hydrostatic = 0,
		Mechanical = 1,
		PowerAssisted = 2,
	}
}
