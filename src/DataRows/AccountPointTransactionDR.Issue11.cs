namespace Veldazo
{
	public partial class AccountPointTransactionDR
	{
		public string Description { get { return GetString("Description"); } }
		public string Reference { get { return GetString("Reference"); } }
	}
}
