/*
 * A single member, PackingBoxLabel, explicitly zero.
 */
namespace Veldazo
{
	public enum enumStockBinlocationLabelFormat
	{
		PackingBoxLabel = 0,
	}
}
