/*
 * Lookup of the User table with its Code column.
 */
namespace Veldazo
{
	public class UserLookUp : LookUp
	{
		public UserLookUp() : base("User", "Code")
		{
		}
	}
}
