/*
 * Lets a user pick a branch and either a preferred supplier or a bin location range, load that
 * branch's stock lines and their should-order quantities into a grid, flag lines to order, and
 * turn the flagged lines into a new purchase order opened in the purchase order editor. The
 * service fields are set in the Load handler, so the load, double-click, accept and extract
 * handlers all depend on Load having run first. Double-clicking a row toggles its Required flag;
 * when it turns the flag on, it fills price, discount and contract reference from a supplier
 * contract or from the last price. Accepting first checks that every flagged row shares one
 * preferred supplier, then builds the order from those rows. A separate extract path builds one
 * large SQL query of sales history, trend forecasts, open purchase order supply and bill of
 * material usage, and saves the result as a CSV file.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;


namespace Veldazo
{
	public class PayableReviewShouldOrderForm : BaseEditForm
	{
		/// <summary>
		/// Service handles obtained from the client factory in the Load handler; they stay null
		/// until Load runs.
		/// </summary>
		private CommonService			cService;
		private StockService			sService;
		private PayableService			pService;
		private AccountService			aService;
		/// <summary>
		/// Settings read in Load; the double-click handler uses them to decide contract branch
		/// scope and whether the best contract is applied without a dialog.
		/// </summary>
		private PayableManagerDR		payableManagerDR;
		/// <summary>
		/// Set in Load and set again in makeExtractSql, which rereads the receivable month-ending
		/// date on every extract.
		/// </summary>
		private ReceivableService		rService;
		private ReceivableManagerDR		receivableManagerDR;

		#region Components

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label						label9;
		private System.Windows.Forms.Label						label1;
		private System.Windows.Forms.Label						label2;
		private System.Windows.Forms.Label						label3;
		private BranchLookUp									branchLookUp1;
		private BinLocationLookUp								binLocationLookUp_Start;
		private BinLocationLookUp								binLocationLookUp_End;
		private PayableAccountLookUp							payableAccountLookUp1;
		private System.Windows.Forms.Button						button_LoadStock;
		private DataGridViewBase								dataGridViewBase1;
		private SwitchEdit										switchEdit_BelowReorderLevel;
		private System.Windows.Forms.Label						label4;
		private System.Windows.Forms.TabControl					tabControl1;
		private System.Windows.Forms.TabPage					tabPage_SearchCriteria;
		private System.Windows.Forms.TabPage					tabPage_Detail;
		private System.Windows.Forms.Label						label6;
		private System.Windows.Forms.Label						label5;
		private System.Windows.Forms.DataGridViewTextBoxColumn	Column2;
		private System.Windows.Forms.DataGridViewTextBoxColumn	Column3;
		private System.Windows.Forms.DataGridViewTextBoxColumn	Column8;
		private System.Windows.Forms.DataGridViewCheckBoxColumn	Column1;
		/// <summary>
		/// The only grid column that Load leaves editable, so the user can type a quantity after
		/// flagging a row.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn	Column_QuantityToOrder;
		private System.Windows.Forms.DataGridViewTextBoxColumn	Column6;
		private System.Windows.Forms.DataGridViewTextBoxColumn	Column4;
		private System.Windows.Forms.DataGridViewTextBoxColumn	OnOrderQuantity;
		private System.Windows.Forms.DataGridViewTextBoxColumn	Column5;
		private System.Windows.Forms.DataGridViewTextBoxColumn	TransferredThisMonth;
		private System.Windows.Forms.DataGridViewTextBoxColumn	TransferredLastMonth;
		private System.Windows.Forms.DataGridViewTextBoxColumn	Column7;
		private System.Windows.Forms.DataGridViewTextBoxColumn	Column11;
		private System.Windows.Forms.DataGridViewTextBoxColumn	Column12;
		private System.Windows.Forms.Label label7;
		private DateTimeReadOnly dateTimeReadOnly_EndOfDay;
		private System.Windows.Forms.Label label8;
		private PathFilenameEdit pathFilenameEdit1;
		private System.Windows.Forms.Button button_CreateExtract;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		/// <summary>
		/// Chosen month end for the extract; makeExtractSql accepts only the previous or the
		/// current receivable month end, or no value.
		/// </summary>
		private DateMonthEndEdit dateMonthEndEdit_ExtractPeriodEnd;
		private SwitchEdit switchEdit_Include0ShouldOrder;
		/// <summary>
		/// Used only by the extract, where it drops the single-branch filter; a branch must still
		/// be entered to pass validation.
		/// </summary>
		private SwitchEdit switchEdit_AllBranches;
		private BaseCombo baseCombo_LifeCycle;
		private BaseCombo baseCombo_StockPolicy;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;

		#endregion

		/// <summary>
		/// Builds the controls, then, outside design mode, checks the user's purchase order role
		/// and fills the two filter combos from their enums.
		/// </summary>
		public PayableReviewShouldOrderForm()
		{
			// Required for Windows Form Designer support
			InitializeComponent();

			// Skips the service calls below when the designer hosts the form.
			if(!DesignMode)
			{
				PayableService payableService	= ClientApplicationManager.Instance.Factory.GetPayableService();
				PayableManagerDR managerDR	= payableService.GetPayableManagerDR();

				// Checks the current user against the security role that the payable manager
				// record names for managing purchase orders.
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(managerDR.ManagePurchaseOrderSecurityRole);

				// ActivePost is the starting selection, so an unchanged form filters stock to life
				// cycles up to Post; All for stock policy means no policy filter is added.
				baseCombo_LifeCycle.InitialiseComboUsingEnum	(typeof(enumStockLifeCycleSelection)	, enumStockLifeCycleSelection.ActivePost			);
				baseCombo_StockPolicy.InitialiseComboUsingEnum	(typeof(enumStockPolicySelection)		, enumStockPolicySelection.All						);
			}
		}

		#region Event Handlers

		/// <summary>
		/// Runs the supplier check and the order build in one try block, so any failure, including
		/// the permission check, is shown in the status strip and the method returns false instead
		/// of true.
		/// </summary>
		public override bool HandleAccept()
		{
			try
			{
				int payableOid	= CheckOnlyOneSupplier	();

				MakeNewAndEditPurchaseOrder	(payableOid);
				return true;
			}
			catch(Exception error)
			{
				StatusStripText	= error.Message;
			}
			return false;
		}

		// Creates a new Purchase Order from the selection and edits it
		private void MakeNewAndEditPurchaseOrder(int payableOid)
		{
			// The grid source is the table that button_LoadStock_Click builds, with the Required,
			// QuantityToOrder, Price, DiscountPercent and SupplierContractRef columns it adds.
			DataTable detailTable	= dataGridViewBase1.DataSource as DataTable;

			// Starts from an empty purchase order data set whose header is stamped with today's
			// date, the current staff member and the selected branch.
			DataSet dataSet					= pService.GetNewPurchaseOrderDataSet();
			PurchaseOrderDR purchaseOrderDR		= new PurchaseOrderDR(dataSet);
		
			purchaseOrderDR.OrderDate		= System.DateTime.Today;
			purchaseOrderDR.Staff			= ClientApplicationManager.Instance.StaffOid;
			purchaseOrderDR.Branch			= branchLookUp1.IntValue;

			DataTable dataTable				= dataSet.Tables["PurchaseOrderLine"];

			pService.GetPayableAccountDataSet(false, payableOid);
			DataSet accountDataSet			= aService.GetAccountDataSet		(payableOid);

			// The first accountType row's default tax is applied to every line added below.
			DataTable accountTypeTable		= accountDataSet.Tables["accountType"];
			AccountTypeDR accountTypeDR		= new AccountTypeDR(accountTypeTable.Rows[0]);

			DataSet taxDataSet				= cService.GetTaxDataSet	(false, accountTypeDR.DefaultTax);
			TaxDR taxDR						= new TaxDR(taxDataSet);


			// Only rows flagged Required become order lines; CheckOnlyOneSupplier has already made
			// sure they all share one preferred supplier, so the header's PayableAccount ends up
			// the same whichever row sets it last.
			foreach(DataRow row in detailTable.Rows)
			{
				StockBranchDR stockBranchDR	= new StockBranchDR(row);

				if((bool)row["Required"])
				{
					purchaseOrderDR.PayableAccount	= HelperObject.ObjectToInt(row["PreferredPayableAccount"]);

					// The row is added to the table before the wrapper is made, so SetStock and
					// the setters below write into a row that already belongs to the data set.
					DataRow purchaseOrderLineDataRow	= dataTable.NewRow		(	);
													    dataTable.Rows.Add		(purchaseOrderLineDataRow);
					PurchaseOrderLineDR purchaseOrderLineDR	= new PurchaseOrderLineDR(purchaseOrderLineDataRow);
					DataSet stockDataSet				= sService.GetStockDataSet(false, stockBranchDR.Stock, false, false, false, false, false, true, false, false);

					// SetStock runs before Price and DiscountPercent are assigned, so the grid's
					// values replace anything it fills for those fields.
					purchaseOrderLineDR.SetStock		(stockDataSet, purchaseOrderDR.PayableAccount);
					purchaseOrderLineDR.Price			= HelperObject.ObjectToDecimal(row["Price"				]	);
					purchaseOrderLineDR.DiscountPercent	= HelperObject.ObjectToDecimal(row["DiscountPercent"	]	);
					purchaseOrderLineDR.Quantity		= HelperObject.ObjectToDecimal(row["QuantityToOrder"	]	);
					purchaseOrderLineDR.SupplierContractRef = HelperObject.ObjectToString(row["SupplierContractRef"	]	);
					purchaseOrderLineDR.SetTax			(taxDR);
				}
			}

			// The create permission check comes after the lines are built and before the editor
			// opens; if it throws, HandleAccept reports the message and no editor is shown.
			SecurityCrudDR.CheckCreatePermitted(dataSet.Tables["SecurityCrud"]);

			// The new order is handed to an MDI child editor that shares this form's parent.
			PurchaseOrderEdit purchaseOrderEdit	= new PurchaseOrderEdit();
			purchaseOrderEdit.MdiParent			= this.MdiParent;
			purchaseOrderEdit.DataSet			= dataSet;
			purchaseOrderEdit.Show				(	);
		}

		/// <summary>
		/// Scans the grid for flagged rows and returns their common preferred supplier oid. For
		/// flagged rows with suppliers 5, 5 and 7, the first row sets the oid to check to 5, the
		/// second matches, and the third throws the one-supplier error. With no flagged rows the
		/// oid stays 0 and the "No details selected" error is thrown; with no loaded table the "No
		/// details to check" error is thrown.
		/// </summary>
		private int CheckOnlyOneSupplier()
		{
			DataTable detailTable	= dataGridViewBase1.DataSource as DataTable;

			if(detailTable == null)
			{
				throw new System.Exception("No details to check");
			}

			int payableOidToCheck	= 0;

            foreach (DataRow row in detailTable.Rows)
		    {
				if((bool)row["Required"])
				{
					int payableOid	= HelperObject.ObjectToInt(row["PreferredPayableAccount"]);

					if(payableOidToCheck == 0)
					{
						payableOidToCheck	= payableOid;
					}

					if(payableOidToCheck != payableOid)
					{
						throw new System.Exception("Only items for one supplier can be selected.");
					}
				}
			}

			if(payableOidToCheck == 0)
			{
				throw new System.Exception("No details selected to order");
			}
			return payableOidToCheck;
		}

		/// <summary>
		/// Lets the form close on cancel without any checks.
		/// </summary>
		public override bool HandleCancel()
		{
			// Note: Indicates closure is allowed to continue
			return true;
		}

		/// <summary>
		/// Obtains the service handles, shows the last end-of-day run time and the receivable month
		/// end, and sets the grid up so that every column is read-only apart from the quantity
		/// column.
		/// </summary>
		private void PayableReviewShouldOrderForm_Load(object sender, System.EventArgs e)
		{
			cService			= ClientApplicationManager.Instance.Factory.GetCommonService();
			sService			= ClientApplicationManager.Instance.Factory.GetStockService();
			pService			= ClientApplicationManager.Instance.Factory.GetPayableService();
			aService			= ClientApplicationManager.Instance.Factory.GetAccountService();

			DatabaseManagerDR dDR	= cService.GetDatabaseManagerDR();
			// Shown on the detail tab next to the note that should-order figures come from the
			// last end-of-day run.
			dateTimeReadOnly_EndOfDay.Value		= dDR.EndOfDayLastRunTime;

			rService			= ClientApplicationManager.Instance.Factory.GetReceivableService();
			ReceivableManagerDR redr	= rService.GetReceivableManagerDR();
			// Seeds the extract period with the current receivable month end, which is one of the
			// two dates makeExtractSql accepts.
			dateMonthEndEdit_ExtractPeriodEnd.DateTimeValue	= redr.MonthEndingDate;


			payableManagerDR	= pService.GetPayableManagerDR();

			// Grid setup runs before the column loop, so the read-only settings below apply on top
			// of the defaults.
			dataGridViewBase1.SetDefaultsForADataGridView();
			dataGridViewBase1.ReadOnly	= false;
			dataGridViewBase1.KeysToSendWhenEnterPressed	= "";
			dataGridViewBase1.SelectionMode	= DataGridViewSelectionMode.CellSelect;

			// Make all columns read only, unless overriden below
			foreach(DataGridViewColumn column in dataGridViewBase1.Columns)
			{
				// Required is also read-only, so flagging a row happens only through the
				// double-click handler.
				column.ReadOnly	= true;
			}

			// These are then reset to editable

			this.Column_QuantityToOrder				.ReadOnly	= false;
		}

		/// <summary>
		/// Checks the criteria, builds a SELECT over StockBranch for the chosen branch, runs it,
		/// adds working columns, fills them row by row from the stock branch service, and binds the
		/// table to the grid on the detail tab.
		/// </summary>
		private void button_LoadStock_Click(object sender, System.EventArgs e)
		{
			try
			{
				int branchOid		= branchLookUp1.IntValue;
				int payableOid		= payableAccountLookUp1.IntValue;
				int binLocationStart= binLocationLookUp_Start.IntValue;
				int binLocationEnd	= binLocationLookUp_End.IntValue;

				// A branch is always required; with no supplier, both bin locations must be set,
				// so a load is never scoped by branch alone.
				if(branchOid == 0)
				{
					throw new System.Exception("A branch must be entered");
				}
				if(payableOid == 0)
				{
					if(binLocationStart == 0 || binLocationEnd == 0)
					{
						throw new System.Exception("Either a supplier or start and end bin locations must be entered");
					}
				}


				this.Cursor	= Cursors.WaitCursor;

				// Transfer columns compare calendar months based on today, not the receivable
				// month end that the extract uses.
				System.DateTime reportMonthEnd	= HelperDate.GetMonthEndDate(System.DateTime.Today);
				System.DateTime prevMonthEnd	= HelperDate.GetMonthEndDate(System.DateTime.Today.AddMonths(-1));

				// With CONCAT_NULL_YIELDS_NULL off, SQL Server treats a null operand in string
				// concatenation as empty, so the supplier description still shows when one of its
				// two parts is null.
				string sql		= @"SET CONCAT_NULL_YIELDS_NULL OFF; SELECT DISTINCT StockBranch.*, ";
				// Pending and on-order quantities are summed in SQL here, but the grid's "Already
				// On Order" column is bound to OnOrderQuantity, which the loop below fills.
				sql				+= "StockBranch.PendingOrderQuantity + StockBranch.OnOrderQuantity As OnOrder, ";
				sql				+= " Stock.Code as StockCode, ";
				sql				+= " Stock.FullDescription as StockFullDescription, ";
				sql				+= " Stock.SellingPrice as SellingPrice, ";
				sql				+= " Entity.Description + ' ' + Account.Description as PreferredPayableAccountDescription, ";
				sql				+= " Stock.PreferredPayableAccount as PreferredPayableAccount, ";
				// Transfer-out quantities are multiplied by -1 so they show as positive; a missing
				// month row leaves the value null, which the grid shows as blank.
				sql				+= " (ThisMonth.TransferOutTransitQuantity + ThisMonth.TransferOutConfirmedQuantity) * -1 AS TransferredThisMonth, ";
				sql				+= " (LastMonth.TransferOutTransitQuantity + LastMonth.TransferOutConfirmedQuantity) * -1 AS TransferredLastMonth ";

				sql				+= " FROM StockBranch ";
				sql				+= " INNER JOIN Stock on Stock.Oid = StockBranch.Stock ";
				sql				+= " LEFT OUTER JOIN Account on Account.Oid = Stock.PreferredPayableAccount ";
				sql				+= " INNER JOIN Entity on Entity.Oid = Account.MainEntity ";
				sql				+= " LEFT JOIN StockBranchMonth ThisMonth  ON ThisMonth.StockBranch = StockBranch.OID AND ThisMonth.GLMonthEndDate = " + HelperDate.SqlSafe(reportMonthEnd) + " ";
				sql				+= " LEFT JOIN StockBranchMonth LastMonth  ON LastMonth.StockBranch = StockBranch.OID AND LastMonth.GLMonthEndDate = " + HelperDate.SqlSafe(prevMonthEnd) + " ";

				// The bin joins are added only when a bin is chosen, so loads by supplier alone
				// are not limited to stock with a bin record.
				if(binLocationStart != 0 || binLocationEnd != 0)
				{
					sql				+= " INNER JOIN StockBranchBinLocation on StockBranchBinLocation.StockBranch = StockBranch.Oid ";
					sql				+= " INNER JOIN BinLocation on BinLocation.Oid = StockBranchBinLocation.BinLocation ";
				}

				sql				+= "\r\n WHERE StockBranch.Branch = " + branchOid;

				// Unless the include-zero switch is on, lines with a should-order quantity of 0 or
				// less are left out.
				if(switchEdit_Include0ShouldOrder.Checked == false)
				{
					sql			+= " AND StockBranch.ShouldOrderQuantity > 0";
				}

				if(payableOid != 0)
				{
					sql			+= " AND Stock.PreferredPayableAccount = " + payableOid;
				}

				// The range is compared on bin codes, so stock is kept if any of its bin codes
				// falls between the start and end codes inclusive.
				if(binLocationStart != 0 || binLocationEnd != 0)
				{
					DataSet startLocationDataSet	= cService.GetBinLocationDataSet(binLocationStart);
					BinLocationDR startLocation		= new BinLocationDR(startLocationDataSet);

					DataSet endLocationDataSet		= cService.GetBinLocationDataSet(binLocationEnd);
					BinLocationDR endLocation		= new BinLocationDR(endLocationDataSet);

					sql							    += " AND BinLocation.Code >= '" + HelperString.SqlSafe(startLocation.Code) + "'";
					sql							    += " AND BinLocation.Code <= '" + HelperString.SqlSafe(endLocation.Code) + "'";
				}

				// Keeps only stock with a positive reorder level and on-hand at or below it; a
				// reorder level of 0 never matches.
				if(switchEdit_BelowReorderLevel.Checked)
				{
					sql				+= "AND (StockBranch.ReorderLevel > 0 AND StockBranch.OnHand <= StockBranch.ReorderLevel) ";
				}

				// None adds no life cycle filter, ActivePost keeps everything up to Post, and any
				// other choice is cast to int and matched exactly.
				enumStockLifeCycleSelection lifeCycle	= (enumStockLifeCycleSelection)baseCombo_LifeCycle.SelectedValue;
				if(lifeCycle != enumStockLifeCycleSelection.None)
				{
					if(lifeCycle == enumStockLifeCycleSelection.ActivePost)
					{
						// Active or Post only
						sql						+= "\r\n AND Stock.LifeCycle <= " + (int)enumStockLifeCycle.Post;
					}
					else
					{
						sql						+= "\r\n AND Stock.LifeCycle = " + (int)lifeCycle;
					}
				}

				enumStockPolicySelection stockPolicyEnum	= (enumStockPolicySelection)baseCombo_StockPolicy.SelectedValue;
				if(stockPolicyEnum != enumStockPolicySelection.All)
				{
					sql						+= "\r\n AND StockPolicy = " + (int)stockPolicyEnum;
				}

				sql				+= " Order By Stock.Code  ";


				// Working columns are added after the query, so they exist only in the client-side
				// table and start empty for every row.
				DataTable detailTable	= cService.GetDataTableFromSql(sql);
											VeldazoDR.AddColumnToTable(detailTable, "Required"				, typeof(bool				));
											VeldazoDR.AddColumnToTable(detailTable, "QuantityToOrder"		, typeof(decimal			));
											VeldazoDR.AddColumnToTable(detailTable, "Price"					, typeof(decimal			));
											VeldazoDR.AddColumnToTable(detailTable, "DiscountPercent"		, typeof(decimal			));
											VeldazoDR.AddColumnToTable(detailTable, "SupplierContractRef"	, typeof(string				));
											VeldazoDR.AddColumnToTable(detailTable, "OnOrderQuantity"		, typeof(decimal			));
											VeldazoDR.AddColumnToTable(detailTable, "Last3MonthSales"		, typeof(decimal			));

				int i	= 0;
				// Each row costs one extra service call for its stock branch data set, and
				// progress is reported as "n of total" so long loads show movement.
				foreach(DataRow row in detailTable.Rows)
				{
					i++;
					DisplayProgress("" + i + " of " + detailTable.Rows.Count + " Calculating 3 month sales for item");

					StockBranchDR stockBranchDR		= new StockBranchDR(row);

					// Every row starts unflagged, with its quantity to order preset to the
					// should-order quantity from the query.
					row["Required"]					= false;
					row["QuantityToOrder"]			= stockBranchDR.ShouldOrderQuantity;

					DataSet stockBranchDataSet		= sService.GetStockBranchDataSet(stockBranchDR.Oid);
					StockBranchDR extraStockDR		= new StockBranchDR(stockBranchDataSet);

					row["Last3MonthSales"]			= extraStockDR.Last3MonthSales;
					// Already-on-order here is on-order plus pending from the freshly fetched
					// stock branch, not the OnOrder column from the query.
					row["OnOrderQuantity"]			= extraStockDR.OnOrderQuantity + extraStockDR.PendingOrderQuantity;
				}

				// The bound table becomes the grid source that CheckOnlyOneSupplier and
				// MakeNewAndEditPurchaseOrder read back later.
				dataGridViewBase1.DataSource		= detailTable;
				tabControl1.SelectTab			(	tabPage_Detail	);
			}
			catch(Exception error)
			{
				StatusStripText	= error.Message;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Toggles the Required flag of the highlighted row. When turning it on, it looks for valid
		/// contracts for the stock, picks one automatically or through a selection dialog, and
		/// copies quantity, price, discount and reference from it; with no contract in use it falls
		/// back to the last price with no discount. Turning the flag off leaves the other filled
		/// values in place.
		/// </summary>
		private void dataGridViewBase1_DoubleClick(object sender, System.EventArgs e)
		{
			// Flip required field over
			// Lookup potential items on approved contract items

			try
			{
				DataRow row					= dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
				StockBranchDR stockBranchDR	= new StockBranchDR(row);

				int stockOid				= stockBranchDR.Stock;
				PayableContractDR contractDR	= null;
				// Starts as true and is passed by reference, so the best-contract lookup can
				// change it; the automatic path below is taken only when it comes back false.
				bool useLastPrice				= true;

				if((bool)row["Required"] == false)
				{
					DataSet payableContractDataSet		= pService.GetDataSetOfValidContractsForStock(stockOid);

					// Just change flag if no contracts to look at
					bool hasBeenSet = false;
					if(payableContractDataSet.Tables[0].Rows.Count > 0)
					{
						DataSet stockDataSet		= sService.GetStockDataSet(false, stockOid, false, false, false, false, false, false, false, false);
						StockDR stockDR				= new StockDR(stockDataSet);

						// Setup for out of branch Contracts
						int branchOid		= branchLookUp1.IntValue;
						// A branch oid of 0 is passed when out-of-branch contracts are allowed, so
						// the lookup and the dialog are not limited to the selected branch.
						if(payableManagerDR.AllowOutOfBranchPayableContracts == true)
						{
							branchOid		= 0;
						}

						contractDR					= PayableContractDR.GetPayableContractBestStandardForStock(payableContractDataSet, stockDR, branchOid, ref useLastPrice, ClientApplicationManager.Instance.DatabaseManagerDR);

						// The dialog is skipped only when auto-approve is on, a best contract was
						// found and the lookup did not fall back to the last price; otherwise the
						// user picks, and a closed dialog with no choice gives a null contract.
						if(payableManagerDR.AutoApproveBestContractForQuantity && contractDR != null && useLastPrice == false)
						{
							hasBeenSet				= true;
						}
						else
						{
							PayableContractSelectionForm selectionForm		= new PayableContractSelectionForm();
							selectionForm.StockOid							= stockOid;
							selectionForm.BranchOid							= branchOid;	// Uses Branch Oid because no point selecting contract that we cant use
							selectionForm.StartPosition						= FormStartPosition.CenterScreen;
							selectionForm.ShowDialog						(	);

							contractDR								= selectionForm.PayableContractSelectedDR;
						}

						if(contractDR != null)
						{
							hasBeenSet								= true;

							// A contract minimum of 0 keeps the loaded should-order quantity; a
							// nonzero minimum replaces it.
							if(contractDR.MinimumOrderQuantity != 0)
							{
								row["QuantityToOrder"]			= contractDR.MinimumOrderQuantity;
							}

							row["Required"]						= true;

							decimal overridePrice				= contractDR.Price;
							// A contract price of 0 falls back to the row's selling price; for
							// example, a contract at 0 and a selling price of 12.50 puts 12.50 in
							// Price.
							if(overridePrice == 0)
							{
								overridePrice					= HelperObject.ObjectToDecimal(row["SellingPrice"]);
							}
							row["Price"]						= overridePrice;

							row["DiscountPercent"]				= contractDR.DiscountPercent;
							row["SupplierContractRef"]			= contractDR.SupplierContractRef;
						}
					}

					// If no contracts or didnt select one being used automatically
					if(hasBeenSet == false)
					{
						row["Required"]							= true;

						// Stored as an object straight into the Price column, so whatever
						// GetLastPrice returns is what the order line later reads through
						// ObjectToDecimal.
						object lastPrice						= StockHelper.GetLastPrice(stockOid, sService);

						row["Price"]							= lastPrice;
						row["DiscountPercent"]					= 0;
						row["SupplierContractRef"]				= "";
					}


					Column_QuantityToOrder		.Selected		= true;
				}
				else
				{
					// Only the flag is cleared; Price, discount, reference and any changed
					// quantity stay, and are used again if the row is flagged once more without a
					// contract.
					row["Required"]				= false;
				}
			}
			catch(Exception error)
			{
				StatusStripText	= error.Message;
			}
		}

		/// <summary>
		/// Builds the extract query as a base SELECT with format placeholders, optional bin joins,
		/// a second formatted block of joins and derived tables, and a WHERE clause built from the
		/// screen filters, then returns them joined with an ORDER BY on stock code.
		/// </summary>
		private string makeExtractSql()
		{
			int branchOid		= branchLookUp1.IntValue;
			int payableOid		= payableAccountLookUp1.IntValue;
			int binLocationStart= binLocationLookUp_Start.IntValue;
			int binLocationEnd	= binLocationLookUp_End.IntValue;

			// Same entry rules as the load button, so the extract needs a branch even when All
			// Branches is ticked.
			if(branchOid == 0)
			{
				throw new System.Exception("A branch must be entered");
			}
			if(payableOid == 0)
			{
				if(binLocationStart == 0 || binLocationEnd == 0)
				{
					throw new System.Exception("Either a supplier or start and end bin locations must be entered");
				}
			}


			rService                                        = ClientApplicationManager.Instance.Factory.GetReceivableService();
			ReceivableManagerDR rmdr                        = rService.GetReceivableManagerDR();
			// Defaults to the month end of the receivable month-ending date; a chosen date may
			// replace it below.
			System.DateTime reportMonthEnd					= HelperDate.GetMonthEndDate(rmdr.MonthEndingDate);

			if(dateMonthEndEdit_ExtractPeriodEnd.DateTimeValue != System.DateTime.MinValue)
			{
				System.DateTime selectedDay					= dateMonthEndEdit_ExtractPeriodEnd.DateTimeValue;

				// The chosen date must fall between the day before the receivable month begins and
				// the receivable month end, inclusive; for a month end on the 31st, any date from
				// the last day of the month before up to the 31st is accepted.
				if(selectedDay >= HelperDate.GetMonthBeginDate(rmdr.MonthEndingDate).AddDays(-1) && selectedDay <= rmdr.MonthEndingDate)
				{
					reportMonthEnd							= selectedDay;
				}
				else
				{
					throw new System.Exception("Date must be either " + HelperDate.GetMonthBeginDate(reportMonthEnd).AddDays(-1).ToString("dd-MMM-yy") + " or " + rmdr.MonthEndingDate.ToString("dd-MMM-yy"));
				}
			}

			// Placeholder {0} is the report month end as yyyy-MM-dd and is also output as the
			// CurrentPeriodEnd column. DaysCover divides on-hand plus on-order by the sales
			// average over 30.5, or is 365 when that average is 0; on-hand 40 and on-order 21 with
			// SalesAvg12 30.5 give 61. TargetCover uses the key product days when the indicator is
			// at or below the threshold and those days are positive, else the non-key days if
			// positive, else 61.
			string sql				= String.Format(@"

SELECT 
'{0}' As CurrentPeriodEnd,
B.Code As Branch,
E.Code As Supplier,
S.Code As Stock,
S.FullDescription As StockDescription,
CASE S.KeyProductIndicator WHEN 0 THEN 'Top 20%' WHEN 1 THEN 'Top 40%' WHEN 2 THEN 'Top 60%' WHEN 3 THEN 'Top 80%' ELSE 'Other' END As KeyProduct,
SB.ReorderLevel,
SB.ReorderQuantity,
SB.OnHand,
ISNULL(SUPPLY.OnOrder,0) As OnOrder,
SB.ShouldOrderQuantity As QuantityToOrder,
ISNULL((ThisMonth.TransferOutTransitQuantity + ThisMonth.TransferOutConfirmedQuantity) * -1,0) AS TransferredThisMonth,
ISNULL((LastMonth.TransferOutTransitQuantity + LastMonth.TransferOutConfirmedQuantity) * -1,0) AS TransferredLastMonth,
ROUND(TREND.Salesavg12,1) As SalesAvg12,
ROUND(Trend.SalesAvg6,1) As SalesAvg6,
ROUND(TREND.SalesAvg3,1) As SalesAvg3,
ROUND(CASE WHEN TREND.SalesAvg12=0 THEN 365 ELSE (SB.OnHand+ISNULL(SUPPLY.OnOrder,0))/(TREND.SalesAvg12/30.5)END,0) As DaysCover12,
ROUND(CASE WHEN TREND.SalesAvg6=0 THEN 365 ELSE (SB.OnHand+ISNULL(SUPPLY.OnOrder,0))/(TREND.SalesAvg6/30.5)END,0) As DaysCover6,
ROUND(CASE WHEN TREND.SalesAvg3=0 THEN 365 ELSE (SB.OnHand+ISNULL(SUPPLY.OnOrder,0))/(TREND.SalesAvg3/30.5)END,0) As DaysCover3,
CASE WHEN S.KeyProductIndicator <=ISNULL(SM.KeyProductIndicatorForStockDays,0) 
AND ISNULL(SM.StockDaysForKeyProduct,0) > 0 
THEN SM.StockDaysForKeyProduct
WHEN SM.StockDaysForNonKeyProduct > 0 THEN SM.StockDaysForNonKeyProduct
ELSE 61 END 
As TargetCover,
SB.CurrentAverageCost,
SB.OnHand*SB.CurrentAverageCost As ValueAtAvgCost,
SB.OnHand*S.SellingPrice As ValueAtSellingPrice,
SB.ShouldOrderQuantity,
ISNULL(SUPPLY.NextMthPO,0) As NextMthPO,
ISNULL(SUPPLY.Next2ndMthPO,0) As Next2ndMthPO,
ISNULL(SUPPLY.Next3rdMthPO,0) As Next3rdMthPO,
TREND.Sales12,
TREND.Sales11,
TREND.Sales10,
TREND.Sales9,
TREND.Sales8,
TREND.Sales7,
TREND.Sales6,
TREND.Sales5,
TREND.Sales4,
TREND.Sales3,
TREND.Sales2,
TREND.Sales1,
ROUND(TREND.SalesConst12+13*TREND.SalesTrend12,1) As Forecast12_1,
ROUND(TREND.SalesConst12+14*TREND.SalesTrend12,1) As Forecast12_2,
ROUND(TREND.SalesConst12+15*TREND.SalesTrend12,1) As Forecast12_3,
ROUND(TREND.SalesConst6+7*TREND.SalesTrend6,1) As Forecast6_1,
ROUND(TREND.SalesConst6+8*TREND.SalesTrend6,1) As Forecast6_2,
ROUND(TREND.SalesConst6+9*TREND.SalesTrend6,1) As Forecast6_3,
ROUND(TREND.SalesConst3+4*TREND.SalesTrend3,1) As Forecast3_1,
ROUND(TREND.SalesConst3+5*TREND.SalesTrend3,1) As Forecast3_2,
ROUND(TREND.SalesConst3+6*TREND.SalesTrend3,1) As Forecast3_3,
ROUND(SB.OnHand-(TREND.SalesConst12+13*TREND.SalesTrend12)+ISNULL(SUPPLY.NextMthPO,0),1) As OnHand12_1,
ROUND(SB.OnHand-TREND.SalesAvg12+ISNULL(SUPPLY.NextMthPO,0),1) As OnHand12Avg_1,
ROUND(SB.OnHand-(TREND.SalesConst12+13*TREND.SalesTrend12)-
(TREND.SalesConst12+14*TREND.SalesTrend12)+ISNULL(SUPPLY.NextMthPO,0)+ISNULL(SUPPLY.Next2ndMthPO,0),1) As OnHand12_2,
ROUND(SB.OnHand-2*TREND.SalesAvg12+ISNULL(SUPPLY.NextMthPO,0)+
 ISNULL(SUPPLY.Next2ndMthPO,0),1) As OnHand12Avg_2,
ROUND(SB.OnHand-(TREND.SalesConst12+13*TREND.SalesTrend12)-(TREND.SalesConst12+14*TREND.SalesTrend12)-(TREND.SalesConst12+15*TREND.SalesTrend12)+ISNULL(SUPPLY.NextMthPO,0)+
 ISNULL(SUPPLY.Next2ndMthPO,0) + ISNULL(SUPPLY.Next3rdMthPO,0),1) As OnHand12_3,
ROUND(SB.OnHand-3*TREND.SalesAvg12+ISNULL(SUPPLY.NextMthPO,0)+
 ISNULL(SUPPLY.Next2ndMthPO,0) + ISNULL(SUPPLY.Next3rdMthPO,0),1)  As OnHand12Avg_3,

ROUND(SB.OnHand-(TREND.SalesConst6+7*TREND.SalesTrend6)+ISNULL(SUPPLY.NextMthPO,0),1) As OnHand6_1,
ROUND(SB.OnHand-TREND.SalesAvg6 +ISNULL(SUPPLY.NextMthPO,0),1) As OnHand6Avg_1,
ROUND(SB.OnHand-(TREND.SalesConst6+7*TREND.SalesTrend6)-(TREND.SalesConst6+8*TREND.SalesTrend6)+ISNULL(SUPPLY.NextMthPO,0) +
ISNULL(SUPPLY.Next2ndMthPO,0),1) As OnHand6_2,
ROUND(SB.OnHand-2*TREND.SalesAvg6 +ISNULL(SUPPLY.NextMthPO,0) +
 ISNULL(SUPPLY.Next2ndMthPO,0),1) As OnHand6Avg_2,
ROUND(SB.OnHand-(TREND.SalesConst6+7*TREND.SalesTrend6)-(TREND.SalesConst6+8*TREND.SalesTrend6)-(TREND.SalesConst6+9*TREND.SalesTrend6)+ISNULL(SUPPLY.NextMthPO,0) +
 ISNULL(SUPPLY.Next2ndMthPO,0)  + ISNULL(SUPPLY.Next3rdMthPO,0),1) As OnHand6_3,
ROUND(SB.OnHand-3*TREND.SalesAvg6  +ISNULL(SUPPLY.NextMthPO,0) + ISNULL(SUPPLY.Next2ndMthPO,0)  + ISNULL(SUPPLY.Next3rdMthPO,0),1)  As OnHand6Avg_3,

ROUND(SB.OnHand-(TREND.SalesConst3+4*TREND.SalesTrend3)+ISNULL(SUPPLY.NextMthPO,0),1) As OnHand3_1,
ROUND(SB.OnHand-TREND.SalesAvg3 +ISNULL(SUPPLY.NextMthPO,0),1) As OnHand3Avg_1,
ROUND(SB.OnHand-(TREND.SalesConst3+4*TREND.SalesTrend3)-(TREND.SalesConst3+5*TREND.SalesTrend3)+ISNULL(SUPPLY.NextMthPO,0) +
ISNULL(SUPPLY.Next2ndMthPO,0),1) As OnHand3_2,
ROUND(SB.OnHand-2*TREND.SalesAvg3 +ISNULL(SUPPLY.NextMthPO,0) + ISNULL(SUPPLY.Next2ndMthPO,0),1) As OnHand3Avg_2,
ROUND(SB.OnHand-(TREND.SalesConst3+4*TREND.SalesTrend3)-(TREND.SalesConst3+5*TREND.SalesTrend3)-(TREND.SalesConst3+6*TREND.SalesTrend3)+ISNULL(SUPPLY.NextMthPO,0) +
 ISNULL(SUPPLY.Next2ndMthPO,0)  + ISNULL(SUPPLY.Next3rdMthPO,0),1) As OnHand3_3,
ROUND(SB.OnHand-3*TREND.SalesAvg3 +ISNULL(SUPPLY.NextMthPO,0) + ISNULL(SUPPLY.Next2ndMthPO,0)  + ISNULL(SUPPLY.Next3rdMthPO,0),1)  As OnHand3Avg_3,
ROUND(TREND.Sample12,1) As Sample12,
ROUND(Trend.Sample6,1) As Sample6,
ROUND(TREND.Sample3,1) As Sample3,
ROUND(TREND.SalesConst12,1) As SalesConst12,
ROUND(TREND.SalesTrend12,1) As SalesTrend12,
ROUND(Trend.SalesConst6,1) As SalesConst6,
ROUND(Trend.SalesTrend6,1) As SalesTrend6,
ROUND(TREND.SalesConst3,1) As SalesConst3,
ROUND(TREND.SalesTrend3,1) As SalesTrend3,
ISNULL(BOM.Bom12,0) As Bom12,
ISNULL(BOM.Bom11,0) As Bom11,
ISNULL(BOM.Bom10,0) As Bom10,
ISNULL(BOM.Bom9,0) As Bom9,
ISNULL(BOM.Bom8,0) As Bom8,
ISNULL(BOM.Bom7,0) As Bom7,
ISNULL(BOM.Bom6,0) As Bom6,
ISNULL(BOM.Bom5,0) As Bom5,
ISNULL(BOM.Bom4,0) As Bom4,
ISNULL(BOM.Bom3,0) As Bom3,
ISNULL(BOM.Bom2,0) As Bom2,
ISNULL(BOM.Bom1,0) As Bom1 
FROM 
StockBranch SB
INNER JOIN Stock S ON SB.Stock = S.OID
INNER JOIN Branch B ON SB.Branch = B.OID", reportMonthEnd.ToString("yyyy-MM-dd"));

			// Added between the Branch join and the second block, so the bin columns the WHERE
			// clause compares are in scope.
			if(binLocationStart != 0 || binLocationEnd != 0)
			{
				sql				+= " INNER JOIN StockBranchBinLocation on StockBranchBinLocation.StockBranch = SB.Oid ";
				sql				+= " INNER JOIN BinLocation on BinLocation.Oid = StockBranchBinLocation.BinLocation ";
			}


			// Sales are bucketed by Period, the month difference from the start of the report
			// month: 0 is the report month (Sales1), 11 is eleven months back (Sales12). The trend
			// uses X from 1 (oldest) to n; for n=3 the divisor is 14-36/3=2 and the mean X is 2,
			// so sales 10, 20, 30 give slope (140-120)/2=10, const 20-2*10=0 and Forecast3_1 =
			// 0+4*10 = 40. Supply counts open lines by expected date, with line dates before order
			// dates, and lines with no date falling into NextMthPO only.
			sql					+= String.Format(@"
INNER JOIN Account PA On S.PreferredPayableAccount = PA.OID
INNER JOIN Entity E On PA.MainEntity = E.Oid
LEFT JOIN StockBranchMonth ThisMonth  ON ThisMonth.StockBranch = SB.OID AND ThisMonth.GLMonthEndDate = '{0}'
LEFT JOIN StockBranchMonth LastMonth  ON LastMonth.StockBranch = SB.OID AND LastMonth.GLMonthEndDate =  '{7}'
INNER JOIN
(SELECT 
MTH.*,
--Slope is (SUM(XY)-SUM(X)*SUM(Y)/n) / (SUM(X*X) - (SUM(X)*SUM(X))/n)
--N=12 Slope is (SUM(XY) - 78 * SUM(Y)/12) / 143
--C is AVG(Y) - Slope * Avg(X)
Sales/12 - 6.5 *((1*Sales12+2*Sales11+3*Sales10+4*Sales9+5*Sales8+6*Sales7+7*Sales6+8*Sales5+9*Sales4+10*Sales3+11*Sales2+12*Sales1)-78*Sales/12)/143 As SalesConst12,
((1*Sales12+2*Sales11+3*Sales10+4*Sales9+5*Sales8+6*Sales7+7*Sales6+8*Sales5+9*Sales4+10*Sales3+11*Sales2+12*Sales1)-78*Sales/12)/143 As SalesTrend12,
(Sales6+Sales5+Sales4+Sales3+Sales2+Sales1)/6 - 3.5*((1*Sales6+2*Sales5+3*Sales4+4*Sales3+5*Sales2+6*Sales1)- 21*(Sales6+Sales5+Sales4+Sales3+Sales2+Sales1)/6)/17.5 As SalesConst6,
((1*Sales6+2*Sales5+3*Sales4+4*Sales3+5*Sales2+6*Sales1)- 21*(Sales6+Sales5+Sales4+Sales3+Sales2+Sales1)/6)/17.5 As SalesTrend6,
(Sales3+Sales2+Sales1)/3 - 2 *((1*Sales3+2*Sales2+3*Sales1)- 6*(Sales3+Sales2+Sales1)/3)/2 As SalesConst3,
((1*Sales3+2*Sales2+3*Sales1)- 6*(Sales3+Sales2+Sales1)/3)/2 As SalesTrend3, 
(Sales/12) As SalesAvg12,
(Sales6+Sales5+Sales4+Sales3+Sales2+Sales1)/6 As SalesAvg6,
(Sales3+Sales2+Sales1)/3 As SalesAvg3
FROM (
SELECT
Stock,
Branch,
SUM(CASE WHEN Period <=11 THEN [Sample] ELSE 0 END) As Sample12,
SUM(CASE WHEN Period <=5 THEN [Sample] ELSE 0 END) As Sample6,
SUM(CASE WHEN Period <=2 THEN [Sample]  ELSE 0 END) As Sample3,
SUM(CASE WHEN Period<=11 THEN Quantity ELSE 0 END)AS Sales,
SUM(CASE WHEN Period=0 THEN Quantity ELSE 0 END)AS Sales1,
SUM(CASE WHEN Period=1 THEN Quantity ELSE 0 END)AS Sales2,
SUM(CASE WHEN Period=2 THEN Quantity ELSE 0 END)AS Sales3,
SUM(CASE WHEN Period=3 THEN Quantity ELSE 0 END)AS Sales4,
SUM(CASE WHEN Period=4 THEN Quantity ELSE 0 END)AS Sales5,
SUM(CASE WHEN Period=5 THEN Quantity ELSE 0 END)AS Sales6,
SUM(CASE WHEN Period=6 THEN Quantity ELSE 0 END)AS Sales7,
SUM(CASE WHEN Period=7 THEN Quantity ELSE 0 END)AS Sales8,
SUM(CASE WHEN Period=8 THEN Quantity ELSE 0 END)AS Sales9,
SUM(CASE WHEN Period=9 THEN Quantity ELSE 0 END)AS Sales10,
SUM(CASE WHEN Period=10 THEN Quantity ELSE 0 END)AS Sales11,
SUM(CASE WHEN Period=11 THEN Quantity ELSE 0 END)AS Sales12
FROM (
SELECT 
COALESCE(DIRECT.Stock,VIAKITS.Stock) AS Stock,
COALESCE(DIRECT.Branch,VIAKITS.Branch) As Branch,
COALESCE(DIRECT.Period,VIAKITS.Period) AS Period,
ISNULL(DIRECT.[Sample],0) + ISNULL(VIAKITS.[Sample],0) As [Sample],
ISNULL(DIRECT.Quantity,0) + ISNULL(VIAKITS.Quantity,0) As Quantity
FROM
(
SELECT 
RIL.Stock, 
RI.Branch,
DATEDIFF(Month, AT.TransactionDate,DATEADD(Month, DATEDIFF(Month, 0, '{0}'),0)) As Period,
COUNT(RIL.Oid) AS [Sample],
SUM(RIL.Quantity) As Quantity 
FROM ReceivableInvoiceLine RIL
INNER JOIN ReceivableInvoice RI ON RIL.ReceivableInvoice = RI.OID
INNER JOIN AccountTransaction AT ON RI.AccountTransaction = AT.OID AND AT.TransactionDate >='{1}' AND AT.TransactionDate < DATEADD(Day, 1, '{0}')
GROUP BY RIL.Stock,RI.Branch,DATEDIFF(Month, AT.TransactionDate,DATEADD(Month, DATEDIFF(Month, 0, '{0}'),0))
) DIRECT
FULL OUTER JOIN
( 
SELECT 
SC.Component as Stock,
RI.Branch As Branch,
DATEDIFF(Month, AT.TransactionDate,DATEADD(Month, DATEDIFF(Month, 0, '{0}'),0)) As Period,
COUNT(RIL.Oid) AS [Sample],
SUM(RIL.Quantity*SC.Quantity) As Quantity
FROM ReceivableInvoiceLine RIL
INNER JOIN ReceivableInvoice RI ON RIL.ReceivableInvoice = RI.OID
INNER JOIN AccountTransaction AT ON RI.AccountTransaction = AT.OID AND AT.TransactionDate >='{1}' AND AT.TransactionDate < DATEADD(Day, 1, '{0}')
INNER JOIN StockComponent SC ON SC.Stock = RIL.Stock
GROUP BY SC.Component,RI.Branch,DATEDIFF(Month, AT.TransactionDate,DATEADD(Month, DATEDIFF(Month, 0, '{0}'),0))
) VIAKITS ON DIRECT.Period = VIAKITS.Period AND DIRECT.Branch = VIAKITS.Branch AND DIRECT.Stock = VIAKITS.Stock
) DEMAND
GROUP BY Stock,Branch	
) MTH
) TREND
ON TREND.Stock = S.OID
AND TREND.Branch = B.Oid
FULL OUTER JOIN
(
SELECT
S.Oid As Stock, 
B.Oid As Branch,
SUM(POL.NotYetSuppliedQuantity) AS OnOrder,
SUM(CASE WHEN COALESCE(POL.ExpectedDeliveryDate,PO.ExpectedDeliveryDate,'{2}')BETWEEN '{2}' AND '{3}' THEN POL.NotYetSuppliedQuantity ELSE 0 END) As NextMthPO,
SUM(CASE WHEN COALESCE(POL.ExpectedDeliveryDate,PO.ExpectedDeliveryDate)BETWEEN '{4}' AND '{5}' THEN POL.NotYetSuppliedQuantity ELSE 0 END) As Next2ndMthPO,
SUM(CASE WHEN COALESCE(POL.ExpectedDeliveryDate,PO.ExpectedDeliveryDate)>= '{6}' THEN POL.NotYetSuppliedQuantity ELSE 0 END) As Next3rdMthPO
FROM PurchaseOrderLine POL
INNER JOIN Stock S On POL.Stock = S.Oid
INNER JOIN PurchaseOrder PO On POL.PurchaseOrder = PO.OID
INNER JOIN Branch B On PO.Branch = B.Oid
WHERE PO.PurchaseOrderStatus <= 3 --FullyReceived
GROUP BY 
S.OID, B.Oid
)SUPPLY 
ON SUPPLY.Stock = S.OID 
AND SUPPLY.Branch = B.Oid
FULL OUTER JOIN
(
SELECT StockBranch,
--SUM(CASE WHEN DATEDIFF(Month, TransactionDate,DATEADD(Month, DATEDIFF(Month, 0, '{0}'),0)) =0 THEN -AdjustQuantity ELSE 0 END) As BomThisMonth,
--SUM(CASE WHEN DATEDIFF(Month, TransactionDate,DATEADD(Month, DATEDIFF(Month, 0, '{0}'),0)) =1 THEN -AdjustQuantity ELSE 0 END) As BomLastMonth
SUM(CASE WHEN DATEDIFF(Month, TransactionDate,DATEADD(Month, DATEDIFF(Month, 0, '{0}'),0)) =11 THEN -AdjustQuantity ELSE 0 END) As Bom12,
SUM(CASE WHEN DATEDIFF(Month, TransactionDate,DATEADD(Month, DATEDIFF(Month, 0, '{0}'),0)) =10 THEN -AdjustQuantity ELSE 0 END) As Bom11,
SUM(CASE WHEN DATEDIFF(Month, TransactionDate,DATEADD(Month, DATEDIFF(Month, 0, '{0}'),0)) =9 THEN -AdjustQuantity ELSE 0 END) As Bom10,
SUM(CASE WHEN DATEDIFF(Month, TransactionDate,DATEADD(Month, DATEDIFF(Month, 0, '{0}'),0)) =8 THEN -AdjustQuantity ELSE 0 END) As Bom9,
SUM(CASE WHEN DATEDIFF(Month, TransactionDate,DATEADD(Month, DATEDIFF(Month, 0, '{0}'),0)) =7 THEN -AdjustQuantity ELSE 0 END) As Bom8,
SUM(CASE WHEN DATEDIFF(Month, TransactionDate,DATEADD(Month, DATEDIFF(Month, 0, '{0}'),0)) =6 THEN -AdjustQuantity ELSE 0 END) As Bom7,
SUM(CASE WHEN DATEDIFF(Month, TransactionDate,DATEADD(Month, DATEDIFF(Month, 0, '{0}'),0)) =5 THEN -AdjustQuantity ELSE 0 END) As Bom6,
SUM(CASE WHEN DATEDIFF(Month, TransactionDate,DATEADD(Month, DATEDIFF(Month, 0, '{0}'),0)) =4 THEN -AdjustQuantity ELSE 0 END) As Bom5,
SUM(CASE WHEN DATEDIFF(Month, TransactionDate,DATEADD(Month, DATEDIFF(Month, 0, '{0}'),0)) =3 THEN -AdjustQuantity ELSE 0 END) As Bom4,
SUM(CASE WHEN DATEDIFF(Month, TransactionDate,DATEADD(Month, DATEDIFF(Month, 0, '{0}'),0)) =2 THEN -AdjustQuantity ELSE 0 END) As Bom3,
SUM(CASE WHEN DATEDIFF(Month, TransactionDate,DATEADD(Month, DATEDIFF(Month, 0, '{0}'),0)) =1 THEN -AdjustQuantity ELSE 0 END) As Bom2,
SUM(CASE WHEN DATEDIFF(Month, TransactionDate,DATEADD(Month, DATEDIFF(Month, 0, '{0}'),0)) =0 THEN -AdjustQuantity ELSE 0 END) As Bom1
FROM StockAdjustment SA
WHERE [Description] LIKE'Bill of Material%' 
AND DATEDIFF(Month, TransactionDate,DATEADD(Month, DATEDIFF(Month, 0, '{0}'),0)) <= 11
GROUP BY StockBranch
)BOM ON BOM.StockBranch = SB.Oid
CROSS JOIN (
SELECT TOP 1 * FROM StockManager SM WHERE SM.MonthEndingDate IS NOT NULL ORDER BY OID DESC
) SM
",
				reportMonthEnd.ToString("yyyy-MM-dd"),
				HelperDate.GetMonthBeginDate(reportMonthEnd).AddMonths(-11).ToString("yyyy-MM-dd"),
				reportMonthEnd.AddDays(1).ToString("yyyy-MM-dd"),
				HelperDate.GetMonthEndDate(reportMonthEnd.AddDays(1)).ToString("yyyy-MM-dd"),
				HelperDate.GetMonthBeginDate(reportMonthEnd.AddDays(1).AddMonths(1)).ToString("yyyy-MM-dd"),
				HelperDate.GetMonthEndDate(reportMonthEnd.AddDays(1).AddMonths(1)).ToString("yyyy-MM-dd"),
				HelperDate.GetMonthBeginDate(reportMonthEnd.AddDays(1).AddMonths(2)).ToString("yyyy-MM-dd"),
				HelperDate.GetMonthBeginDate(reportMonthEnd).AddDays(-1).ToString("yyyy-MM-dd")
				);



			// The supplier filter is skipped when no supplier is chosen, as in the screen load.
			string whereClause		= "\r\nWHERE (" + payableOid + " = 0 OR S.PreferredPayableAccount = " + payableOid + ")";

			// When All Branches is ticked, every branch is included even though a branch had to be
			// entered to pass validation.
			if(switchEdit_AllBranches.Checked == false)
			{
				whereClause		+= "\r\n AND SB.Branch = " + branchOid;
			}

			if(switchEdit_Include0ShouldOrder.Checked == false)
			{
				whereClause		+= "\r\n AND SB.ShouldOrderQuantity > 0";
			}

			// Exclude kits
			whereClause			+= "\r\n AND (S.IsKit IS NULL OR S.IsKit = 0) ";

			// These fixed filters are joined with AND to the combo filters below, so the combos
			// can only narrow the extract further, never widen it beyond Buy stock up to Post.
			whereClause			+= " AND S.StockPolicy = " + (int)enumStockPolicy.Buy;
			whereClause			+= " AND S.LifeCycle <= " + (int)enumStockLifeCycle.Post;

			if(switchEdit_BelowReorderLevel.Checked)
			{
				whereClause		+= "\r\n AND (SB.ReorderLevel > 0 AND SB.OnHand <= SB.ReorderLevel) ";
			}

			// Same inclusive bin code range as the load query, written against the joins added
			// before the second block.
			if(binLocationStart != 0 || binLocationEnd != 0)
			{
				DataSet startLocationDataSet	= cService.GetBinLocationDataSet(binLocationStart);
				BinLocationDR startLocation		= new BinLocationDR(startLocationDataSet);

				DataSet endLocationDataSet		= cService.GetBinLocationDataSet(binLocationEnd);
				BinLocationDR endLocation		= new BinLocationDR(endLocationDataSet);

				whereClause							    += " AND BinLocation.Code >= '" + HelperString.SqlSafe(startLocation.Code) + "'";
				whereClause							    += " AND BinLocation.Code <= '" + HelperString.SqlSafe(endLocation.Code) + "'";
			}

			enumStockLifeCycleSelection lifeCycle	= (enumStockLifeCycleSelection)baseCombo_LifeCycle.SelectedValue;
			if(lifeCycle != enumStockLifeCycleSelection.None)
			{
				if(lifeCycle == enumStockLifeCycleSelection.ActivePost)
				{
					// Active or Post only
					whereClause						+= "\r\n AND S.LifeCycle <= " + (int)enumStockLifeCycle.Post;
				}
				else
				{
					whereClause						+= "\r\n AND S.LifeCycle = " + (int)lifeCycle;
				}
			}

			enumStockPolicySelection stockPolicyEnum	= (enumStockPolicySelection)baseCombo_StockPolicy.SelectedValue;
			if(stockPolicyEnum != enumStockPolicySelection.All)
			{
				whereClause						+= "\r\n AND S.StockPolicy = " + (int)stockPolicyEnum;
			}

			// The ORDER BY is added after the WHERE clause so the filters apply to the whole
			// joined query.
			return sql + whereClause + "\r\nORDER BY S.Code";
		}

		/// <summary>
		/// Checks that the file name ends in .csv in any case, builds and runs the extract query,
		/// and writes the rows to that file, reporting either the saved path or the first error in
		/// the status strip.
		/// </summary>
		private void button_CreateExtract_Click(object sender, System.EventArgs e)
		{
			try
			{
				string sourceFilename		= pathFilenameEdit1.Text;
				FileInfo fileInfo			= new FileInfo(sourceFilename);

				// A name with no extension gets its own message before the CSV check below.
				if(String.IsNullOrEmpty(fileInfo.Extension))
				{
					throw new System.Exception("Filename with an extension must be entered (.csv)");
				}

				if(fileInfo.Extension.ToUpper() != ".CSV")
				{
					throw new System.Exception("Only CSV file extensions are supported.");
				}


				// Built before the wait cursor is set, so validation errors from makeExtractSql
				// return without a cursor change; the finally block resets the cursor in every
				// case.
				string sql					= makeExtractSql();

				CommonService commonService	= ClientApplicationManager.Instance.Factory.GetCommonService();

				this.Cursor	= Cursors.WaitCursor;
				DataTable extractTable		= commonService.GetDataTableFromSql(sql);


				HelperExport.SaveTableToCSV	(sourceFilename, extractTable);

				StatusStripText			= @"Saved Should Order extract file to [" + sourceFilename + "]";
			}
			catch(Exception error)
			{
				StatusStripText	= error.Message;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Disposes the designer's component container when disposing, then lets the base form
		/// release the rest.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Creates and lays out the two tabs, the filter controls, the extract group and the grid
		/// columns, binds each column to its table field by DataPropertyName, and wires the Load,
		/// button and double-click handlers that the rest of the form relies on.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PayableReviewShouldOrderForm));
			this.label9 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.branchLookUp1 = new Veldazo.BranchLookUp();
			this.binLocationLookUp_Start = new Veldazo.BinLocationLookUp();
			this.binLocationLookUp_End = new Veldazo.BinLocationLookUp();
			this.payableAccountLookUp1 = new Veldazo.PayableAccountLookUp();
			this.button_LoadStock = new System.Windows.Forms.Button();
			this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
			this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.Column_QuantityToOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.OnOrderQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.TransferredThisMonth = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.TransferredLastMonth = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.switchEdit_BelowReorderLevel = new Veldazo.SwitchEdit();
			this.label4 = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage_SearchCriteria = new System.Windows.Forms.TabPage();
			this.baseCombo_LifeCycle = new Veldazo.BaseCombo();
			this.baseCombo_StockPolicy = new Veldazo.BaseCombo();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.switchEdit_Include0ShouldOrder = new Veldazo.SwitchEdit();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.switchEdit_AllBranches = new Veldazo.SwitchEdit();
			this.dateMonthEndEdit_ExtractPeriodEnd = new Veldazo.DateMonthEndEdit();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.pathFilenameEdit1 = new Veldazo.PathFilenameEdit();
			this.button_CreateExtract = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.tabPage_Detail = new System.Windows.Forms.TabPage();
			this.dateTimeReadOnly_EndOfDay = new Veldazo.DateTimeReadOnly();
			this.label7 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabPage_SearchCriteria.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabPage_Detail.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(692, 524);
			// 
			// button_Accept
			// 
			this.button_Accept.Location = new System.Drawing.Point(492, 524);
			this.button_Accept.Size = new System.Drawing.Size(194, 22);
			this.button_Accept.Text = "Create Purchase Order (F10)";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(9, 44);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(262, 19);
			this.label9.TabIndex = 2;
			this.label9.Text = "Supplier";
			this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(9, 5);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(262, 19);
			this.label1.TabIndex = 0;
			this.label1.Text = "Branch";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(299, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(262, 19);
			this.label2.TabIndex = 6;
			this.label2.Text = "Bin Location Start";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(299, 47);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(262, 19);
			this.label3.TabIndex = 8;
			this.label3.Text = "Bin Location End";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// branchLookUp1
			// 
			this.branchLookUp1.IntValue = 0;
			this.branchLookUp1.Location = new System.Drawing.Point(9, 24);
			this.branchLookUp1.Name = "branchLookUp1";
			this.branchLookUp1.ReadOnly = false;
			this.branchLookUp1.Size = new System.Drawing.Size(262, 20);
			this.branchLookUp1.TabIndex = 1;
			this.branchLookUp1.Value = 0;
			// 
			// binLocationLookUp_Start
			// 
			this.binLocationLookUp_Start.IntValue = 0;
			this.binLocationLookUp_Start.Location = new System.Drawing.Point(299, 27);
			this.binLocationLookUp_Start.Name = "binLocationLookUp_Start";
			this.binLocationLookUp_Start.ReadOnly = false;
			this.binLocationLookUp_Start.Size = new System.Drawing.Size(262, 20);
			this.binLocationLookUp_Start.TabIndex = 7;
			this.binLocationLookUp_Start.Value = 0;
			// 
			// binLocationLookUp_End
			// 
			this.binLocationLookUp_End.IntValue = 0;
			this.binLocationLookUp_End.Location = new System.Drawing.Point(299, 66);
			this.binLocationLookUp_End.Name = "binLocationLookUp_End";
			this.binLocationLookUp_End.ReadOnly = false;
			this.binLocationLookUp_End.Size = new System.Drawing.Size(262, 20);
			this.binLocationLookUp_End.TabIndex = 9;
			this.binLocationLookUp_End.Value = 0;
			// 
			// payableAccountLookUp1
			// 
			this.payableAccountLookUp1.IntValue = 0;
			this.payableAccountLookUp1.Location = new System.Drawing.Point(9, 63);
			this.payableAccountLookUp1.Name = "payableAccountLookUp1";
			this.payableAccountLookUp1.ReadOnly = false;
			this.payableAccountLookUp1.Size = new System.Drawing.Size(262, 20);
			this.payableAccountLookUp1.TabIndex = 3;
			this.payableAccountLookUp1.Value = 0;
			// 
			// button_LoadStock
			// 
			this.button_LoadStock.Location = new System.Drawing.Point(589, 87);
			this.button_LoadStock.Name = "button_LoadStock";
			this.button_LoadStock.Size = new System.Drawing.Size(155, 23);
			this.button_LoadStock.TabIndex = 14;
			this.button_LoadStock.Text = "Load Stock";
			this.button_LoadStock.UseVisualStyleBackColor = true;
			this.button_LoadStock.Click += new System.EventHandler(this.button_LoadStock_Click);
			// 
			// dataGridViewBase1
			// 
			this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column2,
            this.Column3,
            this.Column8,
            this.Column1,
            this.Column_QuantityToOrder,
            this.Column6,
            this.Column4,
            this.OnOrderQuantity,
            this.Column5,
            this.TransferredThisMonth,
            this.TransferredLastMonth,
            this.Column7,
            this.Column11,
            this.Column12});
			this.dataGridViewBase1.Location = new System.Drawing.Point(6, 30);
			this.dataGridViewBase1.Name = "dataGridViewBase1";
			this.dataGridViewBase1.Size = new System.Drawing.Size(749, 458);
			this.dataGridViewBase1.TabIndex = 9;
			this.dataGridViewBase1.DoubleClick += new System.EventHandler(this.dataGridViewBase1_DoubleClick);
			// 
			// Column2
			// 
			this.Column2.DataPropertyName = "StockCode";
			this.Column2.HeaderText = "Stock Code";
			this.Column2.Name = "Column2";
			// 
			// Column3
			// 
			this.Column3.DataPropertyName = "StockFullDescription";
			this.Column3.FillWeight = 300F;
			this.Column3.HeaderText = "Stock Full Description";
			this.Column3.Name = "Column3";
			// 
			// Column8
			// 
			this.Column8.DataPropertyName = "PreferredPayableAccountDescription";
			this.Column8.HeaderText = "Preferred Supplier";
			this.Column8.Name = "Column8";
			// 
			// Column1
			// 
			this.Column1.DataPropertyName = "Required";
			this.Column1.FillWeight = 33F;
			this.Column1.HeaderText = "Required";
			this.Column1.Name = "Column1";
			// 
			// Column_QuantityToOrder
			// 
			this.Column_QuantityToOrder.DataPropertyName = "QuantityToOrder";
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle1.Format = "n1";
			this.Column_QuantityToOrder.DefaultCellStyle = dataGridViewCellStyle1;
			this.Column_QuantityToOrder.HeaderText = "Quantity To Order";
			this.Column_QuantityToOrder.Name = "Column_QuantityToOrder";
			// 
			// Column6
			// 
			this.Column6.DataPropertyName = "SupplierContractRef";
			this.Column6.HeaderText = "Supplier Contract Ref";
			this.Column6.Name = "Column6";
			// 
			// Column4
			// 
			this.Column4.DataPropertyName = "OnHand";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle2.Format = "n1";
			this.Column4.DefaultCellStyle = dataGridViewCellStyle2;
			this.Column4.HeaderText = "On Hand";
			this.Column4.Name = "Column4";
			// 
			// OnOrderQuantity
			// 
			this.OnOrderQuantity.DataPropertyName = "OnOrderQuantity";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle3.Format = "N1";
			dataGridViewCellStyle3.NullValue = null;
			this.OnOrderQuantity.DefaultCellStyle = dataGridViewCellStyle3;
			this.OnOrderQuantity.HeaderText = "Already On Order";
			this.OnOrderQuantity.Name = "OnOrderQuantity";
			// 
			// Column5
			// 
			this.Column5.DataPropertyName = "Last3MonthSales";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle4.Format = "n1";
			this.Column5.DefaultCellStyle = dataGridViewCellStyle4;
			this.Column5.HeaderText = "Last 3 Months";
			this.Column5.Name = "Column5";
			// 
			// TransferredThisMonth
			// 
			this.TransferredThisMonth.DataPropertyName = "TransferredThisMonth";
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle5.Format = "N1";
			dataGridViewCellStyle5.NullValue = null;
			this.TransferredThisMonth.DefaultCellStyle = dataGridViewCellStyle5;
			this.TransferredThisMonth.HeaderText = "Transferred This Month";
			this.TransferredThisMonth.Name = "TransferredThisMonth";
			// 
			// TransferredLastMonth
			// 
			this.TransferredLastMonth.DataPropertyName = "TransferredLastMonth";
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle6.Format = "N1";
			dataGridViewCellStyle6.NullValue = null;
			this.TransferredLastMonth.DefaultCellStyle = dataGridViewCellStyle6;
			this.TransferredLastMonth.HeaderText = "Transferred Last Month";
			this.TransferredLastMonth.Name = "TransferredLastMonth";
			// 
			// Column7
			// 
			this.Column7.DataPropertyName = "ShouldOrderQuantity";
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle7.Format = "n1";
			this.Column7.DefaultCellStyle = dataGridViewCellStyle7;
			this.Column7.HeaderText = "Should Order";
			this.Column7.Name = "Column7";
			this.Column7.ToolTipText = "Should Order Quantity = Months Stock To Hold * Average Monthly Sales - On Hand - " +
    "On Order";
			// 
			// Column11
			// 
			this.Column11.DataPropertyName = "ReorderLevel";
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle8.Format = "n1";
			this.Column11.DefaultCellStyle = dataGridViewCellStyle8;
			this.Column11.HeaderText = "Reorder Level";
			this.Column11.Name = "Column11";
			// 
			// Column12
			// 
			this.Column12.DataPropertyName = "ReorderQuantity";
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle9.Format = "n1";
			this.Column12.DefaultCellStyle = dataGridViewCellStyle9;
			this.Column12.HeaderText = "Reorder Quantity";
			this.Column12.Name = "Column12";
			// 
			// switchEdit_BelowReorderLevel
			// 
			this.switchEdit_BelowReorderLevel.AutoSize = true;
			this.switchEdit_BelowReorderLevel.Location = new System.Drawing.Point(594, 40);
			this.switchEdit_BelowReorderLevel.Name = "switchEdit_BelowReorderLevel";
			this.switchEdit_BelowReorderLevel.Size = new System.Drawing.Size(150, 17);
			this.switchEdit_BelowReorderLevel.TabIndex = 13;
			this.switchEdit_BelowReorderLevel.Text = "At or Below Reorder Level";
			this.switchEdit_BelowReorderLevel.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.SystemColors.Info;
			this.label4.Location = new System.Drawing.Point(9, 114);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(738, 55);
			this.label4.TabIndex = 15;
			this.label4.Text = resources.GetString("label4.Text");
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tabPage_SearchCriteria);
			this.tabControl1.Controls.Add(this.tabPage_Detail);
			this.tabControl1.Location = new System.Drawing.Point(11, 1);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(769, 517);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage_SearchCriteria
			// 
			this.tabPage_SearchCriteria.Controls.Add(this.baseCombo_LifeCycle);
			this.tabPage_SearchCriteria.Controls.Add(this.baseCombo_StockPolicy);
			this.tabPage_SearchCriteria.Controls.Add(this.label12);
			this.tabPage_SearchCriteria.Controls.Add(this.label13);
			this.tabPage_SearchCriteria.Controls.Add(this.switchEdit_Include0ShouldOrder);
			this.tabPage_SearchCriteria.Controls.Add(this.groupBox1);
			this.tabPage_SearchCriteria.Controls.Add(this.label6);
			this.tabPage_SearchCriteria.Controls.Add(this.label5);
			this.tabPage_SearchCriteria.Controls.Add(this.label4);
			this.tabPage_SearchCriteria.Controls.Add(this.label1);
			this.tabPage_SearchCriteria.Controls.Add(this.switchEdit_BelowReorderLevel);
			this.tabPage_SearchCriteria.Controls.Add(this.label9);
			this.tabPage_SearchCriteria.Controls.Add(this.label2);
			this.tabPage_SearchCriteria.Controls.Add(this.button_LoadStock);
			this.tabPage_SearchCriteria.Controls.Add(this.label3);
			this.tabPage_SearchCriteria.Controls.Add(this.payableAccountLookUp1);
			this.tabPage_SearchCriteria.Controls.Add(this.branchLookUp1);
			this.tabPage_SearchCriteria.Controls.Add(this.binLocationLookUp_End);
			this.tabPage_SearchCriteria.Controls.Add(this.binLocationLookUp_Start);
			this.tabPage_SearchCriteria.Location = new System.Drawing.Point(4, 22);
			this.tabPage_SearchCriteria.Name = "tabPage_SearchCriteria";
			this.tabPage_SearchCriteria.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_SearchCriteria.Size = new System.Drawing.Size(761, 491);
			this.tabPage_SearchCriteria.TabIndex = 0;
			this.tabPage_SearchCriteria.Text = "Search Criteria";
			this.tabPage_SearchCriteria.UseVisualStyleBackColor = true;
			// 
			// baseCombo_LifeCycle
			// 
			this.baseCombo_LifeCycle.DataSource = null;
			this.baseCombo_LifeCycle.DisplayMember = "";
			this.baseCombo_LifeCycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_LifeCycle.Location = new System.Drawing.Point(132, 87);
			this.baseCombo_LifeCycle.Name = "baseCombo_LifeCycle";
			this.baseCombo_LifeCycle.ReadOnly = false;
			this.baseCombo_LifeCycle.Size = new System.Drawing.Size(139, 21);
			this.baseCombo_LifeCycle.TabIndex = 5;
			this.baseCombo_LifeCycle.ValueMember = "";
			// 
			// baseCombo_StockPolicy
			// 
			this.baseCombo_StockPolicy.DataSource = null;
			this.baseCombo_StockPolicy.DisplayMember = "";
			this.baseCombo_StockPolicy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_StockPolicy.Location = new System.Drawing.Point(422, 90);
			this.baseCombo_StockPolicy.Name = "baseCombo_StockPolicy";
			this.baseCombo_StockPolicy.ReadOnly = false;
			this.baseCombo_StockPolicy.Size = new System.Drawing.Size(139, 21);
			this.baseCombo_StockPolicy.TabIndex = 11;
			this.baseCombo_StockPolicy.ValueMember = "";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(342, 90);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(74, 20);
			this.label12.TabIndex = 10;
			this.label12.Text = "Stock Policy";
			this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(69, 87);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(59, 20);
			this.label13.TabIndex = 4;
			this.label13.Text = "Life Cycle";
			this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// switchEdit_Include0ShouldOrder
			// 
			this.switchEdit_Include0ShouldOrder.AutoSize = true;
			this.switchEdit_Include0ShouldOrder.Location = new System.Drawing.Point(609, 17);
			this.switchEdit_Include0ShouldOrder.Name = "switchEdit_Include0ShouldOrder";
			this.switchEdit_Include0ShouldOrder.Size = new System.Drawing.Size(135, 17);
			this.switchEdit_Include0ShouldOrder.TabIndex = 12;
			this.switchEdit_Include0ShouldOrder.Text = "Include 0 Should Order";
			this.switchEdit_Include0ShouldOrder.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox1.Controls.Add(this.switchEdit_AllBranches);
			this.groupBox1.Controls.Add(this.dateMonthEndEdit_ExtractPeriodEnd);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.pathFilenameEdit1);
			this.groupBox1.Controls.Add(this.button_CreateExtract);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Location = new System.Drawing.Point(3, 379);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(752, 106);
			this.groupBox1.TabIndex = 18;
			this.groupBox1.TabStop = false;
			// 
			// switchEdit_AllBranches
			// 
			this.switchEdit_AllBranches.AutoSize = true;
			this.switchEdit_AllBranches.Location = new System.Drawing.Point(206, 56);
			this.switchEdit_AllBranches.Name = "switchEdit_AllBranches";
			this.switchEdit_AllBranches.Size = new System.Drawing.Size(85, 17);
			this.switchEdit_AllBranches.TabIndex = 122;
			this.switchEdit_AllBranches.Text = "All Branches";
			this.switchEdit_AllBranches.UseVisualStyleBackColor = true;
			// 
			// dateMonthEndEdit_ExtractPeriodEnd
			// 
			this.dateMonthEndEdit_ExtractPeriodEnd.Location = new System.Drawing.Point(9, 77);
			this.dateMonthEndEdit_ExtractPeriodEnd.Name = "dateMonthEndEdit_ExtractPeriodEnd";
			this.dateMonthEndEdit_ExtractPeriodEnd.Size = new System.Drawing.Size(116, 20);
			this.dateMonthEndEdit_ExtractPeriodEnd.TabIndex = 120;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(9, 56);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(128, 19);
			this.label11.TabIndex = 119;
			this.label11.Text = "Receivable Month End";
			this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.SystemColors.Info;
			this.label10.Location = new System.Drawing.Point(304, 19);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(440, 80);
			this.label10.TabIndex = 117;
			this.label10.Text = resources.GetString("label10.Text");
			// 
			// pathFilenameEdit1
			// 
			this.pathFilenameEdit1.CheckFileExists = true;
			this.pathFilenameEdit1.FileFilter = "";
			this.pathFilenameEdit1.Location = new System.Drawing.Point(9, 33);
			this.pathFilenameEdit1.Name = "pathFilenameEdit1";
			this.pathFilenameEdit1.ReadOnly = false;
			this.pathFilenameEdit1.Size = new System.Drawing.Size(282, 20);
			this.pathFilenameEdit1.TabIndex = 115;
			this.pathFilenameEdit1.Value = "";
			// 
			// button_CreateExtract
			// 
			this.button_CreateExtract.Location = new System.Drawing.Point(136, 76);
			this.button_CreateExtract.Name = "button_CreateExtract";
			this.button_CreateExtract.Size = new System.Drawing.Size(155, 23);
			this.button_CreateExtract.TabIndex = 114;
			this.button_CreateExtract.Text = "Create Extract File";
			this.button_CreateExtract.UseVisualStyleBackColor = true;
			this.button_CreateExtract.Click += new System.EventHandler(this.button_CreateExtract_Click);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(9, 11);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(262, 19);
			this.label8.TabIndex = 116;
			this.label8.Text = "Extract File Name (.csv)";
			this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(9, 169);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(45, 16);
			this.label6.TabIndex = 16;
			this.label6.Text = "Notes:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.SystemColors.Info;
			this.label5.Location = new System.Drawing.Point(9, 189);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(738, 191);
			this.label5.TabIndex = 17;
			this.label5.Text = resources.GetString("label5.Text");
			// 
			// tabPage_Detail
			// 
			this.tabPage_Detail.Controls.Add(this.dateTimeReadOnly_EndOfDay);
			this.tabPage_Detail.Controls.Add(this.label7);
			this.tabPage_Detail.Controls.Add(this.dataGridViewBase1);
			this.tabPage_Detail.Location = new System.Drawing.Point(4, 22);
			this.tabPage_Detail.Name = "tabPage_Detail";
			this.tabPage_Detail.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_Detail.Size = new System.Drawing.Size(761, 491);
			this.tabPage_Detail.TabIndex = 1;
			this.tabPage_Detail.Text = "Details";
			this.tabPage_Detail.UseVisualStyleBackColor = true;
			// 
			// dateTimeReadOnly_EndOfDay
			// 
			this.dateTimeReadOnly_EndOfDay.BackColor = System.Drawing.Color.DimGray;
			this.dateTimeReadOnly_EndOfDay.ForeColor = System.Drawing.Color.Magenta;
			this.dateTimeReadOnly_EndOfDay.Location = new System.Drawing.Point(212, 3);
			this.dateTimeReadOnly_EndOfDay.Name = "dateTimeReadOnly_EndOfDay";
			this.dateTimeReadOnly_EndOfDay.ReadOnly = true;
			this.dateTimeReadOnly_EndOfDay.Size = new System.Drawing.Size(126, 20);
			this.dateTimeReadOnly_EndOfDay.TabIndex = 113;
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.SystemColors.Info;
			this.label7.Location = new System.Drawing.Point(9, 6);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(206, 17);
			this.label7.TabIndex = 112;
			this.label7.Text = "Should Order is as of last End of Day run.";
			// 
			// PayableReviewShouldOrderForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 573);
			this.Controls.Add(this.tabControl1);
			this.Name = "PayableReviewShouldOrderForm";
			this.Text = "Payable Review Should Order";
			this.Load += new System.EventHandler(this.PayableReviewShouldOrderForm_Load);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.tabControl1, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPage_SearchCriteria.ResumeLayout(false);
			this.tabPage_SearchCriteria.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tabPage_Detail.ResumeLayout(false);
			this.tabPage_Detail.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


	}
}
