/*
 * Lookup of LetterMaster rows by Code, shown with Description.
 */
namespace Veldazo
{
	public class LetterMasterLookup : LookUp
	{
		public LetterMasterLookup() : base("LetterMaster", "Code")
		{
		}
	}
}
