using System;
using System.Data;

namespace Veldazo
{
	public partial class PayableService
	{
		/// <summary>A new purchase order (code, today's date, the staff member's branch) with an empty PurchaseOrderLine table.</summary>
		public DataSet GetNewPurchaseOrderDataSet()
		{
			DataSet dataSet = PurchaseOrderDR.ConstructDataSet();
			PurchaseOrderDR dr = new PurchaseOrderDR(dataSet);
			dr.OrderDate = DateTime.Today;
			dr.Branch = ClientApplicationManager.Instance.StaffBranchOid;
			dataSet.Tables.Add(VeldazoDR.GetColumnDefinitions("PurchaseOrderLine").Clone());
			dataSet.Tables.Add(SecurityCrudDR.ConstructTable(true, null));
			return dataSet;
		}
	}
}
