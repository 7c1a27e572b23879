/*
 * Lookup of the Staff table with its Code column.
 */
namespace Veldazo
{
	public class StaffLookup : LookUp
	{
		public StaffLookup() : base("Staff", "Code")
		{
		}
	}
}
