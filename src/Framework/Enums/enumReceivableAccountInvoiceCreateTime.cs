/*
 * Six distinct values, zero to five; seven names are aliases: Normal for zero, three for Hold
 * (one) and three for OnSimpleTransaction (two).
 */
namespace Veldazo
{
	public enum enumReceivableAccountInvoiceCreateTime
	{
		AllSalesOrdersNotAttachedToPackingSlip = 0,
		AutoCreateOnAccept = OnSimpleTransaction,
		AutomaticInvoice = OnSimpleTransaction,
		DeferrToIndividualInvoiceSettting = 3,
		Hold = 1,
		HoldOrder = Hold,
		HoldSalesOrder = Hold,
		Immediate = OnSimpleTransaction,
		Interval_30 = 4,
		Manual = 5,
		Normal = AllSalesOrdersNotAttachedToPackingSlip,
		OnSimpleTransaction = 2,
		Wait = Hold,
	}
}
