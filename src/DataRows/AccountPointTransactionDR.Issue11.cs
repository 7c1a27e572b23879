namespace Veldazo
{
	public partial class AccountPointTransactionDR
	{
		public int Account { get { return GetInt("Account"); } }
		public string Description { get { return GetString("Description"); } }
		public string Reference { get { return GetString("Reference"); } }
	}
}
