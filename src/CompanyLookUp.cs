/*
 * A company lookup control. A typed code that matches exactly one active company is resolved
 * straight to that company's oid. Any other text opens a company browse window prefilled from the
 * text, and the chosen row comes back through BrowseAcceptCallback. HandleEdit opens an edit form
 * for the current oid and uses EditCompleteCallback when the edit is accepted. InHandleBrowse is
 * set when a browse window opens and cleared when its accept callback runs.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	public class CompanyLookUp : LookUp
	{
		public CompanyLookUp() : base()
		{
			// The query has one placeholder, {0}, which is compared with the company oid; it
			// returns Code and Description joined by a space, under the column name Description.
			SelectStatementFormat = "SELECT Code+' '+Description as Description FROM Company WHERE oid = {0}";
			Factory = ClientApplicationManager.Instance.Factory;
		}

		public void BrowseAcceptCallback(object callbackObject)
		{
			// This is cleared before the disposed check, so the flag set in HandleBrowse is reset
			// even when the control is already gone.
			InHandleBrowse = false;
			
			if (this.IsDisposed)  // Should not matter but this eliminate a crash bug.
				return;
			try
			{
				// Anything other than a CompanyDR, including null, leaves IntValue unchanged, but
				// focus is still returned to the control.
				CompanyDR dr = callbackObject as CompanyDR;
				if (null != dr)
				{
					IntValue = dr.Oid;
					// Do ChechAndCallHandleSearchThisControlInABrowseWindow after assigning the value (and not before) 
					// as all validation logic should be assumed to be in the HandleSearchThisControlInABrowseWindow.
					ChechAndCallHandleSearchThisControlInABrowseWindow();
				}
				this.Focus();
			}
			catch (Exception e)
			{
				// Failures go to the status strip rather than back to the browse window that made
				// the call.
				StatusStripText = e.Message;	
			}
		}


		public override void HandleLeaveWhenTextChanged()
		{
			string code = textEditCode.Text;

			// Only single-field text is tried as a direct code match, e.g. "ACME" but not "ACME
			// LTD"; multi-word text goes straight to the browse window.
			if  (!String.IsNullOrEmpty(code) && HelperString.FieldCount(code,' ') == 1)
			{
				code = HelperString.SqlSafe(code);
				CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
				DataSet ds = service.GetDataSetFromSql( "SELECT Oid FROM [Company] WHERE Active=1 AND Code = '" + code + "' ");
				// Zero matches and several matches both fall through to the browse window instead
				// of picking a row.
				if (ds.Tables[0].Rows.Count == 1)
				{
					this.IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
					return;
				}
			}

			HandleBrowse();
		}			


		public override void HandleBrowse()
		{
			InHandleBrowse = true;
			
			Focus();

			CompanyBrowse companyBrowse = new CompanyBrowse();

			companyBrowse.InLookup = true;

			companyBrowse.switchEdit_Active.Checked = true;
			
			string code = textEditCode.Text;

			if  (!String.IsNullOrEmpty(code))
			{
				// With more than one field, the whole text becomes keywords and the code filter is
				// cleared; e.g. "ACME LTD" goes to Keywords, while "ACME" goes to Code.
				if  (HelperString.FieldCount(code,' ') > 1)
				{
					companyBrowse.upperCaseEdit_Code.Text = "";
					companyBrowse.upperCaseEdit_Keywords.Text = textEditCode.Text;
				}
				else
				{
					companyBrowse.upperCaseEdit_Code.Text = textEditCode.Text;
					companyBrowse.upperCaseEdit_Keywords.Text = "";
				}
			}

			companyBrowse.AcceptHandler = new Callback(BrowseAcceptCallback);
			companyBrowse.CancelHandler = new Callback(BrowseCancelCallback);  // Call the call back specified in the Look up
			// The browse opens under the same MDI parent as the form that holds this lookup.
			companyBrowse.MdiParent = this.ParentForm.MdiParent;
			companyBrowse.Show();
		}



		public  void EditCompleteCallback(object callBackObject)
		{
			if (!this.IsDisposed)
			{
				// IntValue therefore is what should be the search value.
				IntValue=IntValue;
			}
		}
	

		public override void HandleEdit()
		{
			try
			{
				int oid=IntValue;
				CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
				// Any failure while loading the company or showing the edit form is reported in
				// the status strip.
				DataSet ds = service.GetCompanyDataSet(true,oid);
				CompanyEdit companyEdit = new CompanyEdit();
				companyEdit.MdiParent = this.ParentForm.MdiParent;
				companyEdit.DataSet = ds;
				companyEdit.AcceptHandler = new Callback(EditCompleteCallback);
				companyEdit.CancelHandler = new Callback(BrowseCancelCallback);
				companyEdit.Show();
			}
			catch (Exception e)
			{
				StatusStripText = e.Message;	
			}
		}
	}
}
