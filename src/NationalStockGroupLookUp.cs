/*
 * A lookup control for national stock groups that shows the selected group's code and description
 * by its oid. When typed text changes, leaving the box tries to resolve a single-word code within
 * the category chosen in a linked category lookup. If that fails, it opens a browse window. That
 * window's accept and cancel both return through BrowseAcceptCallback, which writes the chosen
 * group's Oid back into Value.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
    public class NationalStockGroupLookUp : LookUp
	{
        /// <summary>
        /// Linked category lookup; while it is null, leaving changed text always opens the browse
        /// window.
        /// </summary>
        public NationalStockCategoryLookUp NationalStockCategoryLookUp;

		public NationalStockGroupLookUp()
		{         
            this.SelectStatementFormat = "SELECT Code+' '+Description as Description FROM NationalStockGroup WHERE oid = {0}"; 
			// The factory is only assigned at run time, not while the control is hosted in the
			// designer.
			if (!this.DesignMode)
			{
				this.Factory = ClientApplicationManager.Instance.NationalStockFactory;
			}
            this.buttonEdit.Enabled = false;		
		}
		
		
		public void BrowseAcceptCallback(object callbackObject)
		{
			// Cleared before the disposed check so the flag set by HandleBrowse is reset on every
			// return path.
			InHandleBrowse = false;
			if (this.IsDisposed)
				return;
			try
			{
                NationalStockGroupDR nationalStockGroup = callbackObject as NationalStockGroupDR;
				// Any callback object that is not a NationalStockGroupDR leaves Value unchanged.
				if (nationalStockGroup != null)
				{
					this.Value = nationalStockGroup.Oid;
					ChechAndCallHandleSearchThisControlInABrowseWindow();
				}
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

        public override void HandleLeaveWhenTextChanged()
        {
            string foundText=this.textEditCode.Text; 
            // Only single-word text is tried as an exact code: "A12" is looked up, while "A12
            // bolts" goes straight to browsing.
            if( !string.IsNullOrEmpty(foundText)&&HelperString.FieldCount(foundText,' ')==1)
            {
                foundText = HelperString.SqlSafe(foundText);
                CommonService commonService = ClientApplicationManager.Instance.NationalStockFactory.GetCommonService();
                if (this.NationalStockCategoryLookUp != null)
			    {
                    string query;
                    int idCategory = (int) this.NationalStockCategoryLookUp.Value;
                    // A category value of 0 means none is selected, so the text falls through to
                    // browsing.
                    if (idCategory != 0)
                    {
                        query = "SELECT Oid FROM [NationalStockGroup] WHERE ";
                        query += " NationalStockCategory=" + idCategory;
                        query += " AND Code = '" + foundText + "'";
                        DataTable table = commonService.GetDataTableFromSql(query);
                        // Zero or several matching rows fall through to the browse window below.
                        if (table.Rows.Count == 1)
                        {
                            this.Value = HelperObject.ObjectToInt(table.Rows[0]["Oid"]);
                            return;
                        }
                    }
                }
                
            }
            HandleBrowse();
        }

		public override void HandleBrowse()
		{			
			InHandleBrowse=true;
			this.Focus();
            NationalStockGroupBrowse nationalStockGroupBrowse = new NationalStockGroupBrowse();
            nationalStockGroupBrowse.InLookup = true;
            string foundText = this.textEditCode.Text;
            if (!string.IsNullOrEmpty(foundText))
            {
                // Multi-word text goes to the keywords filter, and a single word goes to the code
                // filter.
                if (HelperString.FieldCount(foundText,' ') > 1)
                {
                    nationalStockGroupBrowse.upperCaseEdit_Code.Text = "";
                    nationalStockGroupBrowse.upperCaseEdit_Keywords.Text = this.textEditCode.Text;
                }
                else
                {
                    nationalStockGroupBrowse.upperCaseEdit_Code.Text = this.textEditCode.Text;
                    nationalStockGroupBrowse.upperCaseEdit_Keywords.Text = "";
                }
            }
            nationalStockGroupBrowse.AcceptHandler = new Callback(this.BrowseAcceptCallback);
            // Cancel reuses the accept callback, which resets InHandleBrowse.
            nationalStockGroupBrowse.CancelHandler = new Callback(this.BrowseAcceptCallback);
            nationalStockGroupBrowse.MdiParent = this.ParentForm.MdiParent;
            nationalStockGroupBrowse.MaximiseHeight = true;
            nationalStockGroupBrowse.Show();
        }
        
        public override void HandleClear()
		{
			// 0 is the "no selection" value, the same value the category check treats as empty.
			this.Value = 0;
		}
	}
}
