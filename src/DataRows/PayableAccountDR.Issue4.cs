namespace Veldazo
{
	public partial class PayableAccountDR
	{
		public bool NationalStockAlternateCodeUpdateAlternateCode { get { return GetBool("NationalStockAlternateCodeUpdateAlternateCode"); } }
		public bool NationalStockOverwriteAlternateCode { get { return GetBool("NationalStockOverwriteAlternateCode"); } }
		public bool NationalStockUpdateDiscountGroup { get { return GetBool("NationalStockUpdateDiscountGroup"); } }
		public bool NationalStockUpdateSecondaryDiscountGroup { get { return GetBool("NationalStockUpdateSecondaryDiscountGroup"); } }
		public bool NationalStockUpdateSecondaryStockGroup { get { return GetBool("NationalStockUpdateSecondaryStockGroup"); } }
		public bool NationalStockUpdateSellingPrice { get { return GetBool("NationalStockUpdateSellingPrice"); } }
		public bool NationalStockUpdateStandardCostPrice { get { return GetBool("NationalStockUpdateStandardCostPrice"); } }
		public bool NationalStockUpdateStockCode { get { return GetBool("NationalStockUpdateStockCode"); } }
		public bool NationalStockUpdateStockDescription { get { return GetBool("NationalStockUpdateStockDescription"); } }
		public bool NationalStockUpdateStockGroup { get { return GetBool("NationalStockUpdateStockGroup"); } }
		public bool NationalStockUpdateStockGroupAndDiscountDescription { get { return GetBool("NationalStockUpdateStockGroupAndDiscountDescription"); } }
	}
}
