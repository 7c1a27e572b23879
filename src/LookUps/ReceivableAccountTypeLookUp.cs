namespace Veldazo
{
	/// <summary>Lookup of the account types in the receivable manager's account type group (all types when it names none).</summary>
	public class ReceivableAccountTypeLookUp : LookUp
	{
		public ReceivableAccountTypeLookUp() : base("AccountType", "Code")
		{
		}

		protected override string Filter
		{
			get { return "ISNULL((SELECT MAX(AccountTypeGroup) FROM ReceivableManager), 0) IN (0, AccountTypeGroup)"; }
		}
	}
}
