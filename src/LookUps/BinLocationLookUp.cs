/*
 * Lookup of BinLocation rows by Code, shown with Description.
 */
namespace Veldazo
{
	public class BinLocationLookUp : LookUp
	{
		public BinLocationLookUp() : base("BinLocation", "Code")
		{
		}
	}
}
