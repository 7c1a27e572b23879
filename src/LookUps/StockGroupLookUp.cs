/*
 * Lookup of the StockGroup table with its Code column.
 */
namespace Veldazo
{
	public class StockGroupLookUp : LookUp
	{
		public StockGroupLookUp() : base("StockGroup", "Code")
		{
		}
	}
}
