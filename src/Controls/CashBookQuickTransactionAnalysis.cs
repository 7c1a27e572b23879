/*
 * Lays out a single-column form of labelled lookups and edits, offers their values as read-only
 * properties, and fills in a tax when an account is picked. The constructor stacks each row
 * through AddRow, which moves the shared top position down, so the two buttons land below the last
 * row. Add passes this panel to HandleAddCallback, and that handler reads the line from the
 * properties. A change of account runs a query through ClientApplicationManager and may overwrite
 * the tax lookup.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// A panel for keying one cash-book analysis line: account, transaction type, general ledger
	/// account, company, branch, department, tax, amount, reference and description. Picking an
	/// account takes its account type's default tax. Add hands the line to HandleAddCallback.
	/// </summary>
	public class CashBookQuickTransactionAnalysis : UserControl
	{
		/// <summary>
		/// Called with this panel when Add is clicked; while it is null, Add does nothing.
		/// </summary>
		public Callback HandleAddCallback;
		public Veldazo.Button button_Allocate = new Veldazo.Button();
		private Veldazo.Button buttonAdd = new Veldazo.Button();
		private AccountLookup lookUpAccount = new AccountLookup();
		private AccountTransactionTypeLookup lookUpAccountTransactionType = new AccountTransactionTypeLookup();
		private GeneralLedgerAccountLookUp lookUpGeneralLedgerAccount = new GeneralLedgerAccountLookUp();
		private CompanyLookUp lookUpCompany = new CompanyLookUp();
		private BranchLookUp lookUpBranch = new BranchLookUp();
		private DepartmentLookUp lookUpDepartment = new DepartmentLookUp();
		private TaxLookUp lookUpTax = new TaxLookUp();
		private MoneyEdit moneyEditAmount = new MoneyEdit();
		private UpperCaseEdit upperCaseEditReference = new UpperCaseEdit();
		private GeneralTextEdit generalTextEditDescription = new GeneralTextEdit();
		/// <summary>
		/// Y position of the next row: it starts at 4 and each AddRow adds 26, so after the ten
		/// rows it is 264 and the buttons sit at 270.
		/// </summary>
		private int top = 4;

		public CashBookQuickTransactionAnalysis()
		{
			Size = new Size(375, 368);
			AddRow("Account", lookUpAccount);
			AddRow("Transaction Type", lookUpAccountTransactionType);
			AddRow("G/L Account", lookUpGeneralLedgerAccount);
			AddRow("Company", lookUpCompany);
			AddRow("Branch", lookUpBranch);
			AddRow("Department", lookUpDepartment);
			AddRow("Tax", lookUpTax);
			AddRow("Amount", moneyEditAmount);
			AddRow("Reference", upperCaseEditReference);
			AddRow("Description", generalTextEditDescription);
			buttonAdd.Text = "Add Line";
			// The buttons must be placed after every AddRow call, because they read top once it
			// has moved below the last row.
			buttonAdd.SetBounds(115, top + 6, 100, 28);
			buttonAdd.Click += delegate
			{
				if (HandleAddCallback != null)
					HandleAddCallback(this);
			};
			button_Allocate.Text = "Allocate";
			button_Allocate.SetBounds(225, top + 6, 100, 28);
			Controls.Add(buttonAdd);
			Controls.Add(button_Allocate);
			lookUpAccount.IntValueChanged += delegate { TakeAccountTax(); };
		}

		/// <summary>
		/// Each row puts its caption at x 4 and its control at x 115. The label sits 3 pixels lower
		/// so its text lines up with the control's text.
		/// </summary>
		private void AddRow(string caption, Control control)
		{
			Label label = new Label();
			label.Text = caption;
			label.SetBounds(4, top + 3, 110, 17);
			control.SetBounds(115, top, 255, 20);
			// Anchored left and right, the control widens with the panel while its label keeps its
			// size.
			control.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			Controls.Add(label);
			Controls.Add(control);
			top += 26;
		}

		/// <summary>The tax of a newly picked account is its account type's default tax, when it has one.</summary>
		private void TakeAccountTax()
		{
			// A zero IntValue means no account is picked. Without an application manager there is
			// no data access, so the query is skipped.
			if (lookUpAccount.IntValue == 0 || ClientApplicationManager.Instance == null)
				return;
			DataTable table = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable(
				"SELECT AccountType.DefaultTax FROM Account INNER JOIN AccountType ON AccountType.Oid = Account.AccountType WHERE Account.Oid = @Oid",
				"@Oid", lookUpAccount.IntValue);
			// When no row comes back or the default tax is zero, tax stays 0 and the tax already
			// chosen is kept. Any other value replaces it, even one picked by hand.
			int tax = table.Rows.Count == 0 ? 0 : HelperObject.ObjectToInt(table.Rows[0][0]);
			if (tax != 0)
				lookUpTax.IntValue = tax;
		}

		/// <summary>The bank account lookup of the statement transaction this line belongs to.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CashBookBankAccountLookUp ParentCashBookBankAccountLookUp { get; set; }

		/// <summary>Whether the company box is a tab stop (it is skipped with only one company).</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool TabToCompany
		{
			get { return lookUpCompany.TabStop; }
			set { lookUpCompany.TabStop = value; }
		}

		public decimal Amount
		{
			get { return moneyEditAmount.DecimalValue; }
		}

		public int Account
		{
			get { return lookUpAccount.IntValue; }
		}

		public string AccountDescription
		{
			// The account's text when an account is picked, otherwise the general ledger account's
			// text, otherwise "".
			get { return lookUpAccount.IntValue != 0 ? lookUpAccount.Text : lookUpGeneralLedgerAccount.IntValue != 0 ? lookUpGeneralLedgerAccount.Text : ""; }
		}

		public int AccountTransactionType
		{
			get { return lookUpAccountTransactionType.IntValue; }
		}

		public int GeneralLedgerAccount
		{
			get { return lookUpGeneralLedgerAccount.IntValue; }
		}

		public int Company
		{
			get { return lookUpCompany.IntValue; }
		}

		public int Branch
		{
			get { return lookUpBranch.IntValue; }
		}

		public int Department
		{
			get { return lookUpDepartment.IntValue; }
		}

		public int Tax
		{
			get { return lookUpTax.IntValue; }
		}

		public string Reference
		{
			get { return upperCaseEditReference.Text; }
		}

		public string Description
		{
			get { return generalTextEditDescription.Text; }
		}
	}
}
