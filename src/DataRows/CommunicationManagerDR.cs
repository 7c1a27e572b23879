/*
 * Wraps one CommunicationManager row to read its settings: the memo type, the outbound
 * communication type and the temporary directory path. Each is fetched by column name through the
 * base class.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the CommunicationManager table.
	/// </summary>
	public partial class CommunicationManagerDR : VeldazoDR
	{
		public const string TableName = "CommunicationManager";

		/// <summary>
		/// The three constructors place the wrapper over an existing row, a data set or a table.
		/// The data set form passes TableName along with the data set.
		/// </summary>
		public CommunicationManagerDR(DataRow row) : base(row) { }
		public CommunicationManagerDR(DataSet dataSet) : base(dataSet, TableName) { }
		public CommunicationManagerDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public int MemoType { get { return GetInt("MemoType"); } }

		public int OutboundCommunicationType { get { return GetInt("OutboundCommunicationType"); } }
		public string TempDirectoryPath { get { return GetString("TempDirectoryPath"); } }
	}
}
