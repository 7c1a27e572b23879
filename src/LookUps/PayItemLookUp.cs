/*
 * Lookup of the PayItem table with its Code column.
 */
namespace Veldazo
{
	public class PayItemLookUp : LookUp
	{
		public PayItemLookUp() : base("PayItem", "Code")
		{
		}
	}
}
