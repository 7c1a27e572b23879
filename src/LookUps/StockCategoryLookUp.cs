/*
 * Lookup of the StockCategory table with its Code column.
 */
namespace Veldazo
{
	public class StockCategoryLookUp : LookUp
	{
		public StockCategoryLookUp() : base("StockCategory", "Code")
		{
		}
	}
}
