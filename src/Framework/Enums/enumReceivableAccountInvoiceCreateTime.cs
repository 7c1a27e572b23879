namespace Veldazo
{
	public enum enumReceivableAccountInvoiceCreateTime
	{
		AllSalesOrdersNotAttachedToPackingSlip = 4,
		AutoCreateOnAccept = 5,
		AutomaticInvoice = 6,
		DeferrToIndividualInvoiceSettting = 7,
		Hold = 2,
		HoldOrder = Hold,
		HoldSalesOrder = Hold,
		Immediate = 3,
		Interval_30 = 0,
		Manual = 1,
		Normal = Interval_30,
		OnSimpleTransaction = 8,
		Wait = 9,
	}
}
