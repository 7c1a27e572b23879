/*
 * NotSet and NotApproved are zero; Confirmed is an alias of EnoughAndNoLessThanMin, one.
 */
namespace Veldazo
{
	public enum enumSalesOrderMarginStatus
	{
		Confirmed = EnoughAndNoLessThanMin,
		EnoughAndNoLessThanMin = 1,
		ManagementForceAway = 3,
		NotApproved = NotSet,
		NotSet = 0,
		Pending = 2,
	}
}
