namespace Veldazo
{
	public enum enumPurchaseOrderDeliveryType
	{
		ClientPickup,
		Delivered,
		InPersonCollection,
		Split,
		Standard,
		UrgentOurTruck,
		UrgentSupplierTruck,
		WillCollect,
	}
}
