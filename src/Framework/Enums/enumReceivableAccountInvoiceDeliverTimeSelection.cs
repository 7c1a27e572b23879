/*
 * Eight implicit values; the default zero is BatchEODEOM, and NotSelected is seven.
 */
namespace Veldazo
{
	public enum enumReceivableAccountInvoiceDeliverTimeSelection
	{
		BatchEODEOM,
		EndOfMonth,
		Immediate,
		ImmediateEODEOM,
		ImmediateOrEndOfDay,
		ImmediateOrWeekly,
		NoDelivery,
		NotSelected,
	}
}
