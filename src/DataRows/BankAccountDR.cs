using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the BankAccount table.
	/// </summary>
	public partial class BankAccountDR : VeldazoDR
	{
		public const string TableName = "BankAccount";

		public BankAccountDR(DataRow row) : base(row) { }
		public BankAccountDR(DataSet dataSet) : base(dataSet, TableName) { }
		public BankAccountDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
