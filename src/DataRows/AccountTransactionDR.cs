/*
 * Gives typed access to an AccountTransaction row. It is built from a row, a table or a data set,
 * and only its Description column is exposed, for both reading and writing.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the AccountTransaction table.
	/// </summary>
	public partial class AccountTransactionDR : VeldazoDR
	{
		public const string TableName = "AccountTransaction";

		public AccountTransactionDR(DataRow row) : base(row) { }
		public AccountTransactionDR(DataSet dataSet) : base(dataSet, TableName) { }
		public AccountTransactionDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public string Description { get { return GetString("Description"); } set { SetValue("Description", value); } }
	}
}
