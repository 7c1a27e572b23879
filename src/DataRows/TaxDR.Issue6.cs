using System;
using System.Data;

namespace Veldazo
{
	public partial class TaxDR
	{

		/// <summary>The three tax amounts on an amount before tax, at the tax's three rates (percent).</summary>
		public void CalculateTax(decimal beforeTaxAmount, ref decimal taxAmount1, ref decimal taxAmount2, ref decimal taxAmount3)
		{
			taxAmount1 = decimal.Round(beforeTaxAmount * GetDecimal("Rate1") / 100, 2);
			taxAmount2 = decimal.Round(beforeTaxAmount * GetDecimal("Rate2") / 100, 2);
			taxAmount3 = decimal.Round(beforeTaxAmount * GetDecimal("Rate3") / 100, 2);
		}
	}
}
