namespace Veldazo
{
	public enum enumSalesOrderBackOrderPackingSlipWatermarkSelection
	{
		Disabled,
	}
}
