/*
 * Declares the instance state of SalesOrderEdit, a Windows Forms editor derived from BaseEditForm.
 * Most fields reference controls grouped by name around one TabControl and five TabPage fields:
 * the order itself, cash sale payment details, promotion points with packing slips and invoices,
 * margin, and goods to order. Two BindingSource fields and six DataGridViewBase grids, with their
 * typed columns, make up the data-bound views. The last block holds non-control state: public
 * members that other classes can set, a Windows Forms timer with a last-action timestamp, a bool
 * flag and four DR-typed references, all null, false or default until assigned.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraReports.UI;
using DevExpress.Data;

namespace Veldazo
{
   public partial class SalesOrderEdit : BaseEditForm
   {
      /// <summary>
      /// Holder for non-visual components; a System.ComponentModel.Container disposes every
      /// component added to it when it is itself disposed. Null until assigned.
      /// </summary>
      private System.ComponentModel.IContainer components;
      /// <summary>
      /// The single tab host on the form; the five TabPage fields below it name the areas that the
      /// remaining controls are grouped into.
      /// </summary>
      private System.Windows.Forms.TabControl tabControl1;
      private System.Windows.Forms.TabPage tabPage_SalesOrder;
      private System.Windows.Forms.TabPage tabPage_CashSalePaymentDetails;
      /// <summary>
      /// A BindingSource tracks a current item and passes list and item changes on to the controls
      /// bound through it, so those controls follow its Position.
      /// </summary>
      private System.Windows.Forms.BindingSource bindingSource_SalesOrder;
      private System.Windows.Forms.GroupBox groupBox_SalesOrderDetails;

      /// <summary>
      /// The On/Off buttons are separate Button fields, one for each of lock, hold and appro.
      /// </summary>
      private Button button_LockOnOff;
      private Button button_HoldOnOff;
      private Button button_InvoiceAndPrint;
      private BaseCombo baseCombo_PackingSlipStatus;
      private BaseCombo baseCombo_Status;
      private DateEdit dateEdit_RequiredDate;
      private ReceivableAccountLookUp receivableAccountLookUp_ReceivableAccount;
      private BranchLookUp branchLookUp_Branch;
      /// <summary>
      /// Labels are numbered rather than named after the editor they caption, so a label's name
      /// gives no link to any control.
      /// </summary>
      private System.Windows.Forms.Label label12;
      private System.Windows.Forms.Label label9;
      private System.Windows.Forms.Label label7;
      private System.Windows.Forms.Label label6;
      private System.Windows.Forms.Label label4;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.GroupBox groupBox1;
      private Button button_AddSupplied;
      private QuantityEdit quantityEdit_Quantity;
      private NameEdit nameEdit_CopyLineClientNotes;
      private System.Windows.Forms.Label label19;
      private System.Windows.Forms.Label label18;
      private System.Windows.Forms.Label label17;
      private System.Windows.Forms.Label label16;
      /// <summary>
      /// First of six DataGridViewBase fields; the others are packing slips, invoices, margin
      /// analysis, associated purchase orders and to-order.
      /// </summary>
      private DataGridViewBase dataGridViewBase_Lines;
      private System.Windows.Forms.Label label23;
      private NameEdit nameEdit_ClientOrderReference;
      private NameEdit nameEdit_Code;
      private System.Windows.Forms.Label label25;
      private System.Windows.Forms.Label label24;
      private System.Windows.Forms.Label label26;
      private System.Windows.Forms.Label label27;
      private BaseCombo baseCombo_InvoiceStatus;
      /// <summary>
      /// Timestamps here use DateTimeReadOnly and DateEditReadOnly types, while the editable dates
      /// use DateEdit.
      /// </summary>
      private DateTimeReadOnly dateTimeReadOnly_EnteredDateTime;
      private System.Windows.Forms.Label label13;
      private NameEdit nameEdit_TakenBy;
      private MemoEdit memoEdit_ClientNotes;
      private MemoEdit memoEdit_InternalNotes;
      private System.Windows.Forms.Label label5;
      private System.Windows.Forms.Label label8;
      private ReceivableAccountDeliveryAddressLookUp receivableAccountDeliveryAddressLookUp_DeliveryAddress;
      private SwitchEdit switchEdit_HoldUntilComplete;
      private Button button_ApproOnOff;
      private Button button_AddStock;
      private Button button_AddToFollow;
      private Button button_SupplyAvailable;
      private System.Windows.Forms.Label label10;
      /// <summary>
      /// Primary and secondary payment methods each have their own combo and amount MoneyEdit, next
      /// to the tendered, change and adjusted total fields.
      /// </summary>
      private BaseCombo baseCombo_CashSalePaymentMethod;
      private MoneyEdit moneyEdit_ExpectedInvoiceTotal;
      private System.Windows.Forms.Label label11;
      private System.Windows.Forms.Label label15;
      private BaseCombo baseCombo_CashSaleSecondaryPaymentMethod;
      private MoneyEdit moneyEdit_AmountTendered;
      private System.Windows.Forms.Label label14;
      private MoneyEdit moneyEdit_PrimaryPaymentAmount;
      private System.Windows.Forms.Label label28;
      private MoneyEdit moneyEdit_CashSaleAdjustedInvoiceTotal;
      private System.Windows.Forms.Label label21;
      private MoneyEdit moneyEdit_ChangeAmount;
      private System.Windows.Forms.Label label20;
      private System.Windows.Forms.Label label29;
      /// <summary>
      /// Three UpperCaseEdit fields hold cheque bank, drawer and branch.
      /// </summary>
      private UpperCaseEdit upperCaseEdit_ChequeBank;
      private System.Windows.Forms.Label label30;
      private UpperCaseEdit upperCaseEdit_ChequeDrawer;
      private System.Windows.Forms.Label label32;
      private UpperCaseEdit upperCaseEdit_ChequeBranch;
      private System.Windows.Forms.Label label31;
      private MoneyEdit moneyEdit_SecondaryPaymentAmount;
      private System.Windows.Forms.Label label33;
      /// <summary>
      /// Override bill-to details are split across this memo, nameEdit_OverrideBillToName and
      /// receivableAccountLookUp_OverrideBillToReceivableAccount.
      /// </summary>
      private MemoEdit memoEdit_OverrideBillToAddress;
      private System.Windows.Forms.Label label35;
      private NameEdit nameEdit_OverrideBillToName;
      private System.Windows.Forms.Label label34;
      private Button button_SavePrintInvoiceRecordReceipt;
      private System.Windows.Forms.TabPage tabPage_PromotionPointPackingSlipsInvoices;
      private System.Windows.Forms.Label label37;
      private System.Windows.Forms.Label label36;
      private BaseCombo baseCombo_PackingSlipFormat;
      private System.Windows.Forms.Label label40;
      private BaseCombo baseCombo_InvoiceCreateTime;
      private System.Windows.Forms.Label label39;
      private MemoEdit memoEdit_OverrideDeliveryAddress;
      private System.Windows.Forms.Label label42;
      private System.Windows.Forms.Label label41;
      private RateEdit rateEdit_OverridePointsValue;
      private System.Windows.Forms.Label label43;
      private SalesPromotionLookUp salesPromotionLookUp_SalesPromotion;
      private BaseCombo baseCombo_PointsMethod;
      private System.Windows.Forms.Label label46;
      private System.Windows.Forms.Label label45;
      private System.Windows.Forms.Label label44;
      private DateEditReadOnly dateEditReadOnly_FirstInvoicedDate;
      private System.Windows.Forms.Label label47;
      private DateEditReadOnly dateEditReadOnly_LastDeliveredDate;
      private DateEditReadOnly dateEditReadOnly_FirstDeliveredDate;
      private DateEditReadOnly dateEditReadOnly_LastInvoicedDate;
      private System.Windows.Forms.Label label48;
      private DataGridViewBase dataGridViewBase_PackingSlips;
      private Button button_PrintPackingSlip;
      private Button button_PreviewPackingSlip;
      private Button button_PreviewConsolidatedPackingSlip;
      private Button button_PrintConsolidatedPackingSlip;
      /// <summary>
      /// The name is spelled SendConsolided and must be used exactly as it stands.
      /// </summary>
      private System.Windows.Forms.GroupBox groupBox_SendConsolidedPackingSlips;
      private Button button_SendConsolidatedPackingSlips;
      /// <summary>
      /// Two ContactPointLookUp fields exist: this one with a numeric suffix and
      /// contactPointLookUp_ForInvoice; they are separate references.
      /// </summary>
      private ContactPointLookUp contactPointLookUp1;
      private Button button_SavePrintConsolidatePackingSlipCreateInvoice;
      private Button button_PreviewInvoice;
      private DataGridViewBase dataGridViewBase_Invoices;
      private Button button_CopySalesOrder;
      private Button button_PrintPickList;
      private System.Windows.Forms.TabPage tabPage_Margin;
      private DataGridViewBase dataGridViewBase_MarginAnalysis;
      private System.Windows.Forms.Label label49;
      private System.Windows.Forms.Label label51;
      /// <summary>
      /// Differs from the public staffLookup_LastApprovedBy; this one is private and named for
      /// margin approval.
      /// </summary>
      private StaffLookup staffLookup_MarginApprovedBy;
      private System.Windows.Forms.Label label50;
      private PercentEdit percentEdit_Margin;
      private Button button_ConfirmMargin;
      private BaseCombo baseCombo_MarginStatus;
      private Button button_ConfirmMarginNoPoints;
      private System.Windows.Forms.TabPage tabPage_OrderGoods;
      private DataGridViewBase dataGridViewBase_AssociatedPurchaseOrders;
      private DataGridViewBase dataGridViewBase_ToOrder;
      private Button button_SetSupplier;
      private System.Windows.Forms.Label label52;
      private PayableAccountLookUp payableAccountLookUp_POPayableAccount;
      private Button button_ResetReviewedStatus;
      private Button button_CreatePurchaseOrders;
      private System.Windows.Forms.Label label53;
      private MoneyEdit moneyEdit_TotalExcludingTax;
      private MoneyEdit moneyEdit_TotalIncludingTax;
      private System.Windows.Forms.Label label54;
      private MoneyEdit moneyEdit_ExpectedCashSaleTotal;
      private System.Windows.Forms.Label label55;
      /// <summary>
      /// Kept separate from bindingSource_SalesOrder, so the lines have their own current row and
      /// Position, independent of the header's current item.
      /// </summary>
      private System.Windows.Forms.BindingSource bindingSource_SalesOrderLines;
      
      private ReceivableAccountLookUp receivableAccountLookUp_OverrideBillToReceivableAccount;
      private UpperCaseEdit upperCaseEdit_LineOrderNo;
      private UpperCaseEdit upperCaseEdit_UnitDescription;
      /// <summary>
      /// A distinct field of the same type as baseCombo_InvoiceCreateTime; the two names differ
      /// only by the trailing 1, so code must use the exact one it means.
      /// </summary>
      private BaseCombo baseCombo_InvoiceCreateTime1;
      /// <summary>
      /// One of four public control fields, with the three public StaffLookup fields; other classes
      /// can reach these directly, while every other control field is private.
      /// </summary>
      public StockLookUp stockLookUp_Stock;
      private UpperCaseEdit upperCaseEdit_ClientOrderNo;
      /// <summary>
      /// Columns with the AO suffix are named for purchase order code, order date, status, branch,
      /// payable account, staff and notes; the suffix keeps them apart from similarly named
      /// columns.
      /// </summary>
      private System.Windows.Forms.DataGridViewTextBoxColumn colCodeAO;
      private System.Windows.Forms.DataGridViewTextBoxColumn colOrderDateAO;
      private System.Windows.Forms.DataGridViewTextBoxColumn colPurchaseOrderStatusAO;
      private System.Windows.Forms.DataGridViewTextBoxColumn colBranchAO;
      private System.Windows.Forms.DataGridViewTextBoxColumn colPayableAccountAO;
      private System.Windows.Forms.DataGridViewTextBoxColumn colStaffAO;
      private System.Windows.Forms.DataGridViewTextBoxColumn colSupplierNotesAO;
      private System.Windows.Forms.DataGridViewTextBoxColumn colInternalNotesAO;

      
      /// <summary>
      /// Text columns named for invoice code, bill-to account, transaction date and delivery date.
      /// </summary>
      private System.Windows.Forms.DataGridViewTextBoxColumn colInvoiceCode;
      private System.Windows.Forms.DataGridViewTextBoxColumn colInvoiceBillToReceivableAccount;
      private System.Windows.Forms.DataGridViewTextBoxColumn colInvoiceAccountTransactionDate;
      private System.Windows.Forms.DataGridViewTextBoxColumn colInvoiceDeliveryDate;
      private GeneralTextEdit generalTextEdit_LastCashSaleDetails;

      /// <summary>
      /// Column1 and Column9 carry no meaning in their names; Column9 is a check box column and
      /// Column1 is a text column.
      /// </summary>
      private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
      private System.Windows.Forms.DataGridViewTextBoxColumn colCode;
      private System.Windows.Forms.DataGridViewCheckBoxColumn Column9;
      private System.Windows.Forms.DataGridViewTextBoxColumn colTakenBy;
      private System.Windows.Forms.DataGridViewTextBoxColumn colDispatchedDateTime;
      public StaffLookup staffLookup_EnteredByStaff;
      private Button button_NationalStock;
      private Button button_SaveAndEditNext;
      public StaffLookup staffLookup_PackingSlipStaff;
      /// <summary>
      /// The MT suffix separates these from colPrice, colDiscountPercent, colNettPrice and
      /// colCostPriceMarginReport, which are distinct fields with the same base names.
      /// </summary>
      private System.Windows.Forms.DataGridViewTextBoxColumn colPriceRefMT;
      private System.Windows.Forms.DataGridViewTextBoxColumn colStockMT;
      private System.Windows.Forms.DataGridViewTextBoxColumn colOrderedMT;
      private System.Windows.Forms.DataGridViewTextBoxColumn colPriceMT;
      private System.Windows.Forms.DataGridViewTextBoxColumn colDiscountPercentMT;
      private System.Windows.Forms.DataGridViewTextBoxColumn colNettPriceMT;
      private System.Windows.Forms.DataGridViewTextBoxColumn colCostPriceMarginReportMT;
      private System.Windows.Forms.DataGridViewTextBoxColumn colMarginMT;
      private System.Windows.Forms.DataGridViewTextBoxColumn colSellAmountMT;
      private System.Windows.Forms.DataGridViewTextBoxColumn colCostAmountMT;
      private System.Windows.Forms.DataGridViewTextBoxColumn colSortOrder;
      /// <summary>
      /// A check box column; its name is used as it stands.
      /// </summary>
      private System.Windows.Forms.DataGridViewCheckBoxColumn ColReviewCheckBokColumn;
      private System.Windows.Forms.DataGridViewTextBoxColumn colStockCodeOG;
      /// <summary>
      /// Column3 through Column8 are generic names, so each column's role has to be taken from
      /// where it is set up, not from its name.
      /// </summary>
      private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
      private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
      private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
      private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
      private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
      private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
      
      
      private System.Windows.Forms.GroupBox groupBox2;
      private Button button_SendInvoice;
      private ContactPointLookUp contactPointLookUp_ForInvoice;
      private System.Windows.Forms.Label label22;
      private SalesQuoteLookUp salesQuoteLookUp1;
      private TruckLookUp truckLookUp1;
      private System.Windows.Forms.Label label_Truck;
      
      
      /// <summary>
      /// Text columns named for the line fields, from warning message through cost price and margin
      /// report cost price.
      /// </summary>
      private System.Windows.Forms.DataGridViewTextBoxColumn colWarningMessage;
      private System.Windows.Forms.DataGridViewTextBoxColumn ColOverrideClientOrderNo;
      private System.Windows.Forms.DataGridViewTextBoxColumn ColStockCode;
      private System.Windows.Forms.DataGridViewTextBoxColumn colItem;
      private System.Windows.Forms.DataGridViewTextBoxColumn colOrdered;
      private System.Windows.Forms.DataGridViewTextBoxColumn colDeliveredToday;
      private System.Windows.Forms.DataGridViewTextBoxColumn colQuantity;
      private System.Windows.Forms.DataGridViewTextBoxColumn colBackOrder;
      private System.Windows.Forms.DataGridViewTextBoxColumn colPrice;
      private System.Windows.Forms.DataGridViewTextBoxColumn colDiscountPercent;
      private System.Windows.Forms.DataGridViewTextBoxColumn colNettPrice;
      private System.Windows.Forms.DataGridViewTextBoxColumn colTotal;
      private System.Windows.Forms.DataGridViewTextBoxColumn colTotalInc;
      private System.Windows.Forms.DataGridViewTextBoxColumn colAdditionalClientNotes;
      private System.Windows.Forms.DataGridViewTextBoxColumn colPriceRef;
      private System.Windows.Forms.DataGridViewTextBoxColumn colSort;
      private System.Windows.Forms.DataGridViewTextBoxColumn colCostPrice;
      private System.Windows.Forms.DataGridViewTextBoxColumn colCostPriceMarginReport;
      private Button button_PrintInvoice;
      private Button button_PrintJobCard;
      private Button button_PrintSalesOrderInvoice;
      private Button button_EmailSalesOrder;
      
      
      private System.Windows.Forms.Label label38;
      private GeneralTextEdit generalTextEdit_EmailSalesOrderDetails;
      private Button button_PreviewSalesOrderInvoice;
      /// <summary>
      /// Holds an on/off setting, separate from the date chosen in dateEdit_RequiredInvoiceDate.
      /// </summary>
      private SwitchEdit switchEdit_InvoiceInCurrentReceivableMonth;
      private System.Windows.Forms.Label label56;
      
      private DateEdit dateEdit_RequiredInvoiceDate;
      
      private System.Windows.Forms.Label label57;
      public StaffLookup staffLookup_LastApprovedBy;
      private System.Windows.Forms.Label label58;
      
      private DateTimeReadOnly dateTimeReadOnly_MarginApprovedDateTime;
      private BaseCombo baseCombo_SalesOrderBackOrderPackingSlipWatermarkSelection;
      private System.Windows.Forms.Label label59;
      
      private NameEdit nameEdit_OrderedBy;
      private System.Windows.Forms.Label label60;
      /// <summary>
      /// Public, so code outside the form can assign it; it is null until something does.
      /// </summary>
      public Callback MoveNextAndEditHandler;
      
      /// <summary>
      /// The field shares its name with its type; C# lets the simple name DataSet bind to either,
      /// so inside this class DataSet.Member reaches static members of the type and instance
      /// members of the field.
      /// </summary>
      public DataSet DataSet;
      
      /// <summary>
      /// Defaults to false, so a caller that never sets it leaves it false.
      /// </summary>
      public bool StartInAddStock;
      
      /// <summary>
      /// The initializer matches the default for a bool field, so the flag starts false either way.
      /// </summary>
      private bool alreadyInLeave=false;
      /// <summary>
      /// A System.Windows.Forms.Timer raises Tick on the UI thread through the message loop, so a
      /// Tick handler can use the controls above directly; it does not tick until enabled or
      /// started.
      /// </summary>
      private System.Windows.Forms.Timer timer;
      /// <summary>
      /// Holds DateTime.MinValue until assigned, so DateTime.Now minus it before any assignment
      /// gives a span of about two thousand years rather than zero.
      /// </summary>
      private DateTime lastActionTime;
      
      /// <summary>
      /// These references are null until assigned.
      /// </summary>
      private SalesOrderDR salesOrderDR;
      private ReceivableManagerDR receivableManagerDR;
      /// <summary>
      /// The field shares its name with its type, as DataSet does, so BranchDR.Member can reach
      /// either the type's static members or this field's instance members; the same holds for
      /// ReceivableAccountDR.
      /// </summary>
      private BranchDR BranchDR;
      private ReceivableAccountDR ReceivableAccountDR;
   }
}
