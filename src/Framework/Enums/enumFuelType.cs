/*
 * Five explicit values, Unknown zero through Electric four.
 */
namespace Veldazo
{
	public enum enumFuelType
	{
		Unknown = 0,
		Diesel = 1,
		Petrol = 2,
		LPG = 3,
		Electric = 4,
	}
}
