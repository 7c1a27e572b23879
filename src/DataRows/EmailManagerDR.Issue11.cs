namespace Veldazo
{
	public partial class EmailManagerDR
	{
		public string DefaultEmailSenderName { get { return GetString("DefaultEmailSenderName"); } }
	}
}
