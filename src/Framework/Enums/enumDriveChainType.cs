/*
 * Three explicit values zero to two; Mechanical is the default.
 */
namespace Veldazo
{
	public enum enumDriveChainType
	{
		Mechanical = 0,
		Hydrostatic = 1,
		Electric = 2,
	}
}
