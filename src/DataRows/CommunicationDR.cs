/*
 * Gives typed access to a Communication row, and its ConstructDataSet overload builds a ready-made
 * memo data set. The overload starts from the plain table definition and adds two description
 * columns. It then sets the memo type, the entry time and a null Staff, and copies keys, plus an
 * email address or staff description where present, from the first row of each data set it is
 * given.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the Communication table.
	/// </summary>
	public partial class CommunicationDR : VeldazoDR
	{
		public const string TableName = "Communication";

		public CommunicationDR(DataRow row) : base(row) { }
		public CommunicationDR(DataSet dataSet) : base(dataSet, TableName) { }
		public CommunicationDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public int Account { get { return GetInt("Account"); } set { SetValue("Account", value); } }
		public bool Active { get { return GetBool("Active"); } set { SetValue("Active", value); } }
		public string BodyNotes { get { return GetString("BodyNotes"); } set { SetValue("BodyNotes", value); } }
		public int CommunicationType { get { return GetInt("CommunicationType"); } set { SetValue("CommunicationType", value); } }
		public int EnteredByStaff { get { return GetInt("EnteredByStaff"); } set { SetValue("EnteredByStaff", value); } }
		public DateTime EnteredDateTime { get { return GetDateTime("EnteredDateTime"); } set { SetValue("EnteredDateTime", value); } }

		/// <summary>
		/// A new memo (the manager's memo type), to the entity (if given), entered by
		/// the staff member (if given), with the grid's description columns.
		/// </summary>
		public static DataSet ConstructDataSet(CommunicationManagerDR managerDR, DataSet entityDataSet, DataSet accountDataSet, DataSet staffDataSet)
		{
			// Uses the parameterless overload inherited through this class to get the plain table,
			// then adds the grid-only columns to it.
			DataSet dataSet = ConstructDataSet();
			DataTable table = dataSet.Tables[TableName];
			AddColumnToTable(table, "EnteredByStaffDescription", typeof(string));
			AddColumnToTable(table, "OwnedByStaffDescription", typeof(string));
			CommunicationDR communicationDR = new CommunicationDR(table);
			communicationDR.CommunicationType = managerDR.MemoType;
			// DateTime.Now is local machine time, not UTC.
			communicationDR.EnteredDateTime = DateTime.Now;
			// Staff is written straight to the row as DBNull, not through a typed setter, so the
			// column is null rather than a zero value.
			communicationDR.Row["Staff"] = DBNull.Value;
			if (entityDataSet != null)
			{
				// Only the first row of the first table is read, so each data set passed must hold
				// at least one row, or the Rows indexer throws.
				DataRow entity = entityDataSet.Tables[0].Rows[0];
				communicationDR.SetValue("Entity", entity["Oid"]);
				// The email address is copied only when the entity table has that column, so
				// entity data sets without it are accepted.
				if (entity.Table.Columns.Contains("EmailAddress"))
					communicationDR.SetValue("EmailAddress", entity["EmailAddress"]);
			}
			if (accountDataSet != null)
				communicationDR.Account = HelperObject.ObjectToInt(accountDataSet.Tables[0].Rows[0]["Oid"]);
			if (staffDataSet != null)
			{
				DataRow staff = staffDataSet.Tables[0].Rows[0];
				communicationDR.EnteredByStaff = HelperObject.ObjectToInt(staff["Oid"]);
				// Copying the staff member's Description into the added column lets the grid show
				// a name without a lookup. OwnedByStaffDescription is left unset here.
				communicationDR.Row["EnteredByStaffDescription"] = staff["Description"];
			}
			return dataSet;
		}

		/// <summary>
		/// These properties sit after the builder method, but they work the same way as the ones
		/// above it, each mapping to one column.
		/// </summary>
		public DateTime TransportDateTime { get { return GetDateTime("TransportDateTime"); } set { SetValue("TransportDateTime", value); } }
		public enumCommunicationTransportMethod TransportMethod { get { return (enumCommunicationTransportMethod)GetInt("TransportMethod"); } set { SetValue("TransportMethod", value); } }

		public string Description { get { return GetString("Description"); } set { SetValue("Description", value); } }
	}
}
