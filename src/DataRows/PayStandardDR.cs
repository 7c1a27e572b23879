/*
 * Wraps one PayStandard row. Bank account, quantity, rate, secondary rate and reference can be
 * read and written, and SetPayItem fills the row from a chosen pay item.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the PayStandard table.
	/// </summary>
	public partial class PayStandardDR : VeldazoDR
	{
		public const string TableName = "PayStandard";

		public PayStandardDR(DataRow row) : base(row) { }
		public PayStandardDR(DataSet dataSet) : base(dataSet, TableName) { }
		public PayStandardDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public int BankAccount { get { return GetInt("BankAccount"); } set { SetValue("BankAccount", value); } }
		public decimal Quantity { get { return GetDecimal("Quantity"); } set { SetValue("Quantity", value); } }
		public decimal Rate { get { return GetDecimal("Rate"); } set { SetValue("Rate", value); } }
		public string Reference { get { return GetString("Reference"); } set { SetValue("Reference", value); } }
		public decimal SecondaryRate { get { return GetDecimal("SecondaryRate"); } set { SetValue("SecondaryRate", value); } }

		/// <summary>
		/// Writes the item's Oid straight to the PayItem column, which has no property here, then
		/// always overwrites rate, quantity and reference with the item's defaults. Unlike
		/// PayDetailLineDR.SetPayItem, it keeps no values already entered and copies no unit. For
		/// example, a rate of 12.50 becomes the item's DefaultRate of 10. SecondaryRate and
		/// BankAccount are left as they were.
		/// </summary>
		public void SetPayItem(PayItemDR payItemDR)
		{
			SetValue("PayItem", payItemDR.Oid);
			Rate = payItemDR.DefaultRate;
			Quantity = payItemDR.DefaultQuantity;
			Reference = payItemDR.DefaultReference;
		}
	}
}
