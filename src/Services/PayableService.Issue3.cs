using System.Data;

namespace Veldazo
{
	public partial class PayableService
	{
		/// <summary>
		/// Deletes the purchase order with its lines and its delivery notes not yet invoiced; false when the order
		/// does not exist.
		/// </summary>
		public bool DeletePurchaseOrder(int oid)
		{
			if (HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT COUNT(*) FROM PurchaseOrder WHERE Oid = @Oid", "@Oid", oid)) == 0)
				return false;
			dataAccess.BeginTransaction();
			try
			{
				string notInvoiced = "SELECT Oid FROM DeliveryNote WHERE PurchaseOrder = @Oid AND ISNULL(PayableInvoice, 0) = 0";
				dataAccess.ExecuteNonQuery("DELETE FROM DeliveryNoteLine WHERE DeliveryNote IN (" + notInvoiced + ")", "@Oid", oid);
				dataAccess.ExecuteNonQuery("DELETE FROM DeliveryNote WHERE Oid IN (" + notInvoiced + ")", "@Oid", oid);
				dataAccess.ExecuteNonQuery("DELETE FROM PurchaseOrderLine WHERE PurchaseOrder = @Oid", "@Oid", oid);
				dataAccess.ExecuteNonQuery("DELETE FROM PurchaseOrder WHERE Oid = @Oid", "@Oid", oid);
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
			return true;
		}
	}
}
