namespace Veldazo
{
	public enum enumStockLifeCycleSelection
	{
		ActivePost,
		All,
		MatureOrAbove,
		None,
		__UnSpecified,
	}
}
