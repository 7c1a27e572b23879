/*
 * A single member, NoSpecialMarking, taking the default value zero.
 */
namespace Veldazo
{
	public enum enumStockKeyProductIndicator
	{
		NoSpecialMarking,
	}
}
