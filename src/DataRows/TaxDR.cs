using System.Data;

using System;
namespace Veldazo
{
	/// <summary>
	/// A row of the Tax table.
	/// </summary>
	public partial class TaxDR : VeldazoDR
	{
		public const string TableName = "Tax";

		public TaxDR(DataRow row) : base(row) { }
		public TaxDR(DataSet dataSet) : base(dataSet, TableName) { }
		public TaxDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public bool Tax2IncludesTax1 { get { return GetBool("Tax2IncludesTax1"); } }
		public bool Tax3IncludesTax1 { get { return GetBool("Tax3IncludesTax1"); } }
		public bool Tax3IncludesTax2 { get { return GetBool("Tax3IncludesTax2"); } }
		public int TaxDecimalPlace1 { get { return GetInt("TaxDecimalPlace1"); } }
		public int TaxDecimalPlace2 { get { return GetInt("TaxDecimalPlace2"); } }
		public int TaxDecimalPlace3 { get { return GetInt("TaxDecimalPlace3"); } }

		/// <summary>The three tax amounts on an amount before tax, at the tax's three rates (percent), taxes charged on taxes as the row says.</summary>
		public void CalculateTax(decimal beforeTaxAmount, ref decimal taxAmount1, ref decimal taxAmount2, ref decimal taxAmount3)
		{
			taxAmount1 = decimal.Round(beforeTaxAmount * GetDecimal("TaxRate1") / 100, TaxDecimalPlace1);
			taxAmount2 = decimal.Round((beforeTaxAmount + (Tax2IncludesTax1 ? taxAmount1 : 0)) * GetDecimal("TaxRate2") / 100, TaxDecimalPlace2);
			taxAmount3 = decimal.Round((beforeTaxAmount + (Tax3IncludesTax1 ? taxAmount1 : 0) + (Tax3IncludesTax2 ? taxAmount2 : 0)) * GetDecimal("TaxRate3") / 100, TaxDecimalPlace3);
		}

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

		public decimal TaxRate1 { get { return GetDecimal("TaxRate1"); } set { SetValue("TaxRate1", value); } }
		public decimal TaxRate2 { get { return GetDecimal("TaxRate2"); } set { SetValue("TaxRate2", value); } }
		public decimal TaxRate3 { get { return GetDecimal("TaxRate3"); } set { SetValue("TaxRate3", value); } }
	}
}
