/*
 * A single member, None, taking the default value zero.
 */
namespace Veldazo
{
	public enum enumStockKeyProductIndicatorSelection
	{
		None,
	}
}
