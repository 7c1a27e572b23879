/*
 * A lookup control for choosing an account transaction type by its oid. Typing a single code
 * resolves it directly against active types when the control is left; any other text opens a
 * non-modal AccountTransactionTypeBrowse, whose accept callback sets Value. The edit action opens
 * AccountTransactionTypeEdit for the current oid and re-applies IntValue when that window is
 * accepted. SelectStatementFormat gives the base LookUp the query for the code and description
 * shown for an oid.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Veldazo
{
  /// <summary>
  /// Lookup AccountTransactionType.
  /// </summary>
  public class AccountTransactionTypeLookup : LookUp
  {
    private System.ComponentModel.IContainer components;

	/// <summary>
	/// Preselected as the input type in the browse window each time HandleBrowse opens it.
	/// </summary>
	public enumAccountTransactionInputTypeSelection DefaultTransactionInputTypeForBrowse;
    
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    }
    #endregion

    public AccountTransactionTypeLookup()
    {
      InitializeComponent();       
      SelectStatementFormat = "SELECT Code+' '+Description as Description FROM AccountTransactionType WHERE oid = {0}";
      Factory = ClientApplicationManager.Instance.Factory;
    }
    
    
    /// <summary>
    /// Called by the browse window when a row is accepted. Any object other than an
    /// AccountTransactionTypeDR leaves Value as it was, but focus still returns to this control.
    /// </summary>
    public void BrowseAcceptCallback(object callbackObject)
    {
      this.InHandleBrowse = false;
      // Stops here if the lookup was closed while the browse window was open.
      if (this.IsDisposed) return;

      this.InHandleBrowse = false;

      try
      {
        AccountTransactionTypeDR dr = callbackObject as AccountTransactionTypeDR;
        if (dr != null)
        {
          this.Value = dr.Oid;
          ChechAndCallHandleSearchThisControlInABrowseWindow();
        }

        this.Focus();
      }
      catch(Exception error)
      {
        StatusStripText = error.Message;
      }
    }

    public override void HandleLeaveWhenTextChanged()
    {

      string oText = textEditCode.Text;

      if (!string.IsNullOrEmpty(oText))
      {
        // Only a one-word entry is tried as an exact active code. A multi-word entry, or a query
        // that returns anything other than exactly one row, falls through to the browse.
        if (HelperString.FieldCount(oText, ' ') == 1)
        {

          oText = HelperString.SqlSafe(oText);

          CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
          DataSet ds = service.GetDataSetFromSql("SELECT Oid FROM [AccountTransactionType] WHERE Active=1 AND Code = '" + oText + "' ");
          if (ds.Tables[0].Rows.Count == 1)
          {
            this.Value = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
            return;
          }

        }
      }
      
      HandleBrowse();
    }


    public override void HandleBrowse()
    {
      InHandleBrowse = true;
      this.Focus(); //keep focus, other wise menu alerts when pressing escape....

      AccountTransactionTypeBrowse browseWindow = new AccountTransactionTypeBrowse();
      browseWindow.InLookup = true;

      // The browse opens filtered to active types.
      browseWindow.switchEdit_Active.Checked = true;

      string oText = textEditCode.Text;
      if (!string.IsNullOrEmpty(oText))
      {
        // Text with several words goes to the keyword filter, and a single word goes to the code
        // filter.
        if (HelperString.FieldCount(oText, ' ') > 1)
        {
          browseWindow.upperCaseEdit_Keywords.Text = textEditCode.Text;
          browseWindow.upperCaseEdit_Code.Text = "";
        }
        else
        {
          browseWindow.upperCaseEdit_Keywords.Text = "";
          browseWindow.upperCaseEdit_Code.Text = textEditCode.Text;
        }
      }

      browseWindow.baseCombo_InputType.SelectedValue = DefaultTransactionInputTypeForBrowse;

      browseWindow.AcceptHandler  = new Callback(this.BrowseAcceptCallback);
      browseWindow.CancelHandler  = new Callback(this.BrowseCancelCallback);
      browseWindow.MdiParent       = this.ParentForm.MdiParent;
      browseWindow.Show();
    }

    public override void HandleClear()
    {
      this.Value = 0;
    }

    public void EditCompleteCallback(object callBackObject)
    {
      if (this.IsDisposed) return;
      // Assigning IntValue to itself sends the current oid back through its setter after an edit.
      IntValue = IntValue;
      Focus();
    }

    public override void HandleEdit()
    {
      try
      {
        int oid = this.IntValue;
        AccountService service = ClientApplicationManager.Instance.Factory.GetAccountService();

        DataSet ds = service.GetAccountTransactionTypeDataSet(oid);
        AccountTransactionTypeEdit window  = new AccountTransactionTypeEdit();
        window.MdiParent  = ParentForm.MdiParent;
        window.DataSet    = ds;
        window.AcceptHandler = new Callback(EditCompleteCallback);
        window.CancelHandler = new Callback(BrowseCancelCallback);
        window.Show();
      }
      catch (Exception error)
      {
        StatusStripText = error.Message;
      }
    }
  }
}
