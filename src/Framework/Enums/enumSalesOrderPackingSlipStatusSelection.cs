/*
 * NoneSelected and three aliases are minus one; NotDelivered and two aliases are 100;
 * PartialPending copies PartiallyDelivered's one.
 */
namespace Veldazo
{
	public enum enumSalesOrderPackingSlipStatusSelection
	{
		AreAllPackingSlipStatuses = NoneSelected,
		AreLeftToDispatch = NotDelivered,
		NoneSelected = -1,
		NotDelivered = 100,
		PartialPending = (int)enumSalesOrderPackingSlipStatus.PartiallyDelivered,
		To_Do = NotDelivered,
		_All = NoneSelected,
		_DefaultValue = NoneSelected,
	}
}
