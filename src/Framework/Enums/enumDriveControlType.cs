/*
 * Two values: AC is zero and so the default, DC one.
 */
namespace Veldazo
{
	public enum enumDriveControlType
	{
		AC = 0,
		DC = 1,
	}
}
