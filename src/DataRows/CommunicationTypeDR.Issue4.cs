namespace Veldazo
{
	public partial class CommunicationTypeDR
	{
		public string StoragePath { get { return GetString("StoragePath"); } }
	}
}
