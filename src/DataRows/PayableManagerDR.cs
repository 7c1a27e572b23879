using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the PayableManager table.
	/// </summary>
	public partial class PayableManagerDR : VeldazoDR
	{
		public const string TableName = "PayableManager";

		public PayableManagerDR(DataRow row) : base(row) { }
		public PayableManagerDR(DataSet dataSet) : base(dataSet, TableName) { }
		public PayableManagerDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
