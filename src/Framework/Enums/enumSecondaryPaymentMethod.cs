namespace Veldazo
{
	public enum enumSecondaryPaymentMethod
	{
		NotApplicable,
	}
}
