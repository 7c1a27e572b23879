/*
 * Typed access to one StockBranchBinLocation row, which holds its NewLabelRequired flag, plus a
 * blank one-row DataSet from the base.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the StockBranchBinLocation table.
	/// </summary>
	public partial class StockBranchBinLocationDR : VeldazoDR
	{
		public const string TableName = "StockBranchBinLocation";

		public StockBranchBinLocationDR(DataRow row) : base(row) { }
		public StockBranchBinLocationDR(DataSet dataSet) : base(dataSet, TableName) { }
		public StockBranchBinLocationDR(DataTable table) : base(table) { }

		/// <summary>
		/// The new row's NewLabelRequired starts false, because ConstructDataSet sets every bool
		/// column except Active to false.
		/// </summary>
		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public bool NewLabelRequired { get { return GetBool("NewLabelRequired"); } set { SetValue("NewLabelRequired", value); } }
	}
}
