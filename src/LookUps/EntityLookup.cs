/*
 * Lookup of Entity rows by Code, shown with Description.
 */
namespace Veldazo
{
	public class EntityLookup : LookUp
	{
		public EntityLookup() : base("Entity", "Code")
		{
		}
	}
}
