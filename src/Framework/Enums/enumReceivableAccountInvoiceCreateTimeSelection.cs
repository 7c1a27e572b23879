/*
 * Hold (and its alias SingleSalesOrder) and PackingSlip take
 * enumReceivableAccountInvoiceCreateTime's values one and two; NoneSelected is minus one; the rest
 * are 100 to 102.
 */
namespace Veldazo
{
	public enum enumReceivableAccountInvoiceCreateTimeSelection
	{
		AreAllInvoiceCreateTimeNonSingle = 101,
		Hold = (int)enumReceivableAccountInvoiceCreateTime.Hold,
		ManualEntryByOperator = 100,
		NoneSelected = -1,
		PackingSlip = (int)enumReceivableAccountInvoiceCreateTime.OnSimpleTransaction,
		SingleSalesOrder = Hold,
		Suspended = 102,
		_DefaultValue = NoneSelected,
		_No_Selection = NoneSelected,
	}
}
