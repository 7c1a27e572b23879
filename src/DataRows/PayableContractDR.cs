using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the PayableContract table.
	/// </summary>
	public partial class PayableContractDR : VeldazoDR
	{
		public const string TableName = "PayableContract";

		public PayableContractDR(DataRow row) : base(row) { }
		public PayableContractDR(DataSet dataSet) : base(dataSet, TableName) { }
		public PayableContractDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
