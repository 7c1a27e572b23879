using System;

namespace Veldazo
{
	public partial class CommunicationDR
	{
		public DateTime TransportDateTime { get { return GetDateTime("TransportDateTime"); } set { SetValue("TransportDateTime", value); } }
		public enumCommunicationTransportMethod TransportMethod { get { return (enumCommunicationTransportMethod)GetInt("TransportMethod"); } set { SetValue("TransportMethod", value); } }
	}
}
