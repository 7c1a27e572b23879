/*
 * Lookup of Country rows by Code, shown with Description.
 */
namespace Veldazo
{
	public class CountryLookup : LookUp
	{
		public CountryLookup() : base("Country", "Code")
		{
		}
	}
}
