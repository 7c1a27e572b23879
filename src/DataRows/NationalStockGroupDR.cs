/*
 * Wraps one NationalStockGroup row and reads its code and description. There are no setters, so
 * the class cannot change the row.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the NationalStockGroup table.
	/// </summary>
	public partial class NationalStockGroupDR : VeldazoDR
	{
		/// <summary>
		/// Passed to the base's ConstructDataSet and GetColumnDefinitions as well as to the data
		/// set constructor.
		/// </summary>
		public const string TableName = "NationalStockGroup";

		public NationalStockGroupDR(DataRow row) : base(row) { }
		public NationalStockGroupDR(DataSet dataSet) : base(dataSet, TableName) { }
		public NationalStockGroupDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public string Code { get { return GetString("Code"); } }
		public string Description { get { return GetString("Description"); } }
	}
}
