/*
 * Same numbers as enumFuelType, adding NOTSET at minus one.
 */
namespace Veldazo
{
	public enum enumFuelTypeSelection
	{
		NOTSET = -1,
		Unknown = 0,
		Diesel = 1,
		Petrol = 2,
		LPG = 3,
		Electric = 4,
	}
}
