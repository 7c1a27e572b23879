/*
 * Seven implicit values numbered zero to six in the order declared.
 */
namespace Veldazo
{
	public enum enumAccountOverdueSelection
	{
		All,
		AllOverduePeriods,
		None,
		Only30Days,
		OverdueAmountWorseThan30Days,
		OverdueAmountWorseThan60Days,
		OverdueAmountWorseThan90Days,
	}
}
