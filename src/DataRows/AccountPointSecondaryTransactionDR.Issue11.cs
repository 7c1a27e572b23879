namespace Veldazo
{
	public partial class AccountPointSecondaryTransactionDR
	{
		public string Description { get { return GetString("Description"); } }
		public string Reference { get { return GetString("Reference"); } }
	}
}
