/*
 * Runs the fleet browse window: it turns the search controls into a SQL query over the Truck
 * table, binds the result to the grid, and opens TruckEdit windows to add and edit trucks.
 * Loading, Search, Clear and Try Keywords all go through loadDataSetAndAssignToGrid, which stores
 * the bound table in the DataTable field. Edit and add results arrive later through callbacks.
 * These re-read one truck with the shared base SELECT and copy it into its grid row instead of
 * reloading the whole list. Both services are assigned in the Load handler, so no query can run
 * before Load fires.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Veldazo;
using DevExpress.XtraReports.UI;

namespace Veldazo
{
    public class TruckBrowse : BaseBrowseForm
    {
        /// <summary>
        /// Table from the latest full search. EditCompleteCallback scans it and HandleDelete
        /// removes rows from it, while AddCompleteCallback reads the grid's DataSource instead.
        /// </summary>
        private DataTable DataTable;
        /// <summary>
        /// Assigned in TruckBrowse_Load and null until then.
        /// </summary>
        private CommonService cService;
        private TransportService tService;

        private System.ComponentModel.IContainer components;
        public SwitchEdit switchEdit_Active;
        public UpperCaseEdit upperCaseEdit_Keywords;
        private System.Windows.Forms.Label label2;
        public UpperCaseEdit upperCaseEdit_Code;
        private System.Windows.Forms.Label label1;
        private DataGridViewBase dataGridViewBase1;
        public SwitchEdit switchEdit_ActionRequired;
        private System.Windows.Forms.Label label3;
        private BranchLookUp branchLookUp1;
        private System.Windows.Forms.Label label43;
        private BaseCombo baseCombo_InOut;
        private Button button_TryKeywords;
        private System.Windows.Forms.Label label4;
        private BaseCombo baseCombo_FuelType;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Branch;
        private System.Windows.Forms.DataGridViewTextBoxColumn InOutDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn Location;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn MachineHours;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;

        public TruckBrowse()
        {
            InitializeComponent();
            // Both combos start at NOTSET, which loadDataSetAndAssignToGrid treats as "no filter",
            // so the first load is not narrowed by in/out or fuel type.
            baseCombo_InOut.InitialiseComboUsingEnum(typeof(enumTruckInOutSelection), enumTruckInOutSelection.NOTSET);
            baseCombo_FuelType.InitialiseComboUsingEnum(typeof(enumFuelTypeSelection), enumFuelTypeSelection.NOTSET);
        }

        /// <summary>
        /// Gives the shared SELECT with no WHERE clause; every caller appends its own WHERE.
        /// CONCAT_NULL_YIELDS_NULL OFF makes SQL Server treat NULL as empty in string
        /// concatenation, which the keyword search needs so that one NULL column does not null the
        /// whole concatenated text.
        /// </summary>
        private string GetBaseSelectSql()
        {
            string sqlSelect = "SET CONCAT_NULL_YIELDS_NULL OFF ; SELECT ";
            sqlSelect += " Truck.*, ";
            // Only InOut = 1 shows as Out; any other value, NULL included, shows as In.
            sqlSelect += " CASE WHEN Truck.InOut = 1 THEN 'Out' ELSE 'In' END As InOutDescription,";
            sqlSelect += " Branch.Code As BranchCode";
            sqlSelect += " FROM Truck ";
            // The left join keeps trucks that have no branch, and gives them a NULL BranchCode.
            sqlSelect += "	LEFT OUTER JOIN Branch on Branch.Oid = Truck.Branch ";
            return sqlSelect;
        }

        private void loadDataSetAndAssignToGrid()
        {
            // This condition is always true and only seeds the clause, so every filter below can
            // begin with AND.
            string whereExtra = " WHERE Truck.Oid is not null ";

            if (this.switchEdit_Active.Checked)
            {
                whereExtra += " AND Truck.Active = 1";
            }
            if (!String.IsNullOrEmpty(upperCaseEdit_Code.Text))
            {
                string str = HelperString.SqlSafe(upperCaseEdit_Code.Text);
                // Prefix match, so "FL1" finds FL1 and FL10 but not AFL1.
                whereExtra += " AND Truck.Code like '" + str + "%'";
            }
            if (!String.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
            {
                string someWords = upperCaseEdit_Keywords.Text;
                // Each space-separated word adds its own LIKE condition, so every word must appear
                // somewhere in the joined columns, in any order. For example, "ISUZU 2015" needs
                // both ISUZU and 2015 to appear.
                for (int i = 0; i < HelperString.FieldCount(someWords, ' '); i++)
                {
                    string str = HelperString.SqlSafe(HelperString.Field(someWords, i, ' '));
                    whereExtra +=
                        " \r\n" +
                        "AND Truck.Code + ' ' \r\n" +
                        "+ Truck.RegistrationNo + ' ' \r\n" +
                        "+ Truck.MakeModelDescription + ' ' \r\n" +
                        "+ Truck.VinOrSerialNo + ' ' \r\n" +
                        "+ Truck.Location + ' '\r\n" +
                        "+ Truck.MastMake\r\n" +
                        "like '%" + str + "%' ";
                }
            }
            if (this.switchEdit_ActionRequired.Checked)
            {
                // A due date strictly before today plus 14 days matches, including dates already
                // past. With today the 1st, the limit is the 15th: a date on the 14th matches and
                // one on the 15th does not.
                DateTime checkDate = DateTime.Today.AddDays(14);
                whereExtra += " AND ( ";
                // Each date column is tested on its own, and any one of them being due is enough
                // for the truck to match.
                whereExtra += " ( NextWofCofDate is not null AND NextWofCofDate < " + HelperDate.SqlSafe(checkDate) + " ) ";
                whereExtra += " OR ( NextFilterDate is not null AND NextFilterDate < " + HelperDate.SqlSafe(checkDate) + " ) ";
                whereExtra += " OR ( NextGearboxAndDiffDate is not null AND NextGearboxAndDiffDate < " + HelperDate.SqlSafe(checkDate) + " ) ";
                whereExtra += " OR ( NextGreaseDate is not null AND NextGreaseDate < " + HelperDate.SqlSafe(checkDate) + " ) ";
                whereExtra += " OR ( NextRegistrationDate is not null AND NextRegistrationDate < " + HelperDate.SqlSafe(checkDate) + " ) ";
                whereExtra += " ) ";
            }
            // A value of 0 means no branch is selected.
            if (this.branchLookUp1.IntValue > 0)
            {
                whereExtra += " AND Truck.Branch = " + this.branchLookUp1.IntValue;
            }
            if ((enumTruckInOutSelection)baseCombo_InOut.SelectedValue != enumTruckInOutSelection.NOTSET)
            {
                // ISNULL turns a NULL InOut into 0, so such trucks compare as 0 against the
                // selected enum value.
                whereExtra += " AND ISNULL(Truck.InOut,0) = " + (int)this.baseCombo_InOut.SelectedValue;
            }
            if ((enumFuelTypeSelection)baseCombo_FuelType.SelectedValue != enumFuelTypeSelection.NOTSET)
            {
                // Same NULL-to-0 rule as the in/out filter.
                whereExtra += " AND ISNULL(Truck.FuelType,0) = " + (int)this.baseCombo_FuelType.SelectedValue;
            }
            string sqlSelect = GetBaseSelectSql();
            sqlSelect += whereExtra;
            sqlSelect += " ORDER BY Truck.Code ";

            DataSet ds = cService.GetDataSetFromSql(sqlSelect);

            setNonDBFieldsInDataSet(ds);

            DataTable = ds.Tables[0];
            dataGridViewBase1.DataSource = DataTable;
            this.StatusStripText = "Count: " + dataGridViewBase1.Rows.Count;
            // Focus goes to the grid when there are results, and back to the fleet number box when
            // there are none, ready for another search.
            if (DataTable.Rows.Count > 0)
            {
                this.dataGridViewBase1.Focus();
            }
            else
            {
                upperCaseEdit_Code.Focus();
            }
        }

        /// <summary>
        /// In lookup mode, passes the highlighted row to AcceptHandler as a TruckDR and returns
        /// true; if that throws, it shows the message and returns false. Outside lookup mode, it
        /// opens the editor and returns false.
        /// </summary>
        public override bool HandleAccept()
        {
            if (InLookup)
            {
                try
                {
                    if (AcceptHandler != null)
                    {
                        DataRow row = DataGridViewBase.GetHighlightedDataRowFromDataGridView(this.dataGridViewBase1);
                        TruckDR truckDR = new TruckDR(row);
                        AcceptHandler(truckDR);
                    }
                }
                catch (Exception ex)
                {
                    this.StatusStripText = ex.Message;
                    return false;
                }
                return true;
            }
            else
            {
                this.HandleEdit();
                return false;
            }
        }

        /// <summary>
        /// Resets only Active, fleet number and keywords; branch, in/out, fuel type and
        /// action-required keep their values for the reload.
        /// </summary>
        public override void HandleClear()
        {
            switchEdit_Active.Checked = true;
            upperCaseEdit_Code.Text = "";
            upperCaseEdit_Keywords.Text = "";
            this.HandleSearch();
        }

        public override void HandleSearch()
        {
            this.loadDataSetAndAssignToGrid();
            dataGridViewBase1.Focus();
        }

        /// <summary>
        /// Re-reads one truck by Oid and copies its columns into the existing grid row, so the row
        /// keeps its position. If the query returns no row, browseRow is left as it was but is
        /// still scrolled into view.
        /// </summary>
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {

            string sqlSelect = GetBaseSelectSql();
            sqlSelect += " WHERE Truck.Oid=" + oid + " ";
            DataSet ds = cService.GetDataSetFromSql(sqlSelect);
            setNonDBFieldsInDataSet(ds);
            if (ds.Tables[0].Rows.Count == 1)
            {
                DataRow singleRow = ds.Tables[0].Rows[0];
                VeldazoDR.CopyFromOneRowToAnotherRow(singleRow, browseRow);
            }
            dataGridViewBase1.SetRowVisibleInDataGridView(browseRow);

        }

        /// <summary>
        /// Builds a TruckDR over each row of the first table; any per-row setup comes from that
        /// constructor.
        /// </summary>
        private DataTable setNonDBFieldsInDataSet(DataSet ds)
        {
            DataTable dataTable = ds.Tables[0];
            foreach (DataRow row in dataTable.Rows)
            {
                TruckDR dataRow = new TruckDR(row);
            }
            return dataTable;
        }

        /// <summary>
        /// Callback from TruckEdit after a new truck is saved. It returns early if this form is
        /// disposed or the result is not a DataSet, and takes the new Oid from the first row.
        /// </summary>
        private void AddCompleteCallback(object callBackObject)
        {
            try
            {
                if (this.IsDisposed)
                {
                    return;
                }
                DataSet ds = callBackObject as DataSet;
                if (ds == null)
                {
                    return;
                }
                TruckDR truckDR = new TruckDR(ds.Tables[0].Rows[0]);
                DataTable dt = dataGridViewBase1.DataSource as DataTable;
                // With no table bound yet, the grid is bound to a fresh one-row result rather than
                // an appended row.
                if (dt == null)
                {
                    string sqlSelect = GetBaseSelectSql();
                    sqlSelect += " WHERE Truck.Oid = " + truckDR.Oid;
                    DataSet dsNew = cService.GetDataSetFromSql(sqlSelect);
                    setNonDBFieldsInDataSet(dsNew);
                    dataGridViewBase1.DataSource = dsNew.Tables[0];
                }
                else
                {
                    DataRow dr = dt.NewRow();
                    // The row is added and given its Oid before it is filled, so it is already in
                    // the bound table when UpdateRowFromSelectQuery scrolls to it.
                    dt.Rows.Add(dr);
                    dr["Oid"] = truckDR.Oid;
                    UpdateRowFromSelectQuery(truckDR.Oid, dr);
                }
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Checks create permission first; a refusal or any other exception only sets the status
        /// text and opens no editor. The editor is a non-modal MDI child, and its result comes back
        /// through AddCompleteCallback.
        /// </summary>
        public override void HandleAdd()
        {
            try
            {
                DataTable dt = tService.GetTruckNewCrudTable();
                SecurityCrudDR.CheckCreatePermitted(dt);
                DataSet ds = TruckDR.ConstructDataSet();
                TruckDR truckDR = new TruckDR(ds);
                truckDR.Active=true;
                // These defaults are what the user first sees in the editor for a new truck.
                truckDR.Code = "NEW";
                truckDR.Description = "New";
                truckDR.Type = enumTruckType.VEHICLE;
                TruckEdit edit = new TruckEdit();
                edit.MdiParent = this.MdiParent;
                edit.DataSet = ds;
                edit.AcceptHandler = new Callback(AddCompleteCallback);
                edit.Show();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }

        }

        /// <summary>
        /// Callback from TruckEdit after an edit. It finds the grid row with the saved Oid by a
        /// linear scan and refreshes only the first match. If no row matches, the grid is left
        /// unchanged.
        /// </summary>
        private void EditCompleteCallback(object callbackObject)
        {
            if (this.IsDisposed)
            {
                return;
            }
            try
            {
                DataSet ds = callbackObject as DataSet;
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    int oid = (int)ds.Tables[0].Rows[0]["Oid"];
                    foreach (DataRow row in DataTable.Rows)
                    {
                        TruckDR dr = new TruckDR(row);
                        if (dr.Oid == oid)
                        {
                            UpdateRowFromSelectQuery(oid, row);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        public override void HandleEdit()
        {
            try
            {
                DataRow dataRow = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
                TruckDR truckDR = new TruckDR(dataRow);
                int oid = truckDR.Oid;

                // The editor gets a fresh full dataset from the service, not the grid row, which
                // holds extra browse-only columns.
                DataSet ds = tService.GetTruckDataSet(oid);

                TruckEdit edit = new TruckEdit();
                edit.MdiParent = this.MdiParent;
                edit.DataSet = ds;
                edit.AcceptHandler = new Callback(EditCompleteCallback);
                edit.Show();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Deletes on the server first and removes the local row only if that call did not throw,
        /// so a failed delete leaves the grid unchanged.
        /// </summary>
        public override void HandleDelete()
        {
            try
            {
                DataRow row = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
                TruckDR truckDR = new TruckDR(row);
                int oid = truckDR.Oid;
                tService.DeleteTruck(oid);
                DataTable.Rows.Remove(truckDR.Row);
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        private void TruckBrowse_Load(object sender, EventArgs e)
        {
            // Services must be set before loadDataSetAndAssignToGrid runs below, because it
            // queries through cService.
            cService = ClientApplicationManager.Instance.Factory.GetCommonService();
            tService = ClientApplicationManager.Instance.Factory.GetTransportService();
            SetDefaultControlDetails(this.dataGridViewBase1);
            loadDataSetAndAssignToGrid();
            dataGridViewBase1.Focus();
        }

        /// <summary>
        /// Moves any fleet number text into Keywords, so the same text is searched across all the
        /// keyword columns instead of as a fleet number prefix. Errors go to DisplayException
        /// rather than the status strip.
        /// </summary>
        private void button_TryKeywords_Click(object sender, EventArgs e)
        {
            try
            {
                if (!String.IsNullOrEmpty(upperCaseEdit_Code.Text))
                {
                    this.upperCaseEdit_Keywords.Text = upperCaseEdit_Code.Text;
                    this.upperCaseEdit_Code.Text = "";
                }
                loadDataSetAndAssignToGrid();
                if (DataTable != null && DataTable.Rows.Count > 0)
                {
                    dataGridViewBase1.Focus();
                }
                else
                {
                    upperCaseEdit_Keywords.Focus();
                }
            }
            catch (Exception ex)
            {
                DisplayException(ex);
            }

        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes designer-created components before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the filter controls are anchored bottom-left under the grid, and the
        /// grid fills the top. Column4 and MachineHours both bind MachineHours, with Column4
        /// right-aligned to one decimal place. The date columns use the dd-MMM-yy format.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TruckBrowse));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.switchEdit_Active = new Veldazo.SwitchEdit();
            this.upperCaseEdit_Keywords = new Veldazo.UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
            this.switchEdit_ActionRequired = new Veldazo.SwitchEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.branchLookUp1 = new Veldazo.BranchLookUp();
            this.label43 = new System.Windows.Forms.Label();
            this.baseCombo_InOut = new Veldazo.BaseCombo();
            this.button_TryKeywords = new Button();
            this.label4 = new System.Windows.Forms.Label();
            this.baseCombo_FuelType = new Veldazo.BaseCombo();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Branch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InOutDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Location = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MachineHours = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
            this.button_Search.Location = new System.Drawing.Point(359, 425);
            // 
            // button_Clear
            // 
            this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
            this.button_Clear.Location = new System.Drawing.Point(469, 425);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(689, 425);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(579, 425);
            // 
            // switchEdit_Active
            // 
            this.switchEdit_Active.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_Active.Checked = true;
            this.switchEdit_Active.Location = new System.Drawing.Point(733, 355);
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new System.Drawing.Size(56, 20);
            this.switchEdit_Active.TabIndex = 12;
            this.switchEdit_Active.Text = "Active";
            this.switchEdit_Active.UseVisualStyleBackColor = true;
            // 
            // upperCaseEdit_Keywords
            // 
            this.upperCaseEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(7, 389);
            this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
            this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(362, 20);
            this.upperCaseEdit_Keywords.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(7, 369);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(362, 20);
            this.label2.TabIndex = 7;
            this.label2.Text = "Keywords (Fleet No, Registration No, Description, , Location, Mast)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // upperCaseEdit_Code
            // 
            this.upperCaseEdit_Code.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Code.Location = new System.Drawing.Point(7, 346);
            this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
            this.upperCaseEdit_Code.Size = new System.Drawing.Size(146, 20);
            this.upperCaseEdit_Code.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(7, 326);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Fleet No";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dataGridViewBase1
            // 
            this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column3,
            this.Column2,
            this.Branch,
            this.InOutDescription,
            this.Location,
            this.Column11,
            this.MachineHours,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10});
            this.dataGridViewBase1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewBase1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(792, 323);
            this.dataGridViewBase1.TabIndex = 10;
            // 
            // switchEdit_ActionRequired
            // 
            this.switchEdit_ActionRequired.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_ActionRequired.Location = new System.Drawing.Point(621, 329);
            this.switchEdit_ActionRequired.Name = "switchEdit_ActionRequired";
            this.switchEdit_ActionRequired.Size = new System.Drawing.Size(168, 20);
            this.switchEdit_ActionRequired.TabIndex = 11;
            this.switchEdit_ActionRequired.Text = "Action required within 14 days";
            this.switchEdit_ActionRequired.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Location = new System.Drawing.Point(376, 367);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 20);
            this.label3.TabIndex = 9;
            this.label3.Text = "Branch";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // branchLookUp1
            // 
            this.branchLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.branchLookUp1.IntValue = 0;
            this.branchLookUp1.Location = new System.Drawing.Point(378, 389);
            this.branchLookUp1.Name = "branchLookUp1";
            this.branchLookUp1.ReadOnly = false;
            this.branchLookUp1.Size = new System.Drawing.Size(214, 20);
            this.branchLookUp1.TabIndex = 10;
            this.branchLookUp1.Value = 0;
            // 
            // label43
            // 
            this.label43.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label43.Location = new System.Drawing.Point(378, 329);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(63, 15);
            this.label43.TabIndex = 3;
            this.label43.Text = "In/Out";
            this.label43.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // baseCombo_InOut
            // 
            this.baseCombo_InOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.baseCombo_InOut.DataSource = null;
            this.baseCombo_InOut.DisplayMember = "";
            this.baseCombo_InOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_InOut.Location = new System.Drawing.Point(380, 347);
            this.baseCombo_InOut.Name = "baseCombo_InOut";
            this.baseCombo_InOut.ReadOnly = false;
            this.baseCombo_InOut.Size = new System.Drawing.Size(63, 21);
            this.baseCombo_InOut.TabIndex = 4;
            this.baseCombo_InOut.ValueMember = "";
            // 
            // button_TryKeywords
            // 
            this.button_TryKeywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_TryKeywords.Location = new System.Drawing.Point(159, 343);
            this.button_TryKeywords.Name = "button_TryKeywords";
            this.button_TryKeywords.Size = new System.Drawing.Size(83, 23);
            this.button_TryKeywords.TabIndex = 2;
            this.button_TryKeywords.Text = "&Try Keywords";
            this.button_TryKeywords.UseVisualStyleBackColor = true;
            this.button_TryKeywords.Click += new System.EventHandler(this.button_TryKeywords_Click);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.Location = new System.Drawing.Point(492, 328);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 15);
            this.label4.TabIndex = 5;
            this.label4.Text = "Fuel Type";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // baseCombo_FuelType
            // 
            this.baseCombo_FuelType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.baseCombo_FuelType.DataSource = null;
            this.baseCombo_FuelType.DisplayMember = "";
            this.baseCombo_FuelType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_FuelType.Location = new System.Drawing.Point(491, 346);
            this.baseCombo_FuelType.Name = "baseCombo_FuelType";
            this.baseCombo_FuelType.ReadOnly = false;
            this.baseCombo_FuelType.Size = new System.Drawing.Size(101, 21);
            this.baseCombo_FuelType.TabIndex = 6;
            this.baseCombo_FuelType.ValueMember = "";
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "Code";
            this.Column1.HeaderText = "Fleet No";
            this.Column1.Name = "Column1";
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "RegistrationNo";
            this.Column3.HeaderText = "Licence No";
            this.Column3.Name = "Column3";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "MakeModelDescription";
            this.Column2.FillWeight = 300F;
            this.Column2.HeaderText = "Description";
            this.Column2.Name = "Column2";
            // 
            // Branch
            // 
            this.Branch.DataPropertyName = "BranchCode";
            this.Branch.HeaderText = "Branch";
            this.Branch.Name = "Branch";
            // 
            // InOutDescription
            // 
            this.InOutDescription.DataPropertyName = "InOutDescription";
            this.InOutDescription.HeaderText = "In/Out";
            this.InOutDescription.Name = "InOutDescription";
            // 
            // Location
            // 
            this.Location.DataPropertyName = "Location";
            this.Location.HeaderText = "Location";
            this.Location.Name = "Location";
            // 
            // Column11
            // 
            this.Column11.DataPropertyName = "VinOrSerialNo";
            this.Column11.HeaderText = "VIN/Serial No";
            this.Column11.Name = "Column11";
            // 
            // MachineHours
            // 
            this.MachineHours.DataPropertyName = "MachineHours";
            this.MachineHours.HeaderText = "Machine Hours";
            this.MachineHours.Name = "MachineHours";
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "MachineHours";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "n1";
            this.Column4.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column4.HeaderText = "Machine Hours";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "LastMachineHoursReadingDate";
            dataGridViewCellStyle2.Format = "dd-MMM-yy";
            dataGridViewCellStyle2.NullValue = null;
            this.Column5.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column5.HeaderText = "Last Hour Reading";
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "NextGreaseDate";
            dataGridViewCellStyle3.Format = "dd-MMM-yy";
            this.Column6.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column6.HeaderText = "Next Grease";
            this.Column6.Name = "Column6";
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "NextFilterDate";
            dataGridViewCellStyle4.Format = "dd-MMM-yy";
            this.Column7.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column7.HeaderText = "Next Filter";
            this.Column7.Name = "Column7";
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "NextGearboxAndDiffDate";
            dataGridViewCellStyle5.Format = "dd-MMM-yy";
            this.Column8.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column8.HeaderText = "Next Gearbox / Diff";
            this.Column8.Name = "Column8";
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "NextWofCofDate";
            dataGridViewCellStyle6.Format = "dd-MMM-yy";
            this.Column9.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column9.HeaderText = "Next WOF/COF";
            this.Column9.Name = "Column9";
            // 
            // Column10
            // 
            this.Column10.DataPropertyName = "NextRegistrationDate";
            dataGridViewCellStyle7.Format = "dd-MMM-yy";
            this.Column10.DefaultCellStyle = dataGridViewCellStyle7;
            this.Column10.HeaderText = "Next Rego Date";
            this.Column10.Name = "Column10";
            // 
            // TruckBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 473);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.baseCombo_FuelType);
            this.Controls.Add(this.button_TryKeywords);
            this.Controls.Add(this.label43);
            this.Controls.Add(this.baseCombo_InOut);
            this.Controls.Add(this.branchLookUp1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.switchEdit_ActionRequired);
            this.Controls.Add(this.switchEdit_Active);
            this.Controls.Add(this.upperCaseEdit_Keywords);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.upperCaseEdit_Code);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridViewBase1);
            this.MaximiseHeight = true;
            this.Name = "TruckBrowse";
            this.Text = "Fleet Browse";
            this.Load += new System.EventHandler(this.TruckBrowse_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.button_Clear, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Keywords, 0);
            this.Controls.SetChildIndex(this.switchEdit_Active, 0);
            this.Controls.SetChildIndex(this.switchEdit_ActionRequired, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.branchLookUp1, 0);
            this.Controls.SetChildIndex(this.baseCombo_InOut, 0);
            this.Controls.SetChildIndex(this.label43, 0);
            this.Controls.SetChildIndex(this.button_TryKeywords, 0);
            this.Controls.SetChildIndex(this.baseCombo_FuelType, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
