namespace Veldazo
{
	/// <summary>A stock policy; All (-1) does not filter.</summary>
	public enum enumStockPolicySelection
	{
		All = -1,
		BoughtInOnly = 1,
		Buy = 2,
		None = All,
		Normal = 0,
		Sell = 3,
		__UnSpecified = All,
	}
}
