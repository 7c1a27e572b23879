namespace Veldazo
{
	public class StockListLookup : LookUp
	{
		public StockListLookup() : base("StockList", "Code")
		{
		}
	}
}
