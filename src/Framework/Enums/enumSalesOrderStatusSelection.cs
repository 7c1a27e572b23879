namespace Veldazo
{
	public enum enumSalesOrderStatusSelection
	{
		AllNotOnHold,
		NoneSelected,
		Outstanding,
		To_Do,
		_DefaultValue,
		_No_Selection,
	}
}
