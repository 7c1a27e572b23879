/*
 * Wraps one ContactPoint row: whether it is active, its delivery address and description, when it
 * was entered, the entity it belongs to and its type. All of these can be read and written by
 * column name.
 */
using System.Data;

using System;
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

		public bool Active { get { return GetBool("Active"); } set { SetValue("Active", value); } }
		public string DeliveryAddress { get { return GetString("DeliveryAddress"); } set { SetValue("DeliveryAddress", value); } }
		public string Description { get { return GetString("Description"); } set { SetValue("Description", value); } }
		public DateTime EnteredDate { get { return GetDateTime("EnteredDate"); } set { SetValue("EnteredDate", value); } }
		public int Entity { get { return GetInt("Entity"); } set { SetValue("Entity", value); } }
		/// <summary>
		/// The getter casts the stored int to enumContactPointType. A C# enum cast never fails, so
		/// an int with no named member comes back as that bare number.
		/// </summary>
		public enumContactPointType Type { get { return (enumContactPointType)GetInt("Type"); } set { SetValue("Type", value); } }
	}
}
