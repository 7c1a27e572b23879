namespace Veldazo
{
	public class StockLookUp : LookUp
	{
		/// <summary>The account the stock is being sold to, set by the sales forms.</summary>
		public ReceivableAccountLookUp ReceivableAccountLookup;
		/// <summary>The supplier the stock is being bought from, set by the purchase order form.</summary>
		public PayableAccountLookUp PayableAccountLookUp;

		public StockLookUp() : base("Stock", "Code")
		{
		}

		protected override BaseBrowseForm NewBrowse(string text)
		{
			StockBrowse browse = new StockBrowse();
			browse.upperCaseEdit_Keywords.Text = text;
			return browse;
		}

		/// <summary>The picked stock item's code, "" for none.</summary>
		public string Code
		{
			get
			{
				if (IntValue == 0)
					return "";
				return HelperObject.ObjectToString(Factory.DataAccess.ExecuteScalar("SELECT Code FROM Stock WHERE Oid = @Oid", "@Oid", IntValue));
			}
		}
	}
}
