namespace Veldazo
{
	public enum enumMarginStatus
	{
		FAIL,
	}
}
