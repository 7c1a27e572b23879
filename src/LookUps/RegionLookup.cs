/*
 * Lookup of the Region table with its Code column.
 */
namespace Veldazo
{
	public class RegionLookup : LookUp
	{
		public RegionLookup() : base("Region", "Code")
		{
		}
	}
}
