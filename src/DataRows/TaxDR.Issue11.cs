namespace Veldazo
{
	public partial class TaxDR
	{
		public bool Tax2IncludesTax1 { get { return GetBool("Tax2IncludesTax1"); } }
		public bool Tax3IncludesTax1 { get { return GetBool("Tax3IncludesTax1"); } }
		public bool Tax3IncludesTax2 { get { return GetBool("Tax3IncludesTax2"); } }
		public int TaxDecimalPlace1 { get { return GetInt("TaxDecimalPlace1"); } }
		public int TaxDecimalPlace2 { get { return GetInt("TaxDecimalPlace2"); } }
		public int TaxDecimalPlace3 { get { return GetInt("TaxDecimalPlace3"); } }
	}
}
