/*
 * Wraps one DiscountGroup row with a code, a description, an Npf maintained flag and four Npf
 * discount percentages (high, low, mean and mode). Each can be read or written by column name.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the DiscountGroup table.
	/// </summary>
	public partial class DiscountGroupDR : VeldazoDR
	{
		public const string TableName = "DiscountGroup";

		public DiscountGroupDR(DataRow row) : base(row) { }
		public DiscountGroupDR(DataSet dataSet) : base(dataSet, TableName) { }
		public DiscountGroupDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public string Code { get { return GetString("Code"); } set { SetValue("Code", value); } }
		public string Description { get { return GetString("Description"); } set { SetValue("Description", value); } }
		/// <summary>
		/// The four percentages are independent columns. Nothing here keeps low below mean or high
		/// above it, or recomputes mean or mode when another value changes.
		/// </summary>
		public decimal NpfHighDiscountPercent { get { return GetDecimal("NpfHighDiscountPercent"); } set { SetValue("NpfHighDiscountPercent", value); } }
		public decimal NpfLowDiscountPercent { get { return GetDecimal("NpfLowDiscountPercent"); } set { SetValue("NpfLowDiscountPercent", value); } }
		/// <summary>
		/// A plain flag column, and setting it does not touch the four percentages.
		/// </summary>
		public bool NpfMaintained { get { return GetBool("NpfMaintained"); } set { SetValue("NpfMaintained", value); } }
		public decimal NpfMeanDiscountPercent { get { return GetDecimal("NpfMeanDiscountPercent"); } set { SetValue("NpfMeanDiscountPercent", value); } }
		public decimal NpfModeDiscountPercent { get { return GetDecimal("NpfModeDiscountPercent"); } set { SetValue("NpfModeDiscountPercent", value); } }
	}
}
