namespace Veldazo
{
	public partial class CommunicationManagerDR
	{
		public int OutboundCommunicationType { get { return GetInt("OutboundCommunicationType"); } }
		public string TempDirectoryPath { get { return GetString("TempDirectoryPath"); } }
	}
}
