/*
 * A single member, Disabled, explicitly zero and so the default.
 */
namespace Veldazo
{
	public enum enumSalesOrderBackOrderPackingSlipWatermarkSelection
	{
		Disabled = 0,
	}
}
