namespace Veldazo
{
	public class AccountTypeLookUp : LookUp
	{
		public AccountTypeLookUp() : base("AccountType", "Code")
		{
		}
	}
}
