using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The single row of the TransportManager settings table.
	/// </summary>
	public partial class TransportManagerDR : VeldazoDR
	{
		public TransportManagerDR(DataSet dataSet) : base(dataSet, "TransportManager") { }

		public int MaintenanceSecurityRole { get { return GetInt("MaintenanceSecurityRole"); } }
	}
}
