namespace Veldazo
{
	public enum enumReceivableAccountInvoiceCreateTimeSelection
	{
		AreAllInvoiceCreateTimeNonSingle,
		Hold,
		ManualEntryByOperator,
		NoneSelected,
		PackingSlip,
		SingleSalesOrder,
		Suspended,
		_DefaultValue,
		_No_Selection,
	}
}
