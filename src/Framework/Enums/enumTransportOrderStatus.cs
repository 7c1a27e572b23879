namespace Veldazo
{
	public enum enumTransportOrderStatus
	{
		CANCELLED,
	}
}
