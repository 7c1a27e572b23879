/*
 * Wraps one PayableAccount row for a supplier account. Eleven read-only NationalStock switches say
 * which stock details are updated from national stock data. The freight settings and the purchase
 * order contact point are writable. The delivery type, the invoicing choice, the true-cost switch
 * and the national supplier link are read-only. The default non-stock ledger account can also be
 * written.
 */
using System.Data;

using System;
namespace Veldazo
{
	/// <summary>
	/// A row of the PayableAccount table.
	/// </summary>
	public partial class PayableAccountDR : VeldazoDR
	{
		public const string TableName = "PayableAccount";

		public PayableAccountDR(DataRow row) : base(row) { }
		public PayableAccountDR(DataSet dataSet) : base(dataSet, TableName) { }
		public PayableAccountDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		/// <summary>
		/// Each switch is its own bool column, and this class does not combine them, so one can be
		/// on while related ones are off.
		/// </summary>
		public bool NationalStockAlternateCodeUpdateAlternateCode { get { return GetBool("NationalStockAlternateCodeUpdateAlternateCode"); } }
		public bool NationalStockOverwriteAlternateCode { get { return GetBool("NationalStockOverwriteAlternateCode"); } }
		public bool NationalStockUpdateDiscountGroup { get { return GetBool("NationalStockUpdateDiscountGroup"); } }
		public bool NationalStockUpdateSecondaryDiscountGroup { get { return GetBool("NationalStockUpdateSecondaryDiscountGroup"); } }
		public bool NationalStockUpdateSecondaryStockGroup { get { return GetBool("NationalStockUpdateSecondaryStockGroup"); } }
		public bool NationalStockUpdateSellingPrice { get { return GetBool("NationalStockUpdateSellingPrice"); } }
		public bool NationalStockUpdateStandardCostPrice { get { return GetBool("NationalStockUpdateStandardCostPrice"); } }
		public bool NationalStockUpdateStockCode { get { return GetBool("NationalStockUpdateStockCode"); } }
		public bool NationalStockUpdateStockDescription { get { return GetBool("NationalStockUpdateStockDescription"); } }
		public bool NationalStockUpdateStockGroup { get { return GetBool("NationalStockUpdateStockGroup"); } }
		public bool NationalStockUpdateStockGroupAndDiscountDescription { get { return GetBool("NationalStockUpdateStockGroupAndDiscountDescription"); } }

		public string FreightContractReference { get { return GetString("FreightContractReference"); } set { SetValue("FreightContractReference", value); } }
		public decimal FreightValue { get { return GetDecimal("FreightValue"); } set { SetValue("FreightValue", value); } }
		/// <summary>
		/// Kept beside FreightValue as a separate amount, and no freight is worked out here from an
		/// order total.
		/// </summary>
		public decimal MinimumValueFreightFree { get { return GetDecimal("MinimumValueFreightFree"); } set { SetValue("MinimumValueFreightFree", value); } }
		public int PurchaseOrderContactPoint { get { return GetInt("PurchaseOrderContactPoint"); } set { SetValue("PurchaseOrderContactPoint", value); } }
		/// <summary>
		/// Its own column, read and written independently of FreightValue and UrgentFreightValue.
		/// </summary>
		public decimal ReceivableExtraFreightValue { get { return GetDecimal("ReceivableExtraFreightValue"); } set { SetValue("ReceivableExtraFreightValue", value); } }
		public string UrgentFreightContractReference { get { return GetString("UrgentFreightContractReference"); } set { SetValue("UrgentFreightContractReference", value); } }
		public decimal UrgentFreightValue { get { return GetDecimal("UrgentFreightValue"); } set { SetValue("UrgentFreightValue", value); } }

		public bool CreateOneInvoicePerDeliveryNote { get { return GetBool("CreateOneInvoicePerDeliveryNote"); } }
		/// <summary>
		/// The stored int is cast to enumPurchaseOrderDeliveryType. A C# enum cast never fails, so
		/// an int with no named member still comes back.
		/// </summary>
		public enumPurchaseOrderDeliveryType DefaultPurchaseOrderDeliveryType { get { return (enumPurchaseOrderDeliveryType)GetInt("DefaultPurchaseOrderDeliveryType"); } }
		public bool InvoiceCostIsTrueCost { get { return GetBool("InvoiceCostIsTrueCost"); } }
		/// <summary>
		/// An Oid link read as an int, and nothing here loads the NationalSupplierDR row it names.
		/// </summary>
		public int NationalSupplier { get { return GetInt("NationalSupplier"); } }

		/// <summary>
		/// An int Oid link with a setter, so it can be changed through this wrapper, unlike the
		/// read-only settings just above it.
		/// </summary>
		public int DefaultNonStockGeneralLedgerAccount { get { return GetInt("DefaultNonStockGeneralLedgerAccount"); } set { SetValue("DefaultNonStockGeneralLedgerAccount", value); } }
	}
}
