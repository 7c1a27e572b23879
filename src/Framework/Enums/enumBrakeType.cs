/*
 * Four explicit values from zero, in the same order as declared.
 */
namespace Veldazo
{
	public enum enumBrakeType
	{
		Wet = 0,
		Dry = 1,
		Drum = 2,
		Disc = 3,
	}
}
