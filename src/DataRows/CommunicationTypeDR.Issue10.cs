namespace Veldazo
{
	public partial class CommunicationTypeDR
	{
		public int UpdateSecurityRole { get { return GetInt("UpdateSecurityRole"); } }
	}
}
