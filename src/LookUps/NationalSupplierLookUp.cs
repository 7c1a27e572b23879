namespace Veldazo
{
	/// <summary>Lookup of the national price file's NationalSupplier table.</summary>
	public class NationalSupplierLookUp : LookUp
	{
		public NationalSupplierLookUp() : base("NationalSupplier", "Code")
		{
			if (ClientApplicationManager.Instance != null)
			{
				ClientApplicationManager.Instance.LoginNationalStock();
				Factory = ClientApplicationManager.Instance.NationalStockFactory;
			}
		}
	}
}
