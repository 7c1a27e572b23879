/*
 * Lookup of EntityGroup rows by Code, shown with Description.
 */
namespace Veldazo
{
	public class EntityGroupLookup : LookUp
	{
		public EntityGroupLookup() : base("EntityGroup", "Code")
		{
		}
	}
}
