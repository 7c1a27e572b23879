/*
 * Lookup of CommunicationType rows by Code, shown with Description.
 */
namespace Veldazo
{
	public class CommunicationTypeLookup : LookUp
	{
		public CommunicationTypeLookup() : base("CommunicationType", "Code")
		{
		}
	}
}
