/*
 * Ten implicit values numbered zero to nine in declaration order.
 */
namespace Veldazo
{
	public enum enumReceivableAccountInvoiceDeliverTime
	{
		ANYTIME,
		Batch,
		EndOfDay,
		EndOfDayEmail,
		EndOfMonth,
		EndOfMonthBatch,
		EndOfMonthEmail,
		Immediate,
		NoDelivery,
		Weekly,
	}
}
