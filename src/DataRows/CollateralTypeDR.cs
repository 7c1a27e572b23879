/*
 * Gives typed access to a CollateralType row, built from a row, a table or a data set. Each
 * property reads or writes its column.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the CollateralType table.
	/// </summary>
	public partial class CollateralTypeDR : VeldazoDR
	{
		public const string TableName = "CollateralType";

		public CollateralTypeDR(DataRow row) : base(row) { }
		public CollateralTypeDR(DataSet dataSet) : base(dataSet, TableName) { }
		public CollateralTypeDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public bool Active { get { return GetBool("Active"); } set { SetValue("Active", value); } }
		public string Code { get { return GetString("Code"); } set { SetValue("Code", value); } }
		public string Description { get { return GetString("Description"); } set { SetValue("Description", value); } }
		public bool Register { get { return GetBool("Register"); } set { SetValue("Register", value); } }
		/// <summary>
		/// Type is read as an int and cast to enumCollateralType, so an undefined number comes back
		/// as that raw value.
		/// </summary>
		public enumCollateralType Type { get { return (enumCollateralType)GetInt("Type"); } set { SetValue("Type", value); } }
	}
}
