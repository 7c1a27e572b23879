namespace Veldazo
{
	public partial class ClientApplicationManager
	{
		public bool IsAdvertisingSystemActive
		{
			get { return DatabaseManagerDR.IsAdvertisingSystemActive; }
		}
	}
}
