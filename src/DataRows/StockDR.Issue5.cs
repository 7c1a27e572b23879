namespace Veldazo
{
	public partial class StockDR
	{
		public bool IsMiscStock { get { return GetBool("IsMiscStock"); } set { SetValue("IsMiscStock", value); } }
		public string SellingNote { get { return GetString("SellingNote"); } set { SetValue("SellingNote", value); } }
	}
}
