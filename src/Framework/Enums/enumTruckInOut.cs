/*
 * InService is zero and the default; Out is one.
 */
namespace Veldazo
{
	public enum enumTruckInOut
	{
		InService = 0,
		Out = 1,
	}
}
