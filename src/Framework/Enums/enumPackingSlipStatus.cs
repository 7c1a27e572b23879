namespace Veldazo
{
	public enum enumPackingSlipStatus
	{
		LOGGED,
	}
}
