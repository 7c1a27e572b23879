/*
 * Wraps one NationalStockDiscountGroup row for reading only: its code, its description and four
 * discount percentages (high, low, mean and mode). There are no setters.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the NationalStockDiscountGroup table.
	/// </summary>
	public partial class NationalStockDiscountGroupDR : VeldazoDR
	{
		public const string TableName = "NationalStockDiscountGroup";

		public NationalStockDiscountGroupDR(DataRow row) : base(row) { }
		public NationalStockDiscountGroupDR(DataSet dataSet) : base(dataSet, TableName) { }
		public NationalStockDiscountGroupDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public string Code { get { return GetString("Code"); } }
		public string Description { get { return GetString("Description"); } }
		/// <summary>
		/// These match the Npf percentages on DiscountGroupDR by name only, and nothing in this
		/// class copies values across.
		/// </summary>
		public decimal HighDiscountPercent { get { return GetDecimal("HighDiscountPercent"); } }
		public decimal LowDiscountPercent { get { return GetDecimal("LowDiscountPercent"); } }
		public decimal MeanDiscountPercent { get { return GetDecimal("MeanDiscountPercent"); } }
		public decimal ModeDiscountPercent { get { return GetDecimal("ModeDiscountPercent"); } }
	}
}
