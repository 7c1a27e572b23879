/*
 * A single member, AdjustCostByRebate, taking the default value zero.
 */
namespace Veldazo
{
	public enum enumPayableInvoiceCostAdjustmentMethod
	{
		AdjustCostByRebate,
	}
}
