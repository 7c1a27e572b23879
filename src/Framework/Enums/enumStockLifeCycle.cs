/*
 * New zero through Obsolete four; enumStockLifeCycleSelection reuses these numbers.
 */
namespace Veldazo
{
	public enum enumStockLifeCycle
	{
		Active = 1,
		Mature = 2,
		New = 0,
		Obsolete = 4,
		Post = 3,
	}
}
