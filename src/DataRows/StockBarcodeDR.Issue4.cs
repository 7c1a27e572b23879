namespace Veldazo
{
	public partial class StockBarcodeDR
	{
		public string Code { get { return GetString("Code"); } set { SetValue("Code", value); } }
		public decimal Quantity { get { return GetDecimal("Quantity"); } set { SetValue("Quantity", value); } }
	}
}
