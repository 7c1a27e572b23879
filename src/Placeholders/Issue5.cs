using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

// Placeholders for members other issues own, until their code is merged.
namespace Veldazo
{
	// Issue 10: src/CompanyLookUp.cs
	public class CompanyLookUp : LookUp
	{
		public CompanyLookUp() : base("Company", "Code")
		{
		}
	}

	// Issue 10: src/AccountCommunicationUserControl.cs
	public class AccountCommunicationUserControl : UserControl
	{
		public void Initialise(BindingSource bindingSource, int accountOid, bool isReceivableAccount, bool isPayableAccount, bool showOverdueLetter)
		{
		}
	}

	// Issue 3
	public class BaseDisplayHtmlForm : BaseForm
	{
		private WebBrowser webBrowser = new WebBrowser();

		public BaseDisplayHtmlForm()
		{
			webBrowser.Dock = DockStyle.Fill;
			Controls.Add(webBrowser);
		}

		public void Initialise(string html)
		{
			webBrowser.DocumentText = html;
		}
	}

	// Issue 3
	public partial class LLErrorDR : VeldazoDR
	{
		public LLErrorDR(DataRow row) : base(row) { }

		public static DataSet ConstructDataSet()
		{
			DataSet dataSet = new DataSet();
			DataTable table = dataSet.Tables.Add("LLError");
			table.Columns.Add("Description", typeof(string));
			return dataSet;
		}

		public static void AddErrorLine(DataSet dataSet, string description)
		{
			dataSet.Tables["LLError"].Rows.Add(description);
		}

		public static bool DataSetContainsErrors(DataSet dataSet)
		{
			return dataSet != null && dataSet.Tables.Contains("LLError") && dataSet.Tables["LLError"].Rows.Count > 0;
		}
	}

	// Issue 3
	public class LLErrorDisplayDialog : Form
	{
		private DataGridView grid = new DataGridView();

		public LLErrorDisplayDialog()
		{
			Text = "Errors";
			grid.Dock = DockStyle.Fill;
			grid.ReadOnly = true;
			grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			Controls.Add(grid);
		}

		public void Init(DataSet dataSet)
		{
			grid.DataSource = dataSet.Tables["LLError"];
		}
	}

	// Issue 3
	public partial class StockService
	{
		public DataSet GetStockDataSet(bool a, int oid, bool b, bool c, bool d, bool e, bool f, bool g, bool h, bool i)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "Stock", "SELECT * FROM Stock WHERE Oid = @Oid", "@Oid", oid);
			return dataSet;
		}
	}

	// Issues 3 and 4
	public partial class StockDR
	{
		public int OverrideDiscountGroup { get { return GetInt("OverrideDiscountGroup"); } }
		public int PreferredPayableAccount { get { return GetInt("PreferredPayableAccount"); } }
		public int SecondaryDiscountGroup { get { return GetInt("SecondaryDiscountGroup"); } }
		public int SecondaryStockGroup { get { return GetInt("SecondaryStockGroup"); } }
		public decimal SellingPrice { get { return GetDecimal("SellingPrice"); } }
		public int StockGroup { get { return GetInt("StockGroup"); } }
		public string UnitDescription { get { return GetString("UnitDescription"); } }
	}

	// Issue 3 (LoginNationalStock); issues 6 and 9 (the role lists)
	public partial class ClientApplicationManager
	{
		/// <summary>True when the user holds every role of the list; otherwise the message names the first missing one.</summary>
		public bool DoesUserContainSecurityRole(List<int> securityRoleOids, out string errorMessage)
		{
			errorMessage = "";
			foreach (int role in securityRoleOids)
			{
				if (!DoesUserContainSecurityRole(role))
				{
					object description = Factory.DataAccess.ExecuteScalar("SELECT Description FROM SecurityRole WHERE Oid = @Oid", "@Oid", role);
					errorMessage = UserDescription + " does not have the security role " + HelperObject.ObjectToString(description);
					return false;
				}
			}
			return true;
		}

		public void CheckUserContainsSecurityRole(List<int> securityRoleOids)
		{
			string errorMessage;
			if (!DoesUserContainSecurityRole(securityRoleOids, out errorMessage))
				throw new Exception(errorMessage);
		}

		public void LoginNationalStock()
		{
			if (NationalStockFactory == null)
				NationalStockFactory = Factory;
		}
	}

	// Issue 6: SalesOrderEdit (src/SalesOrderEdit*.cs) and ReceivableService.SetSalesOrderDataSet
	public class SalesOrderEdit : BaseEditForm
	{
		public DataSet DataSet;
		protected DataGridView grid = new DataGridView();

		public SalesOrderEdit()
		{
			grid.SetBounds(12, 12, 768, 400);
			grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			Controls.Add(grid);
			Load += delegate { Text = "Sales Order " + new SalesOrderDR(DataSet).Code; grid.DataSource = DataSet.Tables["SalesOrderLine"]; MoveCancelAndAcceptButton(); };
		}

		public override bool HandleAccept()
		{
			try
			{
				DataSet = ClientApplicationManager.Instance.Factory.GetReceivableService().SetSalesOrderDataSet(DataSet);
				if (AcceptHandler != null)
					AcceptHandler(DataSet);
				return true;
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
				return false;
			}
		}
	}

	public partial class ReceivableService
	{
		public DataSet SetSalesOrderDataSet(DataSet dataSet)
		{
			MarkNewRowsAdded(dataSet.Tables["SalesOrder"]);
			dataAccess.SaveTable(dataSet.Tables["SalesOrder"], "SalesOrder");
			int oid = new SalesOrderDR(dataSet).Oid;
			foreach (DataRow row in dataSet.Tables["SalesOrderLine"].Rows)
				if (row.RowState != DataRowState.Deleted)
					row["SalesOrder"] = oid;
			MarkNewRowsAdded(dataSet.Tables["SalesOrderLine"]);
			dataAccess.SaveTable(dataSet.Tables["SalesOrderLine"], "SalesOrderLine");
			return GetSalesOrderDataSet(true, oid);
		}
	}

	// Issue 7: PurchaseOrderEdit (src/PurchaseOrderEdit*.cs); issue 6: PayableService.SetPurchaseOrderDataSet
	public class PurchaseOrderEdit : BaseEditForm
	{
		public DataSet DataSet;
		private DataGridView grid = new DataGridView();

		public PurchaseOrderEdit()
		{
			grid.SetBounds(12, 12, 768, 400);
			grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			Controls.Add(grid);
			Load += delegate { Text = "Purchase Order"; grid.DataSource = DataSet.Tables["PurchaseOrderLine"]; MoveCancelAndAcceptButton(); };
		}

		public override bool HandleAccept()
		{
			try
			{
				DataSet = ClientApplicationManager.Instance.Factory.GetPayableService().SetPurchaseOrderDataSet(DataSet);
				if (AcceptHandler != null)
					AcceptHandler(DataSet);
				return true;
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
				return false;
			}
		}
	}

	public partial class PayableService
	{
		public DataSet SetPurchaseOrderDataSet(DataSet dataSet)
		{
			ReceivableService.MarkNewRowsAdded(dataSet.Tables["PurchaseOrder"]);
			dataAccess.SaveTable(dataSet.Tables["PurchaseOrder"], "PurchaseOrder");
			int oid = new PurchaseOrderDR(dataSet).Oid;
			foreach (DataRow row in dataSet.Tables["PurchaseOrderLine"].Rows)
				if (row.RowState != DataRowState.Deleted)
					row["PurchaseOrder"] = oid;
			ReceivableService.MarkNewRowsAdded(dataSet.Tables["PurchaseOrderLine"]);
			dataAccess.SaveTable(dataSet.Tables["PurchaseOrderLine"], "PurchaseOrderLine");
			return dataSet;
		}
	}
}
