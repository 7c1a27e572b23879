/*
 * Builds a lookup over the NationalStockCategory table and its Code column, logging in to national
 * stock and using that factory when an application manager exists.
 */
namespace Veldazo
{
	/// <summary>Lookup of the national price file's NationalStockCategory table.</summary>
	public class NationalStockCategoryLookUp : LookUp
	{
		public NationalStockCategoryLookUp() : base("NationalStockCategory", "Code")
		{
			// With no application manager, Factory is not assigned here and keeps its base value.
			if (ClientApplicationManager.Instance != null)
			{
				ClientApplicationManager.Instance.LoginNationalStock();
				Factory = ClientApplicationManager.Instance.NationalStockFactory;
			}
		}
	}
}
