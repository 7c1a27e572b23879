/*
 * Adds a barcode to a stock item and shows the barcodes it already has. The list is refilled on
 * Load and whenever the stock lookup changes. Accept requires an item, stores the trimmed barcode
 * through the stock service and re-reads the item, so AcceptHandler gets a fresh StockDR.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Adds a barcode to a stock item (the stockDR given, or the one picked) and lists the item's barcodes.
	/// Accept saves the barcode and hands the item's StockDR to AcceptHandler, so the form also serves as a lookup.
	/// </summary>
	public class QuickAddBarcodeForm : BaseEditForm
	{
		/// <summary>The stock item the barcode is for; the user may pick another.</summary>
		public StockDR stockDR;
		private Label label1;
		private Label label2;
		private StockLookUp stockLookUp1;
		private UpperCaseEdit upperCaseEdit_Barcode;
		private ListBox listBox_Barcodes;

		public QuickAddBarcodeForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.stockLookUp1 = new Veldazo.StockLookUp();
			this.upperCaseEdit_Barcode = new Veldazo.UpperCaseEdit();
			this.listBox_Barcodes = new System.Windows.Forms.ListBox();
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
			this.stockLookUp1.IntValueChanged += new System.EventHandler(this.stockLookUp1_IntValueChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 45);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 17);
			this.label2.Text = "New Barcode";
			// 
			// upperCaseEdit_Barcode
			// 
			this.upperCaseEdit_Barcode.Location = new System.Drawing.Point(100, 42);
			this.upperCaseEdit_Barcode.Name = "upperCaseEdit_Barcode";
			this.upperCaseEdit_Barcode.Size = new System.Drawing.Size(200, 20);
			this.upperCaseEdit_Barcode.TabIndex = 2;
			// 
			// listBox_Barcodes
			// 
			this.listBox_Barcodes.Location = new System.Drawing.Point(100, 72);
			this.listBox_Barcodes.Name = "listBox_Barcodes";
			this.listBox_Barcodes.Size = new System.Drawing.Size(200, 95);
			this.listBox_Barcodes.TabIndex = 3;
			// 
			// QuickAddBarcodeForm
			// 
			this.ClientSize = new System.Drawing.Size(500, 210);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.stockLookUp1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.upperCaseEdit_Barcode);
			this.Controls.Add(this.listBox_Barcodes);
			this.Name = "QuickAddBarcodeForm";
			this.Text = "Quick Add Barcode";
			this.Load += new System.EventHandler(this.QuickAddBarcodeForm_Load);
			this.ResumeLayout(false);
		}

		private void QuickAddBarcodeForm_Load(object sender, EventArgs e)
		{
			MoveCancelAndAcceptButton();
			// A stockDR set by the caller preselects that item. Without one, the user must pick an
			// item.
			if (stockDR != null)
				stockLookUp1.IntValue = stockDR.Oid;
			ShowBarcodes();
			upperCaseEdit_Barcode.Focus();
		}

		private void stockLookUp1_IntValueChanged(object sender, EventArgs e)
		{
			ShowBarcodes();
		}

		private void ShowBarcodes()
		{
			listBox_Barcodes.Items.Clear();
			// Zero means no item is chosen, so the list stays empty.
			if (stockLookUp1.IntValue == 0)
				return;
			// Only the StockBarcode table of the returned data set is read, and each row's Code is
			// listed.
			DataSet dataSet = ClientApplicationManager.Instance.Factory.GetStockService().GetStockDataSet(false, stockLookUp1.IntValue, false, false, false, false, false, false, false, true);
			foreach (DataRow row in dataSet.Tables["StockBarcode"].Rows)
				listBox_Barcodes.Items.Add(row["Code"]);
		}

		public override bool HandleAccept()
		{
			try
			{
				if (stockLookUp1.IntValue == 0)
					throw new Exception("Stock Item must be entered");
				StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
				stockService.AddStockBarcode(stockLookUp1.IntValue, upperCaseEdit_Barcode.Text.Trim());
				// The item is re-read after the barcode is added, so stockDR and the handler see
				// its current state.
				stockDR = new StockDR(stockService.GetStockDataSet(false, stockLookUp1.IntValue, false, false, false, false, false, false, false, false));
				if (AcceptHandler != null)
					AcceptHandler(stockDR);
				return true;
			}
			catch (Exception ex)
			{
				// The service's message goes to the status strip and the form stays on Accept's
				// false result.
				StatusStripText = ex.Message;
			}
			return false;
		}
	}
}
