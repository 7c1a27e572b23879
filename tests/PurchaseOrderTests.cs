/*
 * Drives the purchasing cycle through PayableService and through the purchase order and supplier
 * invoice approval forms. The constructor seeds a supplier: tax 1 at 15%, account 10 of type 1
 * with that default tax, entity 1 whose printer contact point 1 is the order contact, and stock
 * items 1 (bolt) and 2 (nut). Most tests call RaiseOrder, then ReceiveAll, then OpenApproval.
 * Their expected totals come from that order: 10 × 2.00 = 20.00 and 5 × 1.00 less 10% = 4.50,
 * giving 24.50 excluding tax and 23.00 + 5.18 = 28.18 including tax. Message boxes the code shows
 * are closed or answered by the timer helpers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Xunit;

namespace Veldazo.Tests
{
	/// <summary>
	/// Purchase orders and supplier invoice approval: raise an order for two items, send it,
	/// receive it, approve the supplier's invoice, and the rules these rest on.
	/// </summary>
	public class PurchaseOrderTests
	{
		private readonly PayableService payableService;

		public PurchaseOrderTests()
		{
			TestDatabase.Start();
			payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
			// Each seed deletes any existing tax 1 or account type 1 before inserting, so those
			// rows hold exactly these values.
			TestDatabase.Execute("DELETE FROM Tax WHERE Oid = 1; INSERT INTO Tax (Oid, Code, Description, TaxRate1) VALUES (1, 'GST', 'GST 15%', 15)");
			TestDatabase.Execute("DELETE FROM AccountType WHERE Oid = 1; INSERT INTO AccountType (Oid, Code, DefaultTax) VALUES (1, 'SUP', 1)");
			TestDatabase.Execute("INSERT INTO Entity (Oid, Code, Description) VALUES (1, 'ACME', 'Acme')");
			// This printer contact point becomes account 10's purchase order contact point below.
			TestDatabase.Execute("INSERT INTO ContactPoint (Oid, Entity, Type, Description) VALUES (1, 1, @Type, 'Orders printer')", "@Type", (int)enumContactPointType.PRT);
			TestDatabase.Execute("INSERT INTO Account (Oid, Code, Description, MainEntity, AccountType) VALUES (10, 'ACME', 'Acme Supplies', 1, 1)");
			TestDatabase.Execute("INSERT INTO PayableAccount (Oid, PurchaseOrderContactPoint) VALUES (10, 1)");
			TestDatabase.Execute("INSERT INTO Stock (Oid, Code, Description, StockControl, PurchaseControl) VALUES (1, 'BOLT', 'Bolt', @Normal, @Buy)", "@Normal", (int)enumStockControl.Normal, "@Buy", (int)enumStockPurchaseControl.Normal);
			TestDatabase.Execute("INSERT INTO Stock (Oid, Code, Description, StockControl, PurchaseControl) VALUES (2, 'NUT', 'Nut', @Normal, @Buy)", "@Normal", (int)enumStockControl.Normal, "@Buy", (int)enumStockPurchaseControl.Normal);
		}

		/// <summary>Raises an order for 10 bolts at 2.00 and 5 nuts at 1.00 less 10% through the form, and saves it.</summary>
		private int RaiseOrder()
		{
			PurchaseOrderEdit form = new PurchaseOrderEdit();
			form.DataSet = payableService.GetNewPurchaseOrderDataSet();
			form.Show();
			try
			{
				// The supplier and contact point are set on the private lookups before any line is
				// added.
				TestDatabase.Field<PayableAccountLookUp>(form, "payableAccountLookUp1").IntValue = 10;
				TestDatabase.Field<ContactPointLookUp>(form, "contactPointLookUp1").IntValue = 1;
				AddStock(form, 1, 10, 2m);
				AddStock(form, 2, 5, 1m);
				DataTable lines = form.DataSet.Tables["PurchaseOrderLine"];
				// The 10% discount is set on the nut line's row, found by its Stock value, after
				// both lines have been added.
				new PurchaseOrderLineDR(lines.Select("Stock = 2")[0]).DiscountPercent = 10m;
				// When accept returns false, the status text is passed as the assertion message.
				Assert.True(form.HandleAccept(), form.StatusStripText);
				return new PurchaseOrderDR(form.DataSet).Oid;
			}
			finally
			{
				// Marked as a program-requested close before Close. This sits in the finally so
				// the form closes even when an assertion fails.
				form.FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
				form.Close();
			}
		}

		private static void AddStock(PurchaseOrderEdit form, int stockOid, decimal quantity, decimal price)
		{
			// Fills the line entry controls and clicks Add; an empty status strip means the line
			// was accepted.
			TestDatabase.Field<StockLookUp>(form, "stockLookUp1").IntValue = stockOid;
			TestDatabase.Field<QuantityEdit>(form, "quantityEdit_LineQuantity").DecimalValue = quantity;
			TestDatabase.Field<PriceEdit>(form, "priceEdit_LinePrice").DecimalValue = price;
			TestDatabase.Call(form, "button_AddStock_Click", null, EventArgs.Empty);
			Assert.Equal("", form.StatusStripText ?? "");
		}

		/// <summary>Receives every line in full on one delivery note and returns its Oid.</summary>
		private int ReceiveAll(int purchaseOrderOid)
		{
			DataSet dataSet = payableService.GetPurchaseOrderDataSet(purchaseOrderOid);
			// Sets each line's received-today quantity to its full ordered quantity.
			foreach (DataRow row in dataSet.Tables["PurchaseOrderLine"].Rows)
				new PurchaseOrderLineDR(row).ReceivedToday = new PurchaseOrderLineDR(row).Quantity;
			// The first entry of the returned list is the delivery note Oid. The second is
			// expected to be 0 when every line is received in full.
			List<int> oids = payableService.CheckAndCreateDeliveryNoteAndOrGoodsReturnNote(dataSet, 1, "SUPDN1", "", "", "", "", enumPurchaseOrderReturnsType.ReturnAll, 1, 1m);
			Assert.Equal(0, oids[1]);
			return oids[0];
		}

		/// <summary>Closes each message box the code shows while the timer runs, as a user dismissing it would.</summary>
		private static System.Windows.Forms.Timer DismissMessageBoxes()
		{
			// Ticks every 100 ms on the UI thread. A modal message box runs its own message loop,
			// so the timer still ticks and can close the box.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += delegate
			{
				// Boxes are collected first, because closing a form changes OpenForms while it is
				// being enumerated.
				List<System.Windows.Forms.Form> boxes = new List<System.Windows.Forms.Form>();
				foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
					if (form.GetType().Name.Contains("MessageBox"))
						boxes.Add(form);
				boxes.ForEach(x => x.Close());
			};
			timer.Start();
			return timer;
		}

		/// <summary>Answers each message box the code shows while the timer runs with that button, keeping the boxes' captions.</summary>
		private static System.Windows.Forms.Timer AnswerMessageBoxes(string button, List<string> captions)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += delegate
			{
				foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
					if (form.GetType().Name.Contains("MessageBox"))
					{
						// Records the caption and clicks the control whose text matches. The break
						// handles one box per tick.
						captions.Add(form.Text);
						foreach (System.Windows.Forms.Control control in form.Controls)
							if (control.Text == button)
								((System.Windows.Forms.Button)control).PerformClick();
						break;
					}
			};
			timer.Start();
			return timer;
		}

		private PayableApproveSupplierInvoiceEdit OpenApproval(int purchaseOrderOid, decimal supplierTotal)
		{
			PayableApproveSupplierInvoiceEdit form = new PayableApproveSupplierInvoiceEdit();
			form.Show();
			// Fills the form as an automatic match would, with the order, today's date, the
			// supplier's total and invoice INV77. It then loads the lines and sets the invoice
			// number control.
			form.SetDetailsFromAutoMatch(purchaseOrderOid, DateTime.Today, supplierTotal, "INV77");
			TestDatabase.Call(form, "LoadAndSetInvoiceDetails");
			TestDatabase.Field<UpperCaseEdit>(form, "upperCaseEdit_SupplierInvoiceNo").Text = "INV77";
			return form;
		}

		[Fact]
		public void RaiseOrderPricesAndSavesTwoLines()
		{
			int oid = RaiseOrder();
			DataTable lines = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable("SELECT * FROM PurchaseOrderLine WHERE PurchaseOrder = @Oid ORDER BY SortOrder", "@Oid", oid);
			Assert.Equal(2, lines.Rows.Count);
			Assert.Equal(20m, Convert.ToDecimal(lines.Rows[0]["ExcludingTaxAmount"]));
			Assert.Equal(4.5m, Convert.ToDecimal(lines.Rows[1]["ExcludingTaxAmount"]));
			Assert.Equal(5.18m, Convert.ToDecimal(lines.Rows[1]["IncludingTaxAmount"]));
			Assert.Equal(24.5m, Convert.ToDecimal(TestDatabase.Scalar("SELECT TotalExcludingTaxAmount FROM PurchaseOrder WHERE Oid = @Oid", "@Oid", oid)));
			Assert.Equal((long)enumPurchaseOrderStatus.Creating, Convert.ToInt64(TestDatabase.Scalar("SELECT PurchaseOrderStatus FROM PurchaseOrder WHERE Oid = @Oid", "@Oid", oid)));
		}

		[Fact]
		public void SendPrintsTheOrderAndMarksItSent()
		{
			int oid = RaiseOrder();
			// Sending is expected to move the order to Completing, stamp its TransportDateTime,
			// and record a transported communication on account 10 whose body holds the printed
			// order.
			payableService.SendPurchaseOrder(oid);
			Assert.Equal((long)enumPurchaseOrderStatus.Completing, Convert.ToInt64(TestDatabase.Scalar("SELECT PurchaseOrderStatus FROM PurchaseOrder WHERE Oid = @Oid", "@Oid", oid)));
			Assert.NotNull(TestDatabase.Scalar("SELECT TransportDateTime FROM PurchaseOrder WHERE Oid = @Oid", "@Oid", oid));
			string body = (string)TestDatabase.Scalar("SELECT BodyNotes FROM Communication WHERE Account = 10");
			Assert.Contains("PURCHASE ORDER", body);
			Assert.Contains("BOLT", body);
			Assert.Equal(1, Convert.ToInt32(TestDatabase.Scalar("SELECT Transported FROM Communication WHERE Account = 10")));
		}

		[Fact]
		public void SendFromTheFormSavesSendsAndCloses()
		{
			PurchaseOrderEdit form = new PurchaseOrderEdit();
			form.DataSet = payableService.GetPurchaseOrderDataSet(RaiseOrder());
			form.Show();
			// Send shows message boxes that the timer closes. Afterwards the form is expected to
			// be disposed and one communication stored.
			using (System.Windows.Forms.Timer timer = DismissMessageBoxes())
				TestDatabase.Call(form, "button_Send_Click", null, EventArgs.Empty);
			Assert.True(form.IsDisposed, form.StatusStripText);
			Assert.Equal(1L, Convert.ToInt64(TestDatabase.Scalar("SELECT COUNT(*) FROM Communication")));
		}

		[Fact]
		public void CreditRequestForVarianceMakesAGoodsReturnNote()
		{
			// Stock 3 is a non-stock item, set as the payable manager's credit request item.
			TestDatabase.Execute("INSERT INTO Stock (Oid, Code, Description, StockControl, PurchaseControl) VALUES (3, 'CREDIT', 'Credit request', @NonStock, @ForStock)",
				"@NonStock", (int)enumStockControl.NonStock, "@ForStock", (int)enumStockPurchaseControl.ForStock);
			TestDatabase.Execute("UPDATE PayableManager SET CreditRequestNonStock = 3");
			int oid = RaiseOrder();
			ReceiveAll(oid);
			// 29.33 against 28.18 is a variance of 1.15, which is 1.00 excluding 15% tax.
			PayableApproveSupplierInvoiceEdit form = OpenApproval(oid, 29.33m);
			TestDatabase.Field<MemoEdit>(form, "memoEdit_CreditRequestReason").Text = "Agreed price";
			using (System.Windows.Forms.Timer timer = DismissMessageBoxes())
				TestDatabase.Call(form, "button_CreateCreditForVariance_Click", null, EventArgs.Empty);
			// Creating a credit for the variance is expected to save the invoice at 29.33 and a
			// goods return note of −1.00 excluding tax with a line quantity of −1.
			Assert.Equal("", form.StatusStripText ?? "");
			Assert.Equal(29.33m, Convert.ToDecimal(TestDatabase.Scalar("SELECT IncludingTaxAmount FROM PayableInvoice")));
			DataRow returnNote = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable("SELECT * FROM DeliveryNote WHERE IsGoodsReturnNote = 1").Rows[0];
			Assert.Equal("INVINV77", returnNote["SupplierDeliveryNote"]);
			Assert.Equal(-1m, Convert.ToDecimal(returnNote["ExcludingTaxAmount"]));
			Assert.Equal(-1m, Convert.ToDecimal(TestDatabase.Scalar("SELECT Quantity FROM DeliveryNoteLine WHERE DeliveryNote = @Oid", "@Oid", returnNote["Oid"])));
			form.Close();
		}

		[Fact]
		public void ReceivingRaisesStockOnHandAndSuppliedQuantity()
		{
			int oid = RaiseOrder();
			int deliveryNoteOid = ReceiveAll(oid);
			// All 10 bolts are expected on branch 1 and on the stock total, with nothing left
			// unsupplied on the order.
			Assert.Equal(10m, Convert.ToDecimal(TestDatabase.Scalar("SELECT OnHand FROM StockBranch WHERE Stock = 1 AND Branch = 1")));
			Assert.Equal(10m, Convert.ToDecimal(TestDatabase.Scalar("SELECT OnHand FROM Stock WHERE Oid = 1")));
			Assert.Equal(0m, Convert.ToDecimal(TestDatabase.Scalar("SELECT SUM(NotYetSuppliedQuantity) FROM PurchaseOrderLine WHERE PurchaseOrder = @Oid", "@Oid", oid)));
			DataSet deliveryNote = payableService.GetDeliveryNoteDataSet(deliveryNoteOid);
			// The delivery note carries the full order value of 28.18 including tax, and its
			// report shows the heading and the nut line.
			Assert.Equal(28.18m, Convert.ToDecimal(deliveryNote.Tables["DeliveryNote"].Rows[0]["IncludingTaxAmount"]));
			Veldazo.Report.DeliveryNoteReport report = new Veldazo.Report.DeliveryNoteReport();
			report.Init(deliveryNoteOid, true, "");
			Assert.Contains("DELIVERY NOTE", report.DocumentText);
			Assert.Contains("NUT", report.DocumentText);
		}

		[Fact]
		public void ApproveInvoiceWithSmallVarianceInvoicesTheDeliveryNote()
		{
			int oid = RaiseOrder();
			int deliveryNoteOid = ReceiveAll(oid);
			PayableApproveSupplierInvoiceEdit form = OpenApproval(oid, 28.20m);
			// SetVariance returns the supplier total minus the expected total: 28.20 − 28.18 =
			// 0.02. That is within tolerance, so accept books 0.02 as rounding, links the delivery
			// note to the invoice and marks the order fully invoiced.
			Assert.Equal(0.02m, (decimal)TestDatabase.Call(form, "SetVariance"));
			form.HandleAccept();
			Assert.Equal("", form.StatusStripText ?? "");
			DataRow invoice = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable("SELECT * FROM PayableInvoice").Rows[0];
			Assert.Equal(28.20m, Convert.ToDecimal(invoice["IncludingTaxAmount"]));
			Assert.Equal(0.02m, Convert.ToDecimal(invoice["RoundingAmount"]));
			Assert.Equal(invoice["Oid"], TestDatabase.Scalar("SELECT PayableInvoice FROM DeliveryNote WHERE Oid = @Oid", "@Oid", deliveryNoteOid));
			Assert.Equal((long)enumPurchaseOrderStatus.FullyInvoiced, Convert.ToInt64(TestDatabase.Scalar("SELECT PurchaseOrderStatus FROM PurchaseOrder WHERE Oid = @Oid", "@Oid", oid)));
			// The bolt's calculated unit cost stays at its order price of 2.00.
			Assert.Equal(2m, Convert.ToDecimal(TestDatabase.Scalar("SELECT CalulatedLocalCurrencyUnitCost FROM PayableInvoiceLine WHERE Stock = 1")));
			form.Close();
		}

		[Fact]
		public void VarianceOutsideToleranceIsRefused()
		{
			int oid = RaiseOrder();
			ReceiveAll(oid);
			// 29.18 − 28.18 = 1.00 is expected to be outside the rounding tolerance, so no invoice
			// is saved.
			PayableApproveSupplierInvoiceEdit form = OpenApproval(oid, 29.18m);
			form.HandleAccept();
			Assert.Contains("NOT within the rounding tolerance", form.StatusStripText);
			Assert.Equal(0L, Convert.ToInt64(TestDatabase.Scalar("SELECT COUNT(*) FROM PayableInvoice")));
			TestDatabase.Call(form, "ClearFormDetails");
			form.Close();
		}

		[Fact]
		public void DisputedVarianceIsSavedWithTheInvoice()
		{
			TestDatabase.Execute("INSERT INTO Stock (Oid, Code, Description, StockControl, PurchaseControl) VALUES (3, 'CREDIT', 'Credit request', @NonStock, @ForStock)",
				"@NonStock", (int)enumStockControl.NonStock, "@ForStock", (int)enumStockPurchaseControl.ForStock);
			TestDatabase.Execute("UPDATE PayableManager SET CreditRequestNonStock = 3");
			int oid = RaiseOrder();
			ReceiveAll(oid);
			PayableApproveSupplierInvoiceEdit form = OpenApproval(oid, 29.33m);
			TestDatabase.Field<MemoEdit>(form, "memoEdit_CreditRequestReason").Text = "Price too high";
			// Accepting with a disputed amount keeps the supplier's 29.33 and records the 1.15
			// variance as a disputed −1.15.
			TestDatabase.Call(form, "button_AcceptInvoiceAndAddDisputedAmount_Click", null, EventArgs.Empty);
			Assert.Equal("", form.StatusStripText ?? "");
			DataRow invoice = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable("SELECT * FROM PayableInvoice").Rows[0];
			Assert.Equal(-1.15m, Convert.ToDecimal(invoice["DisputedAmount"]));
			Assert.Equal(29.33m, Convert.ToDecimal(invoice["IncludingTaxAmount"]));
			form.Close();
		}

		[Fact]
		public void FreightIsAllocatedIntoLinePricesProRata()
		{
			int oid = RaiseOrder();
			ReceiveAll(oid);
			PayableApproveSupplierInvoiceEdit form = OpenApproval(oid, 0m);
			// 4.90 of freight over the 24.50 excluding-tax total is 20%. So the bolt's 2.00
			// becomes 2.40 and the nut's undiscounted 1.00 becomes 1.20.
			TestDatabase.Field<MoneyEdit>(form, "moneyEdit_FreightToAdd").DecimalValue = 4.9m;
			TestDatabase.Call(form, "button_AllocateFreight_Click", null, EventArgs.Empty);
			DataTable lines = (DataTable)TestDatabase.Field<DataGridViewBase>(form, "dataGridViewBase_InvoiceLines").DataSource;
			Assert.Equal(2.4m, new PayableInvoiceLineDR(lines.Select("Stock = 1")[0]).Price);
			Assert.Equal(1.2m, new PayableInvoiceLineDR(lines.Select("Stock = 2")[0]).Price);
			TestDatabase.Call(form, "ClearFormDetails");
			form.Close();
		}

		[Fact]
		public void QuickInvoiceApprovalReceivesAndInvoicesTheWholeOrder()
		{
			int oid = RaiseOrder();
			PurchaseOrderEdit form = new PurchaseOrderEdit();
			form.DataSet = payableService.GetPurchaseOrderDataSet(oid);
			form.Show();
			// Quick approval with invoice number Q1, today's date and 28.18 is expected to receive
			// the whole order, invoice it and close the form.
			TestDatabase.Field<UpperCaseEdit>(form, "upperCaseEdit_SupplierInvoiceNo").Text = "Q1";
			TestDatabase.Field<DateEdit>(form, "dateEdit_SupplierInvoiceDate").DateTimeValue = DateTime.Today;
			TestDatabase.Field<MoneyEdit>(form, "moneyEdit_SupplierInvoiceAmount").DecimalValue = 28.18m;
			TestDatabase.Call(form, "button_SupplierApproveInvoice_Click", null, EventArgs.Empty);
			Assert.True(form.IsDisposed, form.StatusStripText);
			Assert.Equal(10m, Convert.ToDecimal(TestDatabase.Scalar("SELECT OnHand FROM StockBranch WHERE Stock = 1")));
			Assert.Equal(28.18m, Convert.ToDecimal(TestDatabase.Scalar("SELECT IncludingTaxAmount FROM PayableInvoice")));
			Assert.Equal((long)enumPurchaseOrderStatus.FullyInvoiced, Convert.ToInt64(TestDatabase.Scalar("SELECT PurchaseOrderStatus FROM PurchaseOrder WHERE Oid = @Oid", "@Oid", oid)));
		}

		[Fact]
		public void StatusStaysCompletingUntilEveryDeliveryNoteIsInvoiced()
		{
			int oid = RaiseOrder();
			ReceiveAll(oid);
			// Received but not invoiced, the order stays Completing, and its analysis summary
			// reports the 24.50 cost excluding tax.
			payableService.CheckAndSetStatusOnPurchaseOrder(oid);
			Assert.Equal((long)enumPurchaseOrderStatus.Completing, Convert.ToInt64(TestDatabase.Scalar("SELECT PurchaseOrderStatus FROM PurchaseOrder WHERE Oid = @Oid", "@Oid", oid)));
			Assert.Contains("Cost excluding tax 24.50", payableService.GetPurchaseOrderAnalysisStringSummary(oid));
		}

		[Fact]
		public void SupplierDefaultsTheOrderAndABestContractPricesTheLine()
		{
			// Account 10 defaults to urgent supplier truck delivery. Contract C-1 prices bolts at
			// 1.80 with a minimum order of 20. With best contracts auto-approved, the line is
			// expected to take the contract.
			TestDatabase.Execute("UPDATE PayableAccount SET DefaultPurchaseOrderDeliveryType = @Urgent", "@Urgent", (int)enumPurchaseOrderDeliveryType.UrgentSupplierTruck);
			TestDatabase.Execute("UPDATE PayableManager SET AutoApproveBestContractForQuantity = 1");
			TestDatabase.Execute("INSERT INTO PayableContract (Stock, PayableAccount, Price, DiscountPercent, SupplierContractRef, MinimumOrderQuantity) VALUES (1, 10, 1.8, 0, 'C-1', 20)");
			PurchaseOrderEdit form = new PurchaseOrderEdit();
			form.DataSet = payableService.GetNewPurchaseOrderDataSet();
			form.Show();
			TestDatabase.Field<PayableAccountLookUp>(form, "payableAccountLookUp1").IntValue = 10;
			// Leaving the account lookup is expected to fill the contact point and delivery type
			// from the account.
			TestDatabase.Call(form, "payableAccountLookUp1_Leave", null, EventArgs.Empty);
			Assert.Equal(1, TestDatabase.Field<ContactPointLookUp>(form, "contactPointLookUp1").IntValue);
			Assert.Equal(enumPurchaseOrderDeliveryType.UrgentSupplierTruck, (enumPurchaseOrderDeliveryType)TestDatabase.Field<BaseCombo>(form, "baseCombo_DeliveryType").SelectedValue);
			TestDatabase.Field<StockLookUp>(form, "stockLookUp1").IntValue = 1;
			TestDatabase.Call(form, "stockLookUp1_Leave", null, EventArgs.Empty);
			// Leaving the stock lookup sets the quantity to the contract minimum of 20. The line
			// then prices at 20 × 1.80 = 36.00, or 41.40 including 15% tax.
			Assert.Equal(20m, TestDatabase.Field<QuantityEdit>(form, "quantityEdit_LineQuantity").DecimalValue);
			TestDatabase.Call(form, "button_AddStock_Click", null, EventArgs.Empty);
			PurchaseOrderLineDR lineDR = new PurchaseOrderLineDR(form.DataSet.Tables["PurchaseOrderLine"].Rows[0]);
			Assert.Equal(1.8m, lineDR.Price);
			Assert.Equal("C-1", lineDR.SupplierContractRef);
			Assert.Equal(41.4m, lineDR.IncludingTaxAmount);
			form.FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
			form.Close();
		}

		[Fact]
		public void AdditionalAndQuickInvoicesAreSavedAndAddToStockCost()
		{
			TestDatabase.Execute("INSERT INTO GeneralLedgerAccount (Oid, Code, Description) VALUES (1, '400', 'Purchases')");
			int oid = RaiseOrder();
			ReceiveAll(oid);
			PayableApproveSupplierInvoiceEdit form = OpenApproval(oid, 28.18m);
			// An additional invoice CART1 for 10.00 on general ledger account 1, with tax 1,
			// flagged to add to stock cost.
			TestDatabase.Field<PayableAccountLookUp>(form, "payableAccountLookUp_Additional").IntValue = 10;
			TestDatabase.Field<GeneralLedgerAccountLookUp>(form, "generalLedgerAccountLookUp_Additional").IntValue = 1;
			TestDatabase.Field<UpperCaseEdit>(form, "upperCaseEdit_Additional").Text = "CART1";
			TestDatabase.Field<TaxLookUp>(form, "taxLookUp_Additional").IntValue = 1;
			TestDatabase.Field<MoneyEdit>(form, "moneyEdit_Additional").DecimalValue = 10m;
			TestDatabase.Field<SwitchEdit>(form, "switchEdit_AddToStockCost").Checked = true;
			TestDatabase.Call(form, "button_CreatePayableInvoiceAddLine_Click", null, EventArgs.Empty);
			// A quick freight invoice FRT1 for 5.00 from the same supplier.
			TestDatabase.Field<PayableAccountLookUp>(form, "payableAccountLookUp_QuickInvoice1").IntValue = 10;
			TestDatabase.Field<UpperCaseEdit>(form, "upperCaseEdit_QuickInvoiceNo1").Text = "FRT1";
			TestDatabase.Field<DateEdit>(form, "dateEdit_QuickInvoiceDate1").DateTimeValue = DateTime.Today;
			TestDatabase.Field<MoneyEdit>(form, "moneyEdit_QuickInvoiceFreight1").DecimalValue = 5m;
			form.HandleAccept();
			Assert.Equal("", form.StatusStripText ?? "");
			// Three invoices are expected: the approved one, CART1 at 10.00 × 1.15 = 11.50, and
			// FRT1 at 5.00.
			Assert.Equal(3L, Convert.ToInt64(TestDatabase.Scalar("SELECT COUNT(*) FROM PayableInvoice")));
			Assert.Equal(11.5m, Convert.ToDecimal(TestDatabase.Scalar("SELECT IncludingTaxAmount FROM PayableInvoice WHERE SupplierInvoiceNo = 'CART1'")));
			Assert.Equal(5m, Convert.ToDecimal(TestDatabase.Scalar("SELECT IncludingTaxAmount FROM PayableInvoice WHERE SupplierInvoiceNo = 'FRT1'")));
			// 3.224 matches the bolt's 2.00 raised by the 15.00 of extra cost spread over the
			// 24.50 order: 2 × 39.50 / 24.50 ≈ 3.224.
			Assert.Equal(3.224m, Convert.ToDecimal(TestDatabase.Scalar("SELECT CalulatedLocalCurrencyUnitCost FROM PayableInvoiceLine WHERE Stock = 1")));
			form.Close();
		}

		/// <summary>Makes stock 4 the stock manager's freight inwards item.</summary>
		private static void AddFreightStock()
		{
			TestDatabase.Execute("INSERT INTO Stock (Oid, Code, Description, StockControl, PurchaseControl) VALUES (4, 'FREIGHT', 'Freight inwards', @NonStock, @Normal)",
				"@NonStock", (int)enumStockControl.NonStock, "@Normal", (int)enumStockPurchaseControl.Normal);
			TestDatabase.Execute("UPDATE StockManager SET FreightInwardsChargeStock = 4");
		}

		[Fact]
		public void FreightLinesAndPurchaseOrderLineEditsChangeTheInvoiceLines()
		{
			AddFreightStock();
			int oid = RaiseOrder();
			ReceiveAll(oid);
			// 34.00 against 28.18 plus freight of 5.00 × 1.15 = 5.75, a total of 33.93, leaves a
			// variance of 0.07.
			PayableApproveSupplierInvoiceEdit form = OpenApproval(oid, 34.00m);
			TestDatabase.Field<MoneyEdit>(form, "moneyEdit_FreightToAdd").DecimalValue = 5m;
			TestDatabase.Call(form, "button_AddFreight_Click", null, EventArgs.Empty);
			Assert.Equal(0.07m, (decimal)TestDatabase.Call(form, "SetVariance"));
			DataSet purchaseOrder = payableService.GetPurchaseOrderDataSet(oid);
			PurchaseOrderLineDR boltDR = new PurchaseOrderLineDR(purchaseOrder.Tables["PurchaseOrderLine"].Select("Stock = 1")[0]);
			// The bolt price is raised to 2.20 on the order line and passed to the callback, which
			// reprices the invoice line. 10 × 2.20 × 1.15 = 25.30 gives a total of 36.23, so the
			// variance is 34.00 − 36.23 = −2.23.
			boltDR.Price = 2.2m;
			TestDatabase.Call(form, "AcceptCallbackPurchaseOrderLineEdit", boltDR.Row);
			Assert.Equal(-2.23m, (decimal)TestDatabase.Call(form, "SetVariance"));
			// After HandleChecked, the invoice lines are the bolt, the nut and the freight, and
			// exactly one of them is checked.
			TestDatabase.Call(form, "HandleChecked");
			DataTable lines = (DataTable)TestDatabase.Field<DataGridViewBase>(form, "dataGridViewBase_InvoiceLines").DataSource;
			Assert.Equal(3, lines.Rows.Count);
			Assert.Single(lines.Select("Checked = true"));
			TestDatabase.Call(form, "ClearFormDetails");
			form.Close();
		}

		[Fact]
		public void AFreightLineIsKeptWhenEachDeliveryNoteIsInvoicedAlone()
		{
			AddFreightStock();
			// With one invoice per delivery note, the 5.00 freight line is still expected to be
			// saved exactly once; 33.93 matches the total with freight exactly.
			TestDatabase.Execute("UPDATE PayableAccount SET CreateOneInvoicePerDeliveryNote = 1");
			int oid = RaiseOrder();
			ReceiveAll(oid);
			PayableApproveSupplierInvoiceEdit form = OpenApproval(oid, 33.93m);
			TestDatabase.Field<MoneyEdit>(form, "moneyEdit_FreightToAdd").DecimalValue = 5m;
			TestDatabase.Call(form, "button_AddFreight_Click", null, EventArgs.Empty);
			form.HandleAccept();
			Assert.Equal("", form.StatusStripText ?? "");
			Assert.Equal(1L, Convert.ToInt64(TestDatabase.Scalar("SELECT COUNT(*) FROM PayableInvoiceLine WHERE Stock = 4")));
			form.Close();
		}

		[Fact]
		public void FullyInvoicedOrderOpensReadOnly()
		{
			int oid = RaiseOrder();
			ReceiveAll(oid);
			// Linking every delivery note to an invoice Oid is expected to be enough for the
			// status check to mark the order fully invoiced. The form then opens with its fields
			// disabled.
			TestDatabase.Execute("UPDATE DeliveryNote SET PayableInvoice = 99");
			payableService.CheckAndSetStatusOnPurchaseOrder(oid);
			PurchaseOrderEdit form = new PurchaseOrderEdit();
			form.DataSet = payableService.GetPurchaseOrderDataSet(oid);
			form.Show();
			Assert.Equal("Purchase Order has been fully invoiced. Amendments not permitted.", form.StatusStripText);
			Assert.False(TestDatabase.Field<PayableAccountLookUp>(form, "payableAccountLookUp1").Enabled);
			form.FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
			form.Close();
		}

		[Fact]
		public void FreightLineIsAddedBelowTheFreeFreightValueAndSuppliedLinesStay()
		{
			AddFreightStock();
			// Freight of 10.00 under contract FRT is set for orders below the 100.00 free-freight
			// value, and this order's 24.50 is below it.
			TestDatabase.Execute("UPDATE PayableAccount SET FreightValue = 10, FreightContractReference = 'FRT', MinimumValueFreightFree = 100");
			int oid = RaiseOrder();
			PurchaseOrderEdit form = new PurchaseOrderEdit();
			form.DataSet = payableService.GetPurchaseOrderDataSet(oid);
			using (System.Windows.Forms.Timer timer = DismissMessageBoxes())
			{
				form.Show();
				// checkFreight runs while the timer closes any message it shows, and is expected
				// to add one freight line for stock 4.
				TestDatabase.Call(form, "checkFreight");
			}
			DataRow[] freight = form.DataSet.Tables["PurchaseOrderLine"].Select("Stock = 4");
			Assert.Single(freight);
			Assert.Equal(10m, new PurchaseOrderLineDR(freight[0]).Price);
			Assert.Equal("FRT", new PurchaseOrderLineDR(freight[0]).SupplierContractRef);
			Assert.True(form.HandleAccept(), form.StatusStripText);
			// After receiving, the reloaded order rebinds its controls. Deleting a line is then
			// refused because quantities have been supplied.
			ReceiveAll(oid);
			form.DataSet = payableService.GetPurchaseOrderDataSet(oid);
			TestDatabase.Call(form, "SetUpDataBindings");
			TestDatabase.Call(form, "HandleDeletePurchaseOrderLine");
			Assert.Equal("Delete not permitted as some details have been supplied", form.StatusStripText);
			form.FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
			form.Close();
		}

		[Fact]
		public void ASupplierInvoiceNumberAlreadyApprovedIsWarned()
		{
			int oid = RaiseOrder();
			ReceiveAll(oid);
			// The first approval saves INV77. The same number on a second order is expected to
			// raise one warning box naming it, which is answered OK.
			PayableApproveSupplierInvoiceEdit form = OpenApproval(oid, 28.20m);
			form.HandleAccept();
			int second = RaiseOrder();
			ReceiveAll(second);
			TestDatabase.Call(form, "ClearFormDetails");
			form.SetDetailsFromAutoMatch(second, DateTime.Today, 28.20m, "INV77");
			TestDatabase.Call(form, "LoadAndSetInvoiceDetails");
			TestDatabase.Field<UpperCaseEdit>(form, "upperCaseEdit_SupplierInvoiceNo").Text = "INV77";
			List<string> captions = new List<string>();
			using (AnswerMessageBoxes("OK", captions))
				TestDatabase.Call(form, "upperCaseEdit_SupplierInvoiceNo_Leave", null, EventArgs.Empty);
			Assert.Equal(new[] { "Payable Invoice already in the system (INV77)" }, captions);
			TestDatabase.Call(form, "ClearFormDetails");
			form.Close();
		}

		[Fact]
		public void AnIncorrectOrderIsDeletedOnlyByStaffWithTheDeleteRole()
		{
			int oid = RaiseOrder();
			PurchaseOrderEdit form = new PurchaseOrderEdit { DataSet = payableService.GetPurchaseOrderDataSet(oid) };
			form.Show();
			// With the delete role removed from every user, the incorrect-delete button refuses.
			// Granting the role back to the current user and answering Yes deletes the order and
			// its lines and closes the form.
			TestDatabase.Execute("DELETE FROM UserSecurityRole WHERE SecurityRole = (SELECT DeletePurchaseOrderSecurityRole FROM PayableManager)");
			TestDatabase.Call(form, "button_IncorrectDelete_Click", null, EventArgs.Empty);
			Assert.Contains("does not have the security role", form.StatusStripText);
			TestDatabase.Execute("INSERT INTO UserSecurityRole ([User], SecurityRole) SELECT @User, DeletePurchaseOrderSecurityRole FROM PayableManager", "@User", ClientApplicationManager.Instance.UserOid);
			List<string> captions = new List<string>();
			using (AnswerMessageBoxes("Yes", captions))
				TestDatabase.Call(form, "button_IncorrectDelete_Click", null, EventArgs.Empty);
			Assert.True(form.IsDisposed);
			Assert.Equal(0L, Convert.ToInt64(TestDatabase.Scalar("SELECT COUNT(*) FROM PurchaseOrderLine WHERE PurchaseOrder = @Oid", "@Oid", oid)));
			Assert.Null(TestDatabase.Scalar("SELECT Oid FROM PurchaseOrder WHERE Oid = @Oid", "@Oid", oid));
		}

		[Fact]
		public void TheLinkedSalesOrderOpensFromTheOrder()
		{
			int oid = RaiseOrder();
			TestDatabase.Execute("INSERT INTO ReceivableAccount (Oid) VALUES (10); INSERT INTO SalesOrder (Oid, Code, ReceivableAccount, Branch) VALUES (7, '1234', 10, 1)");
			// The internal notes hold 'FOR S/O 1234', and 1234 is sales order 7's code. The button
			// is expected to open that sales order's editor.
			TestDatabase.Execute("UPDATE PurchaseOrder SET InternalNotes = 'FOR S/O 1234 urgent' WHERE Oid = @Oid", "@Oid", oid);
			PurchaseOrderEdit form = new PurchaseOrderEdit { DataSet = payableService.GetPurchaseOrderDataSet(oid) };
			form.Show();
			TestDatabase.Call(form, "button_EditSalesOrder_Click", null, EventArgs.Empty);
			SalesOrderEdit salesOrder = System.Linq.Enumerable.Single(System.Linq.Enumerable.OfType<SalesOrderEdit>(System.Windows.Forms.Application.OpenForms));
			Assert.Equal(7, new SalesOrderDR(salesOrder.DataSet).Oid);
			salesOrder.Dispose();
			form.Dispose();
		}

		[Fact]
		public void ReceivingGoodsOrderedForASalesOrderPacksThemForTheCustomer()
		{
			int oid = RaiseOrder();
			// Sales order 7 needs 4 bolts, and the order's bolt line is allocated to it.
			TestDatabase.Execute("INSERT INTO ReceivableAccount (Oid) VALUES (10); INSERT INTO SalesOrder (Oid, Code, ReceivableAccount, Branch, InvoiceCreateTime) VALUES (7, 'S7', 10, 1, 2); " +
				"INSERT INTO SalesOrderLine (Oid, SalesOrder, Stock, Tax, Quantity, Price, DiscountedPrice, NotYetSuppliedQuantity) VALUES (70, 7, 1, 1, 4, 5, 5, 4)");
			TestDatabase.Execute("INSERT INTO PurchaseOrderLineAllocation (PurchaseOrderLine, SalesOrderLine, SalesOrderLineQuantityRequired, SalesOrder) " +
				"SELECT Oid, 70, 4, 7 FROM PurchaseOrderLine WHERE PurchaseOrder = @Oid AND Stock = 1", "@Oid", oid);
			List<int> packingSlips = null, invoices = null;
			// Receiving 10 bolts is expected to pack 4 for the customer on one packing slip and
			// mark them supplied on the sales line. It should leave 10 − 4 = 6 on hand and invoice
			// the slip.
			payableService.DeliveryNoteCheckMakePackingSlipsAndInvoices(ReceiveAll(oid), 1, ref packingSlips, ref invoices);
			Assert.Single(packingSlips);
			Assert.Equal(4m, Convert.ToDecimal(TestDatabase.Scalar("SELECT Quantity FROM PackingSlipLine WHERE PackingSlip = @Oid", "@Oid", packingSlips[0])));
			Assert.Equal(4m, Convert.ToDecimal(TestDatabase.Scalar("SELECT SuppliedQuantity FROM SalesOrderLine WHERE Oid = 70")));
			Assert.Equal(6m, Convert.ToDecimal(TestDatabase.Scalar("SELECT OnHand FROM StockBranch WHERE Stock = 1")));
			Assert.Equal(Assert.Single(invoices), Convert.ToInt32(TestDatabase.Scalar("SELECT ReceivableInvoice FROM PackingSlip WHERE Oid = @Oid", "@Oid", packingSlips[0])));
		}

		[Fact]
		public void ForeignCurrencyCostsInLocalCurrency()
		{
			// A rate of 0.5 dated three days ago applies today, and currency 0 is expected to give
			// 1. A date before any stored rate is expected to throw.
			TestDatabase.Execute("INSERT INTO CurrencyExchangeRate (Currency, [Date], Rate) VALUES (2, @Date, 0.5)", "@Date", DateTime.Today.AddDays(-3));
			Assert.Equal(0.5m, ClientApplicationManager.Instance.Factory.GetCommonService().GetCurrencyExchangeRate(2, DateTime.Today));
			Assert.Equal(1m, ClientApplicationManager.Instance.Factory.GetCommonService().GetCurrencyExchangeRate(0, DateTime.Today));
			Assert.Throws<Exception>(() => ClientApplicationManager.Instance.Factory.GetCommonService().GetCurrencyExchangeRate(2, DateTime.Today.AddDays(-10)));
		}
	}
}
