using System;
using System.Data;

namespace Veldazo
{
	public partial class SalesOrderDR
	{
		public int Branch { get { return GetInt("Branch"); } set { SetValue("Branch", value); } }
		public string ClientNotes { get { return GetString("ClientNotes"); } set { SetValue("ClientNotes", value); } }
		public string ClientOrderNo { get { return GetString("ClientOrderNo"); } set { SetValue("ClientOrderNo", value); } }
		public string ClientOrderReference { get { return GetString("ClientOrderReference"); } set { SetValue("ClientOrderReference", value); } }
		public string Code { get { return GetString("Code"); } set { SetValue("Code", value); } }
		public int DeliveryAddress { get { return GetInt("DeliveryAddress"); } set { SetValue("DeliveryAddress", value); } }
		public int EnteredByStaff { get { return GetInt("EnteredByStaff"); } set { SetValue("EnteredByStaff", value); } }
		public DateTime EnteredDateTime { get { return GetDateTime("EnteredDateTime"); } set { SetValue("EnteredDateTime", value); } }
		public DateTime FirstDeliveredDate { get { return GetDateTime("FirstDeliveredDate"); } set { SetValue("FirstDeliveredDate", value); } }
		public DateTime FirstInvoicedDate { get { return GetDateTime("FirstInvoicedDate"); } set { SetValue("FirstInvoicedDate", value); } }
		public string InternalNotes { get { return GetString("InternalNotes"); } set { SetValue("InternalNotes", value); } }
		public enumReceivableAccountInvoiceCreateTime InvoiceCreateTime { get { return (enumReceivableAccountInvoiceCreateTime)GetInt("InvoiceCreateTime"); } set { SetValue("InvoiceCreateTime", value); } }
		public DateTime LastDeliveredDate { get { return GetDateTime("LastDeliveredDate"); } set { SetValue("LastDeliveredDate", value); } }
		public DateTime LastInvoicedDate { get { return GetDateTime("LastInvoicedDate"); } set { SetValue("LastInvoicedDate", value); } }
		public int LockedByStaff { get { return GetInt("LockedByStaff"); } set { SetValue("LockedByStaff", value); } }
		public string OverrideBillToAddress { get { return GetString("OverrideBillToAddress"); } set { SetValue("OverrideBillToAddress", value); } }
		public string OverrideBillToName { get { return GetString("OverrideBillToName"); } set { SetValue("OverrideBillToName", value); } }
		public int OverrideBillToReceivableAccount { get { return GetInt("OverrideBillToReceivableAccount"); } set { SetValue("OverrideBillToReceivableAccount", value); } }
		public decimal OverridePointsValue { get { return GetDecimal("OverridePointsValue"); } set { SetValue("OverridePointsValue", value); } }
		public enumReceivableAccountPackingSlipFormat PackingSlipFormat { get { return (enumReceivableAccountPackingSlipFormat)GetInt("PackingSlipFormat"); } set { SetValue("PackingSlipFormat", value); } }
		public enumReceivablePointsCalculationMethod PointsCalculationMethod { get { return (enumReceivablePointsCalculationMethod)GetInt("PointsCalculationMethod"); } set { SetValue("PointsCalculationMethod", value); } }
		public int ReceivableAccount { get { return GetInt("ReceivableAccount"); } set { SetValue("ReceivableAccount", value); } }
		public DateTime RequiredDate { get { return GetDateTime("RequiredDate"); } set { SetValue("RequiredDate", value); } }
		public int SalesQuote { get { return GetInt("SalesQuote"); } set { SetValue("SalesQuote", value); } }
		public enumSalesOrderStatus Status { get { return (enumSalesOrderStatus)GetInt("Status"); } set { SetValue("Status", value); } }
		public string TakenBy { get { return GetString("TakenBy"); } set { SetValue("TakenBy", value); } }
	}
}
