/*
 * A single member, Undefined, taking the default value zero.
 */
namespace Veldazo
{
	public enum enumReceivableAccountStockCodeFormat
	{
		Undefined,
	}
}
