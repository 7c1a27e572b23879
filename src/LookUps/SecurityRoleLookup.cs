/*
 * Lookup of the SecurityRole table with its Code column.
 */
namespace Veldazo
{
	public class SecurityRoleLookup : LookUp
	{
		public SecurityRoleLookup() : base("SecurityRole", "Code")
		{
		}
	}
}
