/*
 * Edits one receivable contract row in the first table of DataSet. The edits are bound to it
 * through a BindingSource. InitializeComponent lays the edits out and binds them from parallel
 * arrays, so the edits, columns and texts must stay in the same order and length. Accept saves
 * through the receivable service, and Cancel offers to save changes first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>Edits one pricing agreement of an account: what it covers (stock, group, category or discount group), price or discount, and dates.</summary>
	public class ReceivableContractEdit : BaseEditForm
	{
		public DataSet DataSet;
		private System.ComponentModel.IContainer components;
		private BindingSource bindingSource1;
		private UpperCaseEdit upperCaseEdit_ContractRef;
		private UpperCaseEdit upperCaseEdit_SupplierContractRef;
		private StockLookUp stockLookUp1;
		private StockGroupLookUp stockGroupLookUp1;
		private StockCategoryLookUp stockCategoryLookUp1;
		private DiscountGroupLookUp discountGroupLookUp1;
		private PriceEdit priceEdit1;
		private PercentEdit percentEdit_Discount;
		private QuantityEdit quantityEdit_MinimumQuantity;
		private PercentEdit percentEdit_CostPlus;
		private PercentEdit percentEdit_MarginClaim;
		private DateEdit dateEdit_Effective;
		private DateEdit dateEdit_Expiry;
		private SwitchEdit switchEdit_PresentAsNettPrice;

		public ReceivableContractEdit()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.bindingSource1 = new BindingSource(this.components);
			this.upperCaseEdit_ContractRef = new UpperCaseEdit();
			this.upperCaseEdit_SupplierContractRef = new UpperCaseEdit();
			this.stockLookUp1 = new StockLookUp();
			this.stockGroupLookUp1 = new StockGroupLookUp();
			this.stockCategoryLookUp1 = new StockCategoryLookUp();
			this.discountGroupLookUp1 = new DiscountGroupLookUp();
			this.priceEdit1 = new PriceEdit();
			this.percentEdit_Discount = new PercentEdit();
			this.quantityEdit_MinimumQuantity = new QuantityEdit();
			this.percentEdit_CostPlus = new PercentEdit();
			this.percentEdit_MarginClaim = new PercentEdit();
			this.dateEdit_Effective = new DateEdit();
			this.dateEdit_Expiry = new DateEdit();
			this.switchEdit_PresentAsNettPrice = new SwitchEdit();
			Control[] edits = { upperCaseEdit_ContractRef, upperCaseEdit_SupplierContractRef, stockLookUp1, stockGroupLookUp1, stockCategoryLookUp1, discountGroupLookUp1,
				priceEdit1, percentEdit_Discount, quantityEdit_MinimumQuantity, percentEdit_CostPlus, percentEdit_MarginClaim, dateEdit_Effective, dateEdit_Expiry, switchEdit_PresentAsNettPrice };
			string[] columns = { "ContractRef", "SupplierContractRef", "Stock", "StockGroup", "StockCategory", "DiscountGroup", "Price", "DiscountPercent", "MinimumInvoiceQuantity",
				"CostPlusMargin", "MarginProtectionClaimPercent", "EffectiveDate", "ExpiryDate", "PresentAsNettPrice" };
			string[] texts = { "Contract Ref", "Supplier Contract Ref", "Stock", "Stock Group", "Stock Category", "Discount Group", "Price", "Discount %", "Minimum Quantity",
				"Cost Plus Margin %", "Margin Claim %", "Effective", "Expiry", "Present as Nett Price" };
			for (int i = 0; i < edits.Length; i++)
			{
				System.Windows.Forms.Label label = new System.Windows.Forms.Label();
				label.Location = new Point(12, 15 + i * 27);
				label.Size = new Size(130, 20);
				label.Text = texts[i];
				edits[i].Location = new Point(150, 12 + i * 27);
				edits[i].Size = new Size(300, 20);
				edits[i].TabIndex = i;
				edits[i].DataBindings.Add(new Binding(edits[i] is TextBox && !(edits[i] is DecimalEdit) && !(edits[i] is DateEdit) ? "Text" : edits[i] is SwitchEdit ? "Checked" : "Value", this.bindingSource1, columns[i], true));
				this.Controls.Add(label);
				this.Controls.Add(edits[i]);
			}
			this.ClientSize = new Size(470, 440);
			this.Text = "Receivable Contract";
			this.Load += new EventHandler(this.ReceivableContractEdit_Load);
		}

		private void ReceivableContractEdit_Load(object sender, EventArgs e)
		{
			// DataSet must be assigned before the form loads.
			bindingSource1.DataSource = DataSet.Tables[0];
			MoveCancelAndAcceptButton();
		}

		public override bool HandleAccept()
		{
			try
			{
				// EndEdit pushes any value still in a control into the row before saving.
				bindingSource1.EndEdit();
				DataSet = ClientApplicationManager.Instance.Factory.GetReceivableService().SetReceivableContractDataSet(DataSet);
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

		public override bool HandleCancel()
		{
			bindingSource1.EndEdit();
			// A newly added row passes an empty change list. An existing row passes its changed
			// members. Yes saves, Cancel keeps editing and No closes through the base.
			DialogResult result = AskToSaveChanges(DataSet.Tables[0].Rows[0].RowState == DataRowState.Added ? "" : HelperDataSet.GetMemberChangedDetails(DataSet));
			if (result == DialogResult.Yes)
				return HandleAccept();
			if (result == DialogResult.Cancel)
				return false;
			return base.HandleCancel();
		}
	}
}
