using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The single row of the DatabaseManager settings table: the company's name and switches.
	/// </summary>
	public partial class DatabaseManagerDR : VeldazoDR
	{
		public DatabaseManagerDR(DataSet dataSet) : base(dataSet, "DatabaseManager") { }

		public string Name { get { return GetString("Name"); } }
		public string ErrorLogPathAndFilename { get { return GetString("ErrorLogPathAndFilename"); } }
		public bool IsTransportSystemActive { get { return GetBool("IsTransportSystemActive"); } }
	}
}
