using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the ContactPoint table.
	/// </summary>
	public partial class ContactPointDR : VeldazoDR
	{
		public const string TableName = "ContactPoint";

		public ContactPointDR(DataRow row) : base(row) { }
		public ContactPointDR(DataSet dataSet) : base(dataSet, TableName) { }
		public ContactPointDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
