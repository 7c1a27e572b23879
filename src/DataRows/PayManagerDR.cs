/*
 * Wraps one PayManager row and reads three security role numbers: one for full pay detail
 * maintenance, and one each for level one and level two pay item maintenance.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the PayManager table.
	/// </summary>
	public partial class PayManagerDR : VeldazoDR
	{
		public const string TableName = "PayManager";

		public PayManagerDR(DataRow row) : base(row) { }
		public PayManagerDR(DataSet dataSet) : base(dataSet, TableName) { }
		public PayManagerDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		/// <summary>
		/// Plain ints, with no check here that the roles differ or nest.
		/// </summary>
		public int PayDetailFullMaintenanceSecurityRole { get { return GetInt("PayDetailFullMaintenanceSecurityRole"); } }
		public int PayDetailLevelOneItemMaintenanceSecurityRole { get { return GetInt("PayDetailLevelOneItemMaintenanceSecurityRole"); } }
		public int PayDetailLevelTwoItemMaintenanceSecurityRole { get { return GetInt("PayDetailLevelTwoItemMaintenanceSecurityRole"); } }
	}
}
