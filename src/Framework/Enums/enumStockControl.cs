namespace Veldazo
{
	public enum enumStockControl
	{
		Controlled,
		FifoQuantity,
		More_Than_One,
		NoStockControl,
		NonInventory,
		NonStock,
		NonStocked,
		Normal,
		NotControlled,
		Standard,
		StockItem,
	}
}
