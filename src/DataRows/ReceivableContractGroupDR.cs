/*
 * Wraps one row of the ReceivableContractGroup table, adding only the table-name constructors and
 * the static helpers that build a data set or fetch the column definitions for that table.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the ReceivableContractGroup table.
	/// </summary>
	public partial class ReceivableContractGroupDR : VeldazoDR
	{
		public const string TableName = "ReceivableContractGroup";

		public ReceivableContractGroupDR(DataRow row) : base(row) { }
		public ReceivableContractGroupDR(DataSet dataSet) : base(dataSet, TableName) { }
		public ReceivableContractGroupDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
