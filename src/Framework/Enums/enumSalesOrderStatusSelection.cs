/*
 * NoneSelected and two aliases are minus one; Outstanding and To_Do are 100, AllNotOnHold 101.
 */
namespace Veldazo
{
	public enum enumSalesOrderStatusSelection
	{
		AllNotOnHold = 101,
		NoneSelected = -1,
		Outstanding = 100,
		To_Do = Outstanding,
		_DefaultValue = NoneSelected,
		_No_Selection = NoneSelected,
	}
}
