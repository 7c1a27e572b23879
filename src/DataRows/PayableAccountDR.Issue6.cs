using System;
using System.Data;

namespace Veldazo
{
	public partial class PayableAccountDR
	{
		public string FreightContractReference { get { return GetString("FreightContractReference"); } set { SetValue("FreightContractReference", value); } }
		public decimal FreightValue { get { return GetDecimal("FreightValue"); } set { SetValue("FreightValue", value); } }
		public decimal MinimumValueFreightFree { get { return GetDecimal("MinimumValueFreightFree"); } set { SetValue("MinimumValueFreightFree", value); } }
		public int PurchaseOrderContactPoint { get { return GetInt("PurchaseOrderContactPoint"); } set { SetValue("PurchaseOrderContactPoint", value); } }
		public decimal ReceivableExtraFreightValue { get { return GetDecimal("ReceivableExtraFreightValue"); } set { SetValue("ReceivableExtraFreightValue", value); } }
		public string UrgentFreightContractReference { get { return GetString("UrgentFreightContractReference"); } set { SetValue("UrgentFreightContractReference", value); } }
		public decimal UrgentFreightValue { get { return GetDecimal("UrgentFreightValue"); } set { SetValue("UrgentFreightValue", value); } }
	}
}
