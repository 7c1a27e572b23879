/*
 * All four names share the value minus one.
 */
namespace Veldazo
{
	public enum enumSalesOrderMarginStatusSelection
	{
		All = NoneSelected,
		NoneSelected = -1,
		_DefaultValue = NoneSelected,
		_No_Selection = NoneSelected,
	}
}
