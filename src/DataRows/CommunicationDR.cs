using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the Communication table.
	/// </summary>
	public partial class CommunicationDR : VeldazoDR
	{
		public const string TableName = "Communication";

		public CommunicationDR(DataRow row) : base(row) { }
		public CommunicationDR(DataSet dataSet) : base(dataSet, TableName) { }
		public CommunicationDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
