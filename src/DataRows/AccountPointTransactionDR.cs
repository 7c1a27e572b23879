/*
 * Gives read-only typed access to an AccountPointTransaction row. The constructors wrap a row, a
 * table, or that table in a data set, and Description and Reference read their columns with no
 * setter.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the AccountPointTransaction table.
	/// </summary>
	public partial class AccountPointTransactionDR : VeldazoDR
	{
		public const string TableName = "AccountPointTransaction";

		public AccountPointTransactionDR(DataRow row) : base(row) { }
		public AccountPointTransactionDR(DataSet dataSet) : base(dataSet, TableName) { }
		public AccountPointTransactionDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public string Description { get { return GetString("Description"); } }
		public string Reference { get { return GetString("Reference"); } }
	}
}
