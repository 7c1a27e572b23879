/*
 * Lookup of SalesOrder by Code and ClientOrderNo; browsing opens SalesOrderBrowse with the typed
 * text as its keywords.
 */
namespace Veldazo
{
	public class SalesOrderLookUp : LookUp
	{
		public SalesOrderLookUp() : base("SalesOrder", "Code", "ClientOrderNo")
		{
		}

		protected override BaseBrowseForm NewBrowse(string text)
		{
			SalesOrderBrowse browse = new SalesOrderBrowse();
			browse.upperCaseEdit_Keywords.Text = text;
			return browse;
		}
	}
}
