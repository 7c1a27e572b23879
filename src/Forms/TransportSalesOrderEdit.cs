namespace Veldazo
{
	/// <summary>The sales order form when the transport system is active: the sales order form itself.</summary>
	public class TransportSalesOrderEdit : SalesOrderEdit
	{
	}
}
