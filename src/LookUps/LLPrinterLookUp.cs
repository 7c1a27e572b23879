/*
 * Lookup of LLPrinter rows by Code, shown with Description.
 */
namespace Veldazo
{
	public class LLPrinterLookUp : LookUp
	{
		public LLPrinterLookUp() : base("LLPrinter", "Code")
		{
		}
	}
}
