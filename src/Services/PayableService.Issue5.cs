using System;
using System.Data;

namespace Veldazo
{
	public partial class PayableService
	{
		/// <summary>A new purchase order (today's date, the staff member and branch, status Creating, delivered) with empty line, allocation and delivery note tables.</summary>
		public DataSet GetNewPurchaseOrderDataSet()
		{
			DataSet dataSet = PurchaseOrderDR.ConstructDataSet();
			PurchaseOrderDR dr = new PurchaseOrderDR(dataSet);
			dr.Oid = 0;
			dr.OrderDate = DateTime.Today;
			dr.Branch = ClientApplicationManager.Instance.StaffBranchOid;
			dr.Staff = ClientApplicationManager.Instance.StaffOid;
			dr.PurchaseOrderStatus = enumPurchaseOrderStatus.Creating;
			dr.PurchaseOrderDeliveryType = enumPurchaseOrderDeliveryType.Delivered;
			dataSet.Tables.Add(PurchaseOrderLineDR.ConstructDataTable());
			dataSet.Tables.Add(VeldazoDR.GetColumnDefinitions("PurchaseOrderLineAllocation").Clone());
			dataSet.Tables.Add(VeldazoDR.GetColumnDefinitions("DeliveryNote").Clone());
			dataSet.Tables.Add(SecurityCrudDR.ConstructTable(true, null));
			return dataSet;
		}
	}
}
