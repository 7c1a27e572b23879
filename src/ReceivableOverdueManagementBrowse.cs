/*
 * A Windows Forms browse screen that lists receivable accounts with a positive balance, filtered
 * by staff, branch, overdue aging band, managed state, credit-limit excess and next action date. A
 * search builds a WHERE clause from the filter controls, appends it to the shared SELECT from
 * GetBaseSelectSql, runs it through the common service and binds the first result table to the
 * grid. The DataTable field keeps that table so later edits can refresh a single row. Accept opens
 * the account edit form for the highlighted row, and its accept callback re-queries that one
 * account to overwrite the matching grid row in place.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;



namespace Veldazo
{
public class ReceivableOverdueManagementBrowse : Veldazo.BaseBrowseForm
{
    /// <summary>
    /// Holds the table currently bound to the grid. EditCompleteCallback scans its rows by Oid, so
    /// it must have been set by a search before an edit completes.
    /// </summary>
    System.Data.DataTable DataTable;
    private System.ComponentModel.IContainer components;

    public Veldazo.SwitchEdit switchEdit_ManagedAccount;
    private Veldazo.DataGridViewBase dataGridViewBase1;
    private Veldazo.BranchLookUp branchLookUp1;
    private Veldazo.StaffLookup staffLookup1;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label5;
    private BaseCombo baseCombo_OverdueSelection;
    private System.Windows.Forms.Label label1;
    public Veldazo.SwitchEdit switchEdit_NotManagedAccounts;
    private System.Windows.Forms.Label label2;
    private Veldazo.DateEdit dateEdit1;
    public Veldazo.SwitchEdit switchEdit_ExceedCreditLimit;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column16;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column18;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column17;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column19;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnBalance;

    public ReceivableOverdueManagementBrowse()
    {
        InitializeComponent();

        // Fills the combo from enumAccountOverdueSelection with None selected, so a fresh screen
        // applies no aging filter until the user picks one.
        baseCombo_OverdueSelection.InitialiseComboUsingEnum(typeof(enumAccountOverdueSelection),enumAccountOverdueSelection.None);

        // Applies the shared money style to the amount columns. Several of these columns (Month 4
        // to Month 6, Unallocated, Credit Limit, Last Payment amount) get no format in the
        // designer. ColumnBalance is not in this list and keeps its designer "n2" style.
        Column7.DefaultCellStyle = MoneyEdit.GetDataGridViewCellStyle;
        Column8.DefaultCellStyle = MoneyEdit.GetDataGridViewCellStyle;
        Column9.DefaultCellStyle = MoneyEdit.GetDataGridViewCellStyle;
        Column10.DefaultCellStyle = MoneyEdit.GetDataGridViewCellStyle;
        Column11.DefaultCellStyle = MoneyEdit.GetDataGridViewCellStyle;
        Column12.DefaultCellStyle = MoneyEdit.GetDataGridViewCellStyle;
        Column13.DefaultCellStyle = MoneyEdit.GetDataGridViewCellStyle;
        Column14.DefaultCellStyle = MoneyEdit.GetDataGridViewCellStyle;
        Column15.DefaultCellStyle = MoneyEdit.GetDataGridViewCellStyle;
        Column17.DefaultCellStyle = MoneyEdit.GetDataGridViewCellStyle;
		Column19.DefaultCellStyle = MoneyEdit.GetDataGridViewCellStyle;

        // The service calls run only at run time, so the form designer can build the screen
        // without a client application.
        if (!DesignMode)
        {
            //check this user has permission to access the screen
            ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
            ReceivableManagerDR oDR = receivableService.GetReceivableManagerDR();
            ClientApplicationManager.Instance.CheckUserContainsSecurityRole(oDR.OverdueManagementSecurityRole);
        }
    }

    /// <summary>
    /// Returns SELECT plus FROM/JOIN text with no WHERE or ORDER BY, so callers append their own. A
    /// topNumber of 0 adds no TOP clause; for example 50 yields "SELECT  TOP 50  Account.Oid, ...".
    /// </summary>
    private string GetBaseSelectSql(int topNumber)
    {

        // With this setting off, SQL Server treats NULL as an empty string in + concatenation.
        // AccountDescription therefore still shows the account description when the entity
        // description is NULL.
        string sqlSelect = "SET CONCAT_NULL_YIELDS_NULL OFF ; SELECT ";

        if (topNumber != 0)
        {
            sqlSelect = sqlSelect + " TOP " + topNumber + " ";
        }
        sqlSelect = sqlSelect + " Account.Oid, ";
        sqlSelect = sqlSelect + " Account.Code as Code, ";
        sqlSelect = sqlSelect + " Entity.Description + '  ' + Account.Description AS AccountDescription, ";
        sqlSelect = sqlSelect + " Branch.Code as BranchCode, ";
        sqlSelect = sqlSelect + " Account.Balance, ";
        sqlSelect = sqlSelect + " Account.OpenedDate, ";
        sqlSelect = sqlSelect + " Staff.Code as StaffCode, ";
        sqlSelect = sqlSelect + " Account.MonthThis, ";
        sqlSelect = sqlSelect + " Account.Month1, ";
        sqlSelect = sqlSelect + " Account.Month2, ";
        sqlSelect = sqlSelect + " Account.Month3, ";
        sqlSelect = sqlSelect + " Account.Month4, ";
        sqlSelect = sqlSelect + " Account.Month5, ";
        sqlSelect = sqlSelect + " Account.Month6, ";
        sqlSelect = sqlSelect + " Account.Unallocated, ";
        sqlSelect = sqlSelect + " Account.OverdueNextActionDate, ";
        sqlSelect = sqlSelect + " Account.OverdueNotes, ";
        sqlSelect = sqlSelect + " Account.LastSettlorTransactionAmount, ";
        sqlSelect = sqlSelect + " Account.LastSettlorTransactionDate, ";
        sqlSelect = sqlSelect + " Account.CreditLimit, ";
        // The AS aliases must match the grid columns' DataPropertyName values set in
        // InitializeComponent; renaming one side alone leaves that grid column empty.
        sqlSelect = sqlSelect + " OverdueCreditStaff.Code as OverdueCreditStaffCode ";

        sqlSelect = sqlSelect + " FROM ReceivableAccount ";
        sqlSelect = sqlSelect + " INNER JOIN Account on Account.Oid = ReceivableAccount.Oid ";
        sqlSelect = sqlSelect + " LEFT OUTER JOIN AccountType on AccountType.Oid = Account.AccountType ";
        sqlSelect = sqlSelect + " LEFT OUTER JOIN Entity on Entity.Oid = Account.MainEntity ";
        sqlSelect = sqlSelect + " LEFT OUTER JOIN Company on Company.Oid = Account.Company ";
        sqlSelect = sqlSelect + " LEFT OUTER JOIN Branch on Branch.Oid = Account.Branch ";
        sqlSelect = sqlSelect + " LEFT OUTER JOIN Department on Department.Oid = Account.Department ";
        sqlSelect = sqlSelect + " LEFT OUTER JOIN Currency on Currency.Oid = Account.Currency ";
        sqlSelect = sqlSelect + " LEFT OUTER JOIN Region on Region.Oid = Account.Region ";
        // Staff is joined twice under different aliases: once through the main entity, and once
        // for the account's overdue credit staff. The staff filter matches either of them.
        sqlSelect = sqlSelect + " LEFT OUTER JOIN Staff on Staff.Oid = Entity.Staff ";
        sqlSelect = sqlSelect + " LEFT OUTER JOIN Staff OverdueCreditStaff on OverdueCreditStaff.Oid = Account.OverdueCreditStaff ";


        return sqlSelect;
    }

    /// <summary>
    /// Each set filter ANDs one condition onto the WHERE clause. The query runs only when at least
    /// one filter is set; the positive-balance condition alone does not count, so with no filters
    /// the grid is cleared and nothing is queried.
    /// </summary>
    public void LoadDataSetAndAssignToGrid()
    {
        this.Cursor = Cursors.WaitCursor;

        DataTable = null;
        bool atLeastOneSearchOptionSet = false;
        string where = " WHERE Account.Balance > 0 ";

        // A staff value of 0 means no staff chosen. Otherwise an account matches when the staff is
        // either its entity staff or its overdue credit staff.
        if (staffLookup1.IntValue != 0)
        {
            atLeastOneSearchOptionSet = true;
            where = where + " AND ( Entity.Staff = " + staffLookup1.IntValue + " OR Account.OverdueCreditStaff = " + staffLookup1.IntValue + " ) ";
        }

        if (branchLookUp1.IntValue != 0)
        {
            atLeastOneSearchOptionSet = true;
            where = where + " AND  Account.Branch = " + branchLookUp1.IntValue;
        }

        // The cast assumes the combo holds enumAccountOverdueSelection values, as set in the
        // constructor.
        enumAccountOverdueSelection overdueSelection = (enumAccountOverdueSelection)baseCombo_OverdueSelection.SelectedValue;
        if (overdueSelection != enumAccountOverdueSelection.None)
        {

            // Aging buckets from Month2 onward, plus Unallocated, count as overdue here. For
            // example, Month2=100 with all later buckets 0 passes AllOverduePeriods and Only30Days
            // but fails OverdueAmountWorseThan30Days, whose sum starts at Month3.
            if (overdueSelection == enumAccountOverdueSelection.AllOverduePeriods)
            {
                atLeastOneSearchOptionSet = true;
                where = where + " AND (Account.Month2 + Account.Month3 + Account.Month4 + Account.Month5 + Account.Month6 + Account.Unallocated ) > 0 ";
            }

            if (overdueSelection == enumAccountOverdueSelection.OverdueAmountWorseThan90Days)
            {
                atLeastOneSearchOptionSet = true;
                where = where + " AND (Account.Month5 + Account.Month6 + Account.Unallocated ) > 0 ";
            }

            if (overdueSelection == enumAccountOverdueSelection.Only30Days)
            {
                atLeastOneSearchOptionSet = true;
                where = where + " AND Account.Month2 > 0 AND (Account.Month3 + Account.Month4 + Account.Month5 + Account.Month6 + Account.Unallocated ) <= 0 ";
            }

            if (overdueSelection == enumAccountOverdueSelection.OverdueAmountWorseThan60Days)
            {
                atLeastOneSearchOptionSet = true;
                where = where + " AND (Account.Month4 + Account.Month5 + Account.Month6 + Account.Unallocated ) > 0 ";
            }

            if (overdueSelection == enumAccountOverdueSelection.OverdueAmountWorseThan30Days)
            {
                atLeastOneSearchOptionSet = true;
                where = where + " AND ( Account.Month3 + Account.Month4 + Account.Month5 + Account.Month6 + Account.Unallocated ) > 0 ";
            }

        }

        // If both the managed and not-managed switches are checked, the two conditions contradict
        // each other and the search returns no rows.
        if (switchEdit_ManagedAccount.CheckState == CheckState.Checked)
        {
            atLeastOneSearchOptionSet = true;
            where = where + " AND ( OverdueNextActionDate is not null)";
        }

        if (switchEdit_NotManagedAccounts.CheckState == CheckState.Checked)
        {
            atLeastOneSearchOptionSet = true;
            where = where + " AND (OverdueNextActionDate is null )";
        }

        // Accounts with a CreditLimit of 0 are excluded. For example, Balance 500 with limit 0 is
        // skipped, while Balance 500 with limit 400 is listed.
        if (switchEdit_ExceedCreditLimit.CheckState == CheckState.Checked)
        {
            atLeastOneSearchOptionSet = true;
            where = where + " AND (Account.Balance > Account.CreditLimit and Account.CreditLimit > 0) ";
        }

        // DateTime.MinValue means no date was entered. Otherwise the date goes through
        // HelperDate.SqlSafe before being put into the SQL, listing accounts whose next action is
        // due on or before it.
        if (dateEdit1.DateTimeValue != DateTime.MinValue)
        {
            atLeastOneSearchOptionSet = true;
            where = where + " AND (OverdueNextActionDate <= " + HelperDate.SqlSafe(dateEdit1.DateTimeValue) + " )";
        }

        if (atLeastOneSearchOptionSet)
        {
            string sqlSelect = GetBaseSelectSql(0);
            sqlSelect = sqlSelect + where;
            sqlSelect = sqlSelect + " ORDER BY Account.Code ";

            CommonService oService = ClientApplicationManager.Instance.Factory.GetCommonService();
            System.Data.DataSet ds = oService.GetDataSetFromSql(sqlSelect);
            // A null dataset clears the grid and returns focus to the overdue selection, the same
            // as a search with no filters.
            if (ds != null)
            {
                setNonDBFieldsInDataSet(ds);
                DataTable = ds.Tables[0];
                dataGridViewBase1.DataSource = DataTable;
                StatusStripText = "Count: " + dataGridViewBase1.Rows.Count;
                dataGridViewBase1.Focus();
            }
            else
            {
                dataGridViewBase1.DataSource = null;
                baseCombo_OverdueSelection.Focus();
            }


        }
        else
        {
            dataGridViewBase1.DataSource = null;
            baseCombo_OverdueSelection.Focus();
        }


        Cursor = Cursors.Default;
        ReceivableService oReceivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
        ReceivableManagerDR dr = oReceivableService.GetReceivableManagerDR();
    }


    /// <summary>
    /// Accept opens the edit form for the highlighted row and returns false to the base form.
    /// </summary>
    public override bool HandleAccept()
    {
        HandleEdit();
        return false;
    }

    /// <summary>
    /// Resets only staff, branch, the managed switch and the overdue selection, then searches
    /// again. The not-managed switch, the credit-limit switch and the date keep their values, and
    /// the managed switch is set to Indeterminate, which is not treated as Checked by the search.
    /// </summary>
    public override void HandleClear()
    {
        staffLookup1.IntValue = 0;
        branchLookUp1.IntValue = 0;
        switchEdit_ManagedAccount.CheckState = CheckState.Indeterminate;
        baseCombo_OverdueSelection.SelectedValue = enumAccountOverdueSelection.None;
        HandleSearch();

    }


    public override void HandleSearch()
    {

        LoadDataSetAndAssignToGrid();
    }


    /// <summary>
    /// Re-runs the base query for one Oid and copies the result into the existing grid row only
    /// when exactly one row comes back. The row is scrolled into view in every case, even when
    /// nothing was copied.
    /// </summary>
    private void UpdateRowFromSelectQuery(int oid, System.Data.DataRow browseRow)
    {
        string sqlSelect = GetBaseSelectSql(0);
        sqlSelect = sqlSelect + " WHERE Account.Oid=" + oid + " ";

        CommonService oService = ClientApplicationManager.Instance.Factory.GetCommonService();
        System.Data.DataSet ds = oService.GetDataSetFromSql(sqlSelect);
        if (ds != null)
        {
            setNonDBFieldsInDataSet(ds);
            if (ds.Tables[0].Rows.Count == 1)
            {
                System.Data.DataRow dataRow = ds.Tables[0].Rows[0];
                Veldazo.VeldazoDR.CopyFromOneRowToAnotherRow(dataRow, browseRow);
            }
        }

        Veldazo.DataGridViewBase.SetRowVisibleInDataGridView(this.dataGridViewBase1, browseRow);

    }


    /// <summary>
    /// Returns the dataset's first table. Both query paths pass their dataset through here before
    /// using its rows.
    /// </summary>
    private System.Data.DataTable setNonDBFieldsInDataSet(System.Data.DataSet ds)
    {
        System.Data.DataTable DataTable = ds.Tables[0];
        foreach (System.Data.DataRow DataRow in DataTable.Rows)
        {
        }
        return DataTable;
    }


    /// <summary>
    /// Wraps the grid's highlighted DataRow in a ReceivableAccountDR, so the edit path can read its
    /// Oid.
    /// </summary>
    private ReceivableAccountDR GetFromCurrentRow()
    {
        System.Data.DataRow dataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
        return new ReceivableAccountDR(dataRow);
    }


    /// <summary>
    /// Runs when the edit form accepts. The disposed check stops the refresh if this browse was
    /// closed while the edit form stayed open.
    /// </summary>
    private void EditCompleteCallback(object callbackObject)
    {
        if (IsDisposed) return;
        try
        {
            System.Data.DataSet ds = callbackObject as DataSet;
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                // The edited account's Oid is read from the first row of the dataset passed back
                // by the edit form. The grid rows are then scanned linearly, and only the first
                // match is refreshed.
                int oid = (int)ds.Tables[0].Rows[0]["Oid"];
                foreach (DataRow browseRow in DataTable.Rows)
                {
                    ReceivableAccountDR receivableAccountDR = new ReceivableAccountDR(browseRow);
                    if (receivableAccountDR.Oid == oid)
                    {
                        UpdateRowFromSelectQuery(oid, browseRow);
                        break;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Any failure during the refresh is shown in the status strip rather than thrown back
            // into the edit form.
            StatusStripText = ex.Message;
        }
    }

    /// <summary>
    /// Loads the highlighted account's dataset and opens the edit form as a non-modal MDI child of
    /// this form's parent, with EditCompleteCallback wired so the grid row updates on accept.
    /// </summary>
    public override void HandleEdit()
    {
        try
        {
            ReceivableAccountDR oDR = GetFromCurrentRow();
            if (oDR == null) throw new Exception("Highlighted record not found to edit");
            int oid = oDR.Oid;
            ReceivableService oBrowseService = ClientApplicationManager.Instance.Factory.GetReceivableService();
            System.Data.DataSet ds = oBrowseService.GetReceivableAccountDataSet(true, oid, false, true);//just return the account needed plus the entity and contacts
            ReceivableAccountEdit editForm = new ReceivableAccountEdit();
            editForm.MdiParent = base.MdiParent;
            editForm.DataSet = ds;
            editForm.AcceptHandler = new Callback(this.EditCompleteCallback);
            editForm.Show();
            // The Communication tab is selected after Show, so the edit form opens on that tab.
            editForm.tabControl1.SelectedTab = editForm.tabPage_Communication;

        }
        catch (Exception ex)
        {
            StatusStripText = ex.Message;
        }
    }

    /// <summary>
    /// Applies the base form's default settings to the grid once the form has loaded.
    /// </summary>
    private void ReceivableOverdueManagementBrowse_Load(object sender, EventArgs e)
    {
       SetDefaultControlDetails(dataGridViewBase1);
    }



    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. The order in Columns.AddRange sets the grid's column order, and each
    /// DataPropertyName binds a column to a SQL alias from GetBaseSelectSql.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceivableOverdueManagementBrowse));
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
        this.switchEdit_ManagedAccount = new SwitchEdit();
        this.dataGridViewBase1 = new DataGridViewBase();
        this.branchLookUp1 = new BranchLookUp();
        this.staffLookup1 = new StaffLookup();
        this.label4 = new System.Windows.Forms.Label();
        this.label5 = new System.Windows.Forms.Label();
        this.baseCombo_OverdueSelection = new BaseCombo();
        this.label1 = new System.Windows.Forms.Label();
        this.switchEdit_NotManagedAccounts = new SwitchEdit();
        this.label2 = new System.Windows.Forms.Label();
        this.dateEdit1 = new DateEdit();
        this.switchEdit_ExceedCreditLimit = new SwitchEdit();
        this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.ColumnBalance = new System.Windows.Forms.DataGridViewTextBoxColumn();
        ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
        this.SuspendLayout();
        // 
        // button_Search
        // 
        this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
        this.button_Search.Location = new System.Drawing.Point(359, 525);
        // 
        // button_Clear
        // 
        this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
        this.button_Clear.Location = new System.Drawing.Point(469, 525);
        // 
        // button_Cancel
        // 
        this.button_Cancel.Location = new System.Drawing.Point(689, 525);
        // 
        // button_Accept
        // 
        this.button_Accept.Location = new System.Drawing.Point(579, 525);
        // 
        // switchEdit_ManagedAccount
        // 
        this.switchEdit_ManagedAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.switchEdit_ManagedAccount.Location = new System.Drawing.Point(525, 430);
        this.switchEdit_ManagedAccount.Name = "switchEdit_ManagedAccount";
        this.switchEdit_ManagedAccount.Size = new System.Drawing.Size(175, 20);
        this.switchEdit_ManagedAccount.TabIndex = 10;
        this.switchEdit_ManagedAccount.Text = "Managed Accounts";
        this.switchEdit_ManagedAccount.UseVisualStyleBackColor = true;
        // 
        // dataGridViewBase1
        // 
        this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
        this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column5,
            this.Column16,
            this.Column18,
            this.Column17,
            this.Column6,
            this.Column11,
            this.Column4,
            this.Column7,
            this.Column9,
            this.Column10,
            this.Column12,
            this.Column8,
            this.Column13,
            this.Column14,
            this.Column15,
            this.Column19,
            this.ColumnBalance});
        this.dataGridViewBase1.Location = new System.Drawing.Point(0, 3);
        this.dataGridViewBase1.Name = "dataGridViewBase1";
        this.dataGridViewBase1.Size = new System.Drawing.Size(792, 417);
        this.dataGridViewBase1.TabIndex = 1;
        // 
        // branchLookUp1
        // 
        this.branchLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.branchLookUp1.IntValue = 0;
        this.branchLookUp1.Location = new System.Drawing.Point(12, 447);
        this.branchLookUp1.Name = "branchLookUp1";
        this.branchLookUp1.ReadOnly = false;
        this.branchLookUp1.Size = new System.Drawing.Size(302, 20);
        this.branchLookUp1.TabIndex = 3;
        this.branchLookUp1.Value = 0;
        // 
        // staffLookup1
        // 
        this.staffLookup1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.staffLookup1.IntValue = 0;
        this.staffLookup1.Location = new System.Drawing.Point(12, 490);
        this.staffLookup1.Name = "staffLookup1";
        this.staffLookup1.ReadOnly = false;
        this.staffLookup1.Size = new System.Drawing.Size(302, 20);
        this.staffLookup1.TabIndex = 5;
        this.staffLookup1.Value = 0;
        // 
        // label4
        // 
        this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.label4.Location = new System.Drawing.Point(12, 427);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(302, 20);
        this.label4.TabIndex = 2;
        this.label4.Text = "Branch";
        this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // label5
        // 
        this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.label5.Location = new System.Drawing.Point(12, 470);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(302, 20);
        this.label5.TabIndex = 4;
        this.label5.Text = "Staff";
        this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // baseCombo_OverdueSelection
        // 
        this.baseCombo_OverdueSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.baseCombo_OverdueSelection.DataSource = null;
        this.baseCombo_OverdueSelection.DisplayMember = "";
        this.baseCombo_OverdueSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.baseCombo_OverdueSelection.Location = new System.Drawing.Point(332, 447);
        this.baseCombo_OverdueSelection.Name = "baseCombo_OverdueSelection";
        this.baseCombo_OverdueSelection.ReadOnly = false;
        this.baseCombo_OverdueSelection.Size = new System.Drawing.Size(175, 21);
        this.baseCombo_OverdueSelection.TabIndex = 7;
        this.baseCombo_OverdueSelection.ValueMember = "";
        // 
        // label1
        // 
        this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.label1.Location = new System.Drawing.Point(332, 427);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(175, 20);
        this.label1.TabIndex = 6;
        this.label1.Text = "Overdue Selection";
        this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // switchEdit_NotManagedAccounts
        // 
        this.switchEdit_NotManagedAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.switchEdit_NotManagedAccounts.Location = new System.Drawing.Point(525, 456);
        this.switchEdit_NotManagedAccounts.Name = "switchEdit_NotManagedAccounts";
        this.switchEdit_NotManagedAccounts.Size = new System.Drawing.Size(175, 20);
        this.switchEdit_NotManagedAccounts.TabIndex = 11;
        this.switchEdit_NotManagedAccounts.Text = "Not Managed Accounts";
        this.switchEdit_NotManagedAccounts.UseVisualStyleBackColor = true;
        // 
        // label2
        // 
        this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.label2.Location = new System.Drawing.Point(332, 468);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(100, 20);
        this.label2.TabIndex = 8;
        this.label2.Text = "Next Action Date";
        this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // dateEdit1
        // 
        this.dateEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.dateEdit1.Location = new System.Drawing.Point(332, 488);
        this.dateEdit1.Name = "dateEdit1";
        this.dateEdit1.Size = new System.Drawing.Size(100, 20);
        this.dateEdit1.TabIndex = 9;
        // 
        // switchEdit_ExceedCreditLimit
        // 
        this.switchEdit_ExceedCreditLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.switchEdit_ExceedCreditLimit.Location = new System.Drawing.Point(525, 482);
        this.switchEdit_ExceedCreditLimit.Name = "switchEdit_ExceedCreditLimit";
        this.switchEdit_ExceedCreditLimit.Size = new System.Drawing.Size(175, 20);
        this.switchEdit_ExceedCreditLimit.TabIndex = 103;
        this.switchEdit_ExceedCreditLimit.Text = "Exceeds Credit Limit";
        this.switchEdit_ExceedCreditLimit.UseVisualStyleBackColor = true;
        // 
        // Column1
        // 
        this.Column1.DataPropertyName = "Code";
        this.Column1.HeaderText = "Code";
        this.Column1.Name = "Column1";
        // 
        // Column2
        // 
        this.Column2.DataPropertyName = "AccountDescription";
        this.Column2.FillWeight = 300F;
        this.Column2.HeaderText = "Account Description";
        this.Column2.Name = "Column2";
        // 
        // Column3
        // 
        this.Column3.DataPropertyName = "BranchCode";
        this.Column3.HeaderText = "Branch";
        this.Column3.Name = "Column3";
        // 
        // Column5
        // 
        this.Column5.DataPropertyName = "OverdueNotes";
        this.Column5.FillWeight = 200F;
        this.Column5.HeaderText = "Overdue Notes";
        this.Column5.Name = "Column5";
        // 
        // Column16
        // 
        this.Column16.DataPropertyName = "OverdueNextActionDate";
        dataGridViewCellStyle1.Format = "dd-MMM-yy";
        this.Column16.DefaultCellStyle = dataGridViewCellStyle1;
        this.Column16.HeaderText = "Next Action Date";
        this.Column16.Name = "Column16";
        // 
        // Column18
        // 
        this.Column18.DataPropertyName = "LastSettlorTransactionDate";
        dataGridViewCellStyle2.Format = "dd-MMM-yy";
        this.Column18.DefaultCellStyle = dataGridViewCellStyle2;
        this.Column18.HeaderText = "Last Payment";
        this.Column18.Name = "Column18";
        // 
        // Column17
        // 
        this.Column17.DataPropertyName = "LastSettlorTransactionAmount";
        this.Column17.HeaderText = "Last Payment";
        this.Column17.Name = "Column17";
        // 
        // Column6
        // 
        this.Column6.DataPropertyName = "OpenedDate";
        dataGridViewCellStyle3.Format = "dd-MMM-yy";
        this.Column6.DefaultCellStyle = dataGridViewCellStyle3;
        this.Column6.HeaderText = "Opened";
        this.Column6.Name = "Column6";
        // 
        // Column11
        // 
        this.Column11.DataPropertyName = "StaffCode";
        this.Column11.HeaderText = "Entity Staff";
        this.Column11.Name = "Column11";
        // 
        // Column4
        // 
        this.Column4.DataPropertyName = "OverdueCreditStaffCode";
        this.Column4.HeaderText = "Overdue Staff";
        this.Column4.Name = "Column4";
        // 
        // Column7
        // 
        this.Column7.DataPropertyName = "MonthThis";
        dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle4.Format = "n2";
        this.Column7.DefaultCellStyle = dataGridViewCellStyle4;
        this.Column7.HeaderText = "Month This";
        this.Column7.Name = "Column7";
        // 
        // Column9
        // 
        this.Column9.DataPropertyName = "Month1";
        dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle5.Format = "n2";
        this.Column9.DefaultCellStyle = dataGridViewCellStyle5;
        this.Column9.HeaderText = "Month 1";
        this.Column9.Name = "Column9";
        // 
        // Column10
        // 
        this.Column10.DataPropertyName = "Month2";
        dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle6.Format = "n2";
        this.Column10.DefaultCellStyle = dataGridViewCellStyle6;
        this.Column10.HeaderText = "Month 2";
        this.Column10.Name = "Column10";
        // 
        // Column12
        // 
        this.Column12.DataPropertyName = "Month3";
        dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle7.Format = "n2";
        this.Column12.DefaultCellStyle = dataGridViewCellStyle7;
        this.Column12.HeaderText = "Month3";
        this.Column12.Name = "Column12";
        // 
        // Column8
        // 
        this.Column8.DataPropertyName = "Month4";
        this.Column8.HeaderText = "Month 4";
        this.Column8.Name = "Column8";
        // 
        // Column13
        // 
        this.Column13.DataPropertyName = "Month5";
        this.Column13.HeaderText = "Month 5";
        this.Column13.Name = "Column13";
        // 
        // Column14
        // 
        this.Column14.DataPropertyName = "Month6";
        this.Column14.HeaderText = "Month 6";
        this.Column14.Name = "Column14";
        // 
        // Column15
        // 
        this.Column15.DataPropertyName = "Unallocated";
        this.Column15.HeaderText = "Unallocated";
        this.Column15.Name = "Column15";
        // 
        // Column19
        // 
        this.Column19.DataPropertyName = "CreditLimit";
        this.Column19.HeaderText = "Credit Limit";
        this.Column19.Name = "Column19";
        // 
        // ColumnBalance
        // 
        this.ColumnBalance.DataPropertyName = "Balance";
        dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle8.Format = "n2";
        this.ColumnBalance.DefaultCellStyle = dataGridViewCellStyle8;
        this.ColumnBalance.HeaderText = "Balance";
        this.ColumnBalance.Name = "ColumnBalance";
        // 
        // ReceivableOverdueManagementBrowse
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(792, 573);
        this.Controls.Add(this.switchEdit_ExceedCreditLimit);
        this.Controls.Add(this.dateEdit1);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.switchEdit_NotManagedAccounts);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.baseCombo_OverdueSelection);
        this.Controls.Add(this.switchEdit_ManagedAccount);
        this.Controls.Add(this.dataGridViewBase1);
        this.Controls.Add(this.branchLookUp1);
        this.Controls.Add(this.staffLookup1);
        this.Controls.Add(this.label4);
        this.Controls.Add(this.label5);
        this.Name = "ReceivableOverdueManagementBrowse";
        this.Text = "Receivable Overdue Management Browse";
        this.Load += new System.EventHandler(this.ReceivableOverdueManagementBrowse_Load);
        this.Controls.SetChildIndex(this.button_Accept, 0);
        this.Controls.SetChildIndex(this.button_Cancel, 0);
        this.Controls.SetChildIndex(this.button_Search, 0);
        this.Controls.SetChildIndex(this.button_Clear, 0);
        this.Controls.SetChildIndex(this.label5, 0);
        this.Controls.SetChildIndex(this.label4, 0);
        this.Controls.SetChildIndex(this.staffLookup1, 0);
        this.Controls.SetChildIndex(this.branchLookUp1, 0);
        this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
        this.Controls.SetChildIndex(this.switchEdit_ManagedAccount, 0);
        this.Controls.SetChildIndex(this.baseCombo_OverdueSelection, 0);
        this.Controls.SetChildIndex(this.label1, 0);
        this.Controls.SetChildIndex(this.switchEdit_NotManagedAccounts, 0);
        this.Controls.SetChildIndex(this.label2, 0);
        this.Controls.SetChildIndex(this.dateEdit1, 0);
        this.Controls.SetChildIndex(this.switchEdit_ExceedCreditLimit, 0);
        ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
}
