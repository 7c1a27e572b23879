using System.Data;

using System;

namespace Veldazo
{
	/// <summary>
	/// A row of the PayDetailLine table.
	/// </summary>
	public partial class PayDetailLineDR : VeldazoDR
	{
		public const string TableName = "PayDetailLine";

		public PayDetailLineDR(DataRow row) : base(row) { }
		public PayDetailLineDR(DataSet dataSet) : base(dataSet, TableName) { }
		public PayDetailLineDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public int PayItem { get { return GetInt("PayItem"); } }

		/// <summary>Sets the pay item with its unit, and its default rate, quantity and reference where the line has none.</summary>
		public void SetPayItem(PayItemDR payItemDR)
		{
			SetValue("PayItem", payItemDR.Oid);
			SetValue("Unit", payItemDR.Unit);
			if (GetDecimal("EnteredRate") == 0)
				SetValue("EnteredRate", payItemDR.DefaultRate);
			if (GetDecimal("EnteredQuantity") == 0)
				SetValue("EnteredQuantity", payItemDR.DefaultQuantity);
			if (string.IsNullOrEmpty(GetString("Reference")) && !string.IsNullOrEmpty(payItemDR.DefaultReference))
				SetValue("Reference", payItemDR.DefaultReference);
		}

		/// <summary>Throws when the line has no pay item, or a negative quantity or rate.</summary>
		public void CheckValidAndSetLastError()
		{
			if (PayItem <= 0)
				throw new Exception("A pay item must be entered");
			if (GetDecimal("EnteredQuantity") < 0 || GetDecimal("EnteredRate") < 0)
				throw new Exception("The quantity and rate cannot be negative");
			SetValue("Quantity", GetDecimal("EnteredQuantity"));
			SetValue("Rate", GetDecimal("EnteredRate"));
			SetValue("Amount", Math.Round(GetDecimal("EnteredQuantity") * GetDecimal("EnteredRate"), 2, MidpointRounding.AwayFromZero));
		}
	}
}
