/*
 * Six values zero to five; HelperDate.GetPriorDate steps back six months for SixMonths, twelve for
 * Year, one otherwise.
 */
namespace Veldazo
{
	public enum enumFrequency
	{
		Week = 0,
		Month = 1,
		OneMonth = 2,
		SixMonths = 3,
		Year = 4,
		DOLLAR_400 = 5,
	}
}
