/*
 * Five explicit values, VEHICLE zero through Trailer four.
 */
namespace Veldazo
{
	public enum enumTruckType
	{
		VEHICLE = 0,
		Within20Ton = 1,
		Over20Ton = 2,
		Forklift = 3,
		Trailer = 4,
	}
}
