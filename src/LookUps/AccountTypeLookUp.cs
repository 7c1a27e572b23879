/*
 * Lookup of AccountType rows by Code that browses in AccountTypeBrowse, not the pick-list.
 */
namespace Veldazo
{
	public class AccountTypeLookUp : LookUp
	{
		public AccountTypeLookUp() : base("AccountType", "Code")
		{
		}

		protected override BaseBrowseForm NewBrowse(string text)
		{
			AccountTypeBrowse browse = new AccountTypeBrowse();
			browse.upperCaseEdit_Keywords.Text = text;
			return browse;
		}
	}
}
