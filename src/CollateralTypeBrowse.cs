#region Using Directives

using System;
using System.Data;
using System.Windows.Forms;

#endregion

namespace Veldazo
{
    public partial class CollateralTypeBrowse : BaseBrowseForm
    {
        private DataTable DataTable;
        private CommonService cService;

        public CollateralTypeBrowse()
        {
            InitializeComponent();    
        }

        private void CollateralTypeBrowse_Load(object sender, System.EventArgs e)
        {
            this.SetDefaultControlDetails(dataGridViewBase1);
	   		/// 
        	/// Assuming that CommonSetvice is very simple, no transaction required
        	///
	   		cService = ClientApplicationManager.Instance.Factory.GetCommonService();
            loadDataSetAndAssignToGrid();
            dataGridViewBase1.Focus();
        }   

        /// <summary>
        /// 
        /// Build a base sql statement that contains non-selection criteria. This sql can be used
        /// to populate a DataSet of a single DataRow from the Database as well as building the criteria
        /// that filters the entity DataSet
        /// 
        /// </summary>
        /// <returns>A non selection criteria sql</returns>
        private string GetBaseSelectSql()
        {
            string sql;
            // Concatenation with a NULL Description then yields the Code alone instead of NULL, so
            // rows with an empty Description can still match the keyword filter.
            sql = "SET CONCAT_NULL_YIELDS_NULL OFF ; SELECT ";
            sql += " CollateralType.*, ";
            // Placeholder columns that exist only so the grid can bind to them;
            // setNonDBFieldsInDataSet fills them after every load.
            sql += " '' as RegisterString, ";
            sql += " '' as TypeString ";
            sql += " FROM CollateralType ";
            return sql;
        }
        
        private void loadDataSetAndAssignToGrid()
        {
            // Always-true start so that every later filter can be appended as " AND ..." without
            // checking whether it is the first.
            string criteria = " WHERE CollateralType.OID is not null ";

            if (switchEdit_Active.Checked)
            {
                criteria += " AND CollateralType.Active = 1";
            }

            if (!string.IsNullOrEmpty(upperCaseEdit_Code.Text))
            {
                string s = HelperString.SqlSafe(upperCaseEdit_Code.Text);
                // Prefix match only: a Code entry of "AB" matches "AB" and "ABC" but not "XAB".
                criteria += " AND CollateralType.Code like '" + s + "%'";
            }

            if (!string.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
            {
                string keywords = upperCaseEdit_Keywords.Text;
                // Each space-separated word adds its own AND clause, so all words must appear. For
                // "CAR LOAN" a row needs both "CAR" and "LOAN" somewhere in Code followed by a
                // space and the Description.
                for (int i = 0; i < HelperString.FieldCount(keywords, ' '); i++)
                {
                      string s = HelperString.SqlSafe(HelperString.Field(keywords, i, (char)32));
		              criteria += " AND CollateralType.Code+' ' + " +
				                        "CollateralType.Description like '%"+s+"%' ";
                }
            }

            string sql = GetBaseSelectSql();
            sql += criteria;
            sql += " ORDER BY CollateralType.Code ";
            
            DataSet dataSet = cService.GetDataSetFromSql(sql);
            // Must run before the table is bound, or the Type and Register columns show empty
            // strings.
            setNonDBFieldsInDataSet(dataSet);
            
            this.DataTable = dataSet.Tables[0];

            dataGridViewBase1.DataSource = DataTable;

            // Counts grid rows, which can include the new-row placeholder when the grid allows
            // adding, so it may exceed the number of data rows by one.
            StatusStripText = "Count: " + dataGridViewBase1.Rows.Count;

            // Send focus to the Code box on an empty result so the user can retype the filter
            // straight away.
            if (DataTable.Rows.Count > 0)
            {
                dataGridViewBase1.Focus();
            }
            else
            {
                upperCaseEdit_Code.Focus();
            }            
        }

        public override bool HandleAccept()
        {
            // In lookup mode Accept returns the highlighted row to the caller. Otherwise it opens
            // the editor and returns false, so the form is not closed.
            if (this.InLookup)
            {
                try
                {
                    if (this.AcceptHandler != null)
                    {
                        DataRow row = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);

                        // Fails if no row is highlighted; the exception is shown in the status
                        // strip and the form stays open.
                        CollateralTypeDR theCollateralTypeDR = new CollateralTypeDR(row);
                        this.AcceptHandler(theCollateralTypeDR);
                    }
                }
                catch (Exception e)
                {
                    StatusStripText = e.Message;
                    return false;
                }

                return true;
            }
            else
            {
                HandleEdit();
            }
            return false;
        }

        public override void HandleClear()
        {
            // Resets to the same defaults the designer sets, so Clear matches the first load.
            switchEdit_Active.Checked = true;
            upperCaseEdit_Code.Text = "";
            upperCaseEdit_Keywords.Text = "";                          
                
            HandleSearch();
        }

        public override void HandleSearch()
        {
            loadDataSetAndAssignToGrid();
            dataGridViewBase1.Focus();
        }

        // This is to update the browseRow with a selectResult, it will go against
        // the DB to get the data set back. This alleviates the need to copy over accumulated
        // 'many to one' relationship rows and columns. i.e. The table lookup types are very
        // difficult to refresh from a cache
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
             // Rereads the single row from the database, so columns that do not come from the edit
             // form's DataSet, such as the derived strings, are refreshed too.
             string sql = GetBaseSelectSql();

             sql += " WHERE CollateralType.Oid=" + oid + " ";

		       DataSet ds = cService.GetDataSetFromSql(sql);
		       
             setNonDBFieldsInDataSet(ds);
                            
             // If the row was not found, nothing is copied and browseRow keeps whatever it already
             // held.
             if (ds.Tables[0].Rows.Count == 1)
             {
                DataRow sourceRow = ds.Tables[0].Rows[0];
                VeldazoDR.CopyFromOneRowToAnotherRow(sourceRow, browseRow);
                
             }            
             dataGridViewBase1.SetRowVisibleInDataGridView(browseRow);
        }       

        private DataTable setNonDBFieldsInDataSet(DataSet ds)
        {
            DataTable dt = ds.Tables[0];
            foreach (DataRow row in dt.Rows)
            {
                CollateralTypeDR dr = new CollateralTypeDR(row);
                // Enum names are split for display, e.g. IntelTransaction is shown as "Intel
                // Transaction".
                row["TypeString"] = HelperString.ExplodePascalCaseString(dr.Type.ToString());
                row["RegisterString"] = HelperString.ExplodePascalCaseString(dr.Register.ToString());
                
            }
            return dt;
        }    
        
        
        // Using a Stateless call back to eliminate the object instance that maybe different than this instance
        // If using CRUD object, some how the different object pass by and register to a callback handler.
        //
        // Using Stateless methods as call back to is the ultimate way of preserving integrity
        // Callback has to be 'Stateless', and has to do the DB retrieve again just in case the object is replaced by
        // other 'Middle' process...Just to keep this handler a strict 'STATELESS'...and pure. 
        private void AddCompleteCallback(object callBackObject)
        {
          try
          {
           
          // The edit form can outlive this browse form, so the callback may arrive after it is
          // closed.
          if (this.IsDisposed)
          {
             return;
          }
              DataSet callBackDS = callBackObject as DataSet;
              
              if (callBackDS == null)
              {
                  return;
              }
              
             // Takes only the first row of the returned set as the saved entity.
             CollateralTypeDR parentDR = new CollateralTypeDR(callBackDS.Tables[0].Rows[0]);
             DataTable dt = dataGridViewBase1.DataSource as DataTable;
             
             // No table is bound yet, so the grid gets a fresh one-row table. DataTable is left
             // unchanged, so later edit and delete calls on this form do not see that row.
             if (dt == null)
             {
                /// New entity
                string s = GetBaseSelectSql();
                s += " WHERE CollateralType.Oid = " + parentDR.Oid; 
                DataSet ds2 = cService.GetDataSetFromSql(s);              
                
                setNonDBFieldsInDataSet(ds2); 
                              
                dataGridViewBase1.DataSource = ds2.Tables[0];                 
             } 
             else
             {
               DataRow browseRow = dt.NewRow();
               
               // The row is added before the Oid is set, so it is already in the table when
               // UpdateRowFromSelectQuery fills it and scrolls to it.
               dt.Rows.Add(browseRow);
               browseRow["Oid"] = parentDR.Oid;               
               UpdateRowFromSelectQuery(parentDR.Oid, browseRow);
             }
            }
            catch (Exception e)
            {
               StatusStripText = e.Message;         
            }
        }
        
        
        public override void HandleAdd()
        {
            try
            {
                DataTable newDataTable = cService.GetCollateralTypeNewCrudTable();
                // Checked before the new DataSet and edit form are built, so a denied user never
                // sees the form; the exception text goes to the status strip.
                SecurityCrudDR.CheckCreatePermitted(newDataTable);
                
                DataSet ds = CollateralTypeDR.ConstructDataSet();
                CollateralTypeDR drNew = new CollateralTypeDR(ds);
                drNew.Active = true;
                drNew.Code = "NEW";
                drNew.Description = "New";
                // Defaults shown in the edit form for a new entry; the user is expected to replace
                // them before saving.
                drNew.Type = enumCollateralType.IntelTransaction;
                
                CollateralTypeEdit editForm = new CollateralTypeEdit();
                /// 
                /// Set MDI Parent before create form and to allow calling object to be call by a main
                /// MDI form, this will ensure the appropriate class is referenced by the edit form.
                /// Only base form class is able to be referenced from the lower library (editform)
                ///               
                editForm.MdiParent = this.MdiParent;
                editForm.DataSet = ds;
                // A different callback from HandleEdit, because an added entry must be appended to
                // the grid rather than matched to an existing row.
                editForm.AcceptHandler = AddCompleteCallback;
                editForm.Show();
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
        }

        private void EditCompleteCallback(object callbackObject)
        {
          if (this.IsDisposed)
          {
          	return;
          }
        
          try
          {
              DataSet ds = callbackObject as DataSet;

              if (ds == null || ds.Tables[0].Rows.Count == 0)
              {
                return;
              }

             // Throws if Oid is DBNull or is not an int; the catch puts the message in the status
             // strip.
             int parentOid = (int)  ds.Tables[0].Rows[0]["Oid"];
            
              // A linear search by Oid; only the first match is refreshed.
              foreach (DataRow row in DataTable.Rows)
              {
                  CollateralTypeDR dr = new CollateralTypeDR(row);
                  
                  if (dr.Oid == parentOid)
                  {
                    UpdateRowFromSelectQuery(parentOid, row);
                    break;
                  }
              }
           }   
           catch (Exception e)
           {
               StatusStripText = e.Message;
           }

        }
        public override void HandleEdit()
        {
            try
            {
                DataRow row = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
                CollateralTypeDR DR = new CollateralTypeDR(row);
                int oid = DR.Oid;

                // Loads the entity fresh by Oid rather than passing the grid row, so the editor
                // works on database values.
                DataSet availableDataSet = cService.GetCollateralTypeDataSet(oid);               
                
                CollateralTypeEdit editForm = new CollateralTypeEdit();
                editForm.MdiParent = this.MdiParent;
                editForm.DataSet = availableDataSet;
                editForm.AcceptHandler = EditCompleteCallback;
                editForm.Show();
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
        }

        public override void HandleDelete()
        {

            try
            {
                DataRow row = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
                CollateralTypeDR DR = new CollateralTypeDR(row);
                int oid = DR.Oid;

                // Deleted in the database first; if that throws, the grid row is left in place.
                cService.DeleteCollateralType(oid);
                DataTable.Rows.Remove(DR.Row);
                
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
        }
  	}
}
