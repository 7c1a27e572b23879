namespace Veldazo
{
	public enum enumStockLifeCycle
	{
		Active,
		Mature,
		Obsolete,
		Post,
	}
}
