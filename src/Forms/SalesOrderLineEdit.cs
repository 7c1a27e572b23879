/*
 * Shows one sales order row through a SalesOrderLineDR wrapper and writes it back in place. Load
 * fills the edits from DataRowPassed and locks the stock once anything on the line was supplied or
 * invoiced. HandleAccept checks the stock and quantity, applies a changed stock and possibly a new
 * cost, then writes the edits back. It then recomputes the margin and the not-yet-supplied
 * quantity and passes the same row to AcceptHandler. DataRowPassed and DataSet must be set before
 * the form loads. Any exception becomes the status strip text and keeps the form open.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>Edits one sales order line: stock, quantity, price, discount, cost and notes.</summary>
	public class SalesOrderLineEdit : BaseEditForm
	{
		public DataSet DataSet;
		public DataRow DataRowPassed;
		public StockLookUp stockLookUp_Stock;
		private QuantityEdit quantityEdit_Quantity;
		private PriceEdit priceEdit_Price;
		private PercentEdit percentEdit_DiscountPercent;
		private PriceEdit priceEdit_CostPrice;
		private NameEdit nameEdit_ClientNotes;
		private MemoEdit memoEdit_InternalNotes;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;

		public SalesOrderLineEdit()
		{
			InitializeComponent();
		}

		private void SalesOrderLineEdit_Load(object sender, EventArgs e)
		{
			SalesOrderLineDR lineDR = new SalesOrderLineDR(DataRowPassed);
			stockLookUp_Stock.IntValue = lineDR.Stock;
			quantityEdit_Quantity.DecimalValue = lineDR.Quantity;
			priceEdit_Price.DecimalValue = lineDR.Price;
			percentEdit_DiscountPercent.DecimalValue = lineDR.DiscountPercent;
			priceEdit_CostPrice.DecimalValue = lineDR.CostPriceMarginReport;
			nameEdit_ClientNotes.Text = lineDR.ClientNotes;
			memoEdit_InternalNotes.Text = lineDR.InternalNotes;
			// Supplied or invoiced quantities fix the stock of the line.
			stockLookUp_Stock.ReadOnly = lineDR.SuppliedQuantity != 0 || lineDR.SomeInvoiced;
		}

		public override bool HandleAccept()
		{
			try
			{
				if (stockLookUp_Stock.IntValue == 0)
					throw new Exception("Stock must be entered");
				SalesOrderLineDR lineDR = new SalesOrderLineDR(DataRowPassed);
				// The floor applies only when something was supplied: with 5 supplied, a quantity
				// of 3 is refused, and 1234.5 would show as "1,234.5".
				if (quantityEdit_Quantity.DecimalValue < lineDR.SuppliedQuantity && lineDR.SuppliedQuantity > 0)
					throw new Exception("Quantity cannot be less than the " + lineDR.SuppliedQuantity.ToString("#,##0.##") + " already supplied");
				// The lookup can differ from the row only when it was not read-only at load, that
				// is, when nothing was supplied or invoiced.
				if (lineDR.Stock != stockLookUp_Stock.IntValue)
				{
					lineDR.Stock = stockLookUp_Stock.IntValue;
					lineDR.SetStockColumns();
					// A picked stock item takes its cost as the order's Add buttons give it, unless a cost was typed.
					if (priceEdit_CostPrice.DecimalValue == lineDR.CostPriceMarginReport)
					{
						StockAndNationalStockLineHelper helper = new StockAndNationalStockLineHelper();
						helper.SetBranch(new SalesOrderDR(DataSet).Branch);
						// The stock is read for the new stock on the line, and the helper uses
						// table row 0 of that result.
						helper.SetStock(ClientApplicationManager.Instance.Factory.GetStockService().GetStockDataSet(false, lineDR.Stock, true, false, false, false, false, false, false, false), 0);
						helper.SetPayablePriceDetails();
						priceEdit_CostPrice.DecimalValue = helper.PayableAccountCostPriceMarginReport;
					}
				}
				lineDR.Quantity = quantityEdit_Quantity.DecimalValue;
				lineDR.Price = priceEdit_Price.DecimalValue;
				lineDR.DiscountPercent = percentEdit_DiscountPercent.DecimalValue;
				lineDR.CostPriceMarginReport = priceEdit_CostPrice.DecimalValue;
				lineDR.ClientNotes = nameEdit_ClientNotes.Text;
				lineDR.InternalNotes = memoEdit_InternalNotes.Text;
				// SetStockColumns runs again here, after the new values are on the row and before
				// SetMargin.
				lineDR.SetStockColumns();
				lineDR.SetMargin();
				// For example, quantity 10, supplied 4 and delivered today 2 gives 4.
				lineDR.NotYetSuppliedQuantity = lineDR.Quantity - lineDR.SuppliedQuantity - lineDR.DeliveredToday;
				// The row has already been changed in place, so the handler receives the edited
				// row.
				if (AcceptHandler != null)
					AcceptHandler(DataRowPassed);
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
			if (CancelHandler != null)
				CancelHandler(DataRowPassed);
			return true;
		}

		/// <summary>
		/// Edit i sits at y 12 + 30i. Edits 0, 5 and 6 are 400 wide and the rest 120, and only the
		/// internal notes memo (i = 6) is 60 high. Each edit is named by its type plus index, for
		/// example "PriceEdit2".
		/// </summary>
		private void InitializeComponent()
		{
			this.stockLookUp_Stock = new Veldazo.StockLookUp();
			this.quantityEdit_Quantity = new Veldazo.QuantityEdit();
			this.priceEdit_Price = new Veldazo.PriceEdit();
			this.percentEdit_DiscountPercent = new Veldazo.PercentEdit();
			this.priceEdit_CostPrice = new Veldazo.PriceEdit();
			this.nameEdit_ClientNotes = new Veldazo.NameEdit();
			this.memoEdit_InternalNotes = new Veldazo.MemoEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			Control[] labels = { label1, label2, label3, label4, label5, label6, label7 };
			Control[] edits = { stockLookUp_Stock, quantityEdit_Quantity, priceEdit_Price, percentEdit_DiscountPercent, priceEdit_CostPrice, nameEdit_ClientNotes, memoEdit_InternalNotes };
			string[] texts = { "Stock", "Quantity", "Price", "Discount %", "Cost Price", "Client Notes", "Internal Notes" };
			for (int i = 0; i < edits.Length; i++)
			{
				labels[i].Location = new System.Drawing.Point(12, 15 + i * 30);
				labels[i].AutoSize = true;
				labels[i].Text = texts[i];
				edits[i].Location = new System.Drawing.Point(120, 12 + i * 30);
				edits[i].Size = new System.Drawing.Size(i == 0 || i >= 5 ? 400 : 120, i == 6 ? 60 : 20);
				edits[i].TabIndex = i;
				edits[i].Name = edits[i].GetType().Name + i;
			}
			//
			// SalesOrderLineEdit
			//
			this.ClientSize = new System.Drawing.Size(560, 330);
			this.Controls.AddRange(labels);
			this.Controls.AddRange(edits);
			this.button_Accept.Location = new System.Drawing.Point(350, 280);
			this.button_Cancel.Location = new System.Drawing.Point(450, 280);
			this.Name = "SalesOrderLineEdit";
			this.Text = "Sales Order Line";
			this.Load += new System.EventHandler(this.SalesOrderLineEdit_Load);
			this.ResumeLayout(false);
		}
	}
}
