/*
 * Lookup of the Tax table with its Code column.
 */
namespace Veldazo
{
	public class TaxLookUp : LookUp
	{
		public TaxLookUp() : base("Tax", "Code")
		{
		}
	}
}
