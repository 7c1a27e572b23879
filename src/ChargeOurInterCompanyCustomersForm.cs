/*
 * Copies charges that another company's database has raised against us onto our own books, for one
 * selected charge at a time. Loading checks the inter-company setup and fills the database combo.
 * Choosing a database finds the matching accounts on both sides, then lists recent unallocated
 * invoice transactions from that database in the grid. Accepting turns the highlighted transaction
 * into sales order lines for our customer and a payable invoice to the other company, then flags
 * the source transaction in the other database so it is not listed again. A separate button flags
 * selected rows without charging them.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	public class ChargeOurInterCompanyCustomersForm : BaseEditForm
	{
		/// <summary>
		/// Service proxies created once per form; all database work, local and remote, goes through
		/// them.
		/// </summary>
		CommonService cService=ClientApplicationManager.Instance.Factory.GetCommonService();
		ReceivableService rService=ClientApplicationManager.Instance.Factory.GetReceivableService();
		PayableService pService=ClientApplicationManager.Instance.Factory.GetPayableService();
		StockService sService=ClientApplicationManager.Instance.Factory.GetStockService();
		AccountService aService=ClientApplicationManager.Instance.Factory.GetAccountService();
		/// <summary>
		/// Filled during charging and read there for the default branch; the load handler uses its
		/// own local copy.
		/// </summary>
		DatabaseManagerDR databaseManagerDR;
		/// <summary>
		/// The other database's receivable account that bills us, found by our transfer prefix; its
		/// Code filters the grid and is written into references and notes.
		/// </summary>
		AccountDR otherCompanyReceivableAccountForUsDR;
		/// <summary>
		/// Our payable account for the other company, coded as that company's prefix plus "-S"; the
		/// payable invoice is posted to it.
		/// </summary>
		AccountDR ourPayableAccountForOtherCompanyDR;
		/// <summary>
		/// Our no-stock-control item, used on every sales and payable line whose source stock is
		/// not Standard controlled.
		/// </summary>
		StockDR interCompanyNonStockItemDR;
		DataSet interCompanyNonStockItemDS;
		/// <summary>
		/// First row of the V7Tax table loaded with our payable account; it sets the tax on each
		/// payable invoice line.
		/// </summary>
		TaxDR ourPayableTaxDR;
		/// <summary>
		/// Entry chosen in the combo; it is the connection for every remote query and allocation
		/// flag.
		/// </summary>
		string otherDatabase;
		StockManagerDR stockManagerDR;
		/// <summary>
		/// The other database's own transfer prefix without the "-S" suffix; it goes into the sales
		/// order's internal notes.
		/// </summary>
		string otherCompanyInterCompanyPrefix;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Button button_MarkAsProcessed;
		/// <summary>
		/// Filled from the semicolon list of other database names; changing the selection reloads
		/// the accounts and the grid.
		/// </summary>
		private BaseCombo baseCombo_OtherCompanyDatabase;
		/// <summary>
		/// Lists the remote transactions; rows are DataRows of the query's table, so deleting one
		/// removes it from view.
		/// </summary>
		private DataGridViewBase dataGridViewBase1;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Our receivable account to charge; zero means none entered, and then the account comes
		/// from the sales order.
		/// </summary>
		private ReceivableAccountLookUp receivableAccountLookUp2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Existing sales order to add lines to; zero means a new order is built.
		/// </summary>
		private SalesOrderLookUp salesOrderLookUp1;
		private System.Windows.Forms.Label label5;
		private UpperCaseEdit upperCaseEdit_OtherBranchPayableAccountForUs;
		private System.Windows.Forms.GroupBox groupBox1;
		private UpperCaseEdit upperCaseEdit_OtherDatabaseReceivableAccountForUs;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Shows the last sales order written, so the user can open it after several charges.
		/// </summary>
		private SalesOrderLookUp salesOrderLookUp_LatestSalesOrderAddedTo;

		public ChargeOurInterCompanyCustomersForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The designer also creates the form, so the role check only runs at run time, where
			// the services are available.
			if (!DesignMode)
			{
				ReceivableService rService =ClientApplicationManager.Instance.Factory.GetReceivableService();
				ReceivableManagerDR receivableManagerDR = rService.GetReceivableManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(receivableManagerDR.InterCompanyChargingSecurityRole);
			}
		}

		/// <summary>
		/// Any failed setup check leaves the form read-only with the reason in the status strip, so
		/// nothing can be charged against an incomplete setup.
		/// </summary>
		private void ChargeOurInterCompanyCustomersForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				ReceivableManagerDR receivableManagerDR = rService.GetReceivableManagerDR();
				// Zero means no inter-company item has been chosen on the receivable manager.
				if(receivableManagerDR.InterCompanyNonStockItem==0)
				{
					throw new Exception("Inter Company Stock must be set up on Receivable Manager");
				}
				StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
				interCompanyNonStockItemDS = stockService.GetStockDataSet(false,receivableManagerDR.InterCompanyNonStockItem,false,false,false,false,false,false,false,false);
				stockManagerDR = stockService.GetStockManagerDR();
				interCompanyNonStockItemDR = new StockDR(interCompanyNonStockItemDS);
				// Charged lines that are not Standard stock fall back to this item, so it must not
				// move stock.
				if(interCompanyNonStockItemDR.StockControl!=enumStockControl.NoStockControl)
				{
					throw new Exception("Inter Company Stock on Receivable Manager must be set to 'No Stock Control'");
				}

				dataGridViewBase1.SetDefaultsForADataGridView();
				dataGridViewBase1.MultiSelect=true;
				DatabaseManagerDR databaseManagerDR = cService.GetDatabaseManagerDR();
				string otherDatabases = databaseManagerDR.OtherDatabaseNames;
				if(string.IsNullOrEmpty(otherDatabases))
				{
					throw new Exception("Other database connection string not set up in database manager");
				}
				// Splits the list on ';', so "A;B" adds A and B to the combo and makes A the
				// default.
				for(int n = 0; n < HelperString.FieldCount(otherDatabases,';'); n++)
				{
					string otherDatabase = HelperString.Field(otherDatabases,n,';');
					baseCombo_OtherCompanyDatabase.Items.Add(otherDatabase);
					if(n==0)this.otherDatabase=otherDatabase;
				}

				// Selecting the default here means the accounts and grid can load without the user
				// touching the combo, provided the combo raises SelectedValueChanged for this
				// change.
				baseCombo_OtherCompanyDatabase.SelectedItem=this.otherDatabase;

			}
			catch (Exception ex)
			{
				SetFormReadOnly();
				StatusStripText=ex.Message;
			}
		}
		/// <summary>
		/// Resolves both inter-company accounts for the chosen database and keeps them in fields
		/// for charging. Each missing piece throws with a message, and the caller then clears the
		/// grid.
		/// </summary>
		private void LoadOtherDatabaseAccountsForUs()
		{
			DatabaseManagerDR databaseManagerDR = cService.GetDatabaseManagerDR();
			if(string.IsNullOrEmpty(databaseManagerDR.ThisDatabaseAccountPrefixForTransfers))
			{
				throw new Exception("This Database Account Prefix for transfers in other databases has not been set up.");	
			}
			// Reread from the combo so the field follows the user's latest choice.
			otherDatabase = baseCombo_OtherCompanyDatabase.SelectedItem as string;
			if(string.IsNullOrEmpty(otherDatabase))
			{
				baseCombo_OtherCompanyDatabase.Focus();
				throw new Exception("Please choose Other Company database.");
			}
			// Check for other our account with ThisDatabaseAccountPrefixForTransfers is present in other database.
			string ourBranchAccountCode = databaseManagerDR.ThisDatabaseAccountPrefixForTransfers;
			// In the other database our account is coded exactly as our own transfer prefix;
			// quotes are doubled inside the literal, and only a single matching row is accepted.
			string msql="SELECT * FROM Account WHERE Code='" + ourBranchAccountCode.Replace("'","''") + "'";
			DataTable dt = cService.GetDataTableFromSqlInOtherDatabase(msql,otherDatabase);
			if(dt.Rows.Count!=1)
			{
				throw new Exception("Our Inter Company Receivable account with a code of [" + ourBranchAccountCode + "] not found in other database.");
			}
			otherCompanyReceivableAccountForUsDR = new AccountDR(dt.Rows[0]);
			upperCaseEdit_OtherDatabaseReceivableAccountForUs.Text = otherCompanyReceivableAccountForUsDR.Code;

			string payableAccountCode = databaseManagerDR.ThisDatabaseAccountPrefixForTransfers + "-S";
			// Reads the other database's own prefix; if that query returns no row, Rows[0] throws
			// before the empty check.
			msql="SELECT ThisDatabaseAccountPrefixForTransfers FROM DatabaseManager";
			DataTable dt2 = cService.GetDataTableFromSqlInOtherDatabase(msql,otherDatabase);
			string otherCompanyInterCompanyPrefix = HelperObject.ObjectToString(dt2.Rows[0]["ThisDatabaseAccountPrefixForTransfers"]);
			if(string.IsNullOrEmpty(otherCompanyInterCompanyPrefix))
			{
				throw new Exception("Inter Company Prefix not found in Other Company database");
			}
			// The field keeps the bare prefix, while the local below gains "-S"; for a prefix XY
			// the payable account looked up locally is XY-S.
			this.otherCompanyInterCompanyPrefix=otherCompanyInterCompanyPrefix;
			otherCompanyInterCompanyPrefix += "-S";
			
			
			DataSet dataSet = aService.GetAccountDataSet(otherCompanyInterCompanyPrefix);
			if(dataSet==null)
			{
				throw new Exception("Our Inter Company Payable Account for Other Company with a code of [" + otherCompanyInterCompanyPrefix + "] not found in our database.");
			}
			ourPayableAccountForOtherCompanyDR = new AccountDR(dataSet);
			upperCaseEdit_OtherBranchPayableAccountForUs.Text = otherCompanyInterCompanyPrefix;
			DataTable dt3=dataSet.Tables["V7Tax"];
			// Only the first tax row is used; the account lookup must return a V7Tax table with at
			// least one row.
			ourPayableTaxDR = new TaxDR(dt3.Rows[0]);
		}
		/// <summary>
		/// Loads the other database's open receivable transactions for the given account code into
		/// the grid. The joins keep only transactions that have a receivable invoice. The filters
		/// drop zero amounts, anything not newer than sixty days ago, and anything already flagged
		/// as allocated, and the rows come back oldest first.
		/// </summary>
		private void LoadOtherDatabaseReceivableAccountTransactions(string accountCode)
		{
			// Reads the combo directly; after LoadOtherDatabaseAccountsForUs this equals the
			// otherDatabase field.
			string otherDatabaseConnectionString = baseCombo_OtherCompanyDatabase.SelectedItem as string;
			// Now get transactions
			string msql="SELECT AccountTransaction.*, ";	
			msql+=" AccountTransactionType.Code as AccountTransactionTypeCode, ";	// need alias Code of this table overwites code field later
			msql+=" ReceivableInvoice.Oid As ReceivableInvoice, ReceivableInvoice.PackingSlipNos ";	// but needs want these two fields
			msql+=" FROM AccountTransaction ";	
			msql+=" INNER JOIN AccountTransactionType on AccountTransactionType.Oid = AccountTransaction.AccountTransactionType ";
			msql+=" INNER JOIN Account on AccountTransaction.Account = Account.Oid";
			// only charge and credite
			msql+=" INNER JOIN ReceivableInvoice ON ReceivableInvoice.AccountTransaction = AccountTransaction.Oid";
			msql+=" WHERE Account.Code = '" + (accountCode ?? "").Replace("'","''") + "'";
			msql+=" AND AccountTransaction.Amount <> 0 ";
			// The comparison is strict, so a transaction dated exactly sixty days before today is
			// left out.
			msql+=" AND TransactionDate > " + HelperDate.SqlSafe(DateTime.Today.AddDays(-60));
			// Don't include anything already marked as allocated
			msql+=" AND ( OtherSystemAllocated is null or OtherSystemAllocated = 0 ) ";
			msql+=" ORDER BY AccountTransaction.TransactionDate ";
			DataTable dataTable = cService.GetDataTableFromSqlInOtherDatabase(msql, otherDatabaseConnectionString);
			// but could need to set the description
			foreach(DataRow dataRow in dataTable.Rows)
			{
				AccountTransactionDR accountTransactionDR = new AccountTransactionDR(dataRow);
				if(string.IsNullOrEmpty(accountTransactionDR.Description))
				{
					accountTransactionDR.Description = HelperObject.ObjectToString(dataRow["PackingSlipNos"]);
				}
			}
			dataGridViewBase1.DataSource=dataTable;

		}

		/// <summary>
		/// Accounts must load first, because the grid query filters on the account code they write
		/// into the read-only box.
		/// </summary>
		private void baseCombo_OtherCompanyDatabase_SelectedValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				LoadOtherDatabaseAccountsForUs();	// need to reload own details
				LoadOtherDatabaseReceivableAccountTransactions(upperCaseEdit_OtherDatabaseReceivableAccountForUs.Text);
			}
			catch(Exception ex)
			{
				dataGridViewBase1.DataSource=null;	// no rows of the database chosen before are left to mark or charge
				StatusStripText=ex.Message;
			}
		}

		#region Handle Cancel, Accept

		/// <summary>
		/// Returns true with no further work.
		/// </summary>
		public override bool HandleCancel()
		{
			return true;
		}
		/// <summary>
		/// Returns false on every path, whether or not the charge succeeded.
		/// </summary>
		public override bool HandleAccept()
		{
			try
			{
				// Charging reads the single highlighted row, so several or no selected rows are
				// refused up front.
				if(dataGridViewBase1.Rows.GetRowCount(DataGridViewElementStates.Selected)!=1)
				{
					throw new Exception("Exactly one row must be selected");
				}
				CheckAndCreateSalesOrderLineAndPayableInvoice();
			}
			catch(Exception ex)
			{
				StatusStripText=ex.Message;
			}

			return false;		
		}

		#endregion
		/// <summary>
		/// Builds or extends one of our sales orders and a matching payable invoice from the
		/// highlighted remote transaction, then flags that transaction remotely and removes it from
		/// the grid. The steps run in order, so an exception at any point skips every later step,
		/// including the remote flag and the row removal, and only the message is shown.
		/// </summary>
		private void CheckAndCreateSalesOrderLineAndPayableInvoice()
		{
			DataSet dataSet;
			DataTable dataTable;
			ReceivableAccountDR receivableAccountDR=null;
	
			try
			{
				// The customer is needed for pricing and tax, and either field can supply it.
				if(receivableAccountLookUp2.IntValue==0 && salesOrderLookUp1.IntValue==0)
				{
					salesOrderLookUp1.Focus();
					throw new Exception("At least one of Receivable Account or Sales Order must be entered");
				}
				if(receivableAccountLookUp2.IntValue>0)
				{
					dataSet = rService.GetReceivableAccountDataSet(false,receivableAccountLookUp2.IntValue,false,false);
					receivableAccountDR = new ReceivableAccountDR(dataSet);
				}

				int staffOid = ClientApplicationManager.Instance.StaffOid;
				SalesOrderDR salesOrderDR;
				// Passing true loads the existing order together with its lines, which are scanned
				// below for the highest sort order.
				if(salesOrderLookUp1.IntValue>0)
				{
					dataSet = rService.GetSalesOrderDataSet(true,salesOrderLookUp1.IntValue);
					salesOrderDR = new SalesOrderDR(dataSet);
					salesOrderDR.ThisPackingSlipStaff=staffOid;	// will be expired from first selected line and no packing slip generation
				}
				else
				{
					// Create new sales order
					dataSet = SalesOrderDR.ConstructDataSet();
					// A new order starts as already invoicing with its packing slip expired, and
					// takes a fresh code from the receivable service.
					salesOrderDR = new SalesOrderDR(dataSet);
					salesOrderDR.EnteredDateTime = DateTime.Now;
					salesOrderDR.EnteredByStaff=staffOid;
					salesOrderDR.ThisPackingSlipStaff=staffOid;	// will be expired from first selected line and no packing slip generation
					salesOrderDR.EnteredDateTime = DateTime.Now;
					salesOrderDR.PackingSlipStatus=enumSalesOrderPackingSlipStatus.Expired;
					salesOrderDR.Status=enumSalesOrderStatus.InInvoicing;	// allows stock outside picked - can exploit in correctly 
					salesOrderDR.InvoiceStatus=enumSalesOrderInvoiceStatus.NotInvoiced;
					salesOrderDR.Code = ClientApplicationManager.Instance.Factory.GetReceivableService().SalesOrderGetNewCode();
				}
				// if S/O AND A/C ENTERED BOTH
				if(receivableAccountLookUp2.IntValue>0 && salesOrderLookUp1.IntValue>0)
				{
					// check that A/C IS RELEVANT THE SALES ORDER
					salesOrderDR = new SalesOrderDR(dataSet);
					// Both were entered, so the order's own account must match the account typed
					// in.
					if(receivableAccountLookUp2.IntValue!=salesOrderDR.ReceivableAccount)
					{
						throw new Exception("The entered Sales Order must be for the entered Receivable Account");
					}
				}
							

				// Only a new order takes its account, invoice timing and packing slip format from
				// the entered receivable account; an existing order keeps its own.
				if(salesOrderLookUp1.IntValue==0 && receivableAccountDR!=null)
				{
					salesOrderDR.ReceivableAccount=receivableAccountDR.Oid;
					salesOrderDR.InvoiceCreateTime=receivableAccountDR.InvoiceCreateTime;
					salesOrderDR.PackingSlipFormat=receivableAccountDR.PackingSlipFormat;
				}

				// for now get branch,tax from our account in any case if not already filled 
				databaseManagerDR = cService.GetDatabaseManagerDR();

				// At this point the account is either the entered one or the existing order's, so
				// it is always set.
				int ourReceivableAccountOid=salesOrderDR.ReceivableAccount;
				
				DataSet accountDataSet = aService.GetAccountDataSet(ourReceivableAccountOid);
				AccountDR ourReceivableAccountDR = new AccountDR(accountDataSet);
				AccountTypeDR accountTypeDR = new AccountTypeDR(accountDataSet.Tables["AccountType"].Rows[0]);
				// Sales lines are taxed with the default tax of our customer's account type, not
				// the tax of the remote invoice.
				DataSet ds=cService.GetTaxDataSet(false,accountTypeDR.DefaultTax);
				TaxDR ourReceivableTaxDR = new TaxDR(ds);
				
				if(receivableAccountDR==null)
				{
					accountDataSet = rService.GetReceivableAccountDataSet(false,ourReceivableAccountOid,false,false);
					receivableAccountDR = new ReceivableAccountDR(accountDataSet);
				}
				// Branch falls back from the order to the customer's account, then to the database
				// default.
				if(salesOrderDR.Branch==0) salesOrderDR.Branch=ourReceivableAccountDR.Branch;
				if(salesOrderDR.Branch==0) salesOrderDR.Branch=databaseManagerDR.DefaultBranch;

				// fIRST GET SELECTED ROW FROM THE ABOVE DATAGRIDVIEW
				DataRow otherDR = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
				string mSql="SELECT ";
				mSql+=" ReceivableInvoice.*, ";
				mSql+=" Branch.Code As BranchCode, ";
				mSql+=" Branch.[Description] As BranchDescription, ";
				// some stuff from account transaction - account transaction fields need the below aliases to avoid ambiguous column names. We overwrite with invoice no etc. if necessary
				mSql+=" AccountTransaction.Oid as AccountTransactionOid, ";
				mSql+=" AccountTransaction.TransactionDate as AccountTransactionTransactionDate, ";
				mSql+=" AccountTransaction.OurReference as AccountTransactionOurReference, ";
				mSql+=" AccountTransaction.YourReference as AccountTransactionYourReference, ";
				mSql+=" AccountTransaction.Amount as AccountTransactionAmount, ";
				mSql+=" AccountTransaction.TaxAmount as AccountTransactionTaxAmount, ";
				mSql+=" AccountTransaction.Amount - AccountTransaction.TaxAmount as AccountTransactionExcludingTaxAmount ";
				mSql+=" FROM ReceivableInvoice ";
				mSql+=" INNER JOIN AccountTransaction on AccountTransaction.Oid = ReceivableInvoice.AccountTransaction ";
				mSql+=" INNER JOIN Account ON AccountTransaction.Account = Account.Oid ";
				mSql+=" INNER JOIN Branch on ReceivableInvoice.Branch = Branch.Oid  ";
				// Fetches the remote invoice behind the highlighted transaction, with aliased
				// transaction fields so they do not clash with invoice columns of the same name;
				// later lines read Rows[0], so a missing invoice throws.
				mSql+=" WHERE ReceivableInvoice.AccountTransaction = " + HelperObject.ObjectToInt(otherDR["Oid"]);
				DataTable dt= cService.GetDataTableFromSqlInOtherDatabase(mSql,otherDatabase);
				DataSet dataSet2=new DataSet();
				dataSet2.Tables.Add(dt);
				ReceivableInvoiceDR otherReceivableInvoiceDR = new ReceivableInvoiceDR(dataSet2);
				DateTime accountTransactionDate = HelperObject.ObjectToDateTime(dt.Rows[0]["AccountTransactionTransactionDate"]);
				int accountTransactionOid = HelperObject.ObjectToInt(dt.Rows[0]["AccountTransactionOid"]);
				string otherSystemOurReference0 = HelperObject.ObjectToString(dt.Rows[0]["AccountTransactionOurReference"]);
				string otherSystemYourReference0 = HelperObject.ObjectToString(dt.Rows[0]["AccountTransactionYourReference"]);
				string otherSystemBranchCode = HelperObject.ObjectToString(dt.Rows[0]["BranchCode"]);
				string otherSystemBranchDescription = HelperObject.ObjectToString(dt.Rows[0]["BranchDescription"]);
				string otherPackingSlipNos = HelperObject.ObjectToString(dt.Rows[0]["PackingSlipNos"]);
				string otherSystemYourReference = otherSystemYourReference0;
				// e.g. FSO1240002084 / 2000002751
				string[] purchaseOrders = otherSystemYourReference.Split('/');
				// Split always yields at least one part, so the first part is always a candidate;
				// for "FSO1240002084 / 2000002751" the order number becomes "FSO1240002084 " and
				// the reference " 2000002751", with spaces kept, and each is only set where still
				// blank.
				if(purchaseOrders.Length > 0 && string.IsNullOrEmpty(salesOrderDR.ClientOrderNo)) salesOrderDR.ClientOrderNo = purchaseOrders[0];
				if(purchaseOrders.Length > 1 && string.IsNullOrEmpty(salesOrderDR.ClientOrderReference)) salesOrderDR.ClientOrderReference = purchaseOrders[1];

				// Customers that require a reference get the other database's account code when
				// the remote reference gave none.
				if(receivableAccountDR.SalesOrderReferenceRequired && string.IsNullOrEmpty(salesOrderDR.ClientOrderReference)) salesOrderDR.ClientOrderReference = upperCaseEdit_OtherDatabaseReceivableAccountForUs.Text;	// e.g. FR093
				decimal totalAmount = HelperObject.ObjectToDecimal(dt.Rows[0]["AccountTransactionExcludingTaxAmount"]);
				// These notes are only filled when blank, so an existing order keeps its own text.
				if(string.IsNullOrEmpty(salesOrderDR.TakenBy))salesOrderDR.TakenBy="Refer " + otherSystemBranchDescription + " " + otherSystemOurReference0;
				if(string.IsNullOrEmpty(salesOrderDR.InternalNotes))salesOrderDR.InternalNotes="Generated From " + otherCompanyInterCompanyPrefix + "/" + otherCompanyReceivableAccountForUsDR.Code + " " + otherSystemBranchDescription + " " + otherSystemOurReference0 +   " By " + ClientApplicationManager.Instance.StaffDescription + " " + salesOrderDR.EnteredDateTime;
				if(string.IsNullOrEmpty(salesOrderDR.ClientNotes)) salesOrderDR.ClientNotes="Taken from " + otherSystemBranchDescription + " " + otherPackingSlipNos;
				// get lines from other system
				mSql="SELECT \r\n\t\t\t\t\t\tStock.Code AS StockCode,\r\n\t\t\t\t\t\tStock.StockControl,\r\n\t\t\t\t\t\tReceivableInvoiceLine.* \r\n\t\t\t\t\t\tFROM ReceivableInvoiceLine\r\n\t\t\t\t\t\tINNER JOIN Stock On ReceivableInvoiceLine.Stock = Stock.Oid\r\n\t\t\t\t\t\tWHERE ReceivableInvoiceLine.ReceivableInvoice = " + otherReceivableInvoiceDR.Oid;
				DataTable receivableInvoiceLinesDataTable = cService.GetDataTableFromSqlInOtherDatabase(mSql,otherDatabase);
				int maxSortOrderFound=0;
				// New lines are numbered after the highest existing sort order; with an existing
				// maximum of 30, two new lines get 40 and 50, and a new order starts at 10.
				foreach(DataRow soLineDataRow in dataSet.Tables["SalesOrderLine"].Rows)
				{
					int sortOrder = HelperObject.ObjectToInt(soLineDataRow["SortOrder"]);
					if(maxSortOrderFound<sortOrder)
					{
						maxSortOrderFound=sortOrder;
					}
				}
				// Each remote invoice line becomes one sales order line, matched to our stock by
				// stock code.
				foreach(DataRow receivableInvoiceLineDataRow in receivableInvoiceLinesDataTable.Rows)
				{
					DataSet stockDataSetW = null;
					ReceivableInvoiceLineDR receivableInvoiceLineDR = new ReceivableInvoiceLineDR(receivableInvoiceLineDataRow);
					decimal quantity=receivableInvoiceLineDR.Quantity;
					decimal priceNet = receivableInvoiceLineDR.Price;
					decimal discountPercent=receivableInvoiceLineDR.DiscountPercent;
					string itemDescription = receivableInvoiceLineDR.Description;
					decimal costPriceMarginReport = 0;
					string pricingReference = upperCaseEdit_OtherDatabaseReceivableAccountForUs.Text;
					string pricingReferenceOverrideSalesGeneralLedgerAccount="";
					int stockControl = HelperObject.ObjectToInt(receivableInvoiceLineDataRow["StockControl"]);
					stockDataSetW = sService.GetStockDataSet(HelperObject.ObjectToString(receivableInvoiceLineDataRow["StockCode"]));	// get for now at least - I know it has no discount
					StockDR stockDR = new StockDR(stockDataSetW);	
					// Stocked items are repriced at our own price and discount for this customer
					// at quantity one today; misc items keep the price and discount from the
					// remote line.
					if(!stockDR.IsMiscStock)
					{							
						rService.ReceivableAccountFindDiscountRateAndPrice(salesOrderDR.ReceivableAccount,DateTime.Today,stockDR.Oid,1,out priceNet,out discountPercent,out pricingReference,out pricingReferenceOverrideSalesGeneralLedgerAccount);
					}
					// Margin is measured against the remote discounted price, which is what we pay
					// the other company for the line.
					costPriceMarginReport = receivableInvoiceLineDR.DiscountedPrice;	// Pontentially an error here for not nett priced
					DataRow soLineDataRow = dataSet.Tables["SalesOrderLine"].NewRow();
					dataSet.Tables["SalesOrderLine"].Rows.Add(soLineDataRow);
					SalesOrderLineDR soLineDR = new SalesOrderLineDR(soLineDataRow);
					soLineDR.SalesOrder=salesOrderDR.Oid;
					maxSortOrderFound+=10;
					soLineDR.SortOrder=maxSortOrderFound;
					// Only Standard controlled stock keeps our item; anything else is charged on
					// the inter-company item, with the remote reference and description as the
					// client notes.
					if(stockDR.StockControl==enumStockControl.Standard)
					{
						soLineDR.Stock=stockDR.Oid;
					}
					else
					{
						soLineDR.Stock=interCompanyNonStockItemDR.Oid;
						soLineDR.ClientNotes = receivableInvoiceLineDR.OurReference + " " +  itemDescription;	//e.g. MSC-REP82640054W CONFERENCE ROOM
					}
					soLineDR.OverrideClientOrderNo = ""; //e.g. FR009
					soLineDR.Quantity=receivableInvoiceLineDR.Quantity;
					soLineDR.DeliveredToday=receivableInvoiceLineDR.Quantity;
					soLineDR.SuppliedQuantity=0;
					soLineDR.NotYetSuppliedQuantity=0;
					soLineDR.Price=priceNet;
					soLineDR.CostPriceMarginReport=costPriceMarginReport;	// Pontentially an error here for not nett priced
					// Misc lines carry no discount; if the remote line had none either, the user
					// is told to check the line, because its price may already be net.
					if(!stockDR.IsMiscStock)
					{
						soLineDR.DiscountPercent=discountPercent;
					}
					else 
					{
						soLineDR.DiscountPercent=0;
						if(discountPercent==0)
						{
							MessageBox.Show(soLineDR.ClientNotes,"Possible Nett Priced Non Stock Item - Review Sales Order Line",MessageBoxButtons.OK);
						}
					}
					soLineDR.PricingReference=pricingReference;
					soLineDR.OverrideSalesGeneralLedgerAccount=0;
					soLineDR.SomeInvoiced = false;
					soLineDR.OverrideClientOrderNo = receivableInvoiceLineDR.YourReference;
					soLineDR.InternalNotes=receivableInvoiceLineDR.PricingReference;
					soLineDR.SalesQuoteSupplierContractRef="";
					soLineDR.SalesQuoteSupplierPayableAccount=0;
					soLineDR.SupplierOverridePrice=0;
					soLineDR.SupplierOverrideDiscountPercent=0;
					// Runs after the fields above are set, then margin and tax are worked out from
					// the finished line.
					soLineDR.SetStock(stockDataSetW,receivableAccountDR.Oid,null,false);	// width to set
					soLineDR.SetMargin();
					soLineDR.SetTax(ourReceivableTaxDR);
				}

				// Saves the order, lets the service create packing slips if needed, then reloads
				// it by Oid so the editor and code below use the stored version.
				DataSet dataSet3=rService.SetSalesOrderDataSet(dataSet);
				rService.SalesOrderCreatePackingSlipsIfRequired(dataSet3,true);
				SalesOrderDR salesOrderDR3 = new SalesOrderDR(dataSet3);
				dataSet = rService.GetSalesOrderDataSet(false,salesOrderDR3.Oid);	// reload to be sure
				salesOrderDR = new SalesOrderDR(dataSet);
				
				// set up new payable invoice ready for matching to be in debit
				this.salesOrderLookUp_LatestSalesOrderAddedTo.IntValue=salesOrderDR.Oid;
				// The code goes to the clipboard so it can be pasted elsewhere, as the label above
				// the lookup says.
				Clipboard.SetText(salesOrderDR.Code);
				
				// The payable invoice data set is built from the row classes' column definitions,
				// so it has the same shape the payable service expects when it is written.
				DataSet payableInvoiceDataSet = new DataSet();
				DataTable payableInvoicesDataTable = new DataTable();
				payableInvoicesDataTable.TableName="PayableInvoice";
				VeldazoDR.AddColumnsToTable(payableInvoicesDataTable,PayableInvoiceDR.DBColumnDefinitions);
				PayableInvoiceDR.AddNonDBColumnsToTable(payableInvoicesDataTable);
				payableInvoiceDataSet.Tables.Add(payableInvoicesDataTable);

				DataTable payableInvoiceLinesDataTable = new DataTable();
				payableInvoiceLinesDataTable.TableName="PayableInvoiceLine";
				VeldazoDR.AddColumnsToTable(payableInvoiceLinesDataTable,PayableInvoiceLineDR.DBColumnDefinitions);
				PayableInvoiceLineDR.AddNonDBColumnsToTable(payableInvoiceLinesDataTable);
				payableInvoiceDataSet.Tables.Add(payableInvoiceLinesDataTable);


				payableInvoicesDataTable.Rows.Add(payableInvoicesDataTable.NewRow());

				PayableInvoiceDR payableInvoiceDR = new PayableInvoiceDR(payableInvoicesDataTable.Rows[0]);
				payableInvoiceDR.Branch=ourReceivableAccountDR.Branch;
				if(payableInvoiceDR.Branch==0)payableInvoiceDR.Branch=databaseManagerDR.DefaultBranch;
				payableInvoiceDR.InvoiceDate = DateTime.Today;
				payableInvoiceDR.PayableAccount=ourPayableAccountForOtherCompanyDR.Oid;
				// The supplier invoice number is the remote invoice's own reference, which ties
				// the payable to the other company's charge.
				payableInvoiceDR.SupplierInvoiceNo = otherSystemOurReference0; // Ensures a match AS WELL AS E.G. FS/6000074579

				int plSortOrder=0;
				// Payable lines mirror the remote lines at the remote price and discount, since
				// their sale is our purchase; each is taxed with our payable tax and posted to the
				// stock's purchases ledger account, with sort orders 10, 20, 30 and so on.
				foreach(DataRow otherBranchReceivableInvoiceLineDataRow in receivableInvoiceLinesDataTable.Rows)
				{
					ReceivableInvoiceLineDR otherReceivableInvoiceLineDR = new ReceivableInvoiceLineDR(otherBranchReceivableInvoiceLineDataRow);
					DataRow plLineDataRow = payableInvoiceLinesDataTable.NewRow();
					payableInvoiceLinesDataTable.Rows.Add(plLineDataRow);
					PayableInvoiceLineDR payableInvoiceLineDR = new PayableInvoiceLineDR(plLineDataRow);
					payableInvoiceLineDR.PayableInvoice=payableInvoiceDR.Oid;
					// now get our file
					DataSet ds2 = sService.GetStockDataSet(HelperObject.ObjectToString(otherBranchReceivableInvoiceLineDataRow["StockCode"]));
					StockDR stockDR = new StockDR(ds2);
					if(stockDR.StockControl==enumStockControl.Standard)
					{
						payableInvoiceLineDR.Stock=stockDR.Oid;
					}
					else
					{
						payableInvoiceLineDR.Stock=interCompanyNonStockItemDR.Oid;
						payableInvoiceLineDR.Description=otherReceivableInvoiceLineDR.Description;
					}
					payableInvoiceLineDR.Quantity = otherReceivableInvoiceLineDR.Quantity;
					payableInvoiceLineDR.Price = otherReceivableInvoiceLineDR.Price;
					payableInvoiceLineDR.DiscountPercent = otherReceivableInvoiceLineDR.DiscountPercent;
					payableInvoiceLineDR.SetTax(ourPayableTaxDR);
					payableInvoiceLineDR.SetStock(stockDR);
					payableInvoiceLineDR.GeneralLedgerAccount=StockDR.GetPurchasesGeneralLedgerAccount(ds2,stockManagerDR);
					plSortOrder++;
					payableInvoiceLineDR.SortOrder=plSortOrder*10;
				}


				// NOW WRITE IT
				// Get rate for that day
				decimal rate = cService.GetCurrencyExchangeRate(ourPayableAccountForOtherCompanyDR.Currency,payableInvoiceDR.InvoiceDate);
				// write it
				pService.SetPayableInvoiceDataSet(ClientApplicationManager.Instance.StaffOid,payableInvoiceDataSet,null,rate,false,salesOrderDR.Code,otherSystemYourReference0,upperCaseEdit_OtherDatabaseReceivableAccountForUs.Text,DateTime.MinValue,0,"");
				// mark it as transferred in the other system
				aService.AccountTransactionMarkOtherSystemAllocated(accountTransactionOid,otherDatabase);
				// Removes the charged row from the bound table, so it cannot be charged twice in
				// this session.
				otherDR.Delete();	// if add succeeded
				SalesOrderEdit salesOrderEdit = new SalesOrderEdit();
				salesOrderEdit.DataSet=dataSet;
				salesOrderEdit.MaximiseHeight=true;
				salesOrderEdit.MdiParent = this.MdiParent;
				salesOrderEdit.Show();	// so that it could be opened for editing and printing.
			}
			catch(Exception ex)
			{
				StatusStripText=ex.Message;
			}
		}

		/// <summary>
		/// Shows the remote sales orders and packing slips behind the highlighted row's invoice.
		/// The order notes are only added while the text is still empty, so they come from the
		/// first slip alone; each slip then adds its number as order code and slip number, for
		/// example "SO1-2", with its staff, time and any notes.
		/// </summary>
		private void dataGridViewBase1_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				DataRow dataRow = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
				string msql="SELECT PackingSlip.*, Staff.Code As StaffCode, SalesOrder.Code As SalesOrderCode, ";
				msql+=" SalesOrder.ClientNotes As SalesOrderClientNotes, ";
				msql+=" SalesOrder.InternalNotes As SalesOrderInternalNotes ";
				msql+=" FROM PackingSlip INNER JOIN Staff ON PackingSlip.Staff = Staff.OID ";
				msql+=" INNER JOIN SalesOrder ON PackingSlip.SalesOrder = SalesOrder.OID ";
				msql+=" WHERE PackingSlip.ReceivableInvoice = " + HelperObject.ObjectToInt(dataRow["ReceivableInvoice"]);
				DataTable dataTable = cService.GetDataTableFromSqlInOtherDatabase(msql,otherDatabase);
				string description = "";
				foreach(DataRow dataRow2 in dataTable.Rows)
				{
					if(string.IsNullOrEmpty(description))
					{
						string salesOrderClientNotes = HelperObject.ObjectToString(dataRow2["SalesOrderClientNotes"]);;
						if(!string.IsNullOrEmpty(salesOrderClientNotes))
						{
							description = "S/O Client Notes: \r\n" + salesOrderClientNotes;
						}
						string salesOrderInternalNotes = HelperObject.ObjectToString(dataRow2["SalesOrderInternalNotes"]);;
						if(!string.IsNullOrEmpty(salesOrderInternalNotes))
						{
							description = description + "\r\nS/O Internal Notes: \r\n" + salesOrderInternalNotes;
						}
					}
					PackingSlipDR packingSlipDR = new PackingSlipDR(dataRow2);
					description = description + "\r\n\r\nNumber: " + HelperObject.ObjectToString(dataRow2["SalesOrderCode"]) + "-" + packingSlipDR.PackingSlipNo.ToString().Trim();
					description = description + "\r\nStaff: " + HelperObject.ObjectToString(dataRow2["StaffCode"]);
					description = description + "\r\nTime: " + packingSlipDR.DispatchedDateTime.ToString("dd-MMM-yy HH:mm");
					if(!string.IsNullOrEmpty(packingSlipDR.TakenBy))
					{
						description = description + "\r\nTaken By: " + packingSlipDR.TakenBy;
					}
					if(!string.IsNullOrEmpty(packingSlipDR.PackingSlipNotes))
					{
						description = description + "\r\nClient Notes:\r\n" + packingSlipDR.PackingSlipNotes;
					}
					if(!string.IsNullOrEmpty(packingSlipDR.InternalNotes))
					{
						description = description + "\r\nInternal Notes:\r\n" + packingSlipDR.InternalNotes;
					}
				}
				MessageBox.Show(description,"Sales Order And Packing Slip Details",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}
			catch(Exception ex)
			{
				StatusStripText=ex.Message;
			}
		}

		/// <summary>
		/// Flags every selected row as allocated in the other database without charging it, then
		/// reloads the grid, where the allocation filter drops those rows.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Uses the field, which holds the database whose accounts were last loaded, rather
				// than the current combo text.
				if(string.IsNullOrEmpty(otherDatabase))
				{
					baseCombo_OtherCompanyDatabase.Focus();
					throw new Exception("Please choose Other Company database.");
				}
				ArrayList arrayList=dataGridViewBase1.GetSelectedDataRows();
				foreach(DataRow dataRow in arrayList)
				{
					AccountTransactionDR accountTransactionDR = new AccountTransactionDR(dataRow);
					aService.AccountTransactionMarkOtherSystemAllocated(accountTransactionDR.Oid,otherDatabase);
				}
				LoadOtherDatabaseReceivableAccountTransactions(upperCaseEdit_OtherDatabaseReceivableAccountForUs.Text);
			}
			catch(Exception ex)
			{
				StatusStripText=ex.Message;
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is disposed only for an explicit dispose, before the base
			// form releases its own resources.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms. DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms. DataGridViewCellStyle();
			System.Windows.Forms. DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms. DataGridViewCellStyle();
			this.button_MarkAsProcessed = new Button();
			this.baseCombo_OtherCompanyDatabase = new Veldazo. BaseCombo();
			this.dataGridViewBase1 = new Veldazo. DataGridViewBase();
			this.label2 = new System.Windows.Forms. Label();
			this.receivableAccountLookUp2 = new Veldazo. ReceivableAccountLookUp();
			this.label4 = new System.Windows.Forms. Label();
			this.label3 = new System.Windows.Forms. Label();
			this.salesOrderLookUp1 = new Veldazo. SalesOrderLookUp();
			this.label5 = new System.Windows.Forms. Label();
			this.upperCaseEdit_OtherBranchPayableAccountForUs = new Veldazo. UpperCaseEdit();
			this.groupBox1 = new System.Windows.Forms. GroupBox();
			this.upperCaseEdit_OtherDatabaseReceivableAccountForUs = new Veldazo. UpperCaseEdit();
			this.label1 = new System.Windows.Forms. Label();
			this.salesOrderLookUp_LatestSalesOrderAddedTo = new Veldazo. SalesOrderLookUp();
			this.Column1 = new System.Windows.Forms. DataGridViewTextBoxColumn();
			this.Column2 = new System.Windows.Forms. DataGridViewTextBoxColumn();
			this.Column3 = new System.Windows.Forms. DataGridViewTextBoxColumn();
			this.Column4 = new System.Windows.Forms. DataGridViewTextBoxColumn();
			this.Column5 = new System.Windows.Forms. DataGridViewTextBoxColumn();
			this.Column6 = new System.Windows.Forms. DataGridViewTextBoxColumn();
			((System.ComponentModel. ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// this.button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(690, 526);
			// this.button_Accept
			// 
			this.button_Accept.Location = new System.Drawing.Point(590, 526);
			// this.button_MarkAsProcessed
			// 
			this.button_MarkAsProcessed.Anchor = ((System.Windows.Forms. AnchorStyles) ((System.Windows.Forms. AnchorStyles.Bottom | System.Windows.Forms. AnchorStyles.Left)));
			this.button_MarkAsProcessed.Location = new System.Drawing.Point(0, 369);
			this.button_MarkAsProcessed.Name = "button_MarkAsProcessed";
			this.button_MarkAsProcessed.Size = new System.Drawing.Size(790, 22);
			this.button_MarkAsProcessed.TabIndex = 108;
			this.button_MarkAsProcessed.TabStop = false;
			this.button_MarkAsProcessed.Text = "Mark All Highlighted Transactions as Processed (Use ONLY for transactions NOT to be oncharged)";
			this.button_MarkAsProcessed.UseVisualStyleBackColor = true;
			this.button_MarkAsProcessed.Click += new System.EventHandler(this.button1_Click);
			// this.baseCombo_OtherCompanyDatabase
			// 
			this.baseCombo_OtherCompanyDatabase.DataSource = null;
			this.baseCombo_OtherCompanyDatabase.DisplayMember = "";
			this.baseCombo_OtherCompanyDatabase.DropDownStyle = System.Windows.Forms. ComboBoxStyle.DropDownList;
			this.baseCombo_OtherCompanyDatabase.Location = new System.Drawing.Point(11, 15);
			this.baseCombo_OtherCompanyDatabase.Name = "baseCombo_OtherCompanyDatabase";
			this.baseCombo_OtherCompanyDatabase.ReadOnly = false;
			this.baseCombo_OtherCompanyDatabase.Size = new System.Drawing.Size(189, 21);
			this.baseCombo_OtherCompanyDatabase.TabIndex = 106;
			this.baseCombo_OtherCompanyDatabase.TabStop = false;
			this.baseCombo_OtherCompanyDatabase.ValueMember = "";
			this.baseCombo_OtherCompanyDatabase.SelectedValueChanged += new System.EventHandler(this.baseCombo_OtherCompanyDatabase_SelectedValueChanged);
			// this.dataGridViewBase1
			// 
			this.dataGridViewBase1.Anchor = ((System.Windows.Forms. AnchorStyles) ((((System.Windows.Forms. AnchorStyles.Top | System.Windows.Forms. AnchorStyles.Bottom) 
						| System.Windows.Forms. AnchorStyles.Left) 
						| System.Windows.Forms. AnchorStyles.Right)));
			this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms. DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6});
			this.dataGridViewBase1.Location = new System.Drawing.Point(3, 48);
			this.dataGridViewBase1.Name = "dataGridViewBase1";
			this.dataGridViewBase1.Size = new System.Drawing.Size(790, 315);
			this.dataGridViewBase1.TabIndex = 107;
			this.dataGridViewBase1.DoubleClick += new System.EventHandler(this.dataGridViewBase1_DoubleClick);
			// this.label2
			// 
			this.label2.Location = new System.Drawing.Point(206, 12);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(159, 20);
			this.label2.TabIndex = 103;
			this.label2.Text = "Other Company Receivable A/C";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// this.receivableAccountLookUp2
			// 
			this.receivableAccountLookUp2.IntValue=0;
			this.receivableAccountLookUp2.Location = new System.Drawing.Point(0, 427);
			this.receivableAccountLookUp2.Name = "receivableAccountLookUp2";
			this.receivableAccountLookUp2.ReadOnly = false;
			this.receivableAccountLookUp2.Size = new System.Drawing.Size(311, 20);
			this.receivableAccountLookUp2.TabIndex = 112;
			this.receivableAccountLookUp2.Value =  0;
			// this.label4
			// 
			this.label4.Location = new System.Drawing.Point(0, 404);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(370, 20);
			this.label4.TabIndex = 111;
			this.label4.Text = "Our Receivable Account to Charge";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// this.label3
			// 
			this.label3.Location = new System.Drawing.Point(0, 450);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(370, 20);
			this.label3.TabIndex = 113;
			this.label3.Text = "Our Sales Order to Charge";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// this.salesOrderLookUp1
			// 
			this.salesOrderLookUp1.IntValue=0;
			this.salesOrderLookUp1.Location = new System.Drawing.Point(0, 473);
			this.salesOrderLookUp1.Name = "salesOrderLookUp1";
			this.salesOrderLookUp1.ReadOnly = false;
			this.salesOrderLookUp1.Size = new System.Drawing.Size(308, 20);
			this.salesOrderLookUp1.TabIndex = 114;
			this.salesOrderLookUp1.Value =  0;
			// this.label5
			// 
			this.label5.Location = new System.Drawing.Point(550, 12);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(95, 20);
			this.label5.TabIndex = 115;
			this.label5.Text = " Our  Payable A/C";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// this.upperCaseEdit_OtherBranchPayableAccountForUs
			// 
			this.upperCaseEdit_OtherBranchPayableAccountForUs.BackColor = System.Drawing.Color.DimGray;
			this.upperCaseEdit_OtherBranchPayableAccountForUs.CharacterCasing = System.Windows.Forms. CharacterCasing.Upper;
			this.upperCaseEdit_OtherBranchPayableAccountForUs.ForeColor = System.Drawing.Color.Magenta;
			this.upperCaseEdit_OtherBranchPayableAccountForUs.Location = new System.Drawing.Point(651, 15);
			this.upperCaseEdit_OtherBranchPayableAccountForUs.Name = "upperCaseEdit_OtherBranchPayableAccountForUs";
			this.upperCaseEdit_OtherBranchPayableAccountForUs.ReadOnly = true;
			this.upperCaseEdit_OtherBranchPayableAccountForUs.Size = new System.Drawing.Size(131, 20);
			this.upperCaseEdit_OtherBranchPayableAccountForUs.TabIndex = 116;
			// this.groupBox1
			// 
			this.groupBox1.Controls.Add(this.upperCaseEdit_OtherDatabaseReceivableAccountForUs);
			this.groupBox1.Controls.Add(this.baseCombo_OtherCompanyDatabase);
			this.groupBox1.Controls.Add(this.upperCaseEdit_OtherBranchPayableAccountForUs);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Location = new System.Drawing.Point(3, 6);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(788, 41);
			this.groupBox1.TabIndex = 117;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Other Branch / Company Database";
			// this.upperCaseEdit_OtherDatabaseReceivableAccountForUs
			// 
			this.upperCaseEdit_OtherDatabaseReceivableAccountForUs.BackColor = System.Drawing.Color.DimGray;
			this.upperCaseEdit_OtherDatabaseReceivableAccountForUs.CharacterCasing = System.Windows.Forms. CharacterCasing.Upper;
			this.upperCaseEdit_OtherDatabaseReceivableAccountForUs.ForeColor = System.Drawing.Color.Magenta;
			this.upperCaseEdit_OtherDatabaseReceivableAccountForUs.Location = new System.Drawing.Point(371, 15);
			this.upperCaseEdit_OtherDatabaseReceivableAccountForUs.Name = "upperCaseEdit_OtherDatabaseReceivableAccountForUs";
			this.upperCaseEdit_OtherDatabaseReceivableAccountForUs.ReadOnly = true;
			this.upperCaseEdit_OtherDatabaseReceivableAccountForUs.Size = new System.Drawing.Size(173, 20);
			this.upperCaseEdit_OtherDatabaseReceivableAccountForUs.TabIndex = 118;
			// this.label1
			// 
			this.label1.Location = new System.Drawing.Point(348, 404);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(370, 20);
			this.label1.TabIndex = 118;
			this.label1.Text = "Latest Sales Order added to.  (Also on Clipboard for Paste)";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// this.salesOrderLookUp_LatestSalesOrderAddedTo
			// 
			this.salesOrderLookUp_LatestSalesOrderAddedTo.IntValue=0;
			this.salesOrderLookUp_LatestSalesOrderAddedTo.Location = new System.Drawing.Point(351, 427);
			this.salesOrderLookUp_LatestSalesOrderAddedTo.Name = "salesOrderLookUp_LatestSalesOrderAddedTo";
			this.salesOrderLookUp_LatestSalesOrderAddedTo.ReadOnly = false;
			this.salesOrderLookUp_LatestSalesOrderAddedTo.Size = new System.Drawing.Size(308, 20);
			this.salesOrderLookUp_LatestSalesOrderAddedTo.TabIndex = 119;
			this.salesOrderLookUp_LatestSalesOrderAddedTo.Value =  0;
			// this.Column1
			// 
			this.Column1.DataPropertyName = "TransactionDate";
			dataGridViewCellStyle1.Format = "dd-MMM-yy";
			this.Column1.DefaultCellStyle = dataGridViewCellStyle1;
			this.Column1.HeaderText = "Date";
			this.Column1.Name = "Column1";
			// this.Column2
			// 
			this.Column2.DataPropertyName = "AccountTransactionTypeCode";
			this.Column2.HeaderText = "Type";
			this.Column2.Name = "Column2";
			// this.Column3
			// 
			this.Column3.DataPropertyName = "OurReference";
			this.Column3.HeaderText = "Our Reference";
			this.Column3.Name = "Column3";
			// this.Column4
			// 
			this.Column4.DataPropertyName = "YourReference";
			this.Column4.HeaderText = "Your Reference";
			this.Column4.Name = "Column4";
			// this.Column5
			// 
			this.Column5.DataPropertyName = "Description";
			this.Column5.FillWeight = 200F;
			this.Column5.HeaderText = "Description";
			this.Column5.Name = "Column5";
			this.Column5.Width = 150;
			// this.Column6
			// 
			this.Column6.DataPropertyName = "Amount";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms. DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle2.Format = "n2";
			this.Column6.DefaultCellStyle = dataGridViewCellStyle2;
			this.Column6.HeaderText = "Amount (excl.)";
			this.Column6.Name = "Column6";
			// ChargeOurInterCompanyCustomersForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms. AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 573);
			this.Controls.Add(this.salesOrderLookUp_LatestSalesOrderAddedTo);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.salesOrderLookUp1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.receivableAccountLookUp2);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.button_MarkAsProcessed);
			this.Controls.Add(this.dataGridViewBase1);
			this.Name = "ChargeOurInterCompanyCustomersForm";
			this.Text = "Charge Our Inter Company Customers Form";
			this.Load += new System.EventHandler(this.ChargeOurInterCompanyCustomersForm_Load);
			this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_MarkAsProcessed, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.receivableAccountLookUp2, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.salesOrderLookUp1, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.salesOrderLookUp_LatestSalesOrderAddedTo, 0);
			((System.ComponentModel. ISupportInitialize)(this.dataGridViewBase1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
