namespace Veldazo
{
	public enum enumSalesQuoteLossReason
	{
		None,
	}
}
