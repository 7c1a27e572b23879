namespace Veldazo
{
	/// <summary>A life cycle, or a range of them; All (-1) does not filter.</summary>
	public enum enumStockLifeCycleSelection
	{
		Active = 1,
		ActivePost = 6,
		All = -1,
		Mature = 2,
		MatureOrAbove = 5,
		New = 0,
		None = All,
		Obsolete = 4,
		Post = 3,
		__UnSpecified = All,
	}
}
