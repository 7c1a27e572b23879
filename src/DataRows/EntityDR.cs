/*
 * Wraps one Entity row with its code, description and email contact point. It also offers a static
 * lookup that finds a ContactPoint row by Oid inside a data set, such as the one named by
 * EmailContactPoint.
 */
using System.Data;

using System;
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

		public string Description { get { return GetString("Description"); } set { SetValue("Description", value); } }

		public int EmailContactPoint { get { return GetInt("EmailContactPoint"); } set { SetValue("EmailContactPoint", value); } }

		/// <summary>The contact point of that Oid from the data set's ContactPoint table, or null.</summary>
		public static ContactPointDR GetContactPointFromDataSet(DataSet dataSet, int contactPointOid)
		{
			// Zero is treated as no contact point, and a data set without a ContactPoint table
			// returns null instead of throwing.
			if (contactPointOid == 0 || !dataSet.Tables.Contains("ContactPoint"))
				return null;
			// Rows are scanned in order and the first whose Oid matches is wrapped, so a later
			// duplicate is never reached.
			foreach (DataRow row in dataSet.Tables["ContactPoint"].Rows)
				if (HelperObject.ObjectToInt(row["Oid"]) == contactPointOid)
					return new ContactPointDR(row);
			return null;
		}

		public string Code { get { return GetString("Code"); } set { SetValue("Code", value); } }
	}
}
