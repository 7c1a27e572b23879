namespace Veldazo
{
	public partial class NationalStockDiscountGroupDR
	{
		public string Code { get { return GetString("Code"); } }
		public string Description { get { return GetString("Description"); } }
		public decimal HighDiscountPercent { get { return GetDecimal("HighDiscountPercent"); } }
		public decimal LowDiscountPercent { get { return GetDecimal("LowDiscountPercent"); } }
		public decimal MeanDiscountPercent { get { return GetDecimal("MeanDiscountPercent"); } }
		public decimal ModeDiscountPercent { get { return GetDecimal("ModeDiscountPercent"); } }
	}
}
