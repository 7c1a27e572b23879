/*
 * Standard and its alias Delivered are zero; the other values run one to six.
 */
namespace Veldazo
{
	public enum enumPurchaseOrderDeliveryType
	{
		ClientPickup = 1,
		Delivered = Standard,
		InPersonCollection = 5,
		Split = 2,
		Standard = 0,
		UrgentOurTruck = 3,
		UrgentSupplierTruck = 4,
		WillCollect = 6,
	}
}
