namespace Veldazo
{
	public enum enumStockPolicySelection
	{
		All,
		None,
		__UnSpecified,
	}
}
