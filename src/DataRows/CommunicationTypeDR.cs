/*
 * Wraps one CommunicationType row and exposes a security role number and a storage path as
 * read-only properties that read their columns by name.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the CommunicationType table.
	/// </summary>
	public partial class CommunicationTypeDR : VeldazoDR
	{
		public const string TableName = "CommunicationType";

		public CommunicationTypeDR(DataRow row) : base(row) { }
		public CommunicationTypeDR(DataSet dataSet) : base(dataSet, TableName) { }
		public CommunicationTypeDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		/// <summary>
		/// Stored as a plain int, and nothing here checks it against any role table.
		/// </summary>
		public int UpdateSecurityRole { get { return GetInt("UpdateSecurityRole"); } }

		public string StoragePath { get { return GetString("StoragePath"); } }
	}
}
