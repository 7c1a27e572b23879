/*
 * Edits one quote row through a SalesQuoteLineDR wrapper. The stock can be chosen only while the
 * row has none, and choosing it fills price, discount, cost, supplier price and preferred supplier
 * from the services. It also keeps the account's pricing reference in a field. Accept checks
 * quantity then stock and applies a changed stock through SetStock with that reference. It then
 * rounds and writes the edits and SetMargin works out the margin before AcceptHandler gets the
 * row. "Accept && Next" raises EditNextRequested for the caller to read after the form closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Edits one quote line (shown modally): option, stock, quantity, price, discount, cost, supplier and notes.
	/// Accept writes the values to the row and works out its margin; "Accept && Next" also asks for the next line.
	/// </summary>
	public class SalesQuoteLineEdit : BaseEditForm
	{
		public DataSet DataSet;
		public DataRow DataRowPassed;
		public bool EditNextRequested;
		/// <summary>
		/// Filled by the account price lookup when a stock is picked, and stored on the line only
		/// when accept finds the stock changed.
		/// </summary>
		private string pricingReference = "";
		private BaseCombo baseCombo_LineType;
		private StockLookUp stockLookUp1;
		private QuantityEdit quantityEdit1;
		private PriceEdit priceEdit_Price;
		private RateEdit rateEdit_Discount;
		private PriceEdit priceEdit_Cost;
		private PayableAccountLookUp payableAccountLookUp_Supplier;
		private PriceEdit priceEdit_SupplierPrice;
		private RateEdit rateEdit_SupplierDiscount;
		private UpperCaseEdit upperCaseEdit_SupplierContractRef;
		private NameEdit nameEdit_ClientNotes;
		private NameEdit nameEdit_InternalNotes;
		private System.Windows.Forms.Button button_AcceptAndNext;

		public SalesQuoteLineEdit()
		{
			InitializeComponent();
			// The combo exists only after InitializeComponent, and it starts at Normal until Load
			// sets the row's type.
			baseCombo_LineType.InitialiseComboUsingEnum(typeof(enumSalesQuoteLineType), enumSalesQuoteLineType.Normal);
		}

		/// <summary>
		/// Twelve label and edit pairs are laid out 27 pixels apart; the labels are locals added
		/// directly to Controls. The "Accept &amp;&amp; Next" button is moved at Load.
		/// </summary>
		private void InitializeComponent()
		{
			this.baseCombo_LineType = new BaseCombo();
			this.stockLookUp1 = new StockLookUp();
			this.quantityEdit1 = new QuantityEdit();
			this.priceEdit_Price = new PriceEdit();
			this.rateEdit_Discount = new RateEdit();
			this.priceEdit_Cost = new PriceEdit();
			this.payableAccountLookUp_Supplier = new PayableAccountLookUp();
			this.priceEdit_SupplierPrice = new PriceEdit();
			this.rateEdit_SupplierDiscount = new RateEdit();
			this.upperCaseEdit_SupplierContractRef = new UpperCaseEdit();
			this.nameEdit_ClientNotes = new NameEdit();
			this.nameEdit_InternalNotes = new NameEdit();
			this.button_AcceptAndNext = new System.Windows.Forms.Button();
			Control[] edits = { baseCombo_LineType, stockLookUp1, quantityEdit1, priceEdit_Price, rateEdit_Discount, priceEdit_Cost, payableAccountLookUp_Supplier,
				priceEdit_SupplierPrice, rateEdit_SupplierDiscount, upperCaseEdit_SupplierContractRef, nameEdit_ClientNotes, nameEdit_InternalNotes };
			string[] texts = { "Option", "Stock", "Quantity", "Price", "Discount %", "Cost", "Supplier", "Supplier Price", "Supplier Discount %", "Supplier Contract Ref", "Client Notes", "Internal Notes" };
			for (int i = 0; i < edits.Length; i++)
			{
				System.Windows.Forms.Label label = new System.Windows.Forms.Label();
				label.Location = new Point(12, 15 + i * 27);
				label.Size = new Size(130, 20);
				label.Text = texts[i];
				edits[i].Location = new Point(150, 12 + i * 27);
				edits[i].Size = new Size(320, 20);
				edits[i].TabIndex = i;
				this.Controls.Add(label);
				this.Controls.Add(edits[i]);
			}
			this.stockLookUp1.IntValueChanged += new EventHandler(this.stockLookUp1_IntValueChanged);
			this.button_AcceptAndNext.Location = new Point(150, 345);
			this.button_AcceptAndNext.Size = new Size(120, 23);
			this.button_AcceptAndNext.Text = "Accept && Next";
			this.button_AcceptAndNext.Click += new EventHandler(this.button_AcceptAndNext_Click);
			this.Controls.Add(this.button_AcceptAndNext);
			this.ClientSize = new Size(490, 410);
			this.Text = "Quote Line";
			this.Load += new EventHandler(this.SalesQuoteLineEdit_Load);
		}

		private void SalesQuoteLineEdit_Load(object sender, EventArgs e)
		{
			SalesQuoteLineDR line = new SalesQuoteLineDR(DataRowPassed);
			baseCombo_LineType.SelectedValue = line.LineType;
			stockLookUp1.IntValue = line.Stock;
			// If setting IntValue above raised IntValueChanged, the prices it filled in are
			// overwritten by the row values on the lines that follow.
			stockLookUp1.ReadOnly = line.Stock != 0;
			quantityEdit1.DecimalValue = line.Quantity;
			priceEdit_Price.DecimalValue = line.Price;
			rateEdit_Discount.DecimalValue = line.DiscountPercent;
			priceEdit_Cost.DecimalValue = line.CostPriceMarginReport;
			payableAccountLookUp_Supplier.IntValue = line.SupplierPayableAccount;
			priceEdit_SupplierPrice.DecimalValue = line.SupplierOverridePrice;
			rateEdit_SupplierDiscount.DecimalValue = line.SupplierOverrideDiscountPercent;
			upperCaseEdit_SupplierContractRef.Text = line.SupplierContractRef;
			nameEdit_ClientNotes.Text = line.ClientNotes;
			nameEdit_InternalNotes.Text = line.InternalNotes;
			MoveCancelAndAcceptButton();
			// These run after MoveCancelAndAcceptButton so the button follows Accept's final
			// place: with Accept at Left 350 and this button 120 wide, Left becomes 220.
			button_AcceptAndNext.Top = button_Accept.Top;
			button_AcceptAndNext.Left = button_Accept.Left - button_AcceptAndNext.Width - 10;
		}

		public override bool HandleAccept()
		{
			if (quantityEdit1.DecimalValue == 0)
			{
				StatusStripText = "Quantity must be entered";
				return false;
			}
			if (stockLookUp1.IntValue == 0)
			{
				StatusStripText = "Stock must be entered";
				return false;
			}
			SalesQuoteLineDR line = new SalesQuoteLineDR(DataRowPassed);
			if (line.Stock != stockLookUp1.IntValue)
			{
				// SetStock runs only for a changed stock, so an existing line keeps its stock
				// columns and pricing reference.
				line.SetStock(ClientApplicationManager.Instance.Factory.GetStockService().GetStockDataSet(false, stockLookUp1.IntValue, false, false, false, false, false, false, false, false), null, null, false);
				line.PricingReference = pricingReference;
			}
			line.LineType = (enumSalesQuoteLineType)HelperObject.ObjectToInt(baseCombo_LineType.SelectedValue);
			// Math.Round rounds halves to even by default: quantity 2.45 becomes 2.4, and a price
			// of 1.23456 becomes 1.235.
			line.Quantity = Math.Round(quantityEdit1.DecimalValue, 1);
			line.Price = Math.Round(priceEdit_Price.DecimalValue, 3);
			line.DiscountPercent = Math.Round(rateEdit_Discount.DecimalValue, 2);
			line.CostPriceMarginReport = priceEdit_Cost.DecimalValue;
			line.SupplierPayableAccount = payableAccountLookUp_Supplier.IntValue;
			line.SupplierOverridePrice = priceEdit_SupplierPrice.DecimalValue;
			line.SupplierOverrideDiscountPercent = rateEdit_SupplierDiscount.DecimalValue;
			line.SupplierContractRef = upperCaseEdit_SupplierContractRef.Text;
			line.ClientNotes = nameEdit_ClientNotes.Text;
			line.InternalNotes = nameEdit_InternalNotes.Text;
			line.SetMargin();
			if (AcceptHandler != null)
				AcceptHandler(DataRowPassed);
			return true;
		}

		public override bool HandleCancel()
		{
			if (CancelHandler != null)
				CancelHandler(DataRowPassed);
			return true;
		}

		/// <summary>A stock picked for a new line brings the account's price and discount, the cost and the preferred supplier.</summary>
		private void stockLookUp1_IntValueChanged(object sender, EventArgs e)
		{
			// A locked lookup (an existing line) or a cleared stock leaves the edits untouched.
			if (stockLookUp1.ReadOnly || stockLookUp1.IntValue == 0)
				return;
			try
			{
				SalesQuoteDR quote = new SalesQuoteDR(DataSet);
				decimal price, discount;
				string description;
				// A new line with quantity 0 is priced as a quantity of 1; the out parameters give
				// the price, discount and pricingReference, and the description is not used.
				ClientApplicationManager.Instance.Factory.GetReceivableService().ReceivableAccountFindDiscountRateAndPrice(quote.ReceivableAccount, DateTime.Today, stockLookUp1.IntValue,
					Math.Max(quantityEdit1.DecimalValue, 1), out price, out discount, out pricingReference, out description);
				priceEdit_Price.DecimalValue = price;
				rateEdit_Discount.DecimalValue = discount;
				StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
				// The cost comes for the quote's branch, while the supplier price is asked for by
				// stock alone.
				priceEdit_Cost.DecimalValue = stockService.StockGetCostPriceMarginReport(stockLookUp1.IntValue, quote.Branch);
				priceEdit_SupplierPrice.DecimalValue = stockService.StockGetCostPrice(stockLookUp1.IntValue);
				payableAccountLookUp_Supplier.IntValue = new StockDR(stockService.GetStockDataSet(false, stockLookUp1.IntValue, false, false, false, false, false, false, false, false)).PreferredPayableAccount;
			}
			catch (Exception ex)
			{
				// Values already written before the failure stay in their edits.
				StatusStripText = ex.Message;
			}
		}

		private void button_AcceptAndNext_Click(object sender, EventArgs e)
		{
			// The flag is set before AcceptAndClose and is only ever set to true here.
			EditNextRequested = true;
			AcceptAndClose();
		}
	}
}
