namespace Veldazo
{
	public enum enumSalesOrderMarginStatusSelection
	{
		All,
		NoneSelected,
		_DefaultValue,
		_No_Selection,
	}
}
