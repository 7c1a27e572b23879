namespace Veldazo
{
	public partial class AccountDR
	{
		public bool AutoAllocateTransactions { get { return GetBool("AutoAllocateTransactions"); } }
		public int Department { get { return GetInt("Department"); } }
	}
}
