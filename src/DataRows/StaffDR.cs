/*
 * Typed access to one Staff row, plus a lookup of the email address a staff member sends from.
 * GetEmailAddress takes the Staff row from the given DataSet and prefers the DeliveryAddress of
 * the linked ContactPoint row. It falls back to the row's own EmailAddress column.
 */
using System.Data;

using System;
namespace Veldazo
{
	/// <summary>
	/// A row of the Staff table.
	/// </summary>
	public partial class StaffDR : VeldazoDR
	{
		public const string TableName = "Staff";

		public StaffDR(DataRow row) : base(row) { }
		public StaffDR(DataSet dataSet) : base(dataSet, TableName) { }
		public StaffDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public decimal PayStandardRate { get { return GetDecimal("PayStandardRate"); } set { SetValue("PayStandardRate", value); } }
		public decimal PayStandardUnitsPerDay { get { return GetDecimal("PayStandardUnitsPerDay"); } set { SetValue("PayStandardUnitsPerDay", value); } }

		public string Description { get { return GetString("Description"); } set { SetValue("Description", value); } }
		public int EmailContactPoint { get { return GetInt("EmailContactPoint"); } set { SetValue("EmailContactPoint", value); } }
		public string EmailSignature { get { return GetString("EmailSignature"); } set { SetValue("EmailSignature", value); } }

		/// <summary>The staff member's email address: the email contact point, else the Staff row's address.</summary>
		public static string GetEmailAddress(DataSet staffDataSet)
		{
			StaffDR staffDR = new StaffDR(staffDataSet);
			// A zero EmailContactPoint skips the query entirely.
			if (staffDR.EmailContactPoint != 0)
			{
				object address = ClientApplicationManager.Instance.Factory.DataAccess.ExecuteScalar("SELECT DeliveryAddress FROM ContactPoint WHERE Oid = @Oid", "@Oid", staffDR.EmailContactPoint);
				// A result that converts to an empty string falls through to the Staff row's own
				// column.
				if (!string.IsNullOrEmpty(HelperObject.ObjectToString(address)))
					return HelperObject.ObjectToString(address);
			}
			// Read by column name, as the class has no EmailAddress property.
			return staffDR.GetString("EmailAddress");
		}

		public int Branch { get { return GetInt("Branch"); } }
	}
}
