using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the StockList table.
	/// </summary>
	public partial class StockListDR : VeldazoDR
	{
		public const string TableName = "StockList";

		public StockListDR(DataRow row) : base(row) { }
		public StockListDR(DataSet dataSet) : base(dataSet, TableName) { }
		public StockListDR(DataTable table) : base(table) { }

		/// <summary>A new list with its empty StockListItem table, which also shows each item's stock code and description.</summary>
		public static DataSet ConstructDataSet()
		{
			DataSet dataSet = ConstructDataSet(TableName);
			DataTable items = GetColumnDefinitions(StockListItemDR.TableName).Clone();
			items.Columns.Add("StockCode", typeof(string));
			items.Columns.Add("StockFullDescription", typeof(string));
			dataSet.Tables.Add(items);
			return dataSet;
		}
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public bool Active { get { return GetBool("Active"); } set { SetValue("Active", value); } }
		public string Code { get { return GetString("Code"); } set { SetValue("Code", value); } }
		public string Description { get { return GetString("Description"); } set { SetValue("Description", value); } }
	}
}
