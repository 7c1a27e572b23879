using System;

namespace Veldazo
{
	/// <summary>
	/// Price, margin and tax arithmetic. Discounts, margins and tax rates are percentages.
	/// </summary>
	public static class HelperMath
	{
		/// <summary>The price less the discount.</summary>
		public static decimal GetDiscountedPrice(decimal price, decimal discountPercent)
		{
			return price * (100m - discountPercent) / 100m;
		}

		/// <summary>A line's amount excluding tax (the quantity at the discounted price, to the cent), with its tax at that percent.</summary>
		public static decimal GetLineAmount(decimal quantity, decimal discountedPrice, decimal taxPercent, out decimal taxAmount)
		{
			decimal excluding = Math.Round(quantity * discountedPrice, 2, MidpointRounding.AwayFromZero);
			taxAmount = Math.Round(excluding * taxPercent / 100m, 2, MidpointRounding.AwayFromZero);
			return excluding;
		}

		/// <summary>The margin on the selling price: (price - cost) / price; zero for a zero price.</summary>
		public static decimal Margin(decimal price, decimal cost)
		{
			return price == 0 ? 0 : Math.Round((price - cost) * 100m / price, 2);
		}

		/// <summary>The selling price before discount that gives that margin on the cost after the discount.</summary>
		public static decimal SalePriceGivenCostMarginAndDiscount(decimal cost, decimal marginPercent, decimal discountPercent)
		{
			if (marginPercent >= 100m || discountPercent >= 100m)
				throw new Exception("The margin and the discount must be under 100%");
			decimal discountedPrice = cost * 100m / (100m - marginPercent);
			return Math.Round(discountedPrice * 100m / (100m - discountPercent), 2);
		}

		/// <summary>The discount on the selling price that leaves that margin on the cost.</summary>
		public static decimal DiscountGivenCostMarginAndSalePrice(decimal cost, decimal marginPercent, decimal price)
		{
			if (marginPercent >= 100m || price == 0)
				throw new Exception("The margin must be under 100% and the price above zero");
			decimal discountedPrice = cost * 100m / (100m - marginPercent);
			return Math.Round((price - discountedPrice) * 100m / price, 2);
		}

		/// <summary>Rounds to the places of a format such as "N2".</summary>
		public static decimal RoundMoney(decimal amount, string format)
		{
			int places = format != null && format.Length > 1 ? int.Parse(format.Substring(1)) : 2;
			return Math.Round(amount, places, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// Splits an amount that includes up to three taxes into the net amount and each tax. Tax 2
		/// may be charged on tax 1 as well, and tax 3 on taxes 1 and 2; each tax is rounded to its
		/// places and the net amount is what remains.
		/// </summary>
		public static void CalculateNetTax(decimal amount, ref decimal netAmount, ref decimal taxAmount1, ref decimal taxAmount2, ref decimal taxAmount3,
			decimal taxRate1, int taxDecimalPlace1, decimal taxRate2, int taxDecimalPlace2, bool tax2IncludesTax1,
			decimal taxRate3, int taxDecimalPlace3, bool tax3IncludesTax1, bool tax3IncludesTax2)
		{
			decimal rate1 = taxRate1 / 100m, rate2 = taxRate2 / 100m, rate3 = taxRate3 / 100m;
			decimal base2 = 1m + (tax2IncludesTax1 ? rate1 : 0m);
			decimal base3 = 1m + (tax3IncludesTax1 ? rate1 : 0m) + (tax3IncludesTax2 ? rate2 * base2 : 0m);
			decimal net = amount / (1m + rate1 + rate2 * base2 + rate3 * base3);
			taxAmount1 = Math.Round(net * rate1, taxDecimalPlace1, MidpointRounding.AwayFromZero);
			taxAmount2 = Math.Round(net * rate2 * base2, taxDecimalPlace2, MidpointRounding.AwayFromZero);
			taxAmount3 = Math.Round(net * rate3 * base3, taxDecimalPlace3, MidpointRounding.AwayFromZero);
			netAmount = amount - taxAmount1 - taxAmount2 - taxAmount3;
		}
	}
}
