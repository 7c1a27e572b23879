namespace Veldazo
{
	public enum enumReceivableAccountInvoiceCreateTime
	{
		AllSalesOrdersNotAttachedToPackingSlip,
		AutoCreateOnAccept,
		AutomaticInvoice,
		DeferrToIndividualInvoiceSettting,
		Hold,
		HoldOrder,
		HoldSalesOrder,
		Immediate,
		Interval_30,
		Manual,
		Normal,
		OnSimpleTransaction,
		Wait,
	}
}
