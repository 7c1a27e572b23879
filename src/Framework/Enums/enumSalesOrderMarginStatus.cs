namespace Veldazo
{
	public enum enumSalesOrderMarginStatus
	{
		Confirmed,
		EnoughAndNoLessThanMin,
		ManagementForceAway,
		NotApproved,
		NotSet,
		Pending,
	}
}
