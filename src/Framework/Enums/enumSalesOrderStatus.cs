/*
 * Twelve implicit values zero to eleven; Complete and Completed are distinct.
 */
namespace Veldazo
{
	public enum enumSalesOrderStatus
	{
		Complete,
		Completed,
		ConfirmedOrder,
		InInvoicing,
		Incomplete,
		New,
		NotYetProcessed,
		OnAppro,
		Open,
		PartiallyCompleted,
		Pending,
		WarningsExistOnOrder,
	}
}
