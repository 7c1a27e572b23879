namespace Veldazo
{
	public partial class PayableStockDR
	{
		/// <summary>The pack sizes the supplier sells the stock in, separated by spaces.</summary>
		public string SupplierPackSizeOptions { get { return GetString("SupplierPackSizeOptions"); } set { SetValue("SupplierPackSizeOptions", value); } }
	}
}
