/*
 * Implements a stock-list browse form that searches StockList rows on the server and shows them in
 * a grid. It opens, edits, adds or deletes the highlighted stock list, or hands it back to a
 * caller when used as a lookup. Searches build a SQL WHERE clause from the code, keyword, inactive
 * and top-number fields. The result is sent through the common service, and the table it returns
 * becomes both the grid source and the DataTable field. Add and edit run in a separate
 * StockListEdit window whose callbacks refresh a single row by Oid rather than repeating the whole
 * search. The services are only set in the Load handler, so every server call depends on Load
 * having run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Windows.Forms;
using Veldazo;
using System.Data;

namespace Veldazo
{
    public class StockListBrowse : BaseBrowseForm
    {
        /// <summary>
        /// Replaced on every search and read by the edit callback and by delete, so those methods
        /// act on whatever the grid was last bound to through this field.
        /// </summary>
        DataTable DataTable;    // the dataset given by fetch to insert into the grid for display
        CommonService cService;  // The client-side class that will communicate with the server-side class
        StockService sService;
       private System.ComponentModel.IContainer components;
       private DataGridViewBase dataGridViewStockLists;

       public UpperCaseEdit upperCaseEditKeywords;
        public UpperCaseEdit upperCaseEditCode;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;

        private SwitchEdit switchEditShowInactive;
        /// <summary>
        /// Holds the top-number limit; a value of 0 leaves the search to its default of 1000 rows.
        /// </summary>
        private IntegerEdit integerEdit1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Active;
        private Button button_TryKeywords;




        // Lifetime

    public StockListBrowse()
    {
            InitializeComponent();
        }
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockListBrowse));
            this.dataGridViewStockLists = new Veldazo.DataGridViewBase();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Active = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.upperCaseEditKeywords = new Veldazo.UpperCaseEdit();
            this.upperCaseEditCode = new Veldazo.UpperCaseEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.switchEditShowInactive = new Veldazo.SwitchEdit();
            this.integerEdit1 = new Veldazo.IntegerEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.button_TryKeywords = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStockLists)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
            this.button_Search.Location = new System.Drawing.Point(246, 525);
            this.button_Search.TabIndex = 6;
            // 
            // button_Clear
            // 
            this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
            this.button_Clear.Location = new System.Drawing.Point(356, 525);
            this.button_Clear.TabIndex = 7;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(576, 525);
            this.button_Cancel.TabIndex = 9;
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(466, 525);
            this.button_Accept.TabIndex = 8;
            // 
            // dataGridViewStockLists
            // 
            this.dataGridViewStockLists.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewStockLists.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewStockLists.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Code,
            this.Description,
            this.Active});
            this.dataGridViewStockLists.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewStockLists.Location = new System.Drawing.Point(0, -4);
            this.dataGridViewStockLists.Name = "dataGridViewStockLists";
            this.dataGridViewStockLists.Size = new System.Drawing.Size(679, 426);
            this.dataGridViewStockLists.TabIndex = 10;
            // 
            // Code
            // 
            this.Code.DataPropertyName = "Code";
            this.Code.HeaderText = "Code";
            this.Code.Name = "Code";
            // 
            // Description
            // 
            this.Description.DataPropertyName = "Description";
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            // 
            // Active
            // 
            this.Active.DataPropertyName = "Active";
            this.Active.HeaderText = "Active";
            this.Active.Name = "Active";
            // 
            // upperCaseEditKeywords
            // 
            this.upperCaseEditKeywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEditKeywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEditKeywords.Location = new System.Drawing.Point(12, 491);
            this.upperCaseEditKeywords.Name = "upperCaseEditKeywords";
            this.upperCaseEditKeywords.Size = new System.Drawing.Size(227, 20);
            this.upperCaseEditKeywords.TabIndex = 3;
            // 
            // upperCaseEditCode
            // 
            this.upperCaseEditCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEditCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEditCode.Location = new System.Drawing.Point(12, 445);
            this.upperCaseEditCode.Name = "upperCaseEditCode";
            this.upperCaseEditCode.Size = new System.Drawing.Size(227, 20);
            this.upperCaseEditCode.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(12, 425);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.TabIndex = 107;
            this.label1.Text = "Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(12, 468);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(191, 20);
            this.label2.TabIndex = 108;
            this.label2.Text = "Keywords (Code, Description)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // switchEditShowInactive
            // 
            this.switchEditShowInactive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEditShowInactive.AutoSize = true;
            this.switchEditShowInactive.Location = new System.Drawing.Point(462, 447);
            this.switchEditShowInactive.Name = "switchEditShowInactive";
            this.switchEditShowInactive.Size = new System.Drawing.Size(94, 17);
            this.switchEditShowInactive.TabIndex = 4;
            this.switchEditShowInactive.Text = "Show Inactive";
            this.switchEditShowInactive.UseVisualStyleBackColor = true;
            // 
            // integerEdit1
            // 
            this.integerEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.integerEdit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.integerEdit1.Location = new System.Drawing.Point(463, 491);
            this.integerEdit1.Name = "integerEdit1";
            this.integerEdit1.Size = new System.Drawing.Size(100, 20);
            this.integerEdit1.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label8.Location = new System.Drawing.Point(463, 467);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 20);
            this.label8.TabIndex = 120;
            this.label8.Text = "Top Number";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // button_TryKeywords
            // 
            this.button_TryKeywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_TryKeywords.BackColor = System.Drawing.Color.White;
            this.button_TryKeywords.Location = new System.Drawing.Point(249, 445);
            this.button_TryKeywords.Name = "button_TryKeywords";
            this.button_TryKeywords.Size = new System.Drawing.Size(207, 23);
            this.button_TryKeywords.TabIndex = 2;
            this.button_TryKeywords.Text = "&Try Keywords Instead";
            this.button_TryKeywords.UseVisualStyleBackColor = true;
            this.button_TryKeywords.Click += new System.EventHandler(this.button_TryKeywords_Click);
            // 
            // StockListBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(679, 573);
            this.Controls.Add(this.button_TryKeywords);
            this.Controls.Add(this.integerEdit1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.switchEditShowInactive);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.upperCaseEditKeywords);
            this.Controls.Add(this.upperCaseEditCode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridViewStockLists);
            this.MinimumSize = new System.Drawing.Size(687, 600);
            this.Name = "StockListBrowse";
            this.Text = "Stock List Browse";
            this.Load += new System.EventHandler(this.StockListBrowse_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.button_Clear, 0);
            this.Controls.SetChildIndex(this.dataGridViewStockLists, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.upperCaseEditCode, 0);
            this.Controls.SetChildIndex(this.upperCaseEditKeywords, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.switchEditShowInactive, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.integerEdit1, 0);
            this.Controls.SetChildIndex(this.button_TryKeywords, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStockLists)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    #region Methods
    /// <summary>
    /// Returns true only in lookup mode, after the caller's AcceptHandler has received the
    /// highlighted row (or when no handler is set). Any exception goes to the status strip and
    /// returns false so the form stays open. Outside lookup mode the method opens the edit window
    /// and returns false.
    /// </summary>
    public override bool HandleAccept()
            {
        // InLookup property indicates we are a browse form
        // InLookup false means we are a reports form
            if (InLookup)
            {
                try
            {
                    if( AcceptHandler != null)
                    {
                    DataGridViewBase dGV = dataGridViewStockLists;
                    DataRow dr = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dGV);
                    StockListDR stockList = new StockListDR(dr);
                    AcceptHandler(stockList);
                }

                }
                catch (Exception ex)
                {
                    StatusStripText = ex.Message;
                    return false;
                }
                // try to close the form
                return true;
            }
            else
            {
                // otherwise open the highlighted stock list for editing
                HandleEdit();
            }
            return false;
        }

    public override void HandleClear()
    {
        // reset any screen fields that may have typed in values, so the search has an empty screen to start with
        // includes check boxes and number fields

            upperCaseEditCode.Text = "";
            upperCaseEditKeywords.Text = "";
            switchEditShowInactive.Checked = false;
            integerEdit1.IntValue = 0;
        // Running a search after clearing means the grid immediately shows the unfiltered,
        // active-only, 1000-row default result.
        HandleSearch();
    }

    public override void HandleSearch()
    {
// main method for assembling query for data for all controls and inserting into grid

            LoadDataSetAndAssignToGrid();
            dataGridViewStockLists.Focus();
        }

    /// <summary>
    /// Add callback received new stockList
    /// </summary>
    /// <param name="callBackObject">dataset with one record</param>
    void AddCompleteCallback(object callBackObject)
    {
    // takes a dataset with one record and inserts it and the given Data row given a stockList holder
    // this method is the AcceptHandler callback for an add and enables an add without re-issuing a entire search

            try
            {
            if (IsDisposed)
                return;

            // Only the first row of the first table is read; a dataset that is not a DataSet is
            // ignored silently.
            DataSet ds = callBackObject as DataSet;
            if (ds == null)
                return;

            StockListDR stockList = new StockListDR(ds.Tables[0].Rows[0]);

            // do a query just of the returned record (key)

            DataTable dt = dataGridViewStockLists.DataSource as DataTable;
            // No bound table yet, so a one-row query result becomes the grid source and the
            // DataTable field together, keeping both pointing at the same table.
            if (dt == null)
            {
                string sql2 = GetBaseSelectSql(0);
                sql2 += " WHERE StockList.Oid = " + stockList.Oid;
                DataSet ds2 = cService.GetDataSetFromSql(sql2);
                dataGridViewStockLists.DataSource = DataTable = ds2.Tables[0];
            }
            else
            {
                DataRow newRow = dt.NewRow();
                // The row is added with only its key set, and the select query then fills in the
                // remaining columns.
                dt.Rows.Add(newRow);

                // only set the key and update the row from select query, the only thing that will be available after an add is the key
                newRow["Oid"] = stockList.Oid;

                UpdateRowFromSelectQuery(stockList.Oid, newRow);
            }

        }
            catch (Exception e)
            {
                StatusStripText = e.Message;
        }
        }

    /// <summary>
    /// Handles the add request
    /// </summary>
    public override void  HandleAdd()
        {
            try
            {

            DataSet ds = StockListDR.ConstructDataSet();

            StockListDR stockList = new StockListDR(ds);

            // Sets the default Active flag on the new record before the edit window sees the
            // dataset.
            stockList.Active = true;

            StockListEdit f = new StockListEdit();
            f.MdiParent = this.MdiParent;
            f.DataSet = ds;
            // When the edit window accepts, AddCompleteCallback puts the new record into the grid
            // without repeating the search.
            f.AcceptHandler = this.AddCompleteCallback;

         
            f.Show();
        }
        catch (Exception e)
            {
                StatusStripText = e.Message;
        }
        }

    void EditCompleteCallback(object callbackObject)
    {
    // takes a dataset and a data row and updates the data row from the dataset, a row highlighted in the grid
    // this method is the AcceptHandler callback for an edit and enables an edit without re-issuing a entire search
        if (IsDisposed)
            return;
            try
            {

        DataSet ds = callbackObject as DataSet;
        if ((ds != null) && (ds.Tables[0].Rows.Count > 0))
        {
          int oid = (int)ds.Tables[0].Rows[0]["Oid"];

          // Scans the current table linearly and refreshes only the first row whose Oid matches.
          // If the edited record is not in the current result, nothing changes.
          foreach (DataRow row in DataTable.Rows)
          {
            StockListDR stockList = new StockListDR(row);
            if (stockList.Oid == oid)
            {
              UpdateRowFromSelectQuery(oid, row);
              break;
            }
          }
        }
          }
          catch (Exception e)
            {
                StatusStripText = e.Message;
        }
        }

    /// <summary>
    /// Handles an edit request
    /// </summary>
    public override void HandleEdit()
        {
        // get the data set for the highlighted stock list using GetStockListDataSet() and open the edit dialog
            try
            {
            DataRow dr = dataGridViewStockLists.GetHighlightedDataRowFromDataGridView();
            StockListDR stockList = new StockListDR(dr);
            int oid = stockList.Oid;

            // Loads the full stock list record from the server by key, rather than editing the
            // browse row directly.
            DataSet ds = sService.GetStockListDataSet(oid);

            StockListEdit f = new StockListEdit();
            f.MdiParent = this.MdiParent;
            f.DataSet = ds;
            f.AcceptHandler = this.EditCompleteCallback;

            
              f.Show();
            
        }
        catch (Exception e)
            {
                StatusStripText = e.Message;
            }

        }

    /// <summary>
    /// Handles a delete request
    /// </summary>
    public override void HandleDelete()
        {
        // remove the stock list highlighted in the grid
        // calling the class using the server-side method DeleteStockList(int primarykey)
            try
            {
            DataRow dr = dataGridViewStockLists.GetHighlightedDataRowFromDataGridView();
            StockListDR stockList = new StockListDR(dr);

            int oid = stockList.Oid;

            // The server delete runs first, so if it throws the row stays in the grid and the
            // status strip shows the error.
            sService.DeleteStockList(oid);
            // remove the DataRow from the grid, doesn't need a refresh
            DataTable.Rows.Remove(stockList.Row);
        }
        catch (Exception e)
            {
                StatusStripText = e.Message;
        }
        }

    /// <summary>
    /// Update browseRow with fields selected by the select query, key is given to determine row
    /// </summary>
    /// <param name="oid"></param>
    /// <param name="browseRow"></param>
    void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
    {
            string sql = GetBaseSelectSql(0);
            sql += " WHERE StockList.Oid=" + oid + " ";
            DataSet ds = cService.GetDataSetFromSql(sql);
            // Copies values only when exactly one row comes back; otherwise browseRow keeps its
            // old values, yet it is still scrolled into view below.
            if (ds.Tables[0].Rows.Count == 1)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                VeldazoDR.CopyFromOneRowToAnotherRow(dr, browseRow);
            }
        dataGridViewStockLists.SetRowVisibleInDataGridView(browseRow);
    }

    private string GetBaseSelectSql(int top)
           {
            // With CONCAT_NULL_YIELDS_NULL off, SQL Server treats NULL as an empty string when
            // concatenating. The keyword filter's Code + ' ' + Description therefore still matches
            // when Description is NULL.
            string sql = "SET CONCAT_NULL_YIELDS_NULL OFF ; SELECT ";
            // A top of 0 omits the TOP clause; for example, 50 gives "SET CONCAT_NULL_YIELDS_NULL
            // OFF ; SELECT  TOP 50 StockList.*  FROM StockList ".
            if (top != 0)
                sql += " TOP " + top;
            sql += " StockList.* ";
            sql += " FROM StockList ";
            return sql;

        }

    /// <summary>
    /// Performs the current query
    /// </summary>
   	public void LoadDataSetAndAssignToGrid()
    {
            // Starts with a condition that every stored row satisfies, so each optional filter
            // below can simply append " AND ...".
            string whereClause = " WHERE StockList.Oid is not null ";

            if (!string.IsNullOrEmpty(upperCaseEditCode.Text))
            {
      // use SqlSafe method to strip invalid values to prevent malicious insertion of SQL script
      string temp = HelperString.SqlSafe(upperCaseEditCode.Text);
                // Prefix match: code "AB" becomes LIKE 'AB%', matching codes that start with AB.
                whereClause += " AND StockList.Code like '" + temp + "%'";
            }

            if (!string.IsNullOrEmpty(upperCaseEditKeywords.Text))
            {

                string temp = upperCaseEditKeywords.Text;
                // Each space-separated word must appear somewhere in code or description. "RED
                // BOX" adds two LIKE '%RED%' and LIKE '%BOX%' clauses joined by AND.
                for (int i = 0; i < HelperString.FieldCount(temp, ' '); i++)
      {
		    string part = HelperString.Field(temp, i, ' ');
		    part = HelperString.SqlSafe(part);
		    whereClause += " AND StockList.Code + ' ' + StockList.Description LIKE '%" + part + "%' ";
      }
      }
      
            // Inactive rows are excluded unless the switch is on.
            if (!switchEditShowInactive.Checked)
            {
                whereClause += " AND StockList.Active = 1";
            }

            int topNumber = 0;
            if (integerEdit1.IntValue != 0)
            {
                topNumber = integerEdit1.IntValue;
            }

            // A top number of 0 becomes 1000, so the query always has a TOP clause and the
            // unfiltered search is capped.
            if (topNumber == 0)
            {
                topNumber = 1000;
            }

            string sql = GetBaseSelectSql(topNumber);
            sql += whereClause;

            DataSet ds = cService.GetDataSetFromSql(sql);

            DataTable = ds.Tables[0];

            dataGridViewStockLists.DataSource = DataTable;

            // Counts rows as the grid reports them after binding, not the table's row count.
            StatusStripText = "Count: " + (dataGridViewStockLists.Rows.Count);

      if (DataTable.Rows.Count > 0)
      {
            
                dataGridViewStockLists.Focus();
      }
      else
      {
                // if no rows the grid disappears, so set focus on the code search edit field
                upperCaseEditCode.Focus();
                StatusStripText = "No stock lists found";
      }

            dataGridViewStockLists.Cursor = Cursors.Default;
            Cursor = Cursors.Default;

    }

    #endregion

        private void StockListBrowse_Load(object sender, EventArgs e)
        {
            // Both services are created here and used by every search, edit and delete, so no
            // handler can run before Load.
            cService = ClientApplicationManager.Instance.Factory.GetCommonService();
            sService = ClientApplicationManager.Instance.Factory.GetStockService();

            // Applies the base form's default settings to the grid before the first search fills
            // it.
            SetDefaultControlDetails(dataGridViewStockLists);

            LoadDataSetAndAssignToGrid();

            dataGridViewStockLists.Focus();
        }


        private void button_TryKeywords_Click(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(upperCaseEditCode.Text))
                {
                    // Moves the code text to the end of the keywords with a space. For example,
                    // keywords "RED" and code "ABC" become "RED ABC", and the prefix search on
                    // code turns into a contains search.
                    upperCaseEditKeywords.Text = upperCaseEditKeywords.Text + " " + upperCaseEditCode.Text;
                    upperCaseEditCode.Text = "";
                }

                HandleSearch();
            }
            catch (Exception ex)
            {

                StatusStripText = ex.Message;
            }
        }
    }
}
