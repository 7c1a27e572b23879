namespace Veldazo
{
	/// <summary>0 is full (FIFO quantity) stock control; 1 keeps no quantities.</summary>
	public enum enumStockControl
	{
		Controlled = FifoQuantity,
		FifoQuantity = 0,
		More_Than_One = 2,
		NoStockControl = 1,
		NonInventory = NoStockControl,
		NonStock = NoStockControl,
		NonStocked = NoStockControl,
		Normal = FifoQuantity,
		NotControlled = NoStockControl,
		Standard = FifoQuantity,
		StockItem = FifoQuantity,
	}
}
