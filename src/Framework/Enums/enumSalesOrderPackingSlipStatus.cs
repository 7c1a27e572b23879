/*
 * Four distinct values, zero to three; seven aliases: three for Opened, three for PartPacked, one
 * for NoneLeftToPack.
 */
namespace Veldazo
{
	public enum enumSalesOrderPackingSlipStatus
	{
		Expired = 3,
		NoneLeftToPack = 2,
		NotDelivered = Opened,
		NotPackedYet = Opened,
		NothingToPack = NoneLeftToPack,
		Opened = 0,
		PartPacked = 1,
		PartiallyDelivered = PartPacked,
		SomeLeftToPack = PartPacked,
		SomePackingSlips = PartPacked,
		ToBeStatused = Opened,
	}
}
