using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the AccountOtherPartyTransaction table.
	/// </summary>
	public partial class AccountOtherPartyTransactionDR : VeldazoDR
	{
		public const string TableName = "AccountOtherPartyTransaction";

		public AccountOtherPartyTransactionDR(DataRow row) : base(row) { }
		public AccountOtherPartyTransactionDR(DataSet dataSet) : base(dataSet, TableName) { }
		public AccountOtherPartyTransactionDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
