/*
 * Reviews a proposed purchase line held in PurchaseOrderLineDR for a sales order and, optionally,
 * one of its lines. Load builds the title from the order code and the line's description, then
 * reads the proposal columns by name into the edits. Accept requires a supplier, writes the edits
 * back to the wrapper and the proposal columns, marks the row Reviewed and passes it to
 * AcceptHandler. SalesOrderDR and PurchaseOrderLineDR must be set before the form loads, but
 * SalesOrderLineDR may be null.
 */
using System;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>Reviews a proposed purchase-order line for a sales order line: supplier, quantity, price, notes and the purchase order in progress to add it to.</summary>
	public class SalesOrderPurchaseLineEdit : BaseEditForm
	{
		public SalesOrderDR SalesOrderDR;
		public SalesOrderLineDR SalesOrderLineDR;
		public PurchaseOrderLineDR PurchaseOrderLineDR;
		private PayableAccountLookUp payableAccountLookUp_Supplier;
		private QuantityEdit quantityEdit_Quantity;
		private PriceEdit priceEdit_Price;
		private PercentEdit percentEdit_DiscountPercent;
		private NameEdit nameEdit_SupplierNotes;
		private PurchaseOrderLookUp purchaseOrderLookUp_AddTo;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;

		public SalesOrderPurchaseLineEdit()
		{
			InitializeComponent();
		}

		private void SalesOrderPurchaseLineEdit_Load(object sender, EventArgs e)
		{
			// A null sales line leaves just the order code after the prefix.
			Text = "Order Goods for " + SalesOrderDR.Code + " " + (SalesOrderLineDR == null ? "" : SalesOrderLineDR.StockCodeDescriptionAndClientNotes);
			// The proposal columns are read by name through ObjectToInt, unlike the typed
			// properties on the lines below.
			payableAccountLookUp_Supplier.IntValue = HelperObject.ObjectToInt(PurchaseOrderLineDR.Row["ProposedSupplierAccountOid"]);
			quantityEdit_Quantity.DecimalValue = PurchaseOrderLineDR.Quantity;
			priceEdit_Price.DecimalValue = PurchaseOrderLineDR.Price;
			percentEdit_DiscountPercent.DecimalValue = PurchaseOrderLineDR.DiscountPercent;
			nameEdit_SupplierNotes.Text = PurchaseOrderLineDR.SupplierNotes;
			purchaseOrderLookUp_AddTo.IntValue = HelperObject.ObjectToInt(PurchaseOrderLineDR.Row["ProposedPurchaseOrderOidToAddTo"]);
		}

		public override bool HandleAccept()
		{
			if (payableAccountLookUp_Supplier.IntValue == 0)
			{
				StatusStripText = "A supplier must be entered";
				return false;
			}
			PurchaseOrderLineDR.Row["ProposedSupplierAccountOid"] = payableAccountLookUp_Supplier.IntValue;
			// The description stored is whatever text the supplier lookup shows at accept time.
			PurchaseOrderLineDR.Row["ProposedSupplierAccountDescription"] = payableAccountLookUp_Supplier.Text;
			PurchaseOrderLineDR.Quantity = quantityEdit_Quantity.DecimalValue;
			PurchaseOrderLineDR.Price = priceEdit_Price.DecimalValue;
			PurchaseOrderLineDR.DiscountPercent = percentEdit_DiscountPercent.DecimalValue;
			PurchaseOrderLineDR.SupplierNotes = nameEdit_SupplierNotes.Text;
			// The lookup's value is stored even when it is 0, meaning no purchase order was
			// chosen.
			PurchaseOrderLineDR.Row["ProposedPurchaseOrderOidToAddTo"] = purchaseOrderLookUp_AddTo.IntValue;
			// Reviewed is set only on a successful accept; there is no cancel override here.
			PurchaseOrderLineDR.Row["Reviewed"] = true;
			if (AcceptHandler != null)
				AcceptHandler(PurchaseOrderLineDR.Row);
			return true;
		}

		/// <summary>
		/// Edits 0, 4 and 5 (supplier, notes and purchase order) are 400 wide and the others 120,
		/// one row every 30 pixels.
		/// </summary>
		private void InitializeComponent()
		{
			this.payableAccountLookUp_Supplier = new Veldazo.PayableAccountLookUp();
			this.quantityEdit_Quantity = new Veldazo.QuantityEdit();
			this.priceEdit_Price = new Veldazo.PriceEdit();
			this.percentEdit_DiscountPercent = new Veldazo.PercentEdit();
			this.nameEdit_SupplierNotes = new Veldazo.NameEdit();
			this.purchaseOrderLookUp_AddTo = new Veldazo.PurchaseOrderLookUp();
			this.purchaseOrderLookUp_AddTo.BrowseShouldSetStatusToNotCompleted = true;
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			Control[] labels = { label1, label2, label3, label4, label5, label6 };
			Control[] edits = { payableAccountLookUp_Supplier, quantityEdit_Quantity, priceEdit_Price, percentEdit_DiscountPercent, nameEdit_SupplierNotes, purchaseOrderLookUp_AddTo };
			string[] texts = { "Supplier", "Quantity", "Price", "Discount %", "Supplier Notes", "Add To P/O" };
			for (int i = 0; i < edits.Length; i++)
			{
				labels[i].Location = new System.Drawing.Point(12, 15 + i * 30);
				labels[i].AutoSize = true;
				labels[i].Text = texts[i];
				edits[i].Location = new System.Drawing.Point(120, 12 + i * 30);
				edits[i].Size = new System.Drawing.Size(i == 0 || i >= 4 ? 400 : 120, 20);
				edits[i].TabIndex = i;
			}
			//
			// SalesOrderPurchaseLineEdit
			//
			this.ClientSize = new System.Drawing.Size(560, 270);
			this.Controls.AddRange(labels);
			this.Controls.AddRange(edits);
			this.button_Accept.Location = new System.Drawing.Point(350, 220);
			this.button_Cancel.Location = new System.Drawing.Point(450, 220);
			this.Name = "SalesOrderPurchaseLineEdit";
			this.Text = "Order Goods";
			this.Load += new System.EventHandler(this.SalesOrderPurchaseLineEdit_Load);
			this.ResumeLayout(false);
		}
	}
}
