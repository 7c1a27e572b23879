/*
 * Cash, Cheque and Credit share enumPaymentMethod's numbers; NotApplicable is zero.
 */
namespace Veldazo
{
	public enum enumSecondaryPaymentMethod
	{
		NotApplicable = 0,
		Cash = enumPaymentMethod.Cash,
		Cheque = enumPaymentMethod.Cheque,
		Credit = enumPaymentMethod.Credit,
	}
}
