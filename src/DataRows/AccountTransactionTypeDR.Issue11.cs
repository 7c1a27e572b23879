namespace Veldazo
{
	public partial class AccountTransactionTypeDR
	{
		public int AllocationType { get { return GetInt("AllocationType"); } }
	}
}
