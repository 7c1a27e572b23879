/*
 * enumTruckInOut's two values plus NOTSET at minus one.
 */
namespace Veldazo
{
	public enum enumTruckInOutSelection
	{
		NOTSET = -1,
		InService = 0,
		Out = 1,
	}
}
