using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the EmailManager table.
	/// </summary>
	public partial class EmailManagerDR : VeldazoDR
	{
		public const string TableName = "EmailManager";

		public EmailManagerDR(DataRow row) : base(row) { }
		public EmailManagerDR(DataSet dataSet) : base(dataSet, TableName) { }
		public EmailManagerDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
