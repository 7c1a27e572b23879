/*
 * Lookup of StockList by Code; browsing opens StockListBrowse with the typed text as its keywords.
 */
namespace Veldazo
{
	public class StockListLookup : LookUp
	{
		public StockListLookup() : base("StockList", "Code")
		{
		}

		protected override BaseBrowseForm NewBrowse(string text)
		{
			StockListBrowse browse = new StockListBrowse();
			browse.upperCaseEditKeywords.Text = text;
			return browse;
		}
	}
}
