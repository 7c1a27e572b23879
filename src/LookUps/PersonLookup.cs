/*
 * Lookup of the Person table with its Code column.
 */
namespace Veldazo
{
	public class PersonLookup : LookUp
	{
		public PersonLookup() : base("Person", "Code")
		{
		}
	}
}
