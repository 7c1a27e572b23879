/*
 * Holds one row of payables settings as typed properties: security role numbers, general ledger
 * account and tax numbers for quick invoices, contract choice flags, a permitted rounding
 * variance, a month ending date and a cost adjustment method. Every member reads or writes exactly
 * one column of the row through the base class helpers; there is no logic and no member depends on
 * another. Some settings have only getters, so through this class they can be read but not
 * changed. The enum-typed setting is stored as an integer and cast on read.
 */
using System.Data;

using System;
namespace Veldazo
{
	/// <summary>
	/// A row of the PayableManager table.
	/// </summary>
	public partial class PayableManagerDR : VeldazoDR
	{
		public const string TableName = "PayableManager";

		public PayableManagerDR(DataRow row) : base(row) { }
		public PayableManagerDR(DataSet dataSet) : base(dataSet, TableName) { }
		public PayableManagerDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		/// <summary>
		/// Flags read through GetBool; both can also be set through this class.
		/// </summary>
		public bool AllowOutOfBranchPayableContracts { get { return GetBool("AllowOutOfBranchPayableContracts"); } set { SetValue("AllowOutOfBranchPayableContracts", value); } }
		public bool AutoApproveBestContractForQuantity { get { return GetBool("AutoApproveBestContractForQuantity"); } set { SetValue("AutoApproveBestContractForQuantity", value); } }

		/// <summary>
		/// These settings are get-only here; changing one means writing its column on the row
		/// directly.
		/// </summary>
		public int ApprovePayableInvoiceSecurityRole { get { return GetInt("ApprovePayableInvoiceSecurityRole"); } }
		public int CreditRequestNonStock { get { return GetInt("CreditRequestNonStock"); } }
		public int DeletePurchaseOrderSecurityRole { get { return GetInt("DeletePurchaseOrderSecurityRole"); } }
		public int ManagePurchaseOrderSecurityRole { get { return GetInt("ManagePurchaseOrderSecurityRole"); } }
		public DateTime MonthEndingDate { get { return GetDateTime("MonthEndingDate"); } }
		/// <summary>
		/// The stored integer is cast to the enum without a range check, so a value matching no
		/// member comes back as an unnamed enum value rather than failing.
		/// </summary>
		public enumPayableInvoiceCostAdjustmentMethod PayableInvoiceCostAdjustmentMethod { get { return (enumPayableInvoiceCostAdjustmentMethod)GetInt("PayableInvoiceCostAdjustmentMethod"); } }
		/// <summary>
		/// A decimal amount read as stored; nothing here applies it.
		/// </summary>
		public decimal PermittedRoundingVarianceAmount { get { return GetDecimal("PermittedRoundingVarianceAmount"); } }
		public bool PurchaseOrderAlwaysEnablePriceEdit { get { return GetBool("PurchaseOrderAlwaysEnablePriceEdit"); } }
		public bool PurchaseOrderShouldTabToInternalNotes { get { return GetBool("PurchaseOrderShouldTabToInternalNotes"); } }
		public int QuickInvoiceCustomsGSTGeneralLedgerAccount { get { return GetInt("QuickInvoiceCustomsGSTGeneralLedgerAccount"); } }
		public int QuickInvoiceFreightInwardsGeneralLedgerAccount { get { return GetInt("QuickInvoiceFreightInwardsGeneralLedgerAccount"); } }
		public int QuickInvoiceGSTGeneralLedgerAccount { get { return GetInt("QuickInvoiceGSTGeneralLedgerAccount"); } }
		public int QuickInvoiceNoGSTTax { get { return GetInt("QuickInvoiceNoGSTTax"); } }

		/// <summary>
		/// From here on the settings have setters as well as getters.
		/// </summary>
		public int AccountTypeGroup { get { return GetInt("AccountTypeGroup"); } set { SetValue("AccountTypeGroup", value); } }
		public string AccountsPayableFromEmailAddress { get { return GetString("AccountsPayableFromEmailAddress"); } set { SetValue("AccountsPayableFromEmailAddress", value); } }
		public int CashBookBankAccount { get { return GetInt("CashBookBankAccount"); } set { SetValue("CashBookBankAccount", value); } }
		public int ContractMaintenanceSecurityRole { get { return GetInt("ContractMaintenanceSecurityRole"); } set { SetValue("ContractMaintenanceSecurityRole", value); } }
		public int ManagePaymentSecurityRole { get { return GetInt("ManagePaymentSecurityRole"); } set { SetValue("ManagePaymentSecurityRole", value); } }
		public int ReportSecurityRole { get { return GetInt("ReportSecurityRole"); } set { SetValue("ReportSecurityRole", value); } }
		public int ViewSecurityRole { get { return GetInt("ViewSecurityRole"); } set { SetValue("ViewSecurityRole", value); } }
	}
}
