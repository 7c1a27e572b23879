/*
 * Cash, Cheque and Credit are 1 to 3; NotSet and its alias Unknown are zero.
 */
namespace Veldazo
{
	public enum enumPaymentMethod
	{
		Cash = 1,
		Cheque = 2,
		Credit = 3,
		NotSet = 0,
		Unknown = NotSet,
	}
}
