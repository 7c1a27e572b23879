/*
 * Lookup of Channel rows by Code, shown with Description.
 */
namespace Veldazo
{
	public class ChannelLookup : LookUp
	{
		public ChannelLookup() : base("Channel", "Code")
		{
		}
	}
}
