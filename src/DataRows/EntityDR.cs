using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the Entity table.
	/// </summary>
	public partial class EntityDR : VeldazoDR
	{
		public const string TableName = "Entity";

		public EntityDR(DataRow row) : base(row) { }
		public EntityDR(DataSet dataSet) : base(dataSet, TableName) { }
		public EntityDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
