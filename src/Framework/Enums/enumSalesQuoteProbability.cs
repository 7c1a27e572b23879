namespace Veldazo
{
	public enum enumSalesQuoteProbability
	{
		Zero,
	}
}
