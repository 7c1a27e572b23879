/*
 * A searchable stock browser form. LoadDataSetAndAssignToGrid turns the filter controls into a
 * single parameterised sp_executesql call, running the SELECT that GetBaseSelectSql builds.
 * setNonDBFieldsInDataSet fills in the display-only columns of each returned row, and the result
 * is bound to the grid and kept in the DataTable field. Add, edit and delete work on the
 * highlighted row and open StockEdit or other forms. When an edit or add is accepted, a callback
 * re-reads only the affected stock row into the bound table instead of re-running the whole
 * search.
 */
using System;
using System.Data;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using DevExpress.XtraReports.UI;

using Veldazo;

namespace Veldazo
{
  /// <summary>
  /// Summary description for StockBrowse.
  /// </summary>
  public class StockBrowse : BaseBrowseForm
  {
    /// <summary>
    /// The table last bound to the grid by a search or an add callback; EditCompleteCallback scans
    /// it and HandleDelete removes rows from it, so it stays null until one of those binds
    /// something.
    /// </summary>
    private DataTable DataTable;
    private System.ComponentModel.IContainer components;

    public UpperCaseEdit upperCaseEdit_Keywords;
    private System.Windows.Forms.Label label2;
    public UpperCaseEdit upperCaseEdit_Code;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.BindingSource bindingSource1;
    private DataGridViewBase dataGridViewBase1;
    private Button button_TryKeywords;
    public UpperCaseEdit upperCaseEdit_SupplierCode;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label9;
    private PayableAccountLookUp payableAccountLookUp1;
    private StockGroupLookUp stockGroupLookUp1;
    private DiscountGroupLookUp discountGroupLookUp1;
    private IntegerEdit integerEdit_TopNumber;
    private BaseCombo baseCombo_StockPolicy;
    private BaseCombo baseCombo_LifeCycle;
    private SwitchEdit switchEdit_NoNationalSupplier;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Label label11;
    private DateEdit dateEdit_LastSignificantChangeDateTime;
    private DateEdit dateEdit_LastSellingPriceChangeDate;
    private SwitchEdit switchEdit_LockedSellingPrice;
    private DateEdit dateEdit_LastPriceFeedUpdate;
    private System.Windows.Forms.Label label12;
    private SwitchEdit switchEdit_Negotiated;
    private SwitchEdit switchEdit_NationalSupplier;
    private DataGridViewTextBoxColumn Column1;
    private DataGridViewTextBoxColumn Column2;
    private DataGridViewTextBoxColumn Column3;
    private DataGridViewTextBoxColumn Column4;
    private DataGridViewTextBoxColumn Column21;
    private DataGridViewTextBoxColumn Column5;
    private DataGridViewTextBoxColumn Column6;
    private DataGridViewTextBoxColumn Column24;
    private DataGridViewTextBoxColumn Column7;
    private DataGridViewTextBoxColumn Column8;
    private DataGridViewTextBoxColumn Column9;
    private DataGridViewTextBoxColumn Column22;
    private DataGridViewTextBoxColumn Column10;
    private DataGridViewTextBoxColumn Column11;
    private DataGridViewTextBoxColumn Column12;
    private DataGridViewTextBoxColumn Column13;
    private DataGridViewTextBoxColumn LastPriceFeedCheckedDateTime;
    private DataGridViewTextBoxColumn Column14;
    private DataGridViewTextBoxColumn Column15;
    private DataGridViewTextBoxColumn Column16;
    private DataGridViewTextBoxColumn Column17;
    private DataGridViewTextBoxColumn Column18;
    private DataGridViewTextBoxColumn Column19;
    private DataGridViewTextBoxColumn Column20;
    private DataGridViewTextBoxColumn NegotiatedCostPrice;
    private DataGridViewTextBoxColumn Column23;
    private Label label_NationalSupplier;
    private NationalSupplierLookUp nationalSupplierLookUp1;
    private Button button_AddBarcode;
    private SwitchEdit switchEdit_HasZeroBranchAverageCost;

    public StockBrowse()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      // Life cycle starts on MatureOrAbove, which by itself does not trigger a search because it
      // never sets hasSearchParameters.
      baseCombo_LifeCycle.InitialiseComboUsingEnum(typeof(enumStockLifeCycleSelection), enumStockLifeCycleSelection.MatureOrAbove);
      baseCombo_StockPolicy.InitialiseComboUsingEnum(typeof(enumStockPolicySelection), enumStockPolicySelection.__UnSpecified);
    }

    /// <summary>
    /// Builds the text of an sp_executesql call up to and including the joins, but without its
    /// closing quote, so every caller must append a WHERE clause and then a lone quote to end the
    /// statement literal. A topNumber of 0 means no TOP clause, and branchOid picks which
    /// StockBranch row supplies StockBranchOnHand.
    /// </summary>
    private string GetBaseSelectSql(int topNumber, int branchOid)
    {
      // The whole SELECT sits inside an N'...' string literal, which is why every quote inside it
      // is doubled. With CONCAT_NULL_YIELDS_NULL OFF, a NULL part in a + concatenation counts as
      // empty, so one missing brand does not blank FullDescription.
      string sql = "exec sp_executesql N'SET CONCAT_NULL_YIELDS_NULL OFF;\r\n SELECT ";
      // For example, topNumber 100 gives "SELECT  TOP 100" and returns at most 100 rows after
      // ORDER BY.
      if (topNumber != 0) {
        sql += " TOP " + topNumber + " ";
      }
      
      sql += "\r\n  Stock.Oid, ";
      // Inside the literal, '' '' becomes the string ' ', so WarningMessage starts as a single
      // space, never NULL; setWarningMessageCellColours relies on that when it casts it to string.
      sql += "\r\n  '' '' as WarningMessage, ";
      sql += "\r\n  Stock.Code, ";
      sql += "\r\n  Stock.AlternateCode, ";
      sql += "\r\n  Stock.OnHand, ";
      sql += "\r\n  StockBranch.OnHand as StockBranchOnHand, ";
      sql += "\r\n  Stock.Brand + '' '' + Stock.DescriptionLineOne + '' '' + Stock.ManufactureMarking as FullDescription, ";
      sql += "\r\n  DiscountGroup.Code as DiscountGroupString, ";
      sql += "\r\n  SecondaryDiscountGroup.Code as SecondaryDiscountGroupString, ";
      sql += "\r\n  Stock.UnitDescription, ";
      sql += "\r\n  Stock.SellingPrice, ";
      sql += "\r\n  PE.Description + '' '' + PA.Description as PreferredPayableAccountDescription, ";
      sql += "\r\n  StockGroup.Code as StockGroupString, ";
      sql += "\r\n  Stock.LifeCycle, ";
      // Inside the literal, '''' becomes the empty string '', which creates the text columns that
      // setNonDBFieldsInDataSet later fills from the enum values.
      sql += "\r\n  '''' as LifeCycleString, ";
      sql += "\r\n  Stock.StockPolicy, ";
      sql += "\r\n  '''' as StockPolicyString, ";
      sql += "\r\n  Stock.LastSellingPriceChangeDate, ";
      sql += "\r\n  Stock.BuyingInstructions, ";
      sql += "\r\n  Stock.StockControl, ";
      sql += "\r\n  '''' as StockControlString, ";
      sql += "\r\n  Stock.PurchaseControl, ";
      sql += "\r\n  '''' as PurchaseControlString, ";
      sql += "\r\n  Stock.PurchaseAuthorisation, ";
      sql += "\r\n  '''' as PurchaseAuthorisationString, ";
      sql += "\r\n  Stock.LastPurchasedDate, ";
      sql += "\r\n  Stock.LastPurchaseCostPrice, ";
      sql += "\r\n  Stock.LastPurchaseCostPriceAdjusted, ";
      sql += "\r\n  Stock.PowerbaseCode, ";
      sql += "\r\n  Stock.StandardCostPrice, ";
      sql += "\r\n  Stock.LastReceivedInCostPrice, ";
      sql += "\r\n  Stock.LastSoldDate, ";
      sql += "\r\n  Stock.InitialAvailabilityDate, ";
      // Margin is a placeholder column that setNonDBFieldsInDataSet overwrites in every row.
      sql += "\r\n  0 as Margin, ";
      sql += "\r\n  Stock.NegotiatedCostPrice, ";
      sql += "\r\n  Stock.IsLinkedToNationalStockFile, ";
      sql += "\r\n  LastPriceFeedCheckedDateTime, ";
      // A scalar subquery returns the same value on every row, taken from the first PayableManager
      // row that has an AccountTypeGroup, or NULL if there is none.
      sql += "\r\n  (SELECT TOP 1 NonContractDefaultBuyPriceMethod FROM PayableManager WHERE AccountTypeGroup IS NOT NULL)As NonContractDefaultBuyPriceMethod ";

      sql += "\r\n  FROM Stock ";

      sql += " \r\n LEFT OUTER JOIN Account PA on PA.Oid = Stock.PreferredPayableAccount ";
      sql += " \r\n LEFT OUTER JOIN Entity PE on PE.Oid = PA.MainEntity ";

      sql += " \r\n LEFT OUTER JOIN StockGroup on StockGroup.Oid = Stock.StockGroup ";
      sql += " \r\n LEFT OUTER JOIN StockCategory on StockCategory.Oid = StockGroup.StockCategory ";

      // The effective discount group comes from the first non-null value: the stock's override,
      // then the stock group's override, then the category's group. The DiscountGroup filter in
      // LoadDataSetAndAssignToGrid repeats this COALESCE.
      sql += " \r\n LEFT OUTER JOIN DiscountGroup on DiscountGroup.Oid = COALESCE(Stock.OverrideDiscountGroup, StockGroup.OverrideDiscountGroup, StockCategory.DiscountGroup) ";
      sql += " \r\n LEFT OUTER JOIN DiscountGroup SecondaryDiscountGroup on SecondaryDiscountGroup.Oid = Stock.SecondaryDiscountGroup ";

      // The branch condition sits in the ON clause rather than in WHERE, so stock with no row for
      // that branch is still returned, with a NULL StockBranchOnHand.
      sql += " \r\n Left OUTER Join StockBranch on StockBranch.Stock = Stock.OID and StockBranch.Branch = " + branchOid + " and StockBranch.OID is not null ";


      return sql;
    }

    /// <summary>
    /// Each active filter adds an AND clause to sql, a declaration to declareSql and a value to
    /// assignSql. These become the statement, parameter list and values that sp_executesql expects.
    /// No query runs unless at least one filter that sets hasSearchParameters is active.
    /// </summary>
    public void LoadDataSetAndAssignToGrid()
    {
      Cursor = Cursors.WaitCursor;

      // The always-true condition lets each later filter start with AND.
      string sql = "\r\n WHERE Stock.OID is not null ";
      string declareSql = "";
      string assignSql = "";
      bool hasSearchParameters = false;

      // Code matches as a prefix on code, alternate code and PowerbaseCode, or on a customer's
      // ClientCode in ReceivableStock.
      if (!string.IsNullOrEmpty(upperCaseEdit_Code.Text))
      {
        string safeStr = HelperString.SqlSafe(upperCaseEdit_Code.Text);
        sql += "\r\n AND (Stock.Code LIKE @Code OR Stock.AlternateCode LIKE @Code OR Stock.PowerbaseCode LIKE @Code ";
        sql += "\r\n OR Stock.Oid in ( SELECT ReceivableStock.Stock FROM ReceivableStock WHERE ClientCode LIKE @Code )";
        sql += "\r\n )";
        // The declared length is the cleaned text plus one for the trailing %. For example, AB
        // becomes @Code nvarchar(3) = N'AB%'.
        declareSql = HelperString.AddWithComma(declareSql, "@Code nvarchar(" + (safeStr.Length + 1) + ")");
        assignSql = HelperString.AddWithComma(assignSql, "\r\n @Code = N'" + safeStr + "%'");
        hasSearchParameters = true;
      }
      // Supplier code matches as a prefix on ManufactureMarking or on any PayableStock
      // SupplierStockCode.
      if (!string.IsNullOrEmpty(upperCaseEdit_SupplierCode.Text))
      {
        string safeStr = HelperString.SqlSafe(upperCaseEdit_SupplierCode.Text);
        sql += "\r\n AND (Stock.ManufactureMarking LIKE @SupplierCode";
        sql += " OR Stock.Oid IN (SELECT PayableStock.Stock FROM PayableStock WHERE SupplierStockCode LIKE @SupplierCode) ";
        sql += "\r\n  ) ";
        declareSql = HelperString.AddWithComma(declareSql, "@SupplierCode nvarchar(" + (safeStr.Length + 1) + ")");
        assignSql = HelperString.AddWithComma(assignSql, "\r\n @SupplierCode = N'" + safeStr + "%'");
        hasSearchParameters = true;
      }
      // Keywords are split on spaces, and every word must appear somewhere in the seven
      // concatenated text fields, so words narrow the result with AND, not OR.
      if (!string.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
      {
        string keywords = upperCaseEdit_Keywords.Text;
        for (int i = 0; i < HelperString.FieldCount(keywords, ' '); i++)
        {
          string safeStr = HelperString.SqlSafe(HelperString.Field(keywords, i, ' '));
          // The format "0#" names the parameters @word00, @word01 and so on. For the input RED
          // PIPE, @word01 is declared as nvarchar(6) with the value N'%PIPE%'.
          string named = "@word" + i.ToString("0#");
          sql += "\r\n AND  Stock.Code + '' '' + AlternateCode"
            + " + '' '' + PowerbaseCode"
            + " + '' '' + DescriptionLineOne"
            + " + '' '' + Brand"
            + " + '' '' + ManufactureMarking"
            + " + '' '' + AdditionalKeywords LIKE " + named;
          // Plus two makes room for the leading and trailing % of a contains match.
          declareSql = HelperString.AddWithComma(declareSql, named + " nvarchar(" + (safeStr.Length + 2) + ")");
          assignSql = HelperString.AddWithComma(assignSql, "\r\n " + named + " = N'%" + safeStr + "%'");

          hasSearchParameters = true;
        }
      }

      // For the lookup filters, 0 means no selection, and the chosen id goes straight into the
      // assignment list as an integer literal.
      if (payableAccountLookUp1.IntValue != 0)
      {
        sql += "\r\n  AND Stock.PreferredPayableAccount = @PreferredPayableAccount";
        declareSql = HelperString.AddWithComma(declareSql, "@PreferredPayableAccount int");
        assignSql = HelperString.AddWithComma(assignSql, "\r\n @PreferredPayableAccount = " + payableAccountLookUp1.IntValue);
        hasSearchParameters = true;
      }

      // Either the primary or the secondary stock group may match.
      if (stockGroupLookUp1.IntValue != 0)
      {
        sql += "\r\n  AND ( Stock.StockGroup = @StockGroup OR Stock.SecondaryStockGroup = @StockGroup ) ";
        declareSql = HelperString.AddWithComma(declareSql, "@StockGroup int");
        assignSql = HelperString.AddWithComma(assignSql, "\r\n @StockGroup = " + stockGroupLookUp1.IntValue);
        hasSearchParameters = true;
      }

      if (discountGroupLookUp1.IntValue != 0)
      {
        // The discount group matches if it is the effective group (with the same COALESCE order as
        // the join) or the secondary group.
        sql += "\r\n  AND ( COALESCE(Stock.OverrideDiscountGroup, StockGroup.OverrideDiscountGroup, StockCategory.DiscountGroup) = @DiscountGroup ";
        sql += " OR Stock.SecondaryDiscountGroup = @DiscountGroup ) ";
        declareSql = HelperString.AddWithComma(declareSql, "@DiscountGroup int");
        assignSql = HelperString.AddWithComma(assignSql, "\r\n @DiscountGroup = " + discountGroupLookUp1.IntValue);
        hasSearchParameters = true;
      }

      // Neither the life-cycle filter nor the stock-policy filter below sets hasSearchParameters,
      // so they only narrow a search that some other filter has started.
      enumStockLifeCycleSelection lifeCycleSelection = (enumStockLifeCycleSelection)baseCombo_LifeCycle.SelectedValue;
      if (lifeCycleSelection != enumStockLifeCycleSelection.__UnSpecified)
      {
        if (lifeCycleSelection == enumStockLifeCycleSelection.MatureOrAbove)
        {
          // LifeCycle <= Mature (Mature, Active, New)
          sql += "\r\n AND Stock.LifeCycle <= @LifeCycleSelection";

          // MatureOrAbove compares against the Mature value of enumStockLifeCycle, not against the
          // selection enum's own value.
          assignSql = HelperString.AddWithComma(assignSql, "\r\n @LifeCycleSelection = " + (int)enumStockLifeCycle.Mature);
        }
        else
        {
          // LifeCycle = X
          sql += "\r\n AND Stock.LifeCycle = @LifeCycleSelection";

          assignSql = HelperString.AddWithComma(assignSql, "\r\n @LifeCycleSelection = " + (int)lifeCycleSelection);
        }
        // The declaration is added once after both branches because each branch uses the same
        // parameter name.
        declareSql = HelperString.AddWithComma(declareSql, "@LifeCycleSelection int");
      }

      enumStockPolicySelection stockPolicySelection = (enumStockPolicySelection)baseCombo_StockPolicy.SelectedValue;
      if (stockPolicySelection != enumStockPolicySelection.__UnSpecified)
      {
        sql += "\r\n AND StockPolicy = @StockPolicySelection";
        declareSql = HelperString.AddWithComma(declareSql, "@StockPolicySelection int");
        assignSql = HelperString.AddWithComma(assignSql, "\r\n @StockPolicySelection = " + (int)stockPolicySelection);
      }

      // The two national link switches add opposite conditions, so ticking both leaves no rows.
      if (switchEdit_NoNationalSupplier.Checked)
      {
        hasSearchParameters = true;
        sql += "\r\n AND IsLinkedToNationalStockFile = 0";
      }


      if (switchEdit_NationalSupplier.Checked)
      {
        hasSearchParameters = true;
        sql += "\r\n AND IsLinkedToNationalStockFile = 1";
      }
      if (switchEdit_Negotiated.Checked)
      {
        hasSearchParameters = true;
        sql += "\r\n AND NegotiatedCostPrice <> 0";
      }


      if (switchEdit_LockedSellingPrice.Checked)
      {
        hasSearchParameters = true;
        sql += "\r\n AND SellingPriceLocked = 1";
      }


      // DateTime.MinValue means the date edit is empty; otherwise rows that have never changed
      // (NULL), or that changed on or before the chosen date, are kept.
      if (dateEdit_LastSellingPriceChangeDate.DateTimeValue != DateTime.MinValue)
      {
        hasSearchParameters = true;
        sql += "\r\n AND ( LastSellingPriceChangeDate is null or LastSellingPriceChangeDate<='" + HelperDate.SqlSafe(dateEdit_LastSellingPriceChangeDate.DateTimeValue) + "' ) ";
      }

      if (dateEdit_LastSignificantChangeDateTime.DateTimeValue != DateTime.MinValue)
      {
        hasSearchParameters = true;
        sql += "\r\n AND ( LastSignificantChangeDateTime is null or LastSignificantChangeDateTime<='" + HelperDate.SqlSafe(dateEdit_LastSignificantChangeDateTime.DateTimeValue) + "' ) ";
      }

      // Adding one day and using strict < keeps every check time on the chosen day itself; the
      // filter also drops stock without a PowerbaseCode.
      if (dateEdit_LastPriceFeedUpdate.DateTimeValue != DateTime.MinValue)
      {
        hasSearchParameters = true;
        sql += "\r\n AND LEN(Stock.PowerbaseCode) > 0 AND Stock.LastPriceFeedCheckedDateTime <'" + HelperDate.SqlSafe(dateEdit_LastPriceFeedUpdate.DateTimeValue.AddDays(1)) + "' ";
      }
      
      // This national supplier id is written directly into the statement rather than passed as a
      // parameter.
      if (nationalSupplierLookUp1.IntValue != 0)
      {
        hasSearchParameters = true;
        sql += "\r\n and Stock.Oid IN (SELECT PayableStock.Stock FROM PayableStock WHERE NationalSupplierOid=" + nationalSupplierLookUp1.IntValue + ") ";
      }
      
      // Selects stock that has any branch with stock on hand but a zero average cost, in any
      // branch, not only the current one.
      if(switchEdit_HasZeroBranchAverageCost.Checked)
      {
        hasSearchParameters = true;
        sql += "\r\n and Stock.Oid IN (SELECT Stock from stockbranch where OnHand <> 0 and CurrentAverageCost = 0 ) ";
      }
      
      
      // A non-zero top number counts as a search on its own, so HandleClear's value of 100 returns
      // the first 100 codes with no other filter.
      if (integerEdit_TopNumber.IntValue != 0)
      {
        hasSearchParameters = true;
      }
      upperCaseEdit_Code.Focus();
      
      // When no filter is active, the grid is emptied instead of loading the whole stock file;
      // DataTable keeps its previous table.
      if (!hasSearchParameters)
      {
        dataGridViewBase1.DataSource = null;
      }
      else
      {
        // Current Stock Office (Branch)

        DataTable dt = ClientApplicationManager.Instance.StaffInputBranchDT;
        // With no staff input branch row, branchOid stays 0, so no StockBranch row joins and
        // branch on-hand shows empty.
        int branchOid = 0;
        if (dt != null && dt.Rows.Count > 0)
        {
          branchOid = HelperObject.ObjectToInt(dt.Rows[0]["Branch"]);
        }

        string baseSelectSql = GetBaseSelectSql(integerEdit_TopNumber.IntValue, branchOid);

        baseSelectSql += sql;
        // The trailing quote ends the N'...' statement literal that GetBaseSelectSql opened.
        baseSelectSql += "\r\n ORDER BY Stock.Code '";

        // The parameter arguments are added only when something was declared, because
        // sp_executesql takes no declaration list when no parameters are used.
        if (!string.IsNullOrEmpty(declareSql)) {
          baseSelectSql = HelperString.AddWithComma(baseSelectSql, "\r\n N'" + declareSql + "'");
          baseSelectSql = HelperString.AddWithComma(baseSelectSql, "\r\n " + assignSql);
        }

        CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();

        DataSet dsSql = null;
        try
        {
          // A failing query leaves dsSql null, shows the error in the status strip and clears the
          // grid below.
          dsSql = service.GetDataSetFromSql(baseSelectSql);
        }
        catch (Exception ex)
        {
          StatusStripText = ex.Message;
        }

        if (dsSql != null)
        {
          // Display columns must be filled before binding, and colours can only be applied once
          // the grid has its rows.
          setNonDBFieldsInDataSet(dsSql);
          DataTable = dsSql.Tables[0];
          dataGridViewBase1.DataSource = DataTable;
          setWarningMessageCellColours();
        }
        else
        {
          dataGridViewBase1.DataSource = null;
        }

        // The count appears only when rows came back, so an empty result leaves the earlier status
        // text in place.
        if (dataGridViewBase1.Rows.Count > 0)
        {
          StatusStripText = "Count: " + dataGridViewBase1.Rows.Count;
          dataGridViewBase1.Focus();
        }
      }
      Cursor = Cursors.Default;
    }

    /// <summary>
    /// In lookup mode the highlighted row goes to AcceptHandler as a StockDR, and true is returned
    /// only if that succeeded. Otherwise the row is opened for editing and false is returned.
    /// </summary>
    public override bool HandleAccept()
    {
      if (InLookup)
      {
        try
        {
          if (AcceptHandler != null)
          {
            DataRow dr = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
            StockDR stockDR = new StockDR(dr);
            AcceptHandler.Invoke(stockDR);
          }
        }
        catch (Exception ex)
        {
          StatusStripText = ex.Message;
          return false;
        }

        return true;
      }
      else
      {
        HandleEdit();
        return false;
      }
    }

    /// <summary>
    /// Resets the text, combo and lookup filters and searches again. The switches, date edits and
    /// national supplier lookup keep their current values.
    /// </summary>
    public override void HandleClear()
    {
      upperCaseEdit_Code.Text = "";
      upperCaseEdit_Keywords.Text = "";
      upperCaseEdit_SupplierCode.Text = "";
      baseCombo_LifeCycle.SelectedValue = enumStockLifeCycleSelection.MatureOrAbove;
      baseCombo_StockPolicy.SelectedValue = enumStockPolicySelection.All;
      discountGroupLookUp1.IntValue = 0;
      integerEdit_TopNumber.IntValue = 100;
      payableAccountLookUp1.IntValue = 0;
      stockGroupLookUp1.IntValue = 0;

      HandleSearch();
    }

    public override void HandleSearch()
    {
      LoadDataSetAndAssignToGrid();
    }

    /// <summary>
    /// Re-reads one stock row with the full base SELECT and no TOP, then copies it into browseRow
    /// only if exactly one row came back. Here the branch comes from StaffBranchOid, while
    /// LoadDataSetAndAssignToGrid uses the staff input branch table.
    /// </summary>
    private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
    {
      string sql = GetBaseSelectSql(0, ClientApplicationManager.Instance.StaffBranchOid);
      sql += " WHERE Stock.Oid=" + oid + " ";
      // The lone quote closes the statement literal, and no parameter list follows.
      sql += " ' ";

      CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();

      DataSet dsSql = service.GetDataSetFromSql(sql);

      if (dsSql != null)
      {
        setNonDBFieldsInDataSet(dsSql);
        if (dsSql.Tables[0].Rows.Count == 1)
        {
          DataRow dataRow = dsSql.Tables[0].Rows[0];
          VeldazoDR.CopyFromOneRowToAnotherRow(dataRow, browseRow);
        }
      }

      // The row is scrolled into view even when nothing was copied.
      DataGridViewBase.SetRowVisibleInDataGridView(dataGridViewBase1, browseRow);
    }

    /// <summary>
    /// Fills the display-only columns of every row in the first table, in place, and returns that
    /// same table.
    /// </summary>
    private DataTable setNonDBFieldsInDataSet(DataSet ds)
    {
      DataTable dt = ds.Tables[0];

      foreach (DataRow dr in dt.Rows)
      {
        StockDR stockDR = new StockDR(dr);
        dr["LifeCycleString"] = stockDR.LifeCycle.ToString();
        dr["StockPolicyString"] = stockDR.StockPolicy.ToString();
        dr["StockControlString"] = stockDR.StockControl.ToString();
        dr["PurchaseControlString"] = stockDR.PurchaseControl.ToString();
        dr["PurchaseAuthorisationString"] = stockDR.PurchaseAuthorisation.ToString();
        // Margin uses the adjusted last purchase cost and falls back to the expected best buy
        // price, excluding contracts, only when that cost is exactly zero.
        decimal lastPurchasePrice = stockDR.LastPurchaseCostPriceAdjusted;
        if (lastPurchasePrice == 0) lastPurchasePrice = stockDR.GetExpectedBestBuyPriceExcludingContracts();
        dr["Margin"] = HelperMath.Margin(stockDR.SellingPrice, lastPurchasePrice);

        enumStockLifeCycle LifeCycle = (enumStockLifeCycle)dr["LifeCycle"];
        // Only one warning is kept, in this order: Obsolete, then Mature, and Bought In Only only
        // for stock that is neither. Other rows keep the single space from the SELECT.
        if (LifeCycle == enumStockLifeCycle.Obsolete)
        {
          dr["WarningMessage"] = "Obsolete";
        }
        else if (LifeCycle == enumStockLifeCycle.Mature)
        {
          dr["WarningMessage"] = "Mature";
        }
        else
        {
          enumStockPolicy stockPolicy = (enumStockPolicy)dr["StockPolicy"];
          if (stockPolicy == enumStockPolicy.BoughtInOnly)
          {
            dr["WarningMessage"] = "Bought In Only";
          }
        }
      }
      return dt;
    }

    /// <summary>
    /// Colours only the first grid column, the Warning Message column: OrangeRed for Obsolete, and
    /// Orange for Mature and for Bought In Only.
    /// </summary>
    private void setWarningMessageCellColours()
    {
      DataGridViewCellStyle cellStyle1 = new DataGridViewCellStyle(dataGridViewBase1.DefaultCellStyle);
      DataGridViewCellStyle cellStyle2 = new DataGridViewCellStyle(dataGridViewBase1.DefaultCellStyle);
      DataGridViewCellStyle cellStyle3 = new DataGridViewCellStyle(dataGridViewBase1.DefaultCellStyle);

      cellStyle1.BackColor = Color.Orange;
      cellStyle2.BackColor = Color.OrangeRed;
      cellStyle3.BackColor = Color.Red;

      foreach (DataGridViewRow dgvr in dataGridViewBase1.Rows)
      {
        DataRowView drv = dgvr.DataBoundItem as DataRowView;
        DataRow dataRow = drv.Row;

        // This cast works because the SELECT never returns NULL for WarningMessage.
        if ((string)dataRow["WarningMessage"] == "Obsolete")
        {
          dgvr.Cells[0].Style = cellStyle2;
        }
        else if ((string)dataRow["WarningMessage"] == "Mature")
        {
          dgvr.Cells[0].Style = cellStyle1;
        }
        else if ((string)dataRow["WarningMessage"] == "Bought In Only")
        {
          dgvr.Cells[0].Style = cellStyle1;
        }
      }
    }

    /// <summary>
    /// Called by StockEdit after an add. The form may have closed in the meantime, hence the
    /// IsDisposed check; errors go to the status strip.
    /// </summary>
    private void AddCompleteCallback(object callBackObject)
    {
      try
      {
        if (IsDisposed)
        {
          return;
        }

        DataSet ds = callBackObject as DataSet;
        if (ds == null)
        {
          return; // must have cancelled on the StockInfo form
        }

        StockDR stockDR = new StockDR(ds.Tables[0].Rows[0]);

        DataTable dt = dataGridViewBase1.DataSource as DataTable;

        // With no search bound yet, the grid shows just the new stock, and the result also becomes
        // the DataTable that later callbacks and deletes use.
        if (dt == null)
        {
          string sql = GetBaseSelectSql(0, ClientApplicationManager.Instance.StaffBranchOid);

          sql += " WHERE Stock.Oid = " + stockDR.Oid;
          sql += " ' ";

          CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();

          DataSet newDs = service.GetDataSetFromSql(sql);
          setNonDBFieldsInDataSet(newDs);

          dataGridViewBase1.DataSource = DataTable = newDs.Tables[0];
        }
        else
        {
          // clone one for the current search
          DataRow newDataRow = dt.NewRow();
          // The row is added with only its Oid set, and UpdateRowFromSelectQuery then fills the
          // other columns from the database.
          dt.Rows.Add(newDataRow);
          newDataRow["Oid"] = stockDR.Oid;
          UpdateRowFromSelectQuery(stockDR.Oid, newDataRow);
        }
      }
      catch (Exception ex)
      {
        StatusStripText = ex.Message;
      }
    }

    /// <summary>
    /// Create permission is checked against the crud table first, so a refusal reaches the status
    /// strip before any edit form opens. The new stock opens in a non-modal StockEdit whose accept
    /// calls AddCompleteCallback.
    /// </summary>
    public override void HandleAdd()
    {
      try
      {
        StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

        DataTable dt = stockService.GetStockNewCrudTable();

        SecurityCrudDR.CheckCreatePermitted(dt);

        DataSet ds = StockDR.ConstructDataSet();
        StockDR stockDR = new StockDR(ds);
        stockDR.Code = "NEW";
        stockDR.DescriptionLineOne = "New";
        stockDR.InitialAvailabilityDate = DateTime.Today;

        StockEdit stockEdit = new StockEdit();
        stockEdit.MdiParent = this.MdiParent;
        stockEdit.DataSet = ds;
        stockEdit.AcceptHandler = new Callback(AddCompleteCallback);
        stockEdit.Show();
      }
      catch (Exception ex)
      {
        StatusStripText = ex.Message;
      }
    }

    private StockDR GetFromCurrentRow()
    {
      DataRow dataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
      return new StockDR(dataRow);
    }

    /// <summary>
    /// Finds the first bound row whose Oid matches the saved stock and refreshes it from the
    /// database; rows not in the current result are ignored.
    /// </summary>
    private void EditCompleteCallback(object callbackObject)
    {
      if (IsDisposed)
      {
        return;
      }

      try
      {
        DataSet ds = callbackObject as DataSet;

        if (ds != null && ds.Tables[0].Rows.Count > 0)
        {
          int stockOid = (int)ds.Tables[0].Rows[0]["Oid"];
          foreach (DataRow dataRow in DataTable.Rows)
          {
            StockDR stockDR = new StockDR(dataRow);
            if (stockDR.Oid == stockOid)
            {
              UpdateRowFromSelectQuery(stockOid, dataRow);
              break;
            }
          }
        }
      }
      catch (Exception ex)
      {
        StatusStripText = ex.Message;
      }
    }
        
    /// <summary>
    /// Loads the full stock DataSet for the highlighted row, passing the service's flags as given,
    /// into a non-modal StockEdit; on accept, EditCompleteCallback refreshes the grid row.
    /// </summary>
    public override void HandleEdit()
    {
      try
      {
        StockDR stockDR = GetFromCurrentRow();
        if (stockDR == null) throw new Exception("Highlighted record not found to edit");

        int oid = stockDR.Oid;

        StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

        DataSet ds = stockService.GetStockDataSet(true, 
                                               oid, 
                                               true,
                                               true,
                                               true,
                                               true,
                                               true,
                                               true,
                                               true,
                                               true
          );

        StockEdit stockEdit = new StockEdit();
        stockEdit.MdiParent = this.MdiParent;
        stockEdit.DataSet = ds;
        stockEdit.AcceptHandler = new Callback(EditCompleteCallback);
        stockEdit.Show();
      }
      catch (Exception ex)
      {
        StatusStripText = ex.Message;
      }
    }

    /// <summary>
    /// After confirmation, where No is the default button, the stock is deleted through the service
    /// and its row is removed from DataTable. The finally block puts back the default cursor on
    /// both the form and the grid, whatever happened.
    /// </summary>
    public override void HandleDelete()
    {
      try
      {
        StockDR stockDR = GetFromCurrentRow();
        if (stockDR == null) {
          throw new Exception("Highlighted record not found to delete");
        }
        
        string title = stockDR.Code + " - " + stockDR.FullDescription;
        string msg = "WARNING :: You have selected to delete this stock item from the database.\r\nAll Stock quantities and values will be deleted.\r\nAre you sure you wish to contine?";
        if (MessageBox.Show(msg, title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {

          Cursor = Cursors.WaitCursor;
          int oid = stockDR.Oid;

          StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

          stockService.DeleteStock(oid);

          DataTable.Rows.Remove(stockDR.Row);
        }
      }
      catch (Exception ex)
      {
        StatusStripText = ex.Message;
      }
      finally
      {
        Cursor = Cursors.Default;
        dataGridViewBase1.Cursor = Cursors.Default;
      }
    }

    /// <summary>
    /// Shows the service's HTML summary of the highlighted stock in a modal 800 by 600 window.
    /// </summary>
    public override void HandleViewSummary()
    {
      try
      {
        DataRow dataRow = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
        StockDR stockDR = new StockDR(dataRow);
        int oid = stockDR.Oid;

        StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

        string html = stockService.GetStockSummaryHtml(oid);

        BaseDisplayHtmlForm displayHtmlForm = new BaseDisplayHtmlForm();
        displayHtmlForm.Text = "";
        displayHtmlForm.Initialise(html);

        displayHtmlForm.StartPosition = FormStartPosition.CenterScreen;
        displayHtmlForm.Size = new Size(800, 600);
        displayHtmlForm.ShowDialog();
      }
      catch (Exception ex)
      {
        StatusStripText = ex.Message;
      }
    }

    /// <summary>
    /// If logging in to national stock throws, the national supplier lookup and its label are
    /// hidden; its IntValue stays at its designer value of 0, so that filter never applies.
    /// </summary>
    private void StockBrowse_Load(object sender, EventArgs e)
    {
      SetDefaultControlDetails(dataGridViewBase1);

      dataGridViewBase1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;


      try
      {
        ClientApplicationManager.Instance.LoginNationalStock();
      }
      catch
      {
        label_NationalSupplier.Visible = false;
        nationalSupplierLookUp1.Visible = false;
      }
    }

    /// <summary>
    /// Moves the code and supplier code text into the keyword box and clears them. Prefix matches
    /// on those fields thereby become contains matches across all the keyword fields, and a new
    /// search runs.
    /// </summary>
    private void button_TryKeywords_Click(object sender, EventArgs e)
    {
      try
      {
        if (! string.IsNullOrEmpty(upperCaseEdit_Code.Text))
        {
          upperCaseEdit_Keywords.Text = upperCaseEdit_Keywords.Text + " " + upperCaseEdit_Code.Text;
          upperCaseEdit_Code.Text = "";
        }
        if (!string.IsNullOrEmpty(upperCaseEdit_SupplierCode.Text))
        {
          upperCaseEdit_Keywords.Text = upperCaseEdit_Keywords.Text + " " + upperCaseEdit_SupplierCode.Text;
          upperCaseEdit_SupplierCode.Text = "";
        }
        HandleSearch();
      }
      catch (Exception ex)
      {
        StatusStripText = ex.Message;
      }
    }

    /// <summary>
    /// Runs for every cell being formatted and sets the whole row's background: white for stock
    /// linked to the national stock file, Linen otherwise.
    /// </summary>
    private void dataGridViewBase1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
      try
      {
        int colIndex = e.ColumnIndex;
        int rowIndex = e.RowIndex;

        if (rowIndex >= 0 && colIndex >= 0)
        {
          DataGridViewRow dgvr = dataGridViewBase1.Rows[rowIndex];

          DataRowView drv = dgvr.DataBoundItem as DataRowView;
          DataRow dataRow = drv.Row;
          StockDR stockDR = new StockDR(dataRow);

          bool isLinkedToNationalStockFile = stockDR.IsLinkedToNationalStockFile;
          Color backColour = Color.White;
          if (!isLinkedToNationalStockFile)
          {
            backColour = Color.Linen;
          }

          dgvr.DefaultCellStyle.BackColor = backColour;
        }
      }
      catch (Exception ex)
      {
        StatusStripText = ex.Message;
      }
    }

    /// <summary>
    /// Opens a non-modal barcode form for the highlighted stock in the same MDI parent.
    /// </summary>
    private void button_AddBarcode_Click(object sender, EventArgs e)
    {
      try {
        DataRow dr = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
               
        StockDR stockDR = new StockDR(dr);

        QuickAddBarcodeForm form = new QuickAddBarcodeForm();
        form.stockDR = stockDR;
        form.MdiParent = MdiParent;
        form.Show();
      }
      catch( Exception ex ) {
        StatusStripText = ex.Message;
      }
    }

    /// <summary> 
    /// Clean up any resources being used.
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
      // The base form disposes its own resources after the designer container.
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockBrowse));
      DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
      this.upperCaseEdit_Keywords = new Veldazo.UpperCaseEdit();
      this.label2 = new System.Windows.Forms.Label();
      this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
      this.label1 = new System.Windows.Forms.Label();
      this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
      this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
      this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.LastPriceFeedCheckedDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.NegotiatedCostPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.button_TryKeywords = new Button();
      this.upperCaseEdit_SupplierCode = new Veldazo.UpperCaseEdit();
      this.label3 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.label7 = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.label9 = new System.Windows.Forms.Label();
      this.payableAccountLookUp1 = new Veldazo.PayableAccountLookUp();
      this.stockGroupLookUp1 = new Veldazo.StockGroupLookUp();
      this.discountGroupLookUp1 = new Veldazo.DiscountGroupLookUp();
      this.integerEdit_TopNumber = new Veldazo.IntegerEdit();
      this.baseCombo_StockPolicy = new Veldazo.BaseCombo();
      this.baseCombo_LifeCycle = new Veldazo.BaseCombo();
      this.switchEdit_NoNationalSupplier = new Veldazo.SwitchEdit();
      this.label10 = new System.Windows.Forms.Label();
      this.label11 = new System.Windows.Forms.Label();
      this.dateEdit_LastSignificantChangeDateTime = new Veldazo.DateEdit();
      this.dateEdit_LastSellingPriceChangeDate = new Veldazo.DateEdit();
      this.switchEdit_LockedSellingPrice = new Veldazo.SwitchEdit();
      this.dateEdit_LastPriceFeedUpdate = new Veldazo.DateEdit();
      this.label12 = new System.Windows.Forms.Label();
      this.switchEdit_Negotiated = new Veldazo.SwitchEdit();
      this.switchEdit_NationalSupplier = new Veldazo.SwitchEdit();
      this.label_NationalSupplier = new System.Windows.Forms.Label();
      this.nationalSupplierLookUp1 = new Veldazo.NationalSupplierLookUp();
      this.button_AddBarcode = new Button();
      this.switchEdit_HasZeroBranchAverageCost = new Veldazo.SwitchEdit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
      this.SuspendLayout();
      // 
      // button_Search
      // 
      this.button_Search.BackColor = System.Drawing.Color.White;
      this.button_Search.ForeColor = System.Drawing.Color.Black;
      this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
      this.button_Search.Location = new System.Drawing.Point(368, 525);
      this.button_Search.UseVisualStyleBackColor = false;
      // 
      // button_Clear
      // 
      this.button_Clear.BackColor = System.Drawing.Color.White;
      this.button_Clear.ForeColor = System.Drawing.Color.Black;
      this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
      this.button_Clear.Location = new System.Drawing.Point(472, 526);
      this.button_Clear.UseVisualStyleBackColor = false;
      // 
      // button_Cancel
      // 
      this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
      this.button_Cancel.Location = new System.Drawing.Point(680, 526);
      // 
      // button_Accept
      // 
      this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
      this.button_Accept.Location = new System.Drawing.Point(576, 526);
      // 
      // upperCaseEdit_Keywords
      // 
      this.upperCaseEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.upperCaseEdit_Keywords.BackColor = System.Drawing.Color.White;
      this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(12, 448);
      this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
      this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(268, 20);
      this.upperCaseEdit_Keywords.TabIndex = 6;
      // 
      // label2
      // 
      this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.label2.Location = new System.Drawing.Point(12, 428);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(268, 20);
      this.label2.TabIndex = 5;
      this.label2.Text = "Keywords (Code, Alt Code, Desc, Brand, Man Mark) ";
      this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // upperCaseEdit_Code
      // 
      this.upperCaseEdit_Code.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.upperCaseEdit_Code.BackColor = System.Drawing.Color.White;
      this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.upperCaseEdit_Code.Location = new System.Drawing.Point(12, 379);
      this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
      this.upperCaseEdit_Code.Size = new System.Drawing.Size(131, 20);
      this.upperCaseEdit_Code.TabIndex = 1;
      // 
      // label1
      // 
      this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.label1.Location = new System.Drawing.Point(12, 359);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(131, 20);
      this.label1.TabIndex = 0;
      this.label1.Text = "Code (Code, Alt Code)";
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
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column21,
            this.Column5,
            this.Column6,
            this.Column24,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column22,
            this.Column10,
            this.Column11,
            this.Column12,
            this.Column13,
            this.LastPriceFeedCheckedDateTime,
            this.Column14,
            this.Column15,
            this.Column16,
            this.Column17,
            this.Column18,
            this.Column19,
            this.Column20,
            this.NegotiatedCostPrice,
            this.Column23});
      this.dataGridViewBase1.Location = new System.Drawing.Point(0, 2);
      this.dataGridViewBase1.Name = "dataGridViewBase1";
      this.dataGridViewBase1.Size = new System.Drawing.Size(792, 354);
      this.dataGridViewBase1.TabIndex = 0;
      this.dataGridViewBase1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewBase1_CellFormatting);
      // 
      // Column1
      // 
      this.Column1.DataPropertyName = "WarningMessage";
      this.Column1.HeaderText = "Warning Message";
      this.Column1.MinimumWidth = 30;
      this.Column1.Name = "Column1";
      this.Column1.Width = 30;
      // 
      // Column2
      // 
      this.Column2.DataPropertyName = "Code";
      this.Column2.HeaderText = "Code";
      this.Column2.MinimumWidth = 100;
      this.Column2.Name = "Column2";
      // 
      // Column3
      // 
      this.Column3.DataPropertyName = "AlternateCode";
      this.Column3.HeaderText = "Alternate Code";
      this.Column3.MinimumWidth = 80;
      this.Column3.Name = "Column3";
      this.Column3.Width = 80;
      // 
      // Column4
      // 
      this.Column4.DataPropertyName = "OnHand";
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle1.Format = "n1";
      this.Column4.DefaultCellStyle = dataGridViewCellStyle1;
      this.Column4.HeaderText = "Company On Hand";
      this.Column4.MinimumWidth = 60;
      this.Column4.Name = "Column4";
      this.Column4.Width = 60;
      // 
      // Column21
      // 
      this.Column21.DataPropertyName = "StockBranchOnHand";
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle2.Format = "n1";
      this.Column21.DefaultCellStyle = dataGridViewCellStyle2;
      this.Column21.HeaderText = "Branch On Hand";
      this.Column21.MinimumWidth = 60;
      this.Column21.Name = "Column21";
      this.Column21.Width = 60;
      // 
      // Column5
      // 
      this.Column5.DataPropertyName = "FullDescription";
      this.Column5.FillWeight = 200F;
      this.Column5.HeaderText = "Description";
      this.Column5.MinimumWidth = 300;
      this.Column5.Name = "Column5";
      this.Column5.Width = 300;
      // 
      // Column6
      // 
      this.Column6.DataPropertyName = "DiscountGroupString";
      this.Column6.HeaderText = "Discount Group";
      this.Column6.MinimumWidth = 60;
      this.Column6.Name = "Column6";
      this.Column6.Width = 60;
      // 
      // Column24
      // 
      this.Column24.DataPropertyName = "SecondaryDiscountGroupString";
      this.Column24.HeaderText = "Sec Disc Group";
      this.Column24.Name = "Column24";
      // 
      // Column7
      // 
      this.Column7.DataPropertyName = "UnitDescription";
      this.Column7.HeaderText = "Unit";
      this.Column7.MinimumWidth = 40;
      this.Column7.Name = "Column7";
      this.Column7.Width = 40;
      // 
      // Column8
      // 
      this.Column8.DataPropertyName = "SellingPrice";
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle3.Format = "n3";
      this.Column8.DefaultCellStyle = dataGridViewCellStyle3;
      this.Column8.HeaderText = "Selling Price";
      this.Column8.MinimumWidth = 60;
      this.Column8.Name = "Column8";
      this.Column8.Width = 60;
      // 
      // Column9
      // 
      this.Column9.DataPropertyName = "PreferredPayableAccountDescription";
      this.Column9.HeaderText = "Preferred Supplier";
      this.Column9.MinimumWidth = 100;
      this.Column9.Name = "Column9";
      // 
      // Column22
      // 
      this.Column22.DataPropertyName = "PowerbaseCode";
      this.Column22.HeaderText = "Powerbase Code";
      this.Column22.MinimumWidth = 80;
      this.Column22.Name = "Column22";
      this.Column22.Width = 80;
      // 
      // Column10
      // 
      this.Column10.DataPropertyName = "StockGroupString";
      this.Column10.HeaderText = "Stock Group";
      this.Column10.MinimumWidth = 75;
      this.Column10.Name = "Column10";
      this.Column10.Width = 75;
      // 
      // Column11
      // 
      this.Column11.DataPropertyName = "LifeCycleString";
      this.Column11.HeaderText = "Life Cycle";
      this.Column11.MinimumWidth = 75;
      this.Column11.Name = "Column11";
      this.Column11.Width = 75;
      // 
      // Column12
      // 
      this.Column12.DataPropertyName = "StockPolicyString";
      this.Column12.HeaderText = "Stock Policy";
      this.Column12.MinimumWidth = 80;
      this.Column12.Name = "Column12";
      this.Column12.Width = 80;
      // 
      // Column13
      // 
      this.Column13.DataPropertyName = "LastSellingPriceChangeDate";
      dataGridViewCellStyle4.Format = "dd-MMM-yy";
      this.Column13.DefaultCellStyle = dataGridViewCellStyle4;
      this.Column13.HeaderText = "Selling Price Change";
      this.Column13.MinimumWidth = 80;
      this.Column13.Name = "Column13";
      this.Column13.Width = 80;
      // 
      // LastPriceFeedCheckedDateTime
      // 
      this.LastPriceFeedCheckedDateTime.DataPropertyName = "LastPriceFeedCheckedDateTime";
      dataGridViewCellStyle5.Format = "dd-MMM-yy";
      dataGridViewCellStyle5.NullValue = null;
      this.LastPriceFeedCheckedDateTime.DefaultCellStyle = dataGridViewCellStyle5;
      this.LastPriceFeedCheckedDateTime.HeaderText = "Last Price Feed Checked";
      this.LastPriceFeedCheckedDateTime.MinimumWidth = 80;
      this.LastPriceFeedCheckedDateTime.Name = "LastPriceFeedCheckedDateTime";
      this.LastPriceFeedCheckedDateTime.Width = 80;
      // 
      // Column14
      // 
      this.Column14.DataPropertyName = "BuyingInstructions";
      this.Column14.HeaderText = "Buying Instructions";
      this.Column14.MinimumWidth = 200;
      this.Column14.Name = "Column14";
      this.Column14.Width = 200;
      // 
      // Column15
      // 
      this.Column15.DataPropertyName = "StockControlString";
      this.Column15.HeaderText = "Stock Control";
      this.Column15.MinimumWidth = 80;
      this.Column15.Name = "Column15";
      this.Column15.Width = 80;
      // 
      // Column16
      // 
      this.Column16.DataPropertyName = "PurchaseControlString";
      this.Column16.HeaderText = "Purchase Control";
      this.Column16.MinimumWidth = 80;
      this.Column16.Name = "Column16";
      this.Column16.Width = 80;
      // 
      // Column17
      // 
      this.Column17.DataPropertyName = "PurchaseAuthorisationString";
      this.Column17.HeaderText = "Purchase Authorisation";
      this.Column17.MinimumWidth = 80;
      this.Column17.Name = "Column17";
      this.Column17.Width = 80;
      // 
      // Column18
      // 
      this.Column18.DataPropertyName = "LastPurchasedDate";
      dataGridViewCellStyle6.Format = "dd-MMM-yy";
      this.Column18.DefaultCellStyle = dataGridViewCellStyle6;
      this.Column18.HeaderText = "Last Purchased";
      this.Column18.MinimumWidth = 75;
      this.Column18.Name = "Column18";
      this.Column18.Width = 75;
      // 
      // Column19
      // 
      this.Column19.DataPropertyName = "LastPurchaseCostPrice";
      dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle7.Format = "n3";
      this.Column19.DefaultCellStyle = dataGridViewCellStyle7;
      this.Column19.HeaderText = "Last Purchase Cost Price";
      this.Column19.MinimumWidth = 75;
      this.Column19.Name = "Column19";
      this.Column19.Width = 75;
      // 
      // Column20
      // 
      this.Column20.DataPropertyName = "StandardCostPrice";
      dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle8.Format = "n3";
      this.Column20.DefaultCellStyle = dataGridViewCellStyle8;
      this.Column20.HeaderText = "Standard Cost Price";
      this.Column20.MinimumWidth = 75;
      this.Column20.Name = "Column20";
      this.Column20.Width = 75;
      // 
      // NegotiatedCostPrice
      // 
      this.NegotiatedCostPrice.DataPropertyName = "NegotiatedCostPrice";
      dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle9.Format = "N2";
      dataGridViewCellStyle9.NullValue = null;
      this.NegotiatedCostPrice.DefaultCellStyle = dataGridViewCellStyle9;
      this.NegotiatedCostPrice.HeaderText = "Negotiated Cost ";
      this.NegotiatedCostPrice.MinimumWidth = 75;
      this.NegotiatedCostPrice.Name = "NegotiatedCostPrice";
      // 
      // Column23
      // 
      this.Column23.DataPropertyName = "Margin";
      dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle10.Format = "n2";
      this.Column23.DefaultCellStyle = dataGridViewCellStyle10;
      this.Column23.HeaderText = "Margin";
      this.Column23.MinimumWidth = 75;
      this.Column23.Name = "Column23";
      // 
      // button_TryKeywords
      // 
      this.button_TryKeywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.button_TryKeywords.BackColor = System.Drawing.Color.White;
      this.button_TryKeywords.Location = new System.Drawing.Point(12, 399);
      this.button_TryKeywords.Name = "button_TryKeywords";
      this.button_TryKeywords.Size = new System.Drawing.Size(268, 23);
      this.button_TryKeywords.TabIndex = 4;
      this.button_TryKeywords.Text = "&Try Keywords Instead";
      this.button_TryKeywords.UseVisualStyleBackColor = true;
      this.button_TryKeywords.Click += new System.EventHandler(this.button_TryKeywords_Click);
      // 
      // upperCaseEdit_SupplierCode
      // 
      this.upperCaseEdit_SupplierCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.upperCaseEdit_SupplierCode.BackColor = System.Drawing.Color.White;
      this.upperCaseEdit_SupplierCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.upperCaseEdit_SupplierCode.Location = new System.Drawing.Point(149, 379);
      this.upperCaseEdit_SupplierCode.Name = "upperCaseEdit_SupplierCode";
      this.upperCaseEdit_SupplierCode.Size = new System.Drawing.Size(131, 20);
      this.upperCaseEdit_SupplierCode.TabIndex = 3;
      // 
      // label3
      // 
      this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.label3.Location = new System.Drawing.Point(149, 359);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(131, 20);
      this.label3.TabIndex = 2;
      this.label3.Text = "Supl.Cde (NPF, ManMark)";
      this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // label4
      // 
      this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.label4.Location = new System.Drawing.Point(12, 468);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(268, 20);
      this.label4.TabIndex = 7;
      this.label4.Text = "Preferred Supplier";
      this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // label5
      // 
      this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.label5.Location = new System.Drawing.Point(296, 398);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(166, 20);
      this.label5.TabIndex = 9;
      this.label5.Text = "Stock Group";
      this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // label6
      // 
      this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.label6.Location = new System.Drawing.Point(296, 438);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(166, 20);
      this.label6.TabIndex = 11;
      this.label6.Text = "Discount Group";
      this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // label7
      // 
      this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.label7.Location = new System.Drawing.Point(482, 359);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(139, 20);
      this.label7.TabIndex = 13;
      this.label7.Text = "Life Cycle";
      this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // label8
      // 
      this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.label8.Location = new System.Drawing.Point(482, 441);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(100, 20);
      this.label8.TabIndex = 17;
      this.label8.Text = "Top Number";
      this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // label9
      // 
      this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.label9.Location = new System.Drawing.Point(482, 400);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(139, 20);
      this.label9.TabIndex = 15;
      this.label9.Text = "Stock Policy";
      this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // payableAccountLookUp1
      // 
      this.payableAccountLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.payableAccountLookUp1.IntValue = 0;
      this.payableAccountLookUp1.Location = new System.Drawing.Point(12, 488);
      this.payableAccountLookUp1.Name = "payableAccountLookUp1";
      this.payableAccountLookUp1.ReadOnly = false;
      this.payableAccountLookUp1.Size = new System.Drawing.Size(268, 20);
      this.payableAccountLookUp1.TabIndex = 8;
      this.payableAccountLookUp1.Value = ((object)(0));
      // 
      // stockGroupLookUp1
      // 
      this.stockGroupLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.stockGroupLookUp1.IntValue = 0;
      this.stockGroupLookUp1.Location = new System.Drawing.Point(296, 418);
      this.stockGroupLookUp1.Name = "stockGroupLookUp1";
      this.stockGroupLookUp1.ReadOnly = false;
      this.stockGroupLookUp1.Size = new System.Drawing.Size(166, 20);
      this.stockGroupLookUp1.TabIndex = 10;
      this.stockGroupLookUp1.Value = ((object)(0));
      // 
      // discountGroupLookUp1
      // 
      this.discountGroupLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.discountGroupLookUp1.IntValue = 0;
      this.discountGroupLookUp1.Location = new System.Drawing.Point(296, 458);
      this.discountGroupLookUp1.Name = "discountGroupLookUp1";
      this.discountGroupLookUp1.ReadOnly = false;
      this.discountGroupLookUp1.Size = new System.Drawing.Size(166, 20);
      this.discountGroupLookUp1.TabIndex = 12;
      this.discountGroupLookUp1.Value = ((object)(0));
      // 
      // integerEdit_TopNumber
      // 
      this.integerEdit_TopNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.integerEdit_TopNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.integerEdit_TopNumber.Location = new System.Drawing.Point(482, 461);
      this.integerEdit_TopNumber.Name = "integerEdit_TopNumber";
      this.integerEdit_TopNumber.Size = new System.Drawing.Size(100, 20);
      this.integerEdit_TopNumber.TabIndex = 18;
      // 
      // baseCombo_StockPolicy
      // 
      this.baseCombo_StockPolicy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.baseCombo_StockPolicy.DataSource = null;
      this.baseCombo_StockPolicy.DisplayMember = "";
      this.baseCombo_StockPolicy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.baseCombo_StockPolicy.Location = new System.Drawing.Point(482, 420);
      this.baseCombo_StockPolicy.Name = "baseCombo_StockPolicy";
      this.baseCombo_StockPolicy.ReadOnly = false;
      this.baseCombo_StockPolicy.Size = new System.Drawing.Size(139, 21);
      this.baseCombo_StockPolicy.TabIndex = 16;
      this.baseCombo_StockPolicy.ValueMember = "";
      // 
      // baseCombo_LifeCycle
      // 
      this.baseCombo_LifeCycle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.baseCombo_LifeCycle.DataSource = null;
      this.baseCombo_LifeCycle.DisplayMember = "";
      this.baseCombo_LifeCycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.baseCombo_LifeCycle.Location = new System.Drawing.Point(482, 379);
      this.baseCombo_LifeCycle.Name = "baseCombo_LifeCycle";
      this.baseCombo_LifeCycle.ReadOnly = false;
      this.baseCombo_LifeCycle.Size = new System.Drawing.Size(139, 21);
      this.baseCombo_LifeCycle.TabIndex = 14;
      this.baseCombo_LifeCycle.ValueMember = "";
      // 
      // switchEdit_NoNationalSupplier
      // 
      this.switchEdit_NoNationalSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.switchEdit_NoNationalSupplier.Location = new System.Drawing.Point(639, 362);
      this.switchEdit_NoNationalSupplier.Name = "switchEdit_NoNationalSupplier";
      this.switchEdit_NoNationalSupplier.Size = new System.Drawing.Size(141, 20);
      this.switchEdit_NoNationalSupplier.TabIndex = 19;
      this.switchEdit_NoNationalSupplier.Text = "No Nat. Price File Link";
      this.switchEdit_NoNationalSupplier.UseVisualStyleBackColor = true;
      // 
      // label10
      // 
      this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.label10.Location = new System.Drawing.Point(296, 479);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(141, 20);
      this.label10.TabIndex = 22;
      this.label10.Text = "Last Significant Chg";
      this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // label11
      // 
      this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.label11.Location = new System.Drawing.Point(408, 479);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(113, 20);
      this.label11.TabIndex = 24;
      this.label11.Text = "Last Selling Price Chg";
      this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // dateEdit_LastSignificantChangeDateTime
      // 
      this.dateEdit_LastSignificantChangeDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.dateEdit_LastSignificantChangeDateTime.Location = new System.Drawing.Point(296, 499);
      this.dateEdit_LastSignificantChangeDateTime.Name = "dateEdit_LastSignificantChangeDateTime";
      this.dateEdit_LastSignificantChangeDateTime.Size = new System.Drawing.Size(100, 20);
      this.dateEdit_LastSignificantChangeDateTime.TabIndex = 23;
      // 
      // dateEdit_LastSellingPriceChangeDate
      // 
      this.dateEdit_LastSellingPriceChangeDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.dateEdit_LastSellingPriceChangeDate.Location = new System.Drawing.Point(408, 499);
      this.dateEdit_LastSellingPriceChangeDate.Name = "dateEdit_LastSellingPriceChangeDate";
      this.dateEdit_LastSellingPriceChangeDate.Size = new System.Drawing.Size(100, 20);
      this.dateEdit_LastSellingPriceChangeDate.TabIndex = 25;
      // 
      // switchEdit_LockedSellingPrice
      // 
      this.switchEdit_LockedSellingPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.switchEdit_LockedSellingPrice.Location = new System.Drawing.Point(639, 425);
      this.switchEdit_LockedSellingPrice.Name = "switchEdit_LockedSellingPrice";
      this.switchEdit_LockedSellingPrice.Size = new System.Drawing.Size(141, 20);
      this.switchEdit_LockedSellingPrice.TabIndex = 21;
      this.switchEdit_LockedSellingPrice.Text = "Locked Selling Price";
      this.switchEdit_LockedSellingPrice.UseVisualStyleBackColor = true;
      // 
      // dateEdit_LastPriceFeedUpdate
      // 
      this.dateEdit_LastPriceFeedUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.dateEdit_LastPriceFeedUpdate.Location = new System.Drawing.Point(521, 499);
      this.dateEdit_LastPriceFeedUpdate.Name = "dateEdit_LastPriceFeedUpdate";
      this.dateEdit_LastPriceFeedUpdate.Size = new System.Drawing.Size(100, 20);
      this.dateEdit_LastPriceFeedUpdate.TabIndex = 27;
      // 
      // label12
      // 
      this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.label12.Location = new System.Drawing.Point(521, 479);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(120, 20);
      this.label12.TabIndex = 26;
      this.label12.Text = "Last Pricefeed Update";
      this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // switchEdit_Negotiated
      // 
      this.switchEdit_Negotiated.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.switchEdit_Negotiated.Location = new System.Drawing.Point(639, 448);
      this.switchEdit_Negotiated.Name = "switchEdit_Negotiated";
      this.switchEdit_Negotiated.Size = new System.Drawing.Size(141, 20);
      this.switchEdit_Negotiated.TabIndex = 22;
      this.switchEdit_Negotiated.Text = "Has Negotiated Price Price";
      this.switchEdit_Negotiated.UseVisualStyleBackColor = true;
      // 
      // switchEdit_NationalSupplier
      // 
      this.switchEdit_NationalSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.switchEdit_NationalSupplier.Location = new System.Drawing.Point(657, 380);
      this.switchEdit_NationalSupplier.Name = "switchEdit_NationalSupplier";
      this.switchEdit_NationalSupplier.Size = new System.Drawing.Size(123, 20);
      this.switchEdit_NationalSupplier.TabIndex = 20;
      this.switchEdit_NationalSupplier.Text = "Nat. Price File Link";
      this.switchEdit_NationalSupplier.UseVisualStyleBackColor = true;
      // 
      // label_NationalSupplier
      // 
      this.label_NationalSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.label_NationalSupplier.Location = new System.Drawing.Point(296, 358);
      this.label_NationalSupplier.Name = "label_NationalSupplier";
      this.label_NationalSupplier.Size = new System.Drawing.Size(166, 20);
      this.label_NationalSupplier.TabIndex = 9;
      this.label_NationalSupplier.Text = "NPF Supplier Linked";
      this.label_NationalSupplier.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // nationalSupplierLookUp1
      // 
      this.nationalSupplierLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.nationalSupplierLookUp1.IntValue = 0;
      this.nationalSupplierLookUp1.Location = new System.Drawing.Point(296, 378);
      this.nationalSupplierLookUp1.Name = "nationalSupplierLookUp1";
      this.nationalSupplierLookUp1.ReadOnly = false;
      this.nationalSupplierLookUp1.Size = new System.Drawing.Size(166, 20);
      this.nationalSupplierLookUp1.TabIndex = 9;
      this.nationalSupplierLookUp1.Value = ((object)(0));
      // 
      // button_AddBarcode
      // 
      this.button_AddBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.button_AddBarcode.Location = new System.Drawing.Point(680, 499);
      this.button_AddBarcode.Name = "button_AddBarcode";
      this.button_AddBarcode.Size = new System.Drawing.Size(100, 23);
      this.button_AddBarcode.TabIndex = 24;
      this.button_AddBarcode.Text = "Add Barcode";
      this.button_AddBarcode.UseVisualStyleBackColor = true;
      this.button_AddBarcode.Click += new System.EventHandler(this.button_AddBarcode_Click);
      // 
      // switchEdit_HasZeroBranchAverageCost
      // 
      this.switchEdit_HasZeroBranchAverageCost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.switchEdit_HasZeroBranchAverageCost.Location = new System.Drawing.Point(639, 468);
      this.switchEdit_HasZeroBranchAverageCost.Name = "switchEdit_HasZeroBranchAverageCost";
      this.switchEdit_HasZeroBranchAverageCost.Size = new System.Drawing.Size(141, 20);
      this.switchEdit_HasZeroBranchAverageCost.TabIndex = 23;
      this.switchEdit_HasZeroBranchAverageCost.Text = "Has 0 branch avge cost";
      this.switchEdit_HasZeroBranchAverageCost.UseVisualStyleBackColor = true;
      // 
      // StockBrowse
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(792, 573);
      this.Controls.Add(this.switchEdit_HasZeroBranchAverageCost);
      this.Controls.Add(this.button_AddBarcode);
      this.Controls.Add(this.nationalSupplierLookUp1);
      this.Controls.Add(this.label_NationalSupplier);
      this.Controls.Add(this.switchEdit_NationalSupplier);
      this.Controls.Add(this.switchEdit_Negotiated);
      this.Controls.Add(this.dateEdit_LastPriceFeedUpdate);
      this.Controls.Add(this.label12);
      this.Controls.Add(this.switchEdit_LockedSellingPrice);
      this.Controls.Add(this.dateEdit_LastSellingPriceChangeDate);
      this.Controls.Add(this.dateEdit_LastSignificantChangeDateTime);
      this.Controls.Add(this.label11);
      this.Controls.Add(this.label10);
      this.Controls.Add(this.switchEdit_NoNationalSupplier);
      this.Controls.Add(this.baseCombo_LifeCycle);
      this.Controls.Add(this.baseCombo_StockPolicy);
      this.Controls.Add(this.integerEdit_TopNumber);
      this.Controls.Add(this.discountGroupLookUp1);
      this.Controls.Add(this.stockGroupLookUp1);
      this.Controls.Add(this.payableAccountLookUp1);
      this.Controls.Add(this.label9);
      this.Controls.Add(this.label8);
      this.Controls.Add(this.label7);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.upperCaseEdit_SupplierCode);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.button_TryKeywords);
      this.Controls.Add(this.dataGridViewBase1);
      this.Controls.Add(this.upperCaseEdit_Keywords);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.upperCaseEdit_Code);
      this.Controls.Add(this.label1);
      this.MinimumSize = new System.Drawing.Size(800, 600);
      this.Name = "StockBrowse";
      this.Text = "Stock Browse";
      this.Load += new System.EventHandler(this.StockBrowse_Load);
      this.Controls.SetChildIndex(this.button_Accept, 0);
      this.Controls.SetChildIndex(this.button_Cancel, 0);
      this.Controls.SetChildIndex(this.button_Search, 0);
      this.Controls.SetChildIndex(this.button_Clear, 0);
      this.Controls.SetChildIndex(this.label1, 0);
      this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
      this.Controls.SetChildIndex(this.label2, 0);
      this.Controls.SetChildIndex(this.upperCaseEdit_Keywords, 0);
      this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
      this.Controls.SetChildIndex(this.button_TryKeywords, 0);
      this.Controls.SetChildIndex(this.label3, 0);
      this.Controls.SetChildIndex(this.upperCaseEdit_SupplierCode, 0);
      this.Controls.SetChildIndex(this.label4, 0);
      this.Controls.SetChildIndex(this.label5, 0);
      this.Controls.SetChildIndex(this.label6, 0);
      this.Controls.SetChildIndex(this.label7, 0);
      this.Controls.SetChildIndex(this.label8, 0);
      this.Controls.SetChildIndex(this.label9, 0);
      this.Controls.SetChildIndex(this.payableAccountLookUp1, 0);
      this.Controls.SetChildIndex(this.stockGroupLookUp1, 0);
      this.Controls.SetChildIndex(this.discountGroupLookUp1, 0);
      this.Controls.SetChildIndex(this.integerEdit_TopNumber, 0);
      this.Controls.SetChildIndex(this.baseCombo_StockPolicy, 0);
      this.Controls.SetChildIndex(this.baseCombo_LifeCycle, 0);
      this.Controls.SetChildIndex(this.switchEdit_NoNationalSupplier, 0);
      this.Controls.SetChildIndex(this.label10, 0);
      this.Controls.SetChildIndex(this.label11, 0);
      this.Controls.SetChildIndex(this.dateEdit_LastSignificantChangeDateTime, 0);
      this.Controls.SetChildIndex(this.dateEdit_LastSellingPriceChangeDate, 0);
      this.Controls.SetChildIndex(this.switchEdit_LockedSellingPrice, 0);
      this.Controls.SetChildIndex(this.label12, 0);
      this.Controls.SetChildIndex(this.dateEdit_LastPriceFeedUpdate, 0);
      this.Controls.SetChildIndex(this.switchEdit_Negotiated, 0);
      this.Controls.SetChildIndex(this.switchEdit_NationalSupplier, 0);
      this.Controls.SetChildIndex(this.label_NationalSupplier, 0);
      this.Controls.SetChildIndex(this.nationalSupplierLookUp1, 0);
      this.Controls.SetChildIndex(this.button_AddBarcode, 0);
      this.Controls.SetChildIndex(this.switchEdit_HasZeroBranchAverageCost, 0);
      ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }

}
