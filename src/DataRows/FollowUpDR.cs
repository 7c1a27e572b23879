using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the FollowUp table.
	/// </summary>
	public partial class FollowUpDR : VeldazoDR
	{
		public const string TableName = "FollowUp";

		public FollowUpDR(DataRow row) : base(row) { }
		public FollowUpDR(DataSet dataSet) : base(dataSet, TableName) { }
		public FollowUpDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
