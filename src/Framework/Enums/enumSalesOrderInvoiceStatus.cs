namespace Veldazo
{
	public enum enumSalesOrderInvoiceStatus
	{
		Chargeable,
		CompletelyInvoiced,
		NoneSomeOrAllToInvoice,
		NotInvoiced,
		PartiallyInvoiced,
	}
}
