/*
 * Gives read-only typed access to an AccountPointSecondaryTransaction row. The constructors wrap a
 * row, a table, or that table in a data set, and Description and Reference read columns of the
 * same name with no setters.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the AccountPointSecondaryTransaction table.
	/// </summary>
	public partial class AccountPointSecondaryTransactionDR : VeldazoDR
	{
		public const string TableName = "AccountPointSecondaryTransaction";

		public AccountPointSecondaryTransactionDR(DataRow row) : base(row) { }
		public AccountPointSecondaryTransactionDR(DataSet dataSet) : base(dataSet, TableName) { }
		public AccountPointSecondaryTransactionDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public string Description { get { return GetString("Description"); } }
		public string Reference { get { return GetString("Reference"); } }
	}
}
