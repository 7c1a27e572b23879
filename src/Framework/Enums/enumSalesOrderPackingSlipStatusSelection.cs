namespace Veldazo
{
	public enum enumSalesOrderPackingSlipStatusSelection
	{
		AreAllPackingSlipStatuses,
		AreLeftToDispatch,
		NoneSelected,
		NotDelivered,
		PartialPending,
		To_Do,
		_All,
		_DefaultValue,
	}
}
