/*
 * Eight explicit values numbered zero to seven in declaration order.
 */
namespace Veldazo
{
	public enum enumContactPointType
	{
		PHONE = 0,
		FAX = 1,
		Email = 2,
		PRT = 3,
		ElectronicFile = 4,
		InvoiceEmail = 5,
		InvoicePrint = 6,
		ReceivablesEmail = 7,
	}
}
