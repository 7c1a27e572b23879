/*
 * Three explicit values, zero to two; High_Frequency is the default zero.
 */
namespace Veldazo
{
	public enum enumChargerType
	{
		High_Frequency = 0,
		Standard = 1,
		Fast = 2,
	}
}
