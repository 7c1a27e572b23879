using System;
using System.Data;

namespace Veldazo
{
	public partial class ReceivableAccountDR
	{
		public int BillToReceivableAccount { get { return GetInt("BillToReceivableAccount"); } set { SetValue("BillToReceivableAccount", value); } }
		public bool CashSaleAccount { get { return GetBool("CashSaleAccount"); } set { SetValue("CashSaleAccount", value); } }
		public bool HasUniqueClientOrderNo { get { return GetBool("HasUniqueClientOrderNo"); } set { SetValue("HasUniqueClientOrderNo", value); } }
		public enumReceivableAccountPackingSlipTime PackingSlipTime { get { return (enumReceivableAccountPackingSlipTime)GetInt("PackingSlipTime"); } set { SetValue("PackingSlipTime", value); } }
		public bool SalesOrderOrderedByRequired { get { return GetBool("SalesOrderOrderedByRequired"); } set { SetValue("SalesOrderOrderedByRequired", value); } }
		public bool SalesOrderReferenceRequired { get { return GetBool("SalesOrderReferenceRequired"); } set { SetValue("SalesOrderReferenceRequired", value); } }
		public bool SalesOrderTakenByRequired { get { return GetBool("SalesOrderTakenByRequired"); } set { SetValue("SalesOrderTakenByRequired", value); } }
	}
}
