/*
 * Lookup of DiscountGroup rows by Code, shown with Description.
 */
namespace Veldazo
{
	public class DiscountGroupLookUp : LookUp
	{
		public DiscountGroupLookUp() : base("DiscountGroup", "Code")
		{
		}
	}
}
