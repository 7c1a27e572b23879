/*
 * A single member, B, taking the default value zero.
 */
namespace Veldazo
{
	public enum enumReceivableAccountPaymentTerms
	{
		B,
	}
}
