/*
 * Lists account types in a grid filtered by an active switch, a code prefix and space-separated
 * keywords, and hands the highlighted row back to a lookup caller. Form load, HandleSearch and
 * HandleClear all rebuild the WHERE clause from the current edit controls, run the SQL through the
 * common service and rebind the grid to the returned table. HandleAccept wraps the highlighted row
 * in an AccountTypeDR for AcceptHandler in lookup mode and otherwise falls back to HandleEdit.
 */
#region Using Directives

using System;
using System.Data;
using System.Windows.Forms;

#endregion

namespace Veldazo
{
    public partial class AccountTypeBrowse : BaseBrowseForm
    {
        private DataTable DataTable;    

        public AccountTypeBrowse()
        {
            InitializeComponent();
        }
        private string GetBaseSelectSql()
        {
            string sql;
		// With CONCAT_NULL_YIELDS_NULL OFF, the keyword test Code+' '+Description treats a null
		// Description as empty instead of turning the whole comparison null.
		sql = "SET CONCAT_NULL_YIELDS_NULL OFF ; SELECT AccountType.* FROM AccountType ";
		return sql;
        }
        private void loadDataSetAndAssignToGrid()
        {
            // The OID test is there so every later filter can start with AND. Example: code "AB"
            // and keywords "CASH BANK" add Code like 'AB%' plus one '%CASH%' and one '%BANK%'
            // test, so a row must match every word.
            string criteria = " WHERE AccountType.OID is not null ";
            if (switchEdit_Active.Checked)
            {
                criteria += " AND AccountType.Active = 1";
            }

            if (!string.IsNullOrEmpty(upperCaseEdit_Code.Text))
            {
                string s = HelperString.SqlSafe(upperCaseEdit_Code.Text);
                criteria += " AND AccountType.Code like '" + s + "%'";
            }
            if (!string.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
            {
                string keywords = upperCaseEdit_Keywords.Text;
                for (int i = 0; i < HelperString.FieldCount(keywords, ' '); i++)
                {
                      string s = HelperString.SqlSafe(HelperString.Field(keywords, i, (char)32));

		              criteria += " AND AccountType.Code+' '+Description like '%" + s + "%' ";
                }
            }

            string sql = GetBaseSelectSql();
            sql += criteria;
            sql += " ORDER BY AccountType.Code ";
		
          	CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
  		    DataSet dataSet = cService.GetDataSetFromSql(sql);

            // A null DataSet empties the grid instead of leaving the previous results shown.
            if (dataSet != null)
            {
                   DataTable = dataSet.Tables[0];
                   dataGridViewBase1.DataSource = DataTable;
            }
            else
            {
                dataGridViewBase1.DataSource = null;
            }
        }

        /// <summary>
        /// Returns true in lookup mode unless building or passing the row throws, even when
        /// AcceptHandler is null; outside lookup it opens the edit path and returns false.
        /// </summary>
        public override bool HandleAccept()
        {
            if (this.InLookup)
            {
                try
                {
                    if (this.AcceptHandler != null)
                    {
                        DataRow row = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);

                        AccountTypeDR theAccountTypeDR = new AccountTypeDR(row);
                        this.AcceptHandler(theAccountTypeDR);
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
             // Restores the designer defaults before searching so the grid matches the cleared
             // controls.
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

        private void AccountTypeBrowse_Load(object sender, EventArgs e)
        {
            this.SetDefaultControlDetails(dataGridViewBase1);

            loadDataSetAndAssignToGrid();
            dataGridViewBase1.Focus();
        }
    }
}
