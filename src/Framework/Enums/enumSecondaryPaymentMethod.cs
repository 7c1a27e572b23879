namespace Veldazo
{
	public enum enumSecondaryPaymentMethod
	{
		NotApplicable = 0,
	}
}
