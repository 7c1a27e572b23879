using System;
using System.Data;

namespace Veldazo
{
	public partial class TaxDR
	{
		public decimal TaxRate1 { get { return GetDecimal("TaxRate1"); } set { SetValue("TaxRate1", value); } }
		public decimal TaxRate2 { get { return GetDecimal("TaxRate2"); } set { SetValue("TaxRate2", value); } }
		public decimal TaxRate3 { get { return GetDecimal("TaxRate3"); } set { SetValue("TaxRate3", value); } }
	}
}
