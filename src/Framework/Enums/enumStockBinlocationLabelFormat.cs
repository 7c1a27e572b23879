namespace Veldazo
{
	public enum enumStockBinlocationLabelFormat
	{
		PackingBoxLabel,
	}
}
