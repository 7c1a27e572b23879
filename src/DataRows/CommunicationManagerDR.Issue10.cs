namespace Veldazo
{
	public partial class CommunicationManagerDR
	{
		public int MemoType { get { return GetInt("MemoType"); } }
	}
}
