namespace Veldazo
{
	public enum enumSalesOrderPackingSlipStatus
	{
		Expired,
		NoneLeftToPack,
		NotDelivered,
		NotPackedYet,
		NothingToPack,
		Opened,
		PartPacked,
		PartiallyDelivered,
		SomeLeftToPack,
		SomePackingSlips,
		ToBeStatused,
	}
}
