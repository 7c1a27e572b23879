namespace Veldazo
{
	public partial class NationalSupplierDR
	{
		public string Name { get { return GetString("Name"); } }
		public string StockCodeSuffix { get { return GetString("StockCodeSuffix"); } }
	}
}
