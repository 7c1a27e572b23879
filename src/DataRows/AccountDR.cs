using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the Account table.
	/// </summary>
	public partial class AccountDR : VeldazoDR
	{
		public const string TableName = "Account";

		public AccountDR(DataRow row) : base(row) { }
		public AccountDR(DataSet dataSet) : base(dataSet, TableName) { }
		public AccountDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
