using System;
using System.Data;

namespace Veldazo
{
	public partial class TaxDR
	{

		/// <summary>The three tax amounts on an amount before tax, at the tax's three rates (percent), taxes charged on taxes as the row says.</summary>
		public void CalculateTax(decimal beforeTaxAmount, ref decimal taxAmount1, ref decimal taxAmount2, ref decimal taxAmount3)
		{
			taxAmount1 = decimal.Round(beforeTaxAmount * GetDecimal("TaxRate1") / 100, TaxDecimalPlace1);
			taxAmount2 = decimal.Round((beforeTaxAmount + (Tax2IncludesTax1 ? taxAmount1 : 0)) * GetDecimal("TaxRate2") / 100, TaxDecimalPlace2);
			taxAmount3 = decimal.Round((beforeTaxAmount + (Tax3IncludesTax1 ? taxAmount1 : 0) + (Tax3IncludesTax2 ? taxAmount2 : 0)) * GetDecimal("TaxRate3") / 100, TaxDecimalPlace3);
		}
	}
}
