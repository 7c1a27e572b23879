using System;
using System.Data;

namespace Veldazo
{
	public partial class TaxDR
	{
		/// <summary>The tax on an amount of 100 excluding tax, with taxes charged on taxes as the row says.</summary>
		public decimal CombinedTaxPercent
		{
			get
			{
				decimal tax1 = GetDecimal("TaxRate1");
				decimal tax2 = GetDecimal("TaxRate2") * (100m + (GetBool("Tax2IncludesTax1") ? tax1 : 0m)) / 100m;
				decimal tax3 = GetDecimal("TaxRate3") * (100m + (GetBool("Tax3IncludesTax1") ? tax1 : 0m) + (GetBool("Tax3IncludesTax2") ? tax2 : 0m)) / 100m;
				return tax1 + tax2 + tax3;
			}
		}

		/// <summary>Splits an amount that includes this tax into the net amount and each of the three taxes.</summary>
		public void CalculateNetTax(decimal amount, out decimal netAmount, out decimal taxAmount1, out decimal taxAmount2, out decimal taxAmount3)
		{
			netAmount = taxAmount1 = taxAmount2 = taxAmount3 = 0;
			HelperMath.CalculateNetTax(amount, ref netAmount, ref taxAmount1, ref taxAmount2, ref taxAmount3,
				GetDecimal("TaxRate1"), GetInt("TaxDecimalPlace1"), GetDecimal("TaxRate2"), GetInt("TaxDecimalPlace2"), GetBool("Tax2IncludesTax1"),
				GetDecimal("TaxRate3"), GetInt("TaxDecimalPlace3"), GetBool("Tax3IncludesTax1"), GetBool("Tax3IncludesTax2"));
		}
	}
}
