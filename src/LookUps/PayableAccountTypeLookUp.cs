namespace Veldazo
{
	/// <summary>Lookup of the account types in the payable manager's account type group (all types when it names none).</summary>
	public class PayableAccountTypeLookUp : LookUp
	{
		public PayableAccountTypeLookUp() : base("AccountType", "Code")
		{
		}

		protected override string Filter
		{
			get { return "ISNULL((SELECT MAX(AccountTypeGroup) FROM PayableManager), 0) IN (0, AccountTypeGroup)"; }
		}
	}
}
