/*
 * Creates month-end statements for receivable accounts and later sends the unsent statements,
 * logging each step to the list box. The constructor passes three role oids from the database
 * manager record to ClientApplicationManager for a security check. HandleAccept checks the
 * receivable manager settings, picks the accounts due by the month ending date, creates statements
 * and, where set, direct debits. It then runs a reconciliation query and shows accounts that still
 * lack a statement in an error dialog. button_Transport_Click takes every statement with no
 * TransportDateTime and either emails it or prints it and marks it transported. A failure on one
 * row is logged and the loop continues.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using Veldazo.Report;

namespace Veldazo
{
	/// <summary>
	/// Summary description for ReceivableStatementCreateForm.
	/// </summary>
	public class ReceivableStatementCreateForm : BaseEditForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ReceivableStatementCreateForm() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			if (!this.DesignMode) {
				// Check the security

				List<int> securityRoleOids = new List<int>();
				CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
				DatabaseManagerDR databaseManagerDR = service.GetDatabaseManagerDR();

				// Check security
				securityRoleOids.Add(databaseManagerDR.BranchAdministratorSecurityRole);
				securityRoleOids.Add(databaseManagerDR.BranchManagerSecurityRole);
				securityRoleOids.Add(databaseManagerDR.BackOfficeAdministratorSecurityRole);
				// The three role oids are passed together as one list rather than checked one by
				// one.
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(securityRoleOids);

			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// HandleAccept and button_Transport_Click both use this helper, so all progress and error
		/// text ends up in baseListBox1.
		/// </summary>
		private void displayProgress(string details) {

			this.baseListBox1.DisplayProgressInListBox(details);

		}
		/// <summary>
		/// Create statements
		/// </summary>
		/// <returns>True if editing finished</returns>
		public override Boolean HandleAccept() {

			try {

				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
				AccountService accountService =  ClientApplicationManager.Instance.Factory.GetAccountService();

				ReceivableManagerDR receivableManagerDR = receivableService.GetReceivableManagerDR();
				// A zero group means it has not been set up. Without this check, the selection
				// below would filter on AccountTypeGroup=0.
				if (receivableManagerDR.AccountTypeGroup == 0) {
					throw new Exception("The account type group has not been set up on the Receivable manager");
				}

				DateTime now = DateTime.Now;
				// Statements can be created only after the month ending date has passed; the
				// comparison includes time of day. The exception is caught by the outer handler
				// and shown in the list box.
				if (now <= receivableManagerDR.MonthEndingDate) {
					throw new Exception("Cannot create statements before the receivable month end date (" + receivableManagerDR.MonthEndingDate.ToString("dd-MMM-yyy") + ")");		
				}

				displayProgress("Selecting required statements ... ");

				string sqlStatement = "SELECT * ";
				sqlStatement += " FROM Account ";
				sqlStatement += " INNER JOIN AccountType on AccountType.Oid = Account.AccountType ";
				sqlStatement += " WHERE Account.OID is not null ";
				// Only accounts whose type is in the manager's group, and whose next statement
				// date is on or before the month end, are reviewed. Results are in account code
				// order, so progress follows the codes.
				sqlStatement += " AND AccountType.AccountTypeGroup=" + receivableManagerDR.AccountTypeGroup;
				sqlStatement += " AND Account.StatementNextDate <= " + HelperDate.SqlSafe(receivableManagerDR.MonthEndingDate);
				sqlStatement += " ORDER BY Account.Code ";

				DataTable dtAccounts = commonService.GetDataTableFromSql( sqlStatement );
				displayProgress("Selected " + dtAccounts.Rows.Count + " accounts to review");

				// accountNumber counts every account reviewed, statementRequired those chosen for
				// a statement, and statementCreated those whose create call returned without
				// throwing.
				Int32 accountNumber = 0;
				Int32 statementCreated = 0;
				Int32 statementRequired = 0;
				
				foreach (DataRow dr in dtAccounts.Rows) {

					accountNumber++;

					AccountDR accountDR = new AccountDR( dr );

					// The tests run in order and later ones override earlier ones. A set next date
					// turns the statement on, zero transactions since the last statement turn it
					// off, and a nonzero current balance turns it on regardless. Example: next
					// date set, 0 transactions and balance 0 gives no statement; the same with a
					// balance of 12.50 gives one.
					Boolean createStatement = false;
					
					if (accountDR.StatementNextDate != DateTime.MinValue) {
						createStatement = true;
					}

					if (accountDR.StatementTransactionCountSinceLastStatement == 0) {
						createStatement = false;
					}

					if (accountDR.BalanceCurrent != 0) {
						createStatement = true;
					}

					if (createStatement == true) {
						statementRequired++;
						// This inner try keeps one failing account from stopping the rest. A throw
						// skips the statementCreated increment and the direct debit.
						try {
							displayProgress("Creating Statement " + accountNumber + " of " + dtAccounts.Rows.Count + " for account " + accountDR.Code);
                            // The statement closes at the manager's month ending date. The
                            // returned oid is tested against 0 before it is used for a direct
                            // debit.
                            int statementOid = accountService.CreateStatementForAccount(accountDR.Oid, receivableManagerDR.MonthEndingDate, true, false);
							statementCreated++;

							// Create direct debit for the statement balance
							if ( statementOid!=0 && accountDR.DirectDebitStatementBalance) {
							
								DataSet ds = accountService.GetAccountStatement(statementOid);
								AccountStatementDR statementDR = new AccountStatementDR( ds );
								// Only closing balances above 5 get a direct debit; a balance of 5
								// or less is left alone.
								if (statementDR.ClosingBalance > 5) {
									// It will be paid automatically 20 days after the month end
									DateTime endOfNextMonth = HelperDate.GetMonthEndDate(statementDR.ClosingDate).AddDays(20);
									// The debit is tied to the statement oid and uses the
									// account's discount setting. Its description carries the
									// statement closing date, for example "From Statement
									// 31-Jan-24".
									accountService.CreateDirectDebitForSpecificAmountAndDate( 
										statementDR.Account,
										endOfNextMonth, 
										statementDR.ClosingBalance, 
										accountDR.DirectDebitStatementBalanceDiscount,
                                        statementDR.Oid,
                                        "From Statement " + statementDR.ClosingDate.ToString("dd-MMM-yy"), false);
								
								}
							}
						}
						catch (Exception e) {
							// The exception is logged and the loop moves on to the next account.
							displayProgress("Exception " + e.Message);
						}

					}
							
				}

                // We want to check that all accounts are being statemented

                try
                {

                    // Query finds any accounts with an opening MONTH/Closing balance BUT which haven't been statemented
                    // This could be because the transact date in the is wrong or the statement end date is wrong

                    string sql = @"
Declare @Closing  DateTime
Declare @Opening DateTime
SET @Closing = " + HelperDate.FormatSQLDate(receivableManagerDR.MonthEndingDate) + @"
SET @Opening = " + HelperDate.FormatSQLDate(HelperDate.GetMonthBeginDate(receivableManagerDR.MonthEndingDate)) + @"
SELECT 
Account.Code,
Account.Balance,
Opening.Amount As Opening, 
ISNULL(Mth.Amount,0) As Mth, 
Closing.Amount As Closing,
Latest.ClosingDate As LatestStatement,
Latest.TransportDateTime, 
Account.StatementNextDate
FROM Account 
INNER JOIN  ReceivableAccount ON Account.Oid = ReceivableAccount.Oid
LEFT JOIN (SELECT Account,SUM(Amount) As Amount FROM AccountTransaction WHERE Transactiondate < @Opening GROUP BY Account) Opening ON Opening.Account = Account.Oid
LEFT JOIN  (SELECT Account,SUM(Amount) As Amount FROM AccountTransaction WHERE Transactiondate BETWEEN  @Opening  AND @Closing GROUP BY Account) Mth ON Mth.Account = Account.Oid
LEFT JOIN  (SELECT Account,SUM(Amount) As Amount FROM AccountTransaction WHERE Transactiondate <= @Closing GROUP BY Account) Closing ON Closing.Account = Account.Oid
LEFT JOIN  (SELECT Account, MAX(ClosingDate) As ClosingDate, MAX(TransportDateTime) As TransportDateTime  FROM AccountStatement GROUP BY Account) Latest ON Latest.Account = Account.Oid
LEFT JOIN  AccountStatement On AccountStatement.Account = Account.Oid and AccountStatement.ClosingDate=@Closing
WHERE 
AccountStatement.Oid IS NULL
AND 
NOT (ISNULL(Opening.Amount,0) = 0 AND ISNULL(Closing.Amount,0) = 0 AND Mth.Account IS NULL)";
					// Opening sums transactions before the first day of the month, Mth sums those
					// from that day to the closing date, and Closing sums all up to the closing
					// date. A row comes back for each receivable account with no statement dated
					// exactly at the closing date, unless Opening and Closing are both zero and it
					// has no transactions that month.
					DataTable dt = commonService.GetDataTableFromSql(sql);
					// The dialog is shown only when at least one such account is found.
					if (dt !=null && dt.Rows.Count>0) {

						// Build dataset to view
						
						DataSet dsError = new DataSet();
                        // An in-memory dataset is built for LLErrorDisplayDialog. It holds one
                        // LLError header row and one LLErrorLine row per unstatemented account,
                        // with columns from each type's DBColumnDefinitions.
                        var errorDataTable = new DataTable("LLError");
                        VeldazoDR.AddColumnsToTable(errorDataTable, LLErrorDR.DBColumnDefinitions);
                        dsError.Tables.Add(errorDataTable);


                        var errorLineDataTable = new DataTable("LLErrorLine");
                        VeldazoDR.AddColumnsToTable(errorLineDataTable, LLErrorLineDR.DBColumnDefinitions);
                        dsError.Tables.Add(errorLineDataTable);

						LLErrorDR error = new LLErrorDR(errorDataTable.NewRow() );
						error.Date = DateTime.Now;
						error.Description = "Statement Not Created For the Following Accounts with Opening, Closing Balances or Transactions";
						errorDataTable.Rows.Add(error.Row);

						foreach(DataRow errorRow in dt.Rows) {
							LLErrorLineDR errorLine = new LLErrorLineDR(errorLineDataTable.NewRow() );
							// Each line gives the account code with its opening, month and closing
							// amounts from the reconciliation query.
							errorLine.Message = "Account:" + errorRow["Code"] + " Opening: " + HelperObject.ObjectToDecimal(errorRow["Opening"]) + " Mth: " + HelperObject.ObjectToDecimal(errorRow["Mth"]) + " Closing: " + HelperObject.ObjectToDecimal(errorRow["Closing"]);
							errorLineDataTable.Rows.Add(errorLine.Row);
						}

						LLErrorDisplayDialog lLErrorDisplayDialog = new LLErrorDisplayDialog();
						lLErrorDisplayDialog.Init(dsError);
						// The dialog is modal, so the completion summary below is written only
						// after it is closed.
						lLErrorDisplayDialog.ShowDialog();
					}
				}						
				catch {
				}

				// The summary shows how many accounts were reviewed, needed a statement, and had
				// one created.
				displayProgress("Statement creation completed. Accounts:" + accountNumber + " Required:" + statementRequired + " Created:" + statementCreated);

			}
			catch (Exception e) {
				// Validation failures, such as a missing group or running before month end, end up
				// here as one message.
				displayProgress(e.Message);
			}

			// Returning false keeps the form open, so the progress log stays visible and transport
			// can be run next.
			return false;
		}

		/// <summary>
		/// Close form
		/// </summary>
		/// <returns>True if editing finished</returns>
		public override Boolean HandleCancel() {
			return true;
		}

		/// <summary>
		/// Transport (email or print) statements not yet transported
		/// </summary>
		private void button_Transport_Click(object sender, EventArgs e) {

			try {

				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
				AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();

				ReceivableManagerDR receivableManagerDR = receivableService.GetReceivableManagerDR();
				if (receivableManagerDR.AccountTypeGroup == 0) {
					throw new Exception("The account type group has not been set up on the Receivable manager");
				}

				displayProgress("Selecting required statements to transport ... ");

				// Statements are selected by TransportDateTime being null alone, not by account
				// type group. The contact point is the statement's transport contact point,
				// falling back to the account's statement contact point. The left join returns
				// ContactPointOid 0 when neither exists.
				string sqlStatement = "SELECT e.Code as EntityCode, a.Code as Code, s.Oid as StatementOid, ";
				sqlStatement += " ISNull(cp.oid,0) as ContactPointOid, ";
				sqlStatement += " a.Oid as AccountOid, ";
				sqlStatement += " cp.Type as Type from AccountStatement s ";
				sqlStatement += " inner join Account a on s.Account = a.OID ";
				sqlStatement += " inner join Entity e on a.MainEntity = e.OID ";
				sqlStatement += " left join contactpoint cp on cp.OID =  Coalesce(s.TransportContactPoint,a.StatementContactPoint) ";
				sqlStatement += " where TransportDateTime is null ";
				sqlStatement += " order by e.Code ";

				DataSet dsStatements = commonService.GetDataSetFromSql(sqlStatement);
				DataTable dtStatements = dsStatements.Tables[0];
				displayProgress("Selected " + dtStatements.Rows.Count + " statements to transport");

				Int32 statementNumber = 0;
				// The staff oid is read once and passed with every email transport.
				int staffOid = ClientApplicationManager.Instance.StaffOid;

				foreach (DataRow dr in dtStatements.Rows) {

					statementNumber++;

					// Any contact point type other than 300 is sent down the printing branch.
					int contactPointType = HelperObject.ObjectToInt(dr["Type"]);
					string accountCode = HelperObject.ObjectToString(dr["Code"]);
					int statementOid = HelperObject.ObjectToInt(dr["StatementOid"]);

					try {
						// Email contact point
						if (contactPointType == 300) {
							displayProgress("Transport Statement " + statementNumber + " of " + dtStatements.Rows.Count + " for account " + accountCode);
							accountService.TransportStatementForAccount(staffOid, statementOid, true, false, false, false, true, "", new ProgressDelegate(DisplayProgress));
						}
						else {
							displayProgress("Printing Statement " + statementNumber + " of " + dtStatements.Rows.Count + " for account " + accountCode);
							Veldazo.Report.AccountStatementReport report = new Veldazo.Report.AccountStatementReport();
							// Branch details and account type suppression on the printed statement
							// come from the receivable manager settings.
							report.Init(statementOid, true, false, false, false, false, "", receivableManagerDR.ReceivableStatementPrintBranchDetails, receivableManagerDR.ReceivableStatementSuppressAccountType);
							report.Print();
							// It is marked transported only after Print returns. A statement whose
							// print throws stays selected by the null TransportDateTime filter on
							// the next run.
							accountService.AccountStatementMarkAsTransported(statementOid);
						}
					}
					catch (Exception ex) {
						// A failure on one statement is logged and the remaining statements are
						// still processed.
						displayProgress("Exception " + ex.Message);
					}
				}

				displayProgress("Statement transport completed");

			}
			catch (Exception ex) {
				displayProgress(ex.Message);
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            this.button_Transport = new Button();
            this.baseListBox1 = new Veldazo.BaseListBox();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(480, 323);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(12, 324);
            this.button_Accept.Size = new System.Drawing.Size(200, 22);
            this.button_Accept.TabIndex = 1;
            this.button_Accept.Text = "Create Required Statements (F10)";
            // 
            // button_Transport
            // 
            this.button_Transport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Transport.Location = new System.Drawing.Point(216, 323);
            this.button_Transport.Name = "button_Transport";
            this.button_Transport.Size = new System.Drawing.Size(260, 23);
            this.button_Transport.TabIndex = 2;
            this.button_Transport.Text = "Transport (Print / Email) required statements";
            this.button_Transport.UseVisualStyleBackColor = true;
            this.button_Transport.Click += new System.EventHandler(this.button_Transport_Click);
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.Location = new System.Drawing.Point(0, 0);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(592, 316);
            this.baseListBox1.TabIndex = 0;
            // 
            // ReceivableStatementCreateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 373);
            this.Controls.Add(this.baseListBox1);
            this.Controls.Add(this.button_Transport);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "ReceivableStatementCreateForm";
            this.Text = "Receivable Statement Create";
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Transport, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        /// <summary>
        /// Its Click event is wired to button_Transport_Click in InitializeComponent.
        /// </summary>
        private Button button_Transport;
        /// <summary>
        /// Fills the form above the buttons and gathers every line written through displayProgress.
        /// </summary>
        private BaseListBox baseListBox1;
    }
}
