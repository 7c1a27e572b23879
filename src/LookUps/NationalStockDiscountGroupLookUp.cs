/*
 * Looks up NationalStockDiscountGroup by Code, logging in to national stock and using its factory
 * when a ClientApplicationManager instance exists.
 */
namespace Veldazo
{
	/// <summary>Lookup of the national price file's NationalStockDiscountGroup table.</summary>
	public class NationalStockDiscountGroupLookUp : LookUp
	{
		public NationalStockDiscountGroupLookUp() : base("NationalStockDiscountGroup", "Code")
		{
			if (ClientApplicationManager.Instance != null)
			{
				ClientApplicationManager.Instance.LoginNationalStock();
				Factory = ClientApplicationManager.Instance.NationalStockFactory;
			}
		}
	}
}
