/*
 * Wraps one ReceivableAccountType row; it adds only the table name, constructors and column
 * definition helpers, with no typed column properties.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the ReceivableAccountType table.
	/// </summary>
	public partial class ReceivableAccountTypeDR : VeldazoDR
	{
		public const string TableName = "ReceivableAccountType";

		public ReceivableAccountTypeDR(DataRow row) : base(row) { }
		public ReceivableAccountTypeDR(DataSet dataSet) : base(dataSet, TableName) { }
		public ReceivableAccountTypeDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
