/*
 * Wraps one NationalSupplier row and reads its name and stock code suffix, both as strings and
 * neither writable here.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the NationalSupplier table.
	/// </summary>
	public partial class NationalSupplierDR : VeldazoDR
	{
		public const string TableName = "NationalSupplier";

		public NationalSupplierDR(DataRow row) : base(row) { }
		public NationalSupplierDR(DataSet dataSet) : base(dataSet, TableName) { }
		public NationalSupplierDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public string Name { get { return GetString("Name"); } }
		/// <summary>
		/// Returned as stored, and no joining with a stock code happens in this class.
		/// </summary>
		public string StockCodeSuffix { get { return GetString("StockCodeSuffix"); } }
	}
}
