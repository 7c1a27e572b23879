/*
 * A single member, IntelTransaction, holding the default value zero.
 */
namespace Veldazo
{
	public enum enumCollateralType
	{
		IntelTransaction,
	}
}
