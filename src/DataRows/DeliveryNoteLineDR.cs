using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the DeliveryNoteLine table.
	/// </summary>
	public partial class DeliveryNoteLineDR : VeldazoDR
	{
		public const string TableName = "DeliveryNoteLine";

		public DeliveryNoteLineDR(DataRow row) : base(row) { }
		public DeliveryNoteLineDR(DataSet dataSet) : base(dataSet, TableName) { }
		public DeliveryNoteLineDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
