/*
 * Lookup of the SalesPromotion table with its Code column.
 */
namespace Veldazo
{
	public class SalesPromotionLookUp : LookUp
	{
		public SalesPromotionLookUp() : base("SalesPromotion", "Code")
		{
		}
	}
}
