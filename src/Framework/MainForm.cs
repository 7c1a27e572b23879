/*
 * Builds the MDI main window. The constructor titles it from ClientApplicationManager.Instance,
 * fills the primary working area maximised, and registers every screen through AddMenuItem.
 * AddMenuItem makes a top-level menu the first time its name is used and adds an item whose click
 * runs a factory delegate, parents the returned form to this window and shows it. An exception
 * thrown by a factory, by setting the parent or by showing the form is reported in a warning box
 * titled with the item text. The Window menu is added last and lists the open child windows.
 */
using System;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// The main window: an MDI parent with one menu per module; each item opens a screen that no
	/// other screen opens.
	/// </summary>
	public class MainForm : Form
	{
		/// <summary>
		/// The one menu bar; AddMenuItem finds module menus on it by Name, so it must exist before
		/// any item is added.
		/// </summary>
		private MenuStrip menuStrip;

		public MainForm()
		{
			menuStrip = new MenuStrip();
			// Setting MainMenuStrip lets the menus of child forms merge into this bar.
			MainMenuStrip = menuStrip;
			Controls.Add(menuStrip);
			IsMdiContainer = true;
			// Reads the database name and user description from the shared
			// ClientApplicationManager, so that instance must be set up before this form is built.
			Text = ClientApplicationManager.Instance.DatabaseManagerDR.Name + " - " + ClientApplicationManager.Instance.UserDescription;
			// A manual start position lets the Bounds below take effect; the window then maximises
			// within the primary screen's working area.
			StartPosition = FormStartPosition.Manual;
			Bounds = Screen.PrimaryScreen.WorkingArea;
			WindowState = FormWindowState.Maximized;

			// Menus appear left to right in the order of their first use: Transport, Stock, Sales,
			// Receivables, Payables, Reports, Contacts, Administration, Accounts, Payroll, then
			// Window.
			AddMenuItem("&Transport", "&Trucks", delegate { return new TruckBrowse(); });
			// Stock
			AddMenuItem("&Stock", "&Stock Items", delegate { return new StockBrowse(); });
			AddMenuItem("&Stock", "Stock &Lists", delegate { return new StockListBrowse(); });
			AddMenuItem("&Stock", "&Duplicate or Invalid Barcodes", delegate { return new StockDuplicateCodesDisplayForm(); });
			AddMenuItem("&Stock", "Stock &Adjustments from File", delegate { return new StockFileDrivenStockAdjustmentForm(); });
			AddMenuItem("&Stock", "&Kit Export", delegate { return new StockKitExportForm(); });
			AddMenuItem("&Stock", "Import &Reorder Levels", delegate { return new StockBranchImportReorderLevelForm(); });
			AddMenuItem("&Stock", "Branch &Clearance", delegate { return new StockBranchClearanceAdjustmentEdit(); });
			AddMenuItem("&Stock", "C&onsolidate Bin Locations", delegate { return new BinLocationConsolidateForm(); });
			AddMenuItem("&Stock", "&Bin Location Labels", delegate { return new StockBinLocationLabelReportEdit(); });
			AddMenuItem("&Stock", "Stock Listing &Report", delegate { return new StockListingReportEdit(); });
			AddMenuItem("&Stock", "Stock &Management Report", delegate { return new StockManagementReportEdit(); });
			// National price file
			AddMenuItem("&Stock", "&Update from National Price File", delegate { ClientApplicationManager.Instance.LoginNationalStock(); return new UpdateFromNationalStockForm(); });
			// Both national price file items call LoginNationalStock before they build their form;
			// if it throws, no form is built and the warning box shows the message.
			AddMenuItem("&Stock", "&Link Items to National Price File", delegate { ClientApplicationManager.Instance.LoginNationalStock(); return new LinkItemsToVeldazoV7Form(); });
			// Customer accounts and quotes
			AddMenuItem("&Sales", "&New Sales Quote", delegate { return new SalesQuoteEdit { DataSet = ClientApplicationManager.Instance.Factory.GetReceivableService().GetNewSalesQuoteDataSet() }; });
			// This item opens a pick list rather than a quote; AddMenuItem shows the pick list,
			// and accepting a row runs AcceptHandler with that row's oid.
			AddMenuItem("&Sales", "Sales &Quote...", delegate
			{
				LookUpPickListForm pickList = new LookUpPickListForm(new SalesQuoteLookUp(), "") { Text = "Pick Sales Quote" };
				pickList.AcceptHandler = delegate(object oid)
				{
					// The oid is cast straight to int and the quote's DataSet loads by that id;
					// this handler sets MdiParent and shows the form itself because AddMenuItem
					// only handles the pick list it was given.
					SalesQuoteEdit form = new SalesQuoteEdit { DataSet = ClientApplicationManager.Instance.Factory.GetReceivableService().GetSalesQuoteDataSet((int)oid), MdiParent = this, MaximiseHeight = true };
					form.Show();
				};
				return pickList;
			});
			// Receivables items are interleaved with Sales items; each still lands in its own menu
			// by name.
			AddMenuItem("&Receivables", "&Accounts", delegate { return new ReceivableAccountBrowse(); });
			AddMenuItem("&Receivables", "&Recurring Invoices", delegate { return new ReceivableRecurringInvoiceBrowse(); });
			// Sales orders
			AddMenuItem("&Sales", "Sales &Orders", delegate { return new SalesOrderBrowse(); });
			AddMenuItem("&Sales", "Sales Order &Margins", delegate { return new SalesOrderMarginBrowse(); });
			AddMenuItem("&Sales", "&Transport Sales Orders", delegate { return new TransportSalesOrderBrowse(); });
			// Purchase orders
			AddMenuItem("&Payables", "&New Purchase Order", delegate { return new PurchaseOrderEdit { DataSet = ClientApplicationManager.Instance.Factory.GetPayableService().GetNewPurchaseOrderDataSet() }; });
			AddMenuItem("&Payables", "&Purchase Order...", delegate
			{
				LookUpPickListForm pickList = new LookUpPickListForm(new PurchaseOrderLookUp(), "") { Text = "Pick Purchase Order" };
				pickList.AcceptHandler = delegate(object oid)
				{
					// As with quotes, the chosen oid is cast to int, the payable service loads the
					// order, and the form is parented and shown here.
					PurchaseOrderEdit form = new PurchaseOrderEdit { DataSet = ClientApplicationManager.Instance.Factory.GetPayableService().GetPurchaseOrderDataSet((int)oid), MdiParent = this, MaximiseHeight = true };
					form.Show();
				};
				return pickList;
			});
			AddMenuItem("&Payables", "&Approve Supplier Invoice", delegate { return new PayableApproveSupplierInvoiceEdit(); });
			// Payables
			AddMenuItem("&Payables", "&Manage Payments", delegate { return new PayableManagePaymentsForm(); });
			AddMenuItem("&Payables", "New &Sundry Invoice", delegate { return new PayableInvoiceNewSundryInvoice(); });
			AddMenuItem("&Payables", "Match Supplier &Statement", delegate { return new PayableAutoAllocateSupplierTransactionsForm(); });
			AddMenuItem("&Payables", "&One-off Goods Return", delegate { return new PayableOneOffReturnGoodsEdit(); });
			AddMenuItem("&Payables", "&Review Should Order", delegate { return new PayableReviewShouldOrderForm(); });
			AddMenuItem("&Payables", "Load &Contracts File", delegate { return new PayableContractLoadFileForm(); });
			AddMenuItem("&Payables", "Import &Bank Accounts", delegate { return new PayableImportBankAccountForm(); });
			// This item goes under Reports rather than Payables, and the Reports menu is created
			// here on first use.
			AddMenuItem("&Reports", "&Delivery Note Analysis", delegate { return new PayableDeliveryNoteAnalysisEdit(); });
			// Receivable invoices and reports
			AddMenuItem("&Receivables", "&Invoices", delegate { return new ReceivableInvoiceBrowse(); });
			AddMenuItem("&Receivables", "&Overdue Management", delegate { return new ReceivableOverdueManagementBrowse(); });
			AddMenuItem("&Receivables", "&Statements", delegate { return new ReceivableStatementCreateForm(); });
			AddMenuItem("&Receivables", "Charge &Inter-Company Customers", delegate { return new ChargeOurInterCompanyCustomersForm(); });
			AddMenuItem("&Reports", "&Overdue Accounts", delegate { return new ReceivableOverdueAccountReportEdit(); });
			AddMenuItem("&Reports", "Stock &Confidential", delegate { return new ReceivableStockConfidentialReportEdit(); });
			AddMenuItem("&Reports", "Invoice Analysis &Across Months", delegate { return new ReceivableInvoiceAnalysisAcrossMonthReportEdit(); });
			AddMenuItem("&Reports", "C&ustomer Invoice Analysis", delegate { return new CustomerInvoiceAnalysisReportEdit(); });
			AddMenuItem("&Reports", "&Invoice Analysis", delegate { return new InvoiceAnalysisReportEdit(); });
			AddMenuItem("&Reports", "Invoiced &Packing Slip Analysis", delegate { return new InvoicedPackingSlipAnalysisReportEdit(); });
			AddMenuItem("&Reports", "Packing &Slip Analysis", delegate { return new PackingSlipAnalysisReportEdit(); });
			AddMenuItem("&Reports", "&Margin Summary", delegate { return new MarginSummaryReportEdit(); });
			// Contacts
			AddMenuItem("&Contacts", "&Calendar", delegate { return new CalendarForm(); });
			AddMenuItem("&Contacts", "C&ommunications", delegate { return new CommunicationBrowse(); });
			AddMenuItem("&Administration", "Consolidate &Persons", delegate { return new PersonConsolidateForm(); });
			// Accounts, cash book, payroll and administration
			AddMenuItem("&Administration", "&Database Settings", delegate { DatabaseManagerEdit form = new DatabaseManagerEdit(); form.MdiParent = this; form.Show(); return form; });
			AddMenuItem("&Administration", "&Email Settings", delegate { EmailManagerEdit form = new EmailManagerEdit(); form.MdiParent = this; form.Show(); return form; });
			AddMenuItem("&Administration", "&General Ledger Settings", delegate { GeneralLedgerManagerEdit form = new GeneralLedgerManagerEdit(); form.MdiParent = this; form.Show(); return form; });
			AddMenuItem("&Administration", "&Backup", delegate { return new BackupEdit(); });
			AddMenuItem("&Accounts", "Account &Types", delegate { return new AccountTypeBrowse(); });
			// One import form serves both ledgers; the flag set in the initializer chooses
			// receivable or payable.
			AddMenuItem("&Accounts", "Import &Receivable Account Transactions", delegate { return new AccountTransactionImportForm { IsReceivableAccount = true }; });
			AddMenuItem("&Accounts", "Import &Payable Account Transactions", delegate { return new AccountTransactionImportForm { IsPayableAccount = true }; });
			AddMenuItem("&Accounts", "Point &Analysis Report", delegate { return new AccountPointAnalysisReportEdit(); });
			AddMenuItem("&Accounts", "Point &Secondary Statements", delegate { return new AccountPointSecondaryStatementReportEdit(); });
			// Point transaction forms start from a fresh DataSet built by the row class's
			// ConstructDataSet.
			AddMenuItem("&Accounts", "New Point Transaction", delegate { AccountPointTransactionEdit form = new AccountPointTransactionEdit { DataSet = AccountPointTransactionDR.ConstructDataSet(), MdiParent = this }; form.Show(); return form; });
			AddMenuItem("&Accounts", "New Point Secondary Transaction", delegate { AccountPointSecondaryTransactionEdit form = new AccountPointSecondaryTransactionEdit { DataSet = AccountPointSecondaryTransactionDR.ConstructDataSet(), MdiParent = this }; form.Show(); return form; });
			AddMenuItem("&Accounts", "&Collateral Types", delegate { return new CollateralTypeBrowse(); });
			// A new cash book transaction uses Init(0); the pick-list item below passes the chosen
			// oid to Init instead, and both call Init before Show.
			AddMenuItem("&Accounts", "New Cash &Book Statement Transaction", delegate { CashBookStatementTransactionEdit form = new CashBookStatementTransactionEdit { MdiParent = this }; form.Init(0); form.Show(); return form; });
			AddMenuItem("&Accounts", "Cash Book Statement Transaction...", delegate
			{
				LookUpPickListForm pickList = new LookUpPickListForm(new CashBookStatementTransactionLookUp(), "") { Text = "Pick Cash Book Statement Transaction" };
				pickList.AcceptHandler = delegate(object oid)
				{
					CashBookStatementTransactionEdit form = new CashBookStatementTransactionEdit { MdiParent = this };
					form.Init((int)oid);
					form.Show();
				};
				return pickList;
			});
			// The pay line gets the current staff member's pay detail set and the first row of a
			// new pay detail line set; if that set is empty, Rows[0] throws and the warning box
			// shows instead.
			AddMenuItem("&Payroll", "New Pay Detail &Line", delegate { return new PayDetailLineEdit { PayDetailDS = PayDetailDR.ConstructDataSet(ClientApplicationManager.Instance.StaffOid), DataRowPassed = PayDetailLineDR.ConstructDataSet().Tables[0].Rows[0] }; });
			AddMenuItem("&Payroll", "Import Pay &Standards", delegate { return new PayImportStandardForm(); });
			AddMenuItem("&Administration", "Consolidate Account &Interest Profiles", delegate { return new AccountInterestProfileConsolidateForm(); });
			// Window is added after all the modules so it sits last; MdiWindowListItem makes it
			// list the open child forms.
			ToolStripMenuItem window = new ToolStripMenuItem("&Window");
			menuStrip.Items.Add(window);
			menuStrip.MdiWindowListItem = window;
		}

		/// <summary>Adds an item to the module's menu (made on first use) that opens the form.</summary>
		public void AddMenuItem(string menu, string item, Func<Form> createForm)
		{
			// Items[menu] looks up by Name, which is the menu text with its ampersand, and returns
			// null when nothing matches, so a caller must pass exactly the same text to reach an
			// existing menu.
			ToolStripMenuItem menuItem = (ToolStripMenuItem)menuStrip.Items[menu];
			if (menuItem == null)
			{
				menuItem = new ToolStripMenuItem(menu) { Name = menu };
				menuStrip.Items.Add(menuItem);
			}
			// The click handler calls createForm each time, so every click builds a new form, and
			// opening an item twice gives two windows.
			menuItem.DropDownItems.Add(item, null, delegate
			{
				try
				{
					Form form = createForm();
					form.MdiParent = this;
					form.Show();
				}
				catch (Exception ex)
				{
					// The warning title strips ampersands, so "&Kit Export" becomes "Kit Export".
					MessageBox.Show(ex.Message, item.Replace("&", ""), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			});
		}
	}
}
