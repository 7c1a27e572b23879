/*
 * Edits one stock-list row in place. Load copies the row's stock and quantity into the controls,
 * and Accept writes them back into that same row before handing it on. DataRowPassed must be set
 * before the form loads.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Edits one line of a stock list, in place: its stock item and quantity. AcceptHandler and CancelHandler get the row.
	/// </summary>
	public class StockListItemEdit : BaseEditForm
	{
		/// <summary>The StockListItem row being edited.</summary>
		public DataRow DataRowPassed;
		private Label label1;
		private Label label2;
		private StockLookUp stockLookUp1;
		private QuantityEdit quantityEdit1;

		public StockListItemEdit()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.stockLookUp1 = new Veldazo.StockLookUp();
			this.quantityEdit1 = new Veldazo.QuantityEdit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 17);
			this.label1.Text = "Stock Item";
			// 
			// stockLookUp1
			// 
			this.stockLookUp1.Location = new System.Drawing.Point(100, 12);
			this.stockLookUp1.Name = "stockLookUp1";
			this.stockLookUp1.Size = new System.Drawing.Size(380, 20);
			this.stockLookUp1.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 45);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 17);
			this.label2.Text = "Quantity";
			// 
			// quantityEdit1
			// 
			this.quantityEdit1.Location = new System.Drawing.Point(100, 42);
			this.quantityEdit1.Name = "quantityEdit1";
			this.quantityEdit1.Size = new System.Drawing.Size(100, 20);
			this.quantityEdit1.TabIndex = 2;
			// 
			// StockListItemEdit
			// 
			this.ClientSize = new System.Drawing.Size(500, 130);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.stockLookUp1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.quantityEdit1);
			this.Name = "StockListItemEdit";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Stock List Item";
			this.Load += new System.EventHandler(this.StockListItemEdit_Load);
			this.ResumeLayout(false);
		}

		private void StockListItemEdit_Load(object sender, EventArgs e)
		{
			MoveCancelAndAcceptButton();
			StockListItemDR itemDR = new StockListItemDR(DataRowPassed);
			stockLookUp1.IntValue = HelperObject.ObjectToInt(DataRowPassed["Stock"]);
			quantityEdit1.DecimalValue = itemDR.Quantity;
		}

		/// <summary>
		/// A stock of zero, or any failure, puts the message in the status strip and returns false,
		/// so AcceptAndClose leaves the form open.
		/// </summary>
		public override bool HandleAccept()
		{
			try
			{
				if (stockLookUp1.IntValue == 0)
					throw new Exception("Stock Item must be entered");
				StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
				StockListItemDR itemDR = new StockListItemDR(DataRowPassed);
				itemDR.SetStock(stockService.GetStockDataSet(false, stockLookUp1.IntValue, false, false, false, false, false, false, false, false));
				itemDR.Quantity = quantityEdit1.DecimalValue;
				if (AcceptHandler != null)
					AcceptHandler(DataRowPassed);
				return true;
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
			return false;
		}

		/// <summary>
		/// Hands the row to CancelHandler, where the base passes null. Returning true lets the form
		/// close, also when it is closed by the window's X.
		/// </summary>
		public override bool HandleCancel()
		{
			if (CancelHandler != null)
				CancelHandler(DataRowPassed);
			return true;
		}
	}
}
