/*
 * Lists receivable accounts in a grid, narrowed by the search controls along the bottom of the
 * window. LoadDataSetAndAssignToGrid builds a WHERE clause from those controls and appends it to
 * the SELECT from GetBaseSelectSql. It runs the query through the common service and binds the
 * first table to the grid, after setNonDBFieldsInDataSet has filled the display-only SourceString
 * column. Adding or editing opens a ReceivableAccountEdit window. Its accept callback re-queries
 * just that one account and copies it into a grid row, so the grid refreshes without running a
 * full search again.
 */
namespace Veldazo
{

using System;
using System.Drawing;
using System.Windows.Forms;

using System.Data;
using Veldazo;

public class ReceivableAccountBrowse : BaseBrowseForm
{
	public ReceivableAccountBrowse() 
	{
		InitializeComponent();
	}

	/// <summary>
	/// The table bound to the grid, which the edit callback searches and HandleDelete removes rows
	/// from. Each load sets it to null first, and it is reassigned only when the query returns a
	/// data set.
	/// </summary>
	private DataTable DataTable = null;

	private System.ComponentModel.IContainer components = null;
	private System.Windows.Forms.Label label4;
	private System.Windows.Forms.Label label5;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.Label label2;
	private SwitchEdit switchEdit_Balance;
	private Button button_TryKeywords;
	private StaffLookup staffLookup1;
	private IntegerEdit integerEdit1;
	private DataGridViewBase dataGridViewBase1;
	public SwitchEdit switchEdit_Active;
	public UpperCaseEdit upperCaseEdit_Code;
	public GeneralTextEdit generalTextEdit_Keywords;
	public SwitchEdit switchEdit_NoMarginCheck;
	public SwitchEdit switchEdit_StoppedAccounts;
	private System.Windows.Forms.Label label6;
	private ReceivableContractGroupLookUp receivableContractGroupLookUp;
	public SwitchEdit switchEdit_Inactive;
	public SwitchEdit switchEdit_NoBalance;
	public SwitchEdit switchEdit_InvoicesOnHold;
	private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
	private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
	private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
	private System.Windows.Forms.DataGridViewTextBoxColumn ColumnBalance;
	private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
	private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
	private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
	private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
	private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
	private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
	private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
	private System.Windows.Forms.DataGridViewCheckBoxColumn Column12;
	private System.Windows.Forms.Label label7;
	private ReceivableAccountTypeLookUp receivableAccountTypeLookUp1;
	private System.Windows.Forms.Label label8;
	public CompanyLookUp companyLookUp1;
	public BranchLookUp branchLookUp1;
	public SwitchEdit switchEdit_AlsoShowMainCompany;

	/// <summary>
	/// Supplies the column list and joins for both the full search and the single-row refresh, so a
	/// column added here appears in both. A nonzero topNumber adds a TOP clause: 50 gives "SELECT
	/// TOP 50 ...", while 0 returns every match. SourceString comes back empty and is filled on the
	/// client.
	/// </summary>
	private string GetBaseSelectSql(int topNumber)
	{
		// With this setting off, concatenating NULL yields the other operand. AccountDescription
		// therefore still shows the account description when no Entity row joins, and a null
		// column in the keyword expression doesn't null out the whole match.
		string sql = "SET CONCAT_NULL_YIELDS_NULL OFF ; SELECT ";
		if (topNumber != 0) sql += " TOP " + topNumber + " ";
		sql += " Account.Oid, ";
		sql += " Account.Code as Code, ";
		sql += " Entity.Description + '  ' + Account.Description AS AccountDescription, ";
		sql += " Branch.Code as BranchCode, ";
		sql += " Account.Balance, ";
		sql += " Account.InternalNotes, ";
		sql += " Account.OpenedDate, ";
		sql += " Company.Code as CompanyCode, ";
		sql += " Department.Code as DepartmentCode, ";
		sql += " Currency.Code as CurrencyCode, ";
		sql += " Region.Code as RegionCode, ";
		sql += " Account.Active, ";
		sql += " Staff.Code as StaffCode, ";
		sql += " Account.Source, ";
		sql += " '' as SourceString ";

		sql += " FROM ReceivableAccount ";
		sql += " INNER JOIN Account on Account.Oid = ReceivableAccount.Oid ";
		sql += " LEFT OUTER JOIN AccountType on AccountType.Oid = Account.AccountType ";
		sql += " LEFT OUTER JOIN Entity on Entity.Oid = Account.MainEntity ";
		sql += " LEFT OUTER JOIN Company on Company.Oid = Account.Company ";
		sql += " LEFT OUTER JOIN Branch on Branch.Oid = Account.Branch ";
		sql += " LEFT OUTER JOIN Department on Department.Oid = Account.Department ";
		sql += " LEFT OUTER JOIN Currency on Currency.Oid = Account.Currency ";
		sql += " LEFT OUTER JOIN Region on Region.Oid = Account.Region ";
		sql += " LEFT OUTER JOIN Staff on Staff.Oid = Entity.Staff ";

		return sql;
	}

	/// <summary>
	/// Only the code, keyword, staff, branch, account type, discount group and stopped-account
	/// filters, or a nonzero top number, set filtered. The company, balance, active, on-hold and
	/// margin switches narrow the query, but on their own they leave the grid cleared.
	/// </summary>
	public void LoadDataSetAndAssignToGrid()
	{
		Cursor = System.Windows.Forms.Cursors.WaitCursor;

		DataTable = null;
		bool filtered = false;

		// Because this condition always holds, every later filter can begin with AND.
		string w = " WHERE Account.OID is not null ";

		string safeString;
		
		// Code
		if ( ! String.IsNullOrEmpty(upperCaseEdit_Code.Text))
		{
			// Entity codes are matched as a prefix, while the account code and client account
			// number are matched anywhere. For example, "AB" matches entity code "AB12" and
			// account code "XAB9".
			safeString = HelperString.SqlSafe(upperCaseEdit_Code.Text);
			filtered = true;
			w += " AND ( Entity.Code like '" + safeString + "%' ";
			w += " OR Entity.SecondaryCode like '" + safeString + "%' ";
			w += " OR Account.Code like '%" + safeString + "%' "; 
			w += " OR Account.ClientAccountNo like '%" + safeString + "%' ";
			w += " ) ";
		}

		// Keywords

		if (!String.IsNullOrEmpty(generalTextEdit_Keywords.Text))
		{
			filtered = true;
			string keywords = HelperString.SqlSafe(generalTextEdit_Keywords.Text);
			// Each space-separated word adds its own AND over the concatenated code and
			// description text, so every word must appear somewhere. For example, "north acme"
			// needs both "north" and "acme".
			for ( int wordIndex = 0; wordIndex < HelperString.FieldCount(keywords, ' '); wordIndex++ )
			{
				string keyword = HelperString.Field(keywords, wordIndex, ' ');
				w += " AND  Account.Code+' '+ Account.ClientAccountNo+' '+ Account.Description+' '+Entity.Description+' '+ Entity.Code+' '+ Entity.SecondaryCode like '%" + keyword + "%' ";
			}
		}
		
		// Staff
		if ( staffLookup1.IntValue !=0 )
		{
			filtered = true;
			w += " AND  Entity.Staff=" + staffLookup1.IntValue;
		}

		// Branch
		if (branchLookUp1.IntValue != 0) 
		{
			filtered = true;
			w += " AND  Account.Branch=" + branchLookUp1.IntValue;
		}

		// Company
		if (companyLookUp1.IntValue != 0)
		{
			// The parentheses keep the optional OR for the default company inside this condition,
			// so it cannot bypass the other ANDs.
			w += " AND ( Account.Company=" + companyLookUp1.IntValue;
			if (switchEdit_AlsoShowMainCompany.Checked)
			{
				var dm = ClientApplicationManager.Instance.DatabaseManagerDR;
				w += " OR Account.Company="+dm.DefaultCompany;
			}
			w += " ) ";
		}

		// Account Type
		if ( receivableAccountTypeLookUp1.IntValue !=0 )
		{
			filtered = true;
			w += " AND  Account.AccountType=" + receivableAccountTypeLookUp1.IntValue;
		}

		// Discount Group
		if (receivableContractGroupLookUp.IntValue !=0)
		{
			int receivableContractGroupOid = receivableContractGroupLookUp.IntValue;

			filtered = true;
			// A group selected in any of the eight group slots on the receivable account counts as
			// a match.
			w += " AND (ReceivableAccount.ReceivableContractGroup = " + receivableContractGroupOid;
			w += " OR ReceivableAccount.SecondaryReceivableContractGroup = " + receivableContractGroupOid;
			w += " OR ReceivableAccount.ThirdReceivableContractGroup = " + receivableContractGroupOid;
			w += " OR ReceivableAccount.FourthReceivableContractGroup = " + receivableContractGroupOid;
			w += " OR ReceivableAccount.FifthReceivableContractGroup = " + receivableContractGroupOid;
			w += " OR ReceivableAccount.SixthReceivableContractGroup = " + receivableContractGroupOid;
			w += " OR ReceivableAccount.SeventhReceivableContractGroup = " + receivableContractGroupOid;
			w += " OR ReceivableAccount.EighthReceivableContractGroup = " + receivableContractGroupOid + ")";
		}

		// Balance
		if ( switchEdit_Balance.Checked )
		{
			// If both balance switches are checked, no row can match, because Balance cannot be
			// both nonzero and zero. The same holds for Active and Inactive.
			w += " AND Account.Balance <> 0";
		}

		// No Balance
		if ( switchEdit_NoBalance.Checked )
		{
			w += " AND Account.Balance = 0";
		}


		// Active
		if (switchEdit_Active.Checked)
		{
			w += " AND Account.Active = 1";
		}

		// Inactive
		if (switchEdit_Inactive.Checked)
		{
			w += " AND Account.Active = 0";
		}

		// Invoices On Hold
		if (switchEdit_InvoicesOnHold.Checked)
		{
			w += " AND ReceivableAccount.InvoiceCreateTime = " + 2;
		}

		// Stopped Accounts
		if (switchEdit_StoppedAccounts.Checked)
		{
			filtered = true;
			w += " AND Account.AccountStopped = 1";
		}

		// No Margin Check
		if (switchEdit_NoMarginCheck.Checked)
		{
			w += " AND ReceivableAccount.NoMarginCheck = 1";
		}

		if (integerEdit1.IntValue !=0)
			filtered = true;

		if ( filtered )
		{
			// The top-number box doubles as the row limit, and 0 means no limit.
			var sql = GetBaseSelectSql(integerEdit1.IntValue);
			sql += w;
			sql += " ORDER BY Account.Code ";

			var bm = ClientApplicationManager.Instance.Factory.GetCommonService();
			var ds = bm.GetDataSetFromSql(sql);
			if ( ds != null )
			{
				// SourceString must be filled before binding, because the SQL returns it empty.
				setNonDBFieldsInDataSet(ds);
				DataTable = ds.Tables[0];
				dataGridViewBase1.DataSource = DataTable;

				// The count reflects the grid's rows after binding.
				StatusStripText="Count: " + dataGridViewBase1.Rows.Count;
				dataGridViewBase1.Focus();
			}
			else
			{
				dataGridViewBase1.DataSource = null;
				
				upperCaseEdit_Code.Focus();
			}
		}
		else
		{	
			dataGridViewBase1.DataSource = null;
			
			upperCaseEdit_Code.Focus();
		}
		Cursor = System.Windows.Forms.Cursors.Default;

		var receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
		var receivableManagerDR = receivableService.GetReceivableManagerDR();
		// The balance column is removed when the user lacks the role. The Contains check by name
		// prevents a second removal on later searches, since a removed column stays gone for the
		// life of the form.
		if ( ! ClientApplicationManager.Instance.DoesUserContainSecurityRole(receivableManagerDR.ViewAccountBalanceInSummarySecurityRole) && dataGridViewBase1.Columns.Contains("ColumnBalance") )
			dataGridViewBase1.Columns.Remove(ColumnBalance);
	}
	/// <summary>
	/// In lookup mode, wraps the highlighted row and hands it to AcceptHandler. It returns true on
	/// success, or false with the exception message in the status strip. Outside lookup mode, it
	/// opens the editor and returns false.
	/// </summary>
	public override bool HandleAccept()
	{
		if ( InLookup )
		{
			try
			{
				if (AcceptHandler != null )
				{
					DataRow browseRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
					ReceivableAccountDR dr = new ReceivableAccountDR(browseRow);
					AcceptHandler(dr);
				}
			}
			catch ( Exception ex )
			{ 
				StatusStripText = ex.Message;
				return false;
			}
			return true;
		}
		
		HandleEdit();
		
		return false;
	}
	/// <summary>
	/// Resets only code, keywords, staff and branch, and turns Active on before searching again.
	/// The other switches and lookups keep their current values.
	/// </summary>
	public override void HandleClear()
	{
		// Active
		switchEdit_Active.Checked = true;

		upperCaseEdit_Code.Text="";
		generalTextEdit_Keywords.Text="";
		
		staffLookup1.IntValue = 0;

		branchLookUp1.IntValue = 0;

		HandleSearch();
	}
	public override void HandleSearch()
	{
		LoadDataSetAndAssignToGrid();
	}
	public override void HandleViewSummary()
	{
		try
		{
			// Any failure, such as no highlighted row, lands in the catch and shows its message
			// instead of the summary.
			DataRow browseRow = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
			AccountDR selectedDR = new AccountDR(browseRow);
			int accountOid = selectedDR.Oid;

			var rs = ClientApplicationManager.Instance.Factory.GetReceivableService();
			var html = rs.GetReceivableAccountSummaryHtml(accountOid);

			var f = new BaseDisplayHtmlForm();
			f.Text = "Receivable Account Summary";
			f.Initialise(html);
			f.StartPosition = FormStartPosition.CenterScreen;
			f.Size = new System.Drawing.Size(800, 600);
			f.ShowDialog();
		}
		catch ( Exception ex )
		{
			StatusStripText = ex.Message;
		}
	}
	/// <summary>
	/// Re-runs the base query for one Oid and copies the result into browseRow, but only when
	/// exactly one row comes back. Otherwise the row keeps its current values, and either way it is
	/// scrolled into view.
	/// </summary>
	private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
	{
		string sql = GetBaseSelectSql(0);
		sql += " WHERE Account.Oid=" + oid + " ";

		var bm = ClientApplicationManager.Instance.Factory.GetCommonService();
		var ds = bm.GetDataSetFromSql(sql);
		if ( ds != null )
		{
			setNonDBFieldsInDataSet(ds);
			if ( ds.Tables[0].Rows.Count == 1 )
			{
				DataRow fromRow = ds.Tables[0].Rows[0];
				VeldazoDR.CopyFromOneRowToAnotherRow(fromRow, browseRow);
			}
		}
		DataGridViewBase.SetRowVisibleInDataGridView(dataGridViewBase1, browseRow);
	}


	/// <summary>
	/// For each row, casts the numeric Source to enumSource and passes the enum name through
	/// ExplodePascalCaseString to get the display text. It must run on every data set the base
	/// query returns.
	/// </summary>
	private DataTable setNonDBFieldsInDataSet(DataSet ds)
	{
		DataTable dt = ds.Tables[0];

		foreach (DataRow dr in dt.Rows)
		{
			dr["SourceString"] = HelperString.ExplodePascalCaseString( ((enumSource)HelperObject.ObjectToInt(dr["Source"])).ToString() );
		}
		return dt;
	}

	/// <summary>
	/// Runs when the add editor accepts, and returns early if this window has since been disposed.
	/// Into an empty grid it binds a fresh one-row table. Into a populated one it appends a row and
	/// fills it from the database.
	/// </summary>
	private void AddCompleteCallback(object callBackObject)
	{
		try
		{
			if ( this.IsDisposed ) return;

			var ds = callBackObject as DataSet;
			if (ds == null) return;

			var ClientDR = new ReceivableAccountDR(ds.Tables[0].Rows[0]);

			var dt = dataGridViewBase1.DataSource as DataTable;
			if ( dt == null ) 			
			{
				// Data grid view is empty, show the new record
				string sql = GetBaseSelectSql(0);
				sql += " WHERE Account.Oid = " + ClientDR.Oid;
				var bm = ClientApplicationManager.Instance.Factory.GetCommonService();
				var ds2 = bm.GetDataSetFromSql(sql);
				setNonDBFieldsInDataSet(ds2);
				dataGridViewBase1.DataSource = ds2.Tables[0];
				DataTable = ds2.Tables[0];
			}
			else
			{
				// The row is added and given its Oid first, so it keeps its key even if the
				// refresh query finds no matching row.
				var browseRow = dt.NewRow();
				dt.Rows.Add(browseRow);
				browseRow["Oid"] = ClientDR.Oid;
				UpdateRowFromSelectQuery(ClientDR.Oid, browseRow);
			}
		}
		catch ( Exception ex )
		{ 
			StatusStripText = ex.Message;
		}
	}
	public override void HandleAdd()
	{
		try
		{
			var rs = ClientApplicationManager.Instance.Factory.GetReceivableService();
			var ds = rs.GetNewReceivableAccountDataSet();

			var f = new ReceivableAccountEdit();
			f.MdiParent = MdiParent;
			f.DataSet = ds;
			f.AcceptHandler = new Callback(AddCompleteCallback);
			f.Show();
		}
		catch ( Exception ex ) 
		{
			StatusStripText = ex.Message;
		}
	}

	/// <summary>
	/// Wraps the highlighted grid row for HandleEdit and HandleDelete.
	/// </summary>
	private ReceivableAccountDR GetFromCurrentRow()
	{
		DataRow browseRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
		return new ReceivableAccountDR(browseRow);
	}

	/// <summary>
	/// Finds the saved account in DataTable by a linear scan on Oid and refreshes only the first
	/// match. If the account isn't in the current results, nothing changes.
	/// </summary>
	private void EditCompleteCallback(object callbackObject)
	{
		if ( this.IsDisposed ) return;

		try
		{
			DataSet ds = callbackObject as DataSet;
			if ( ds != null && ds.Tables[0].Rows.Count > 0 )
			{
				// The cast requires the Oid column to hold a boxed int.
				var oid = (int) ds.Tables[0].Rows[0]["Oid"];

				foreach ( DataRow srcRow in DataTable.Rows )
				{
					var FromDR = new ReceivableAccountDR(srcRow);

					if ( FromDR.Oid == oid ) 
					{
						UpdateRowFromSelectQuery(oid, srcRow);
						break;
					}
				}
			}
		}
		catch ( Exception ex )
		{ 
			StatusStripText = ex.Message;
		}
	}
	public override void HandleEdit()
	{
		try
		{
			var toDR = GetFromCurrentRow();
			if ( toDR == null ) throw new Exception("Highlighted record not found to edit");
			int accountOid = toDR.Oid;

			var rs = ClientApplicationManager.Instance.Factory.GetReceivableService();
			// This edit data set, unlike the new-account one from HandleAdd, is loaded for an
			// existing Oid.
			DataSet ds = rs.GetReceivableAccountDataSet(true, accountOid, false, true);
			
			var f = new ReceivableAccountEdit();
			f.MdiParent = MdiParent;
			f.DataSet = ds;
			// The editor's accept callback refreshes the edited row in place.
			f.MaximiseHeight = true;
			f.AcceptHandler = new Callback(EditCompleteCallback);
			f.Show();
		}
		catch ( Exception ex )
		{
			StatusStripText = ex.Message;
		}
	}
	/// <summary>
	/// The server deletion runs first, so if the service throws, the grid row stays and the message
	/// appears in the status strip.
	/// </summary>
	public override void HandleDelete()
	{
		try
		{
			var toDR = GetFromCurrentRow();
			if ( toDR == null ) throw new Exception("Highlighted record not found to delete");
			int accountOid = toDR.Oid;

			var rs = ClientApplicationManager.Instance.Factory.GetReceivableService();
			rs.DeleteReceivableAccount(accountOid);

			DataTable.Rows.Remove(toDR.Row);
		}
		catch ( Exception ex )
		{
			StatusStripText = ex.Message;
		}
	}

	private void ReceivableAccountBrowse_Load(object sender, EventArgs e)
	{
		SetDefaultControlDetails(dataGridViewBase1);
	}

	/// <summary>
	/// Moves the code text into the keywords box, which turns a prefix code search into a word
	/// search across codes and descriptions, then searches again.
	/// </summary>
	private void button_TryKeywords_Click(object sender, EventArgs e)
	{
		if (!String.IsNullOrEmpty(upperCaseEdit_Code.Text))
		{
			generalTextEdit_Keywords.Text = upperCaseEdit_Code.Text;
			upperCaseEdit_Code.Text = "";
		}
		HandleSearch();
	}

	/// <summary>
	/// Disposes the designer container before the base form's own cleanup.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Grid columns bind by DataPropertyName to the aliases in GetBaseSelectSql, so renaming an
	/// alias there needs the matching column changed here. The Search, Clear, Accept and Cancel
	/// buttons are only repositioned here, not created.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceivableAccountBrowse));
		System.Windows.Forms.DataGridViewCellStyle balanceCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle openedCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		this.label4 = new System.Windows.Forms.Label();
		this.label5 = new System.Windows.Forms.Label();
		this.label3 = new System.Windows.Forms.Label();
		this.label1 = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		this.switchEdit_Balance = new SwitchEdit();
		this.switchEdit_Active = new SwitchEdit();
		this.button_TryKeywords = new Button();
		this.upperCaseEdit_Code = new UpperCaseEdit();
		this.generalTextEdit_Keywords = new GeneralTextEdit();
		this.staffLookup1 = new StaffLookup();
		this.branchLookUp1 = new BranchLookUp();
		this.integerEdit1 = new IntegerEdit();
		this.dataGridViewBase1 = new DataGridViewBase();
		this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.ColumnBalance = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.Column12 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
		this.switchEdit_NoMarginCheck = new SwitchEdit();
		this.switchEdit_StoppedAccounts = new SwitchEdit();
		this.label6 = new System.Windows.Forms.Label();
		this.receivableContractGroupLookUp = new ReceivableContractGroupLookUp();
		this.switchEdit_Inactive = new SwitchEdit();
		this.switchEdit_NoBalance = new SwitchEdit();
		this.switchEdit_InvoicesOnHold = new SwitchEdit();
		this.label7 = new System.Windows.Forms.Label();
		this.receivableAccountTypeLookUp1 = new ReceivableAccountTypeLookUp();
		this.label8 = new System.Windows.Forms.Label();
		this.companyLookUp1 = new CompanyLookUp();
		this.switchEdit_AlsoShowMainCompany = new SwitchEdit();
		((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
		this.SuspendLayout();
		// 
		// button_Search
		// 
		this.button_Search.BackColor = System.Drawing.Color.White;
		this.button_Search.ForeColor = System.Drawing.Color.Black;
		this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
		this.button_Search.Location = new System.Drawing.Point(359, 525);
		this.button_Search.TabIndex = 100;
		this.button_Search.UseVisualStyleBackColor = false;
		// 
		// button_Clear
		// 
		this.button_Clear.BackColor = System.Drawing.Color.White;
		this.button_Clear.ForeColor = System.Drawing.Color.Black;
		this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
		this.button_Clear.Location = new System.Drawing.Point(469, 525);
		this.button_Clear.TabIndex = 101;
		this.button_Clear.UseVisualStyleBackColor = false;
		// 
		// button_Cancel
		// 
		this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
		this.button_Cancel.Location = new System.Drawing.Point(689, 525);
		this.button_Cancel.TabIndex = 103;
		// 
		// button_Accept
		// 
		this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
		this.button_Accept.Location = new System.Drawing.Point(579, 525);
		this.button_Accept.TabIndex = 102;
		// 
		// label4
		// 
		this.label4.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.label4.Location = new System.Drawing.Point(259, 432);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(233, 20);
		this.label4.TabIndex = 10;
		this.label4.Text = "Branch";
		this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
		// 
		// label5
		// 
		this.label5.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.label5.Location = new System.Drawing.Point(509, 371);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(179, 20);
		this.label5.TabIndex = 14;
		this.label5.Text = "Staff";
		this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
		// 
		// label3
		// 
		this.label3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.label3.Location = new System.Drawing.Point(509, 411);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(119, 20);
		this.label3.TabIndex = 16;
		this.label3.Text = "Top Number";
		this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
		// 
		// label1
		// 
		this.label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.label1.Location = new System.Drawing.Point(12, 371);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(128, 20);
		this.label1.TabIndex = 1;
		this.label1.Text = "Code";
		this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
		// 
		// label2
		// 
		this.label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.label2.Location = new System.Drawing.Point(12, 411);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(233, 20);
		this.label2.TabIndex = 4;
		this.label2.Text = "Keywords";
		this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
		// 
		// switchEdit_Balance
		// 
		this.switchEdit_Balance.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.switchEdit_Balance.Location = new System.Drawing.Point(689, 374);
		this.switchEdit_Balance.Name = "switchEdit_Balance";
		this.switchEdit_Balance.Size = new System.Drawing.Size(100, 20);
		this.switchEdit_Balance.TabIndex = 18;
		this.switchEdit_Balance.Text = "Balance Only";
		this.switchEdit_Balance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.switchEdit_Balance.UseVisualStyleBackColor = true;
		// 
		// switchEdit_Active
		// 
		this.switchEdit_Active.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.switchEdit_Active.Location = new System.Drawing.Point(689, 394);
		this.switchEdit_Active.Name = "switchEdit_Active";
		this.switchEdit_Active.Size = new System.Drawing.Size(100, 20);
		this.switchEdit_Active.TabIndex = 19;
		this.switchEdit_Active.Text = "Active";
		this.switchEdit_Active.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.switchEdit_Active.UseVisualStyleBackColor = true;
		// 
		// button_TryKeywords
		// 
		this.button_TryKeywords.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.button_TryKeywords.Location = new System.Drawing.Point(149, 388);
		this.button_TryKeywords.Name = "button_TryKeywords";
		this.button_TryKeywords.Size = new System.Drawing.Size(96, 23);
		this.button_TryKeywords.TabIndex = 3;
		this.button_TryKeywords.Text = "&Try Keywords";
		this.button_TryKeywords.UseVisualStyleBackColor = true;
		this.button_TryKeywords.Click += new System.EventHandler(this.button_TryKeywords_Click);
		// 
		// upperCaseEdit_Code
		// 
		this.upperCaseEdit_Code.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
		this.upperCaseEdit_Code.Location = new System.Drawing.Point(12, 391);
		this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
		this.upperCaseEdit_Code.Size = new System.Drawing.Size(128, 20);
		this.upperCaseEdit_Code.TabIndex = 2;
		// 
		// generalTextEdit_Keywords
		// 
		this.generalTextEdit_Keywords.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.generalTextEdit_Keywords.Location = new System.Drawing.Point(12, 431);
		this.generalTextEdit_Keywords.Name = "generalTextEdit_Keywords";
		this.generalTextEdit_Keywords.Size = new System.Drawing.Size(233, 20);
		this.generalTextEdit_Keywords.TabIndex = 5;
		// 
		// staffLookup1
		// 
		this.staffLookup1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.staffLookup1.IntValue = 0;
		this.staffLookup1.Location = new System.Drawing.Point(509, 391);
		this.staffLookup1.Name = "staffLookup1";
		this.staffLookup1.ReadOnly = false;
		this.staffLookup1.Size = new System.Drawing.Size(179, 20);
		this.staffLookup1.TabIndex = 15;
		this.staffLookup1.Value = 0;
		// 
		// branchLookUp1
		// 
		this.branchLookUp1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.branchLookUp1.IntValue = 0;
		this.branchLookUp1.Location = new System.Drawing.Point(259, 452);
		this.branchLookUp1.Name = "branchLookUp1";
		this.branchLookUp1.ReadOnly = false;
		this.branchLookUp1.Size = new System.Drawing.Size(233, 20);
		this.branchLookUp1.TabIndex = 11;
		this.branchLookUp1.Value = 0;
		// 
		// integerEdit1
		// 
		this.integerEdit1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.integerEdit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
		this.integerEdit1.Location = new System.Drawing.Point(509, 431);
		this.integerEdit1.Name = "integerEdit1";
		this.integerEdit1.Size = new System.Drawing.Size(119, 20);
		this.integerEdit1.TabIndex = 17;
		// 
		// dataGridViewBase1
		// 
		this.dataGridViewBase1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Column1,
			this.Column2,
			this.Column3,
			this.ColumnBalance,
			this.Column5,
			this.Column6,
			this.Column7,
			this.Column8,
			this.Column9,
			this.Column10,
			this.Column11,
			this.Column12});
		this.dataGridViewBase1.Location = new System.Drawing.Point(0, 0);
		this.dataGridViewBase1.Name = "dataGridViewBase1";
		this.dataGridViewBase1.Size = new System.Drawing.Size(792, 366);
		this.dataGridViewBase1.TabIndex = 0;
		// 
		// Column1
		// 
		this.Column1.DataPropertyName = "Code";
		this.Column1.HeaderText = "Code";
		this.Column1.Name = "Column1";
		this.Column1.Width = 80;
		// 
		// Column2
		// 
		this.Column2.DataPropertyName = "AccountDescription";
		this.Column2.FillWeight = 500F;
		this.Column2.HeaderText = "Account Description";
		this.Column2.Name = "Column2";
		// 
		// Column3
		// 
		this.Column3.DataPropertyName = "BranchCode";
		this.Column3.HeaderText = "Branch";
		this.Column3.Name = "Column3";
		this.Column3.Width = 80;
		// 
		// ColumnBalance
		// 
		this.ColumnBalance.DataPropertyName = "Balance";
		balanceCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		balanceCellStyle.Format = "n2";
		this.ColumnBalance.DefaultCellStyle = balanceCellStyle;
		this.ColumnBalance.HeaderText = "Balance";
		this.ColumnBalance.Name = "ColumnBalance";
		// 
		// Column5
		// 
		this.Column5.DataPropertyName = "InternalNotes";
		this.Column5.FillWeight = 200F;
		this.Column5.HeaderText = "Internal Notes";
		this.Column5.Name = "Column5";
		// 
		// Column6
		// 
		this.Column6.DataPropertyName = "OpenedDate";
		openedCellStyle.Format = "dd-MMM-yy";
		this.Column6.DefaultCellStyle = openedCellStyle;
		this.Column6.HeaderText = "Opened";
		this.Column6.Name = "Column6";
		// 
		// Column7
		// 
		this.Column7.DataPropertyName = "CompanyCode";
		this.Column7.HeaderText = "Company";
		this.Column7.Name = "Column7";
		this.Column7.Width = 80;
		// 
		// Column8
		// 
		this.Column8.DataPropertyName = "CurrencyCode";
		this.Column8.HeaderText = "Currency";
		this.Column8.Name = "Column8";
		this.Column8.Width = 80;
		// 
		// Column9
		// 
		this.Column9.DataPropertyName = "RegionCode";
		this.Column9.HeaderText = "Region";
		this.Column9.Name = "Column9";
		this.Column9.Width = 80;
		// 
		// Column10
		// 
		this.Column10.DataPropertyName = "SourceString";
		this.Column10.HeaderText = "Source";
		this.Column10.Name = "Column10";
		this.Column10.Width = 80;
		// 
		// Column11
		// 
		this.Column11.DataPropertyName = "StaffCode";
		this.Column11.HeaderText = "Staff";
		this.Column11.Name = "Column11";
		this.Column11.Width = 80;
		// 
		// Column12
		// 
		this.Column12.DataPropertyName = "Active";
		this.Column12.HeaderText = "Active";
		this.Column12.Name = "Column12";
		this.Column12.Resizable = System.Windows.Forms.DataGridViewTriState.True;
		this.Column12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
		this.Column12.Width = 60;
		// 
		// switchEdit_NoMarginCheck
		// 
		this.switchEdit_NoMarginCheck.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.switchEdit_NoMarginCheck.Location = new System.Drawing.Point(657, 414);
		this.switchEdit_NoMarginCheck.Name = "switchEdit_NoMarginCheck";
		this.switchEdit_NoMarginCheck.Size = new System.Drawing.Size(132, 20);
		this.switchEdit_NoMarginCheck.TabIndex = 20;
		this.switchEdit_NoMarginCheck.Text = "No Margin Check";
		this.switchEdit_NoMarginCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.switchEdit_NoMarginCheck.UseVisualStyleBackColor = true;
		// 
		// switchEdit_StoppedAccounts
		// 
		this.switchEdit_StoppedAccounts.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.switchEdit_StoppedAccounts.Location = new System.Drawing.Point(657, 434);
		this.switchEdit_StoppedAccounts.Name = "switchEdit_StoppedAccounts";
		this.switchEdit_StoppedAccounts.Size = new System.Drawing.Size(132, 20);
		this.switchEdit_StoppedAccounts.TabIndex = 21;
		this.switchEdit_StoppedAccounts.Text = "Stopped Accounts";
		this.switchEdit_StoppedAccounts.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.switchEdit_StoppedAccounts.UseVisualStyleBackColor = true;
		// 
		// label6
		// 
		this.label6.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.label6.Location = new System.Drawing.Point(12, 454);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(84, 20);
		this.label6.TabIndex = 6;
		this.label6.Text = "Discount Group";
		this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
		// 
		// receivableContractGroupLookUp
		// 
		this.receivableContractGroupLookUp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.receivableContractGroupLookUp.IntValue = 0;
		this.receivableContractGroupLookUp.Location = new System.Drawing.Point(12, 477);
		this.receivableContractGroupLookUp.Name = "receivableContractGroupLookUp";
		this.receivableContractGroupLookUp.ReadOnly = false;
		this.receivableContractGroupLookUp.Size = new System.Drawing.Size(233, 20);
		this.receivableContractGroupLookUp.TabIndex = 7;
		this.receivableContractGroupLookUp.Value = 0;
		// 
		// switchEdit_Inactive
		// 
		this.switchEdit_Inactive.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.switchEdit_Inactive.Location = new System.Drawing.Point(657, 455);
		this.switchEdit_Inactive.Name = "switchEdit_Inactive";
		this.switchEdit_Inactive.Size = new System.Drawing.Size(132, 20);
		this.switchEdit_Inactive.TabIndex = 22;
		this.switchEdit_Inactive.Text = "Inactive";
		this.switchEdit_Inactive.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.switchEdit_Inactive.UseVisualStyleBackColor = true;
		// 
		// switchEdit_NoBalance
		// 
		this.switchEdit_NoBalance.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.switchEdit_NoBalance.Location = new System.Drawing.Point(657, 477);
		this.switchEdit_NoBalance.Name = "switchEdit_NoBalance";
		this.switchEdit_NoBalance.Size = new System.Drawing.Size(132, 20);
		this.switchEdit_NoBalance.TabIndex = 24;
		this.switchEdit_NoBalance.Text = "No Balance";
		this.switchEdit_NoBalance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.switchEdit_NoBalance.UseVisualStyleBackColor = true;
		// 
		// switchEdit_InvoicesOnHold
		// 
		this.switchEdit_InvoicesOnHold.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.switchEdit_InvoicesOnHold.Location = new System.Drawing.Point(579, 477);
		this.switchEdit_InvoicesOnHold.Name = "switchEdit_InvoicesOnHold";
		this.switchEdit_InvoicesOnHold.Size = new System.Drawing.Size(112, 20);
		this.switchEdit_InvoicesOnHold.TabIndex = 23;
		this.switchEdit_InvoicesOnHold.Text = "Invoices On Hold";
		this.switchEdit_InvoicesOnHold.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.switchEdit_InvoicesOnHold.UseVisualStyleBackColor = true;
		// 
		// label7
		// 
		this.label7.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.label7.Location = new System.Drawing.Point(259, 472);
		this.label7.Name = "label7";
		this.label7.Size = new System.Drawing.Size(233, 20);
		this.label7.TabIndex = 12;
		this.label7.Text = "Account Type";
		this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
		// 
		// receivableAccountTypeLookUp1
		// 
		this.receivableAccountTypeLookUp1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.receivableAccountTypeLookUp1.IntValue = 0;
		this.receivableAccountTypeLookUp1.Location = new System.Drawing.Point(259, 492);
		this.receivableAccountTypeLookUp1.Name = "receivableAccountTypeLookUp1";
		this.receivableAccountTypeLookUp1.ReadOnly = false;
		this.receivableAccountTypeLookUp1.Size = new System.Drawing.Size(233, 20);
		this.receivableAccountTypeLookUp1.TabIndex = 13;
		this.receivableAccountTypeLookUp1.Value = 0;
		// 
		// label8
		// 
		this.label8.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.label8.Location = new System.Drawing.Point(259, 372);
		this.label8.Name = "label8";
		this.label8.Size = new System.Drawing.Size(233, 20);
		this.label8.TabIndex = 8;
		this.label8.Text = "Company";
		this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
		// 
		// companyLookUp1
		// 
		this.companyLookUp1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.companyLookUp1.IntValue = 0;
		this.companyLookUp1.Location = new System.Drawing.Point(259, 392);
		this.companyLookUp1.Name = "companyLookUp1";
		this.companyLookUp1.ReadOnly = false;
		this.companyLookUp1.Size = new System.Drawing.Size(233, 20);
		this.companyLookUp1.TabIndex = 9;
		this.companyLookUp1.Value = 0;
		// 
		// switchEdit_AlsoShowMainCompany
		// 
		this.switchEdit_AlsoShowMainCompany.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.switchEdit_AlsoShowMainCompany.Location = new System.Drawing.Point(259, 412);
		this.switchEdit_AlsoShowMainCompany.Name = "switchEdit_AlsoShowMainCompany";
		this.switchEdit_AlsoShowMainCompany.Size = new System.Drawing.Size(233, 20);
		this.switchEdit_AlsoShowMainCompany.TabIndex = 10;
		this.switchEdit_AlsoShowMainCompany.Text = "Also Show Main/Primary Company";
		this.switchEdit_AlsoShowMainCompany.UseVisualStyleBackColor = true;
		// 
		// ReceivableAccountBrowse
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(792, 573);
		this.Controls.Add(this.switchEdit_AlsoShowMainCompany);
		this.Controls.Add(this.companyLookUp1);
		this.Controls.Add(this.label8);
		this.Controls.Add(this.receivableAccountTypeLookUp1);
		this.Controls.Add(this.label7);
		this.Controls.Add(this.switchEdit_InvoicesOnHold);
		this.Controls.Add(this.switchEdit_NoBalance);
		this.Controls.Add(this.switchEdit_Inactive);
		this.Controls.Add(this.receivableContractGroupLookUp);
		this.Controls.Add(this.label6);
		this.Controls.Add(this.switchEdit_StoppedAccounts);
		this.Controls.Add(this.switchEdit_NoMarginCheck);
		this.Controls.Add(this.dataGridViewBase1);
		this.Controls.Add(this.integerEdit1);
		this.Controls.Add(this.branchLookUp1);
		this.Controls.Add(this.staffLookup1);
		this.Controls.Add(this.generalTextEdit_Keywords);
		this.Controls.Add(this.upperCaseEdit_Code);
		this.Controls.Add(this.button_TryKeywords);
		this.Controls.Add(this.switchEdit_Active);
		this.Controls.Add(this.switchEdit_Balance);
		this.Controls.Add(this.label4);
		this.Controls.Add(this.label5);
		this.Controls.Add(this.label3);
		this.Controls.Add(this.label1);
		this.Controls.Add(this.label2);
		this.Name = "ReceivableAccountBrowse";
		this.Text = "Receivable Account Browse";
		this.Load += new System.EventHandler(this.ReceivableAccountBrowse_Load);
		this.Controls.SetChildIndex(this.button_Accept, 0);
		this.Controls.SetChildIndex(this.button_Cancel, 0);
		this.Controls.SetChildIndex(this.button_Search, 0);
		this.Controls.SetChildIndex(this.button_Clear, 0);
		this.Controls.SetChildIndex(this.label2, 0);
		this.Controls.SetChildIndex(this.label1, 0);
		this.Controls.SetChildIndex(this.label3, 0);
		this.Controls.SetChildIndex(this.label5, 0);
		this.Controls.SetChildIndex(this.label4, 0);
		this.Controls.SetChildIndex(this.switchEdit_Balance, 0);
		this.Controls.SetChildIndex(this.switchEdit_Active, 0);
		this.Controls.SetChildIndex(this.button_TryKeywords, 0);
		this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
		this.Controls.SetChildIndex(this.generalTextEdit_Keywords, 0);
		this.Controls.SetChildIndex(this.staffLookup1, 0);
		this.Controls.SetChildIndex(this.branchLookUp1, 0);
		this.Controls.SetChildIndex(this.integerEdit1, 0);
		this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
		this.Controls.SetChildIndex(this.switchEdit_NoMarginCheck, 0);
		this.Controls.SetChildIndex(this.switchEdit_StoppedAccounts, 0);
		this.Controls.SetChildIndex(this.label6, 0);
		this.Controls.SetChildIndex(this.receivableContractGroupLookUp, 0);
		this.Controls.SetChildIndex(this.switchEdit_Inactive, 0);
		this.Controls.SetChildIndex(this.switchEdit_NoBalance, 0);
		this.Controls.SetChildIndex(this.switchEdit_InvoicesOnHold, 0);
		this.Controls.SetChildIndex(this.label7, 0);
		this.Controls.SetChildIndex(this.receivableAccountTypeLookUp1, 0);
		this.Controls.SetChildIndex(this.label8, 0);
		this.Controls.SetChildIndex(this.companyLookUp1, 0);
		this.Controls.SetChildIndex(this.switchEdit_AlsoShowMainCompany, 0);
		((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

}
}
