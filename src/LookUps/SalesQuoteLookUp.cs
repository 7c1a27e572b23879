/*
 * Lookup of SalesQuote with its Code and ClientReferenceNo columns.
 */
namespace Veldazo
{
	public class SalesQuoteLookUp : LookUp
	{
		public SalesQuoteLookUp() : base("SalesQuote", "Code", "ClientReferenceNo")
		{
		}
	}
}
