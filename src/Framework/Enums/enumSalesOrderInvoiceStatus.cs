/*
 * NotInvoiced and its aliases Chargeable and NoneSomeOrAllToInvoice are zero; partial is one,
 * complete two.
 */
namespace Veldazo
{
	public enum enumSalesOrderInvoiceStatus
	{
		Chargeable = NotInvoiced,
		CompletelyInvoiced = 2,
		NoneSomeOrAllToInvoice = NotInvoiced,
		NotInvoiced = 0,
		PartiallyInvoiced = 1,
	}
}
