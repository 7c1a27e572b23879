/*
 * Edits one supplier invoice line without data binding. Load copies the row's values into the
 * controls once. Accept checks the entries, then writes them back to the same row through a new
 * PayableInvoiceLineDR and passes the row to AcceptHandler. Changing the stock reloads the stock's
 * data, and it can also fill an empty general ledger account. The tax is fetched and set on every
 * Accept.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Edits one supplier invoice line (the row passed): stock, description, quantity, price,
	/// discount, tax and general ledger account. Accept writes the line and calls AcceptHandler with
	/// the row; Cancel calls CancelHandler with it.
	/// </summary>
	public class PayableInvoiceLineEdit : BaseEditForm
	{
		public DataRow DataRowPassed;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private StockLookUp stockLookUp1;
		private GeneralTextEdit generalTextEdit_Description;
		private QuantityEdit quantityEdit_Quantity;
		private PriceEdit priceEdit_Price;
		private PercentEdit percentEdit_DiscountPercent;
		private TaxLookUp taxLookUp1;
		private GeneralLedgerAccountLookUp generalLedgerAccountLookUp1;

		public PayableInvoiceLineEdit()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.stockLookUp1 = new StockLookUp();
			this.generalTextEdit_Description = new GeneralTextEdit();
			this.quantityEdit_Quantity = new QuantityEdit();
			this.priceEdit_Price = new PriceEdit();
			this.percentEdit_DiscountPercent = new PercentEdit();
			this.taxLookUp1 = new TaxLookUp();
			this.generalLedgerAccountLookUp1 = new GeneralLedgerAccountLookUp();
			this.SuspendLayout();
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Size = new System.Drawing.Size(110, 20);
			this.label1.Text = "Stock";
			this.stockLookUp1.Location = new System.Drawing.Point(130, 12);
			this.stockLookUp1.Size = new System.Drawing.Size(400, 22);
			this.stockLookUp1.TabIndex = 0;
			this.label2.Location = new System.Drawing.Point(12, 43);
			this.label2.Size = new System.Drawing.Size(110, 20);
			this.label2.Text = "Description";
			this.generalTextEdit_Description.Location = new System.Drawing.Point(130, 40);
			this.generalTextEdit_Description.Size = new System.Drawing.Size(400, 20);
			this.generalTextEdit_Description.TabIndex = 1;
			this.label3.Location = new System.Drawing.Point(12, 71);
			this.label3.Size = new System.Drawing.Size(110, 20);
			this.label3.Text = "Quantity";
			this.quantityEdit_Quantity.Location = new System.Drawing.Point(130, 68);
			this.quantityEdit_Quantity.Size = new System.Drawing.Size(100, 20);
			this.quantityEdit_Quantity.TabIndex = 2;
			this.label4.Location = new System.Drawing.Point(12, 99);
			this.label4.Size = new System.Drawing.Size(110, 20);
			this.label4.Text = "Price";
			this.priceEdit_Price.Location = new System.Drawing.Point(130, 96);
			this.priceEdit_Price.Size = new System.Drawing.Size(100, 20);
			this.priceEdit_Price.TabIndex = 3;
			this.label5.Location = new System.Drawing.Point(12, 127);
			this.label5.Size = new System.Drawing.Size(110, 20);
			this.label5.Text = "Discount %";
			this.percentEdit_DiscountPercent.Location = new System.Drawing.Point(130, 124);
			this.percentEdit_DiscountPercent.Size = new System.Drawing.Size(100, 20);
			this.percentEdit_DiscountPercent.TabIndex = 4;
			this.label6.Location = new System.Drawing.Point(12, 155);
			this.label6.Size = new System.Drawing.Size(110, 20);
			this.label6.Text = "Tax";
			this.taxLookUp1.Location = new System.Drawing.Point(130, 152);
			this.taxLookUp1.Size = new System.Drawing.Size(250, 22);
			this.taxLookUp1.TabIndex = 5;
			this.label7.Location = new System.Drawing.Point(12, 183);
			this.label7.Size = new System.Drawing.Size(110, 20);
			this.label7.Text = "GL Account";
			this.generalLedgerAccountLookUp1.Location = new System.Drawing.Point(130, 180);
			this.generalLedgerAccountLookUp1.Size = new System.Drawing.Size(400, 22);
			this.generalLedgerAccountLookUp1.TabIndex = 6;
			this.ClientSize = new System.Drawing.Size(560, 260);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.stockLookUp1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.generalTextEdit_Description);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.quantityEdit_Quantity);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.priceEdit_Price);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.percentEdit_DiscountPercent);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.taxLookUp1);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.generalLedgerAccountLookUp1);
			this.Text = "Supplier Invoice Line";
			this.Load += new System.EventHandler(this.PayableInvoiceLineEdit_Load);
			this.MoveCancelAndAcceptButton();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void PayableInvoiceLineEdit_Load(object sender, EventArgs e)
		{
			PayableInvoiceLineDR lineDR = new PayableInvoiceLineDR(DataRowPassed);
			// Values are copied once; changes made to the row later are not shown in the controls.
			stockLookUp1.IntValue = lineDR.Stock;
			generalTextEdit_Description.Text = lineDR.Description;
			quantityEdit_Quantity.DecimalValue = lineDR.Quantity;
			priceEdit_Price.DecimalValue = lineDR.Price;
			percentEdit_DiscountPercent.DecimalValue = lineDR.DiscountPercent;
			taxLookUp1.IntValue = lineDR.Tax;
			generalLedgerAccountLookUp1.IntValue = lineDR.GeneralLedgerAccount;
		}

		public override bool HandleAccept()
		{
			try
			{
				// Tax is required, and a line needs stock or a general ledger account; either one
				// alone is enough.
				if (taxLookUp1.IntValue == 0)
					throw new Exception("Tax must be entered");
				if (stockLookUp1.IntValue == 0 && generalLedgerAccountLookUp1.IntValue == 0)
					throw new Exception("Stock or a General Ledger Account must be entered");
				// The wrapper is over DataRowPassed itself, so every assignment below lands in the
				// caller's row.
				PayableInvoiceLineDR lineDR = new PayableInvoiceLineDR(DataRowPassed);
				lineDR.Description = generalTextEdit_Description.Text;
				// SetStock runs only when the lookup differs from the row's stock. Keeping the
				// same stock leaves the row's stock details as they were.
				if (stockLookUp1.IntValue != lineDR.Stock)
				{
					StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
					DataSet stockDataSet = stockService.GetStockDataSet(false, stockLookUp1.IntValue, true, true, false, false, false, false, false, false);
					lineDR.SetStock(new StockDR(stockDataSet));
					// This fills the lookup only when it is empty. It has to happen before
					// GeneralLedgerAccount is written below, so the default reaches the row.
					if (generalLedgerAccountLookUp1.IntValue == 0)
						generalLedgerAccountLookUp1.IntValue = StockDR.GetPurchasesGeneralLedgerAccount(stockDataSet, stockService.GetStockManagerDR());
				}
				// These are written after SetStock, so the row ends with the values typed whatever
				// SetStock set.
				lineDR.Quantity = quantityEdit_Quantity.DecimalValue;
				lineDR.Price = priceEdit_Price.DecimalValue;
				lineDR.DiscountPercent = percentEdit_DiscountPercent.DecimalValue;
				lineDR.GeneralLedgerAccount = generalLedgerAccountLookUp1.IntValue;
				// The tax is fetched every time, even when it is unchanged. A failure here comes
				// after the description, stock and amounts are already written to the row.
				lineDR.SetTax(new TaxDR(ClientApplicationManager.Instance.Factory.GetCommonService().GetTaxDataSet(false, taxLookUp1.IntValue)));
				if (AcceptHandler != null)
					AcceptHandler(DataRowPassed);
				return true;
			}
			catch (Exception ex)
			{
				// Both the validation messages above and service errors are shown here, and Accept
				// returns false.
				StatusStripText = ex.Message;
				return false;
			}
		}

		public override bool HandleCancel()
		{
			// Cancel always returns true and hands the row to CancelHandler; this form writes
			// nothing to it on this path.
			if (CancelHandler != null)
				CancelHandler(DataRowPassed);
			return true;
		}
	}
}
