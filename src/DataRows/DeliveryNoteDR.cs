using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the DeliveryNote table.
	/// </summary>
	public partial class DeliveryNoteDR : VeldazoDR
	{
		public const string TableName = "DeliveryNote";

		public DeliveryNoteDR(DataRow row) : base(row) { }
		public DeliveryNoteDR(DataSet dataSet) : base(dataSet, TableName) { }
		public DeliveryNoteDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
