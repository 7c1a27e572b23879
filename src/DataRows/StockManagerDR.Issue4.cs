namespace Veldazo
{
	public partial class StockManagerDR
	{
		public bool StripStockCodeNpfSuffix { get { return GetBool("StripStockCodeNpfSuffix"); } }
	}
}
