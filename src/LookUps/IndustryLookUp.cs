/*
 * Lookup of Industry rows by Code, shown with Description.
 */
namespace Veldazo
{
	public class IndustryLookUp : LookUp
	{
		public IndustryLookUp() : base("Industry", "Code")
		{
		}
	}
}
