using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of a "SecurityCrud" table: what the user may do with a record (create, read, update,
	/// delete) and the reason shown when a right is missing.
	/// </summary>
	public partial class SecurityCrudDR : VeldazoDR
	{
		public SecurityCrudDR(DataRow row) : base(row) { }

		public bool Create { get { return GetBool("Create"); } }
		public bool Read { get { return GetBool("Read"); } }
		public bool Update { get { return GetBool("Update"); } }
		public bool Delete { get { return GetBool("Delete"); } }
		public string CreateErrorText { get { return GetString("CreateErrorText"); } }
		public string ReadErrorText { get { return GetString("ReadErrorText"); } }
		public string UpdateErrorText { get { return GetString("UpdateErrorText"); } }
		public string DeleteErrorText { get { return GetString("DeleteErrorText"); } }

		/// <summary>
		/// A one-row SecurityCrud table: reading is always allowed; create, update and delete only
		/// with the role, otherwise each carries the reason.
		/// </summary>
		public static DataTable ConstructTable(bool permitted, string reason)
		{
			DataTable table = new DataTable("SecurityCrud");
			foreach (string right in new string[] { "Create", "Read", "Update", "Delete" })
			{
				table.Columns.Add(right, typeof(bool));
				table.Columns.Add(right + "ErrorText", typeof(string));
			}
			table.Rows.Add(permitted, permitted ? null : reason, true, null, permitted, permitted ? null : reason, permitted, permitted ? null : reason);
			table.AcceptChanges();
			return table;
		}

		/// <summary>Throws the create reason when the table does not allow creating.</summary>
		public static void CheckCreatePermitted(DataTable securityCrudTable)
		{
			SecurityCrudDR crud = new SecurityCrudDR(securityCrudTable.Rows[0]);
			if (!crud.Create)
				throw new Exception(crud.CreateErrorText);
		}
	}
}
