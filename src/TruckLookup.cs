/*
 * Turns typed text or a browse-window choice into a truck oid held in IntValue. The LookUp base
 * uses SelectStatementFormat to show that truck's code and description. When the user leaves
 * changed single-word text, four queries on active trucks are tried in order: exact code, exact
 * registration number, code prefix, registration prefix. The first query that returns exactly one
 * row sets the value; if none does, or the text is empty or has several words, TruckBrowse opens.
 * The browse and edit windows report back through BrowseAcceptCallback and EditCompleteCallback,
 * which set or reassign IntValue.
 */
using System;
using System.Data;

namespace Veldazo
{
  /// <summary>
  /// Lookup control for trucks.
  /// </summary>
  public class TruckLookUp : LookUp
  {
    /// <summary>
    /// Constructor.
    /// </summary>
    public TruckLookUp()
    {
      // {0} is replaced by the oid to fetch the code and description shown for the selected truck.
      SelectStatementFormat = "SELECT Code+' '+Description as Description FROM Truck WHERE oid = {0}";
      Factory = ClientApplicationManager.Instance.Factory;
    }
    /// <summary>
    /// Callback function from browse window.
    /// </summary>
    /// <param name="callbackObject">truckDR</param>
    public void BrowseAcceptCallback(object callbackObject)
    {
      // The flag is cleared before the disposed check, so it is reset even if the control closed
      // while the browse window was open.
      InHandleBrowse = false;
      if (this.IsDisposed)
        return;
      try
      {
        TruckDR truckDR = callbackObject as TruckDR;
        // A callback object that is not a TruckDR leaves the value unchanged but still refocuses
        // the control.
        if (truckDR != null)
        {
          // Resetting to 0 first makes the oid assignment a change from the previous value, even
          // when the same truck is picked again.
          this.IntValue = 0;
          this.IntValue = truckDR.Oid;
          ChechAndCallHandleSearchThisControlInABrowseWindow();
        }
        Focus();
      }
      catch (Exception ex)
      {
        StatusStripText = ex.Message;
      }
    }

    /// <summary>
    /// Handle leave when the text actually changes
    /// </summary>
    public override void HandleLeaveWhenTextChanged()
    {
      string text = textEditCode.Text;
      if (!string.IsNullOrEmpty(text))
      {
       	// Only text with a single space-separated field is looked up directly. For example, "AB12"
       	// is tried, while "BIG RED" goes straight to the browse window.
       	if (HelperString.FieldCount(text, ' ') == 1)
        {
          // The text is passed through SqlSafe before it is placed inside the quoted SQL literals
          // below.
          string keyValue = HelperString.SqlSafe(text);
          CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
          DataSet set = commonService.GetDataSetFromSql("SELECT Oid FROM [Truck] WHERE Active=1 AND Code = '" + keyValue + "' ");
          // Zero rows or several rows fall through to the next, looser query.
          if (set.Tables[0].Rows.Count == 1)
          {
            this.IntValue = 0;
            this.IntValue = HelperObject.ObjectToInt(set.Tables[0].Rows[0]["Oid"]);
            return;
          }
          set = commonService.GetDataSetFromSql("SELECT Oid FROM [Truck] WHERE Active=1 AND RegistrationNo = '" + keyValue + "' ");
          if (set.Tables[0].Rows.Count == 1)
          {
            this.IntValue = 0;
            this.IntValue = HelperObject.ObjectToInt(set.Tables[0].Rows[0]["Oid"]);
            return;
          }
          // A prefix match: "AB" matches any active code starting with AB, but it is used only
          // when exactly one truck matches.
          set = commonService.GetDataSetFromSql("SELECT Oid FROM [Truck] WHERE Active=1 AND Code like '" + keyValue + "%' ");
          if (set.Tables[0].Rows.Count == 1)
          {
            this.IntValue = 0;
            this.IntValue = HelperObject.ObjectToInt(set.Tables[0].Rows[0]["Oid"]);
            return;
          }
          set = commonService.GetDataSetFromSql("SELECT Oid FROM [Truck] WHERE Active=1 AND RegistrationNo like '" + keyValue + "%' ");
          if (set.Tables[0].Rows.Count == 1)
          {
            this.IntValue = 0;
            this.IntValue = HelperObject.ObjectToInt(set.Tables[0].Rows[0]["Oid"]);
            return;
          }
         }
       }
      // Reached for empty text, multi-word text or text with no unique match; the browse window is
      // pre-filled from the same text.
      HandleBrowse();
    }

    /// <summary>
    /// This function handles the browsing, for the LookUp class.
    /// </summary>
    public override void HandleBrowse()
    {
      // Set before the browse window opens; BrowseAcceptCallback clears it when a truck is picked.
      InHandleBrowse = true;
      Focus();
      TruckBrowse truckBrowse = new TruckBrowse();
      truckBrowse.InLookup = true;
      truckBrowse.switchEdit_Active.Checked = true;
      {
        string keyValue = textEditCode.Text;
        if (!string.IsNullOrEmpty(keyValue))
        {
          // Multi-word text goes to the keywords filter and single-word text to the code filter;
          // empty text leaves both filters at their defaults.
          if (HelperString.FieldCount(keyValue, ' ') > 1)
          {
            truckBrowse.upperCaseEdit_Code.Text = "";
            truckBrowse.upperCaseEdit_Keywords.Text = textEditCode.Text;
          }
          else
          {
            truckBrowse.upperCaseEdit_Code.Text = textEditCode.Text;
            truckBrowse.upperCaseEdit_Keywords.Text = "";
          }
        }
      }
      truckBrowse.AcceptHandler = new Veldazo.Callback(this.BrowseAcceptCallback);
      truckBrowse.CancelHandler = new Veldazo.Callback(this.BrowseCancelCallback);
      // Opens the browse as a child of the same MDI parent as the form that holds this control.
      truckBrowse.MdiParent = this.ParentForm.MdiParent;
      truckBrowse.Show();
    }
    /// <summary>
    /// Callback function from edit window.
    /// </summary>
    /// <param name="callBackObject">callback</param>
    public void EditCompleteCallback(object callBackObject)
    {
      if (!this.IsDisposed)
      {
        // Assigns the current oid to itself once the edit window accepts; nothing happens if the
        // control was disposed in the meantime.
        this.IntValue = this.IntValue;
      }
    }
    /// <summary>
    /// Handle the Edit.
    /// </summary>
    public override void HandleEdit()
    {
      try
      {
        // Opens the edit window for the truck currently selected; any error loading or opening it
        // goes to the status strip.
        int oid = this.IntValue;
        TransportService tService = ClientApplicationManager.Instance.Factory.GetTransportService();
        DataSet dataSet = tService.GetTruckDataSet(oid);
        TruckEdit truckEdit = new TruckEdit();
        truckEdit.MdiParent = this.ParentForm.MdiParent;
        truckEdit.DataSet = dataSet;
        truckEdit.AcceptHandler = new Veldazo.Callback(EditCompleteCallback);
        // Cancelling the edit reuses the browse cancel callback, so IntValue is not reassigned.
        truckEdit.CancelHandler = new Veldazo.Callback(this.BrowseCancelCallback);
        truckEdit.Show();
      }
      catch (Exception ex)
      {
        StatusStripText = ex.Message;
      }
    }
  }
}
