/*
 * Drives the sales order forms end to end against a test database. The constructor builds fresh
 * data for each test: account 50 and three controlled stock items. Each test then opens browse and
 * edit forms, fills their private controls and calls their private handlers through the
 * TestDatabase helpers, and checks the saved rows, the status text or the printed files. The
 * helpers build on each other: NewOrderFromBrowse opens an empty order, AddLine enters one line,
 * OrderWithThreeLines makes the standard order, SaveOrder accepts it and returns its Oid, and
 * SearchByAccount and EditFromBrowse find it again through a browse. MessageBoxAnswer closes modal
 * boxes on a timer so a handler that asks a question can finish, and it records what was asked.
 * Forms left open are disposed by Dispose, which the constructor also calls first.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Veldazo.Tests
{
	/// <summary>Sales orders: entry, saving, packing slips, invoices, cash sales, margins and the browses.</summary>
	public class SalesOrderTests : IDisposable
	{
		/// <summary>
		/// Oid of the customer entity, account and receivable account that the constructor inserts;
		/// every lookup and browse search in these tests uses it.
		/// </summary>
		private const int Account = 50;

		/// <summary>
		/// Runs before each test, since xUnit makes a new instance per test, so every test starts
		/// from the same rows. Stock i = 1..3 gets code Si, selling price 10i, cost 6i and 10 on
		/// hand at branch 1; for example stock 2 sells at 20 and costs 12. The credit limit of
		/// 10000 lets the standard order through unless a test lowers it.
		/// </summary>
		public SalesOrderTests()
		{
			// Disposes any form still open from an earlier test before the database is restarted.
			Dispose();
			TestDatabase.Start();
			// The transport system starts switched off; only the transport browse test switches it
			// on.
			TestDatabase.Execute("UPDATE DatabaseManager SET IsTransportSystemActive = 0");
			TestDatabase.Execute("INSERT INTO Entity (Oid, Code, Description) VALUES (50, 'ACME', 'Acme Ltd')");
			TestDatabase.Execute("INSERT INTO Account (Oid, Code, Description, MainEntity, AccountType, Tax, CreditLimit) VALUES (50, 'ACME', 'Trading', 50, 1, 1, 10000)");
			// With OnSimpleTransaction, accepting an order also invoices its supplied lines. Tests
			// that need the order left uninvoiced, or held, change InvoiceCreateTime first.
			TestDatabase.Execute("INSERT INTO ReceivableAccount (Oid, ReceivableAccountType, InvoiceCreateTime, PackingSlipTime) VALUES (50, 1, @T, @P)", "@T", (int)enumReceivableAccountInvoiceCreateTime.OnSimpleTransaction, "@P", (int)enumReceivableAccountPackingSlipTime.Interval_30);
			for (int i = 1; i <= 3; i++)
			{
				TestDatabase.Execute("INSERT INTO Stock (Oid, Code, Description, SellingPrice, CostPrice, StockControl) VALUES (@O, @C, @D, @P, @Cost, @Sc)",
					"@O", i, "@C", "S" + i, "@D", "Stock " + i, "@P", 10m * i, "@Cost", 6m * i, "@Sc", (int)enumStockControl.Controlled);
				TestDatabase.Execute("INSERT INTO StockBranch (Stock, Branch, OnHand) VALUES (@S, 1, 10)", "@S", i);
			}
		}

		public void Dispose()
		{
			// Copies OpenForms into a list first, because disposing a form removes it from the
			// collection being walked.
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
				form.Dispose();
		}

		/// <summary>Answers each message box shown until disposed with that result; keeps the messages.</summary>
		private sealed class MessageBoxAnswer : IDisposable
		{
			/// <summary>
			/// Text of each box answered, in the order the boxes were found; tests search it with
			/// Contains.
			/// </summary>
			public readonly System.Collections.Generic.List<string> Messages = new System.Collections.Generic.List<string>();
			/// <summary>
			/// A Windows Forms timer ticks on the UI thread through the message loop, so it keeps
			/// running while a modal box pumps messages inside the handler under test.
			/// </summary>
			private readonly Timer timer = new Timer { Interval = 100 };

			public MessageBoxAnswer(DialogResult answer)
			{
				// Every 100 ms this finds the open forms whose type name contains MessageBox,
				// records each one's text and sets its DialogResult, which closes a modal form
				// with that answer. Where the form has a private msgbox_text field, that value is
				// recorded; otherwise the form's caption is recorded.
				timer.Tick += delegate
				{
					foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
					{
						System.Reflection.FieldInfo text = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
						Messages.Add(text == null ? form.Text : (string)text.GetValue(form));
						form.DialogResult = answer;
					}
				};
				// The timer starts here, so the object must exist before the call that shows a
				// box; the tests make that call inside a using block.
				timer.Start();
			}

			public void Dispose()
			{
				// Disposing the timer stops it, so boxes shown after the using block ends are not
				// answered.
				timer.Dispose();
			}
		}

		/// <summary>A local SMTP server that keeps the text of each mail it is sent.</summary>
		private static SalesOrderEdit NewOrderFromBrowse()
		{
			SalesOrderBrowse browse = new SalesOrderBrowse();
			browse.Show();
			// HandleAdd opens the edit form rather than returning it, so the newest open
			// SalesOrderEdit is taken as the new order.
			browse.HandleAdd();
			return Application.OpenForms.OfType<SalesOrderEdit>().Last();
		}

		private static void AddLine(SalesOrderEdit form, int stock, decimal quantity, bool supplied)
		{
			// Sets the stock and runs its Leave handler, as tabbing out would, before the quantity
			// is set. The supplied or to-follow button then adds the line to the SalesOrderLine
			// table.
			TestDatabase.Field<StockLookUp>(form, "stockLookUp_Stock").IntValue = stock;
			TestDatabase.Call(form, "stockLookUp_Stock_Leave", form, EventArgs.Empty);
			TestDatabase.Field<QuantityEdit>(form, "quantityEdit_Quantity").DecimalValue = quantity;
			TestDatabase.Call(form, supplied ? "button_AddSupplied_Click" : "button_AddToFollow_Click_1", form, EventArgs.Empty);
		}

		private static SalesOrderEdit OrderWithThreeLines()
		{
			SalesOrderEdit form = NewOrderFromBrowse();
			// The account's Leave handler is run so the order takes the account's settings before
			// any line is added.
			TestDatabase.Field<ReceivableAccountLookUp>(form, "receivableAccountLookUp_ReceivableAccount").IntValue = Account;
			TestDatabase.Call(form, "receivableAccountLookUp_ReceivableAccount_Leave_1", form, EventArgs.Empty);
			// Two lines are supplied now and one is to follow. 2 x 10 = 20 and 3 x 20 = 60 make 80
			// supplied, and 1 x 30 to follow brings the order to 110 excluding tax; most totals
			// checked below come from these three lines.
			AddLine(form, 1, 2, true);
			AddLine(form, 2, 3, true);
			AddLine(form, 3, 1, false);
			// The status text is passed as the failure message, so a refused line shows why it was
			// refused.
			Assert.True(3 == form.DataSet.Tables["SalesOrderLine"].Rows.Count, form.StatusStripText);
			return form;
		}

		private static int SaveOrder()
		{
			SalesOrderEdit form = OrderWithThreeLines();
			// Accepting saves the order; the form is then closed so no edit form stays open on it.
			Assert.True(form.HandleAccept(), form.StatusStripText);
			form.Close();
			// Returns the highest Oid in SalesOrder, which is taken as the order just saved.
			return Convert.ToInt32(TestDatabase.Scalar("SELECT MAX(Oid) FROM SalesOrder"));
		}

		private static DataGridViewBase SearchByAccount(BaseBrowseForm browse)
		{
			browse.Show();
			// Limits the browse to account 50 before searching, and returns the grid whose rows
			// are the result.
			TestDatabase.Field<ReceivableAccountLookUp>(browse, "receivableAccountLookUp1").IntValue = Account;
			browse.HandleSearch();
			return TestDatabase.Field<DataGridViewBase>(browse, "dataGridView1");
		}

		[Fact]
		public void SalesOrderBrowseFindsTheAccountsOrdersWithTheirTotal()
		{
			SaveOrder();
			SalesOrderBrowse browse = new SalesOrderBrowse();
			DataGridViewBase grid = SearchByAccount(browse);
			// One row: the order saved above.
			Assert.True(1 == grid.Rows.Count, browse.StatusStripText);
			// 110 is the whole order excluding tax, the to-follow line's 30 included.
			Assert.Equal(110m, TestDatabase.Field<MoneyEdit>(browse, "moneyEdit_TotalExcludingTax").DecimalValue);
			// The order still has a line to follow, so it is outstanding for its staff member and branch.
			TestDatabase.Call(browse, "button_MyOutstandingSalesOrders_Click", browse, EventArgs.Empty);
			Assert.True(1 == grid.Rows.Count, browse.StatusStripText);
			// A second button on the browse; the same single order is still listed.
			TestDatabase.Call(browse, "button1_Click", browse, EventArgs.Empty);
			Assert.True(1 == grid.Rows.Count, browse.StatusStripText);
		}

		[Fact]
		public void SalesOrderMarginBrowseFindsOrdersAndRefusesAdd()
		{
			SaveOrder();
			SalesOrderMarginBrowse browse = new SalesOrderMarginBrowse();
			DataGridViewBase grid = SearchByAccount(browse);
			Assert.True(1 == grid.Rows.Count, browse.StatusStripText);
			// The margin browse only lists orders; adding is refused with a status message instead
			// of opening a form.
			browse.HandleAdd();
			Assert.Equal("Add not permitted from within this browse", browse.StatusStripText);
		}

		[Fact]
		public void TransportSalesOrderBrowseFindsTheAccountsOrders()
		{
			// Opens the saved order and makes the stock 1 line (2 supplied) the visible row before
			// it is set not delivered.
			SalesOrderEdit form = EditFromBrowse(SaveOrder());
			TestDatabase.Field<DataGridViewBase>(form, "dataGridViewBase_Lines").SetRowVisibleInDataGridView(form.DataSet.Tables["SalesOrderLine"].Select("Stock = 1")[0]);
			TestDatabase.Call(form, "HandleSetNotDeliveredSalesOrderLine");
			// Saving the not-delivered line produces the slip that the browse below must find.
			Assert.True(form.HandleAccept(), form.StatusStripText);
			// The slip that takes the goods back is a credit, which "With Credits" finds.
			TransportSalesOrderBrowse browse = new TransportSalesOrderBrowse();
			// Set before SearchByAccount, because that helper runs the search.
			TestDatabase.Field<SwitchEdit>(browse, "switchEdit_WithCredits").Checked = true;
			DataGridViewBase grid = SearchByAccount(browse);
			Assert.True(1 == grid.Rows.Count, browse.StatusStripText);
		}

		private static SalesOrderEdit EditFromBrowse(int order)
		{
			SalesOrderBrowse browse = new SalesOrderBrowse();
			DataGridViewBase grid = SearchByAccount(browse);
			// Finds the grid row bound to the given Oid and selects a cell in it so the browse
			// edits that row; where the order sits in the grid does not matter.
			grid.Rows[grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt32(((DataRowView)r.DataBoundItem)["Oid"]) == order).Index].Cells[2].Selected = true;
			browse.HandleEdit();
			// HandleEdit opens the form rather than returning it, so the newest SalesOrderEdit is
			// the one opened.
			return Application.OpenForms.OfType<SalesOrderEdit>().Last();
		}

		[Fact]
		public void EditingLocksTheOrderAndClosingUnlocksIt()
		{
			int order = SaveOrder();
			SalesOrderEdit form = EditFromBrowse(order);
			// Opening the order for editing writes 1 into EditLockByUser.
			Assert.Equal(1, Convert.ToInt32(TestDatabase.Scalar("SELECT EditLockByUser FROM SalesOrder WHERE Oid = @O", "@O", order)));
			// Disposing the form, without saving, is enough to clear the lock back to null.
			form.Dispose();
			Assert.Equal(DBNull.Value, TestDatabase.Scalar("SELECT EditLockByUser FROM SalesOrder WHERE Oid = @O", "@O", order));
		}

		[Fact]
		public void AnOrderLockedByAnotherUserOpensOnlyWhenTheWarningIsAccepted()
		{
			int order = SaveOrder();
			// Marks the order as being edited, with a lock time of now, before the browse tries to
			// edit it.
			TestDatabase.Execute("UPDATE SalesOrder SET EditLockByUser = 1, EditLockDateTime = @Now WHERE Oid = @O", "@Now", DateTime.Now, "@O", order);
			// No is given to the warning, so no edit form should stay open afterwards.
			using (MessageBoxAnswer answer = new MessageBoxAnswer(DialogResult.No))
			{
				SalesOrderBrowse browse = new SalesOrderBrowse();
				SearchByAccount(browse).Rows[0].Cells[2].Selected = true;
				browse.HandleEdit();
				Assert.Contains(answer.Messages, m => m.Contains("currently being edited"));
			}
			// Disposed or hidden forms are allowed; only a visible, live edit form would mean the
			// order opened.
			Assert.Empty(Application.OpenForms.OfType<SalesOrderEdit>().Where(f => !f.IsDisposed && f.Visible));
		}

		[Fact]
		public void AnOrderWithoutAnAccountIsNotSaved()
		{
			SalesOrderEdit form = NewOrderFromBrowse();
			// A new order with nothing entered fails on the missing account.
			Assert.False(form.HandleAccept());
			Assert.Equal("Receivable Account not entered", form.StatusStripText);
			// A required invoice date two months ahead is outside the current receivable month.
			// The status then reports the date, although the account is still missing.
			new SalesOrderDR(form.DataSet).RequiredInvoiceDate = DateTime.Today.AddMonths(2);
			Assert.False(form.HandleAccept());
			Assert.Contains("must be in current Receivable Month", form.StatusStripText);
		}

		/// <summary>A quantity typed back to one is priced for one, not for the quantity typed before it.</summary>
		[Fact]
		public void AQuantityChangedBackToOneIsPricedForOne()
		{
			// Contract price of 7 for stock 1 that applies only from 5 units; below 5 the selling
			// price of 10 is used.
			TestDatabase.Execute("INSERT INTO ReceivableContract (ReceivableAccount, Stock, Price, DiscountPercent, MinimumInvoiceQuantity, ContractRef) VALUES (50, 1, 7, 0, 5, 'C-FIVE')");
			SalesOrderEdit form = NewOrderFromBrowse();
			TestDatabase.Field<ReceivableAccountLookUp>(form, "receivableAccountLookUp_ReceivableAccount").IntValue = Account;
			TestDatabase.Call(form, "receivableAccountLookUp_ReceivableAccount_Leave_1", form, EventArgs.Empty);
			TestDatabase.Field<StockLookUp>(form, "stockLookUp_Stock").IntValue = 1;
			TestDatabase.Call(form, "stockLookUp_Stock_Leave", form, EventArgs.Empty);
			// Leaves the quantity at 5, where the contract price of 7 applies, and then at 1. Each
			// Leave reprices the line, so the final price must come from 1, not from the earlier
			// 5.
			foreach (decimal quantity in new[] { 5m, 1m })
			{
				TestDatabase.Field<QuantityEdit>(form, "quantityEdit_Quantity").DecimalValue = quantity;
				TestDatabase.Call(form, "quantityEdit_Quantity_Leave", form, EventArgs.Empty);
			}
			TestDatabase.Call(form, "button_AddSupplied_Click", form, EventArgs.Empty);
			// 10 is stock 1's selling price; 7 would mean the price worked out for 5 was kept.
			Assert.Equal(10m, new SalesOrderLineDR(form.DataSet.Tables["SalesOrderLine"].Rows[0]).Price);
		}

		[Fact]
		public void SupplyAvailableDeliversToFollowLinesFromStockOnHand()
		{
			SalesOrderEdit form = OrderWithThreeLines();
			// Stock 3 is the to-follow line, Rows[2]; with none on hand, nothing can be supplied.
			TestDatabase.Execute("UPDATE StockBranch SET OnHand = 0 WHERE Stock = 3");
			TestDatabase.Call(form, "button_SupplyAvailable_Click_1", form, EventArgs.Empty);
			Assert.Equal(0m, new SalesOrderLineDR(form.DataSet.Tables["SalesOrderLine"].Rows[2]).DeliveredToday);
			// With 5 on hand, the whole to-follow quantity of 1 is delivered today.
			TestDatabase.Execute("UPDATE StockBranch SET OnHand = 5 WHERE Stock = 3");
			TestDatabase.Call(form, "button_SupplyAvailable_Click_1", form, EventArgs.Empty);
			Assert.Equal(1m, new SalesOrderLineDR(form.DataSet.Tables["SalesOrderLine"].Rows[2]).DeliveredToday);
		}

		[Fact]
		public void HoldTogglesTheInvoiceCreateTimeAndLockRecordsTheStaff()
		{
			SalesOrderEdit form = OrderWithThreeLines();
			SalesOrderDR orderDR = new SalesOrderDR(form.DataSet);
			// The first press puts the order on hold; the second restores the account's own
			// setting, OnSimpleTransaction from the constructor.
			TestDatabase.Call(form, "button_HoldOnOff_Click_1", form, EventArgs.Empty);
			Assert.Equal(enumReceivableAccountInvoiceCreateTime.Hold, orderDR.InvoiceCreateTime);
			TestDatabase.Call(form, "button_HoldOnOff_Click_1", form, EventArgs.Empty);
			Assert.Equal(enumReceivableAccountInvoiceCreateTime.OnSimpleTransaction, orderDR.InvoiceCreateTime);
			// Staff 1 locks the order. A second lock is refused with an exception that names who
			// holds it.
			form.ConvertToLockedOrder(1);
			Assert.Equal(1, orderDR.LockedByStaff);
			Assert.Contains("already locked by Administrator", Assert.ThrowsAny<Exception>(() => form.ConvertToLockedOrder(1)).Message);
			// Unlocking sets LockedByStaff back to null in the row.
			form.ConvertToUnLockedOrder(1);
			Assert.Equal(DBNull.Value, orderDR.Row["LockedByStaff"]);
		}

		[Fact]
		public void InvoiceAndPrintInvoicesAnOrderThatWaitsForInvoicing()
		{
			// With Normal, accepting does not invoice, so the only invoice comes from the button.
			TestDatabase.Execute("UPDATE ReceivableAccount SET InvoiceCreateTime = @T", "@T", (int)enumReceivableAccountInvoiceCreateTime.Normal);
			SalesOrderEdit form = OrderWithThreeLines();
			TestDatabase.Call(form, "button_InvoiceAndPrint_Click", form, EventArgs.Empty);
			// 80 is the two supplied lines only; the to-follow line is not invoiced. The balance
			// rises by 80 plus 15% tax, which is 92.
			Assert.Equal(80m, Convert.ToDecimal(TestDatabase.Scalar("SELECT TotalExcludingTax FROM ReceivableInvoice")));
			Assert.Equal(92m, Convert.ToDecimal(TestDatabase.Scalar("SELECT Balance FROM Account WHERE Oid = 50")));
		}

		[Fact]
		public void CashSaleRecordsItsInvoiceAndTillReceipt()
		{
			// Makes account 50 a cash-sale account, so the form takes payment when it saves.
			TestDatabase.Execute("UPDATE ReceivableAccount SET CashSaleAccount = 1");
			SalesOrderEdit form = OrderWithThreeLines();
			TestDatabase.Field<BaseCombo>(form, "baseCombo_CashSalePaymentMethod").SelectedValue = enumPaymentMethod.Cash;
			TestDatabase.Call(form, "baseCombo_CashSalePaymentMethod_SelectedIndexChanged", form, EventArgs.Empty);
			// 200 is tendered for a 92 sale. The till receipt records 92 and the account ends at
			// 0, so nothing of the amount over the total is left on the account.
			TestDatabase.Field<MoneyEdit>(form, "moneyEdit_AmountTendered").DecimalValue = 200m;
			TestDatabase.Call(form, "moneyEdit_AmountTendered_Leave", form, EventArgs.Empty);
			TestDatabase.Call(form, "button_SavePrintInvoiceRecordReceipt_Click_1", form, EventArgs.Empty);
			// Saving a cash sale closes and disposes the form; if it does not, the status text
			// explains why.
			Assert.True(form.IsDisposed, form.StatusStripText);
			Assert.Equal(92m, Convert.ToDecimal(TestDatabase.Scalar("SELECT Amount FROM CashBookTillReceipt")));
			Assert.Equal(0m, Convert.ToDecimal(TestDatabase.Scalar("SELECT Balance FROM Account WHERE Oid = 50")));
		}

		[Fact]
		public void ACashSaleMayBePaidPartlyByASecondaryMethod()
		{
			TestDatabase.Execute("UPDATE ReceivableAccount SET CashSaleAccount = 1");
			SalesOrderEdit form = OrderWithThreeLines();
			TestDatabase.Field<BaseCombo>(form, "baseCombo_CashSalePaymentMethod").SelectedValue = enumPaymentMethod.Cash;
			TestDatabase.Call(form, "baseCombo_CashSalePaymentMethod_SelectedIndexChanged", form, EventArgs.Empty);
			// 42 by credit plus 50 tendered in cash covers the 92 total.
			TestDatabase.Field<BaseCombo>(form, "baseCombo_CashSaleSecondaryPaymentMethod").SelectedValue = enumSecondaryPaymentMethod.Credit;
			TestDatabase.Field<MoneyEdit>(form, "moneyEdit_SecondaryPaymentAmount").DecimalValue = 42m;
			TestDatabase.Call(form, "moneyEdit_SecondaryPaymentAmount_Leave", form, EventArgs.Empty);
			TestDatabase.Field<MoneyEdit>(form, "moneyEdit_AmountTendered").DecimalValue = 50m;
			TestDatabase.Call(form, "moneyEdit_AmountTendered_Leave", form, EventArgs.Empty);
			TestDatabase.Call(form, "button_SavePrintInvoiceRecordReceipt_Click_1", form, EventArgs.Empty);
			Assert.True(form.IsDisposed, form.StatusStripText);
			// The secondary part is recorded as a till receipt of its own under the Credit payment
			// method.
			Assert.Equal(42m, Convert.ToDecimal(TestDatabase.Scalar("SELECT Amount FROM CashBookTillReceipt WHERE PaymentMethod = @M", "@M", (int)enumPaymentMethod.Credit)));
		}

		[Fact]
		public void CopyMakesANewOrderWithTheLinesNotSupplied()
		{
			int order = SaveOrder();
			SalesOrderEdit form = EditFromBrowse(order);
			// Copy opens a second edit form that holds the new order.
			TestDatabase.Call(form, "button_CopySalesOrder_Click_1", form, EventArgs.Empty);
			SalesOrderEdit copy = Application.OpenForms.OfType<SalesOrderEdit>().Last();
			Assert.NotSame(form, copy);
			Assert.True(copy.HandleAccept(), copy.StatusStripText);
			Assert.Equal(2, Convert.ToInt32(TestDatabase.Scalar("SELECT COUNT(*) FROM SalesOrder")));
			// Every line on the new order has zero supplied, although the original order supplied
			// 2 and 3.
			Assert.Equal(0m, Convert.ToDecimal(TestDatabase.Scalar("SELECT SUM(SuppliedQuantity) FROM SalesOrderLine WHERE SalesOrder <> @O", "@O", order)));
		}

		/// <summary>An order of three lines from stock whose supplier is account 60, on its Order Goods tab; returns the proposed lines' grid.</summary>
		private static DataGridViewBase OrderGoods(out SalesOrderEdit form)
		{
			// Account 60 is set up as a supplier and made every stock's preferred supplier, so
			// each proposed purchase line names it.
			TestDatabase.Execute("INSERT INTO Entity (Oid, Code, Description) VALUES (60, 'SUPP', 'Supplier Ltd')");
			TestDatabase.Execute("INSERT INTO Account (Oid, Code, Description, MainEntity, AccountType, Tax) VALUES (60, 'SUPP', 'Trade', 60, 1, 1)");
			TestDatabase.Execute("INSERT INTO PayableAccount (Oid) VALUES (60)");
			TestDatabase.Execute("UPDATE Stock SET PreferredPayableAccount = 60");
			form = OrderWithThreeLines();
			TabControl tabs = TestDatabase.Field<TabControl>(form, "tabControl1");
			// Selects the tab and calls its change handler directly, so the proposed lines are
			// loaded into the grid.
			tabs.SelectedTab = TestDatabase.Field<TabPage>(form, "tabPage_OrderGoods");
			TestDatabase.Call(form, "baseTabControl1_SelectedIndexChanged_1", form, EventArgs.Empty);
			return TestDatabase.Field<DataGridViewBase>(form, "dataGridViewBase_ToOrder");
		}

		[Fact]
		public void OrderGoodsRaisesAPurchaseOrderForTheLineToFollow()
		{
			SalesOrderEdit form;
			DataTable toOrder = (DataTable)OrderGoods(out form).DataSource;
			// Only the to-follow line, stock 3 for 1, needs ordering; the supplied lines do not
			// appear.
			Assert.Equal(1, toOrder.Rows.Count);
			Assert.Equal(60, toOrder.Rows[0]["ProposedSupplierAccountOid"]);
			// Only reviewed lines are turned into purchase orders.
			toOrder.Rows[0]["Reviewed"] = true;
			TestDatabase.Call(form, "button_CreatePurchaseOrders_Click", form, EventArgs.Empty);
			// Creating opens exactly one PurchaseOrderEdit, which must be accepted to save the
			// purchase order.
			PurchaseOrderEdit purchaseOrderEdit = Application.OpenForms.OfType<PurchaseOrderEdit>().Single();
			Assert.True(purchaseOrderEdit.HandleAccept());
			Assert.Equal(60, Convert.ToInt32(TestDatabase.Scalar("SELECT PayableAccount FROM PurchaseOrder")));
			// The allocation ties the purchase line to the sales line and records the 1 it needs.
			Assert.Equal(1m, Convert.ToDecimal(TestDatabase.Scalar("SELECT SalesOrderLineQuantityRequired FROM PurchaseOrderLineAllocation")));
			// The purchase order finds its sales order by the number in its notes.
			int before = Application.OpenForms.OfType<SalesOrderEdit>().Count();
			// The handler is called with a null sender.
			TestDatabase.Call(purchaseOrderEdit, "button_EditSalesOrder_Click", null, EventArgs.Empty);
			Assert.Equal(before + 1, Application.OpenForms.OfType<SalesOrderEdit>().Count());
		}

		[Fact]
		public void AProposedLineGoesOnThePurchaseOrderInProgressPickedForIt()
		{
			// Purchase order 9, for branch 1, is already in progress; it refers to account 60,
			// which OrderGoods inserts next.
			TestDatabase.Execute("INSERT INTO PurchaseOrder (Oid, PurchaseOrderNo, PayableAccount, Branch) VALUES (9, 'P9', 60, 1)");
			SalesOrderEdit form;
			DataGridViewBase grid = OrderGoods(out form);
			// Freight is set up after the proposed lines are loaded: stock 8 is the freight item,
			// charged at 5 on orders under 100.
			TestDatabase.Execute("INSERT INTO Stock (Oid, Code, Description) VALUES (8, 'FRT', 'Freight'); UPDATE StockManager SET FreightInwardsChargeStock = 8; UPDATE PayableAccount SET FreightValue = 5, MinimumValueFreightFree = 100");
			// Makes the proposed line current. The double-click opens an edit for that line, and
			// OK answers any box it shows.
			grid.CurrentCell = grid.Rows[0].Cells[2];
			using (new MessageBoxAnswer(DialogResult.OK))
				TestDatabase.Call(form, "dataGridViewBase_ToOrder_DoubleClick", form, EventArgs.Empty);
			SalesOrderPurchaseLineEdit edit = Application.OpenForms.OfType<SalesOrderPurchaseLineEdit>().Single();
			// Chooses purchase order 9 to take this line instead of a new purchase order.
			TestDatabase.Field<PurchaseOrderLookUp>(edit, "purchaseOrderLookUp_AddTo").IntValue = 9;
			Assert.True(edit.HandleAccept(), edit.StatusStripText);
			TestDatabase.Call(form, "button_CreatePurchaseOrders_Click", form, EventArgs.Empty);
			// With the line already placed on order 9, creating purchase orders opens no form and
			// adds no purchase order.
			Assert.Empty(Application.OpenForms.OfType<PurchaseOrderEdit>());
			Assert.Equal(1, Convert.ToInt32(TestDatabase.Scalar("SELECT COUNT(*) FROM PurchaseOrder")));
			Assert.Equal(1m, Convert.ToDecimal(TestDatabase.Scalar("SELECT A.SalesOrderLineQuantityRequired FROM PurchaseOrderLineAllocation A INNER JOIN PurchaseOrderLine L ON L.Oid = A.PurchaseOrderLine WHERE L.PurchaseOrder = 9 AND L.Stock = 3")));
			// The order is below the supplier's free-freight value, so its freight line is added too.
			Assert.Equal(5m, Convert.ToDecimal(TestDatabase.Scalar("SELECT Price FROM PurchaseOrderLine WHERE PurchaseOrder = 9 AND Stock = 8")));
		}

		[Fact]
		public void PickListPrintsTheLinesStillToSupply()
		{
			SalesOrderEdit form = OrderWithThreeLines();
			// Printing the pick list saves the order first, as the count of one shows.
			TestDatabase.Call(form, "button_PrintPickList_Click_1", form, EventArgs.Empty);
			Assert.True(Convert.ToInt32(TestDatabase.Scalar("SELECT COUNT(*) FROM SalesOrder")) == 1, form.StatusStripText);
			// Reads the newest pick list file. Each code is matched with a trailing space so that
			// S1 cannot match a longer code that begins with it.
			string pickList = NewestPrint("SalesOrderPickListReport");
			Assert.Contains("S1 ", pickList);
			Assert.Contains("S3 ", pickList);
		}

		[Fact]
		public void TakeAllOffHoldReleasesTheAccountsHeldOrders()
		{
			int order = SaveOrder();
			// Every order is held and its edit lock cleared so the browse can change it.
			TestDatabase.Execute("UPDATE SalesOrder SET InvoiceCreateTime = @T, EditLockByUser = NULL", "@T", (int)enumReceivableAccountInvoiceCreateTime.Hold);
			SalesOrderBrowse browse = new SalesOrderBrowse();
			SearchByAccount(browse);
			TestDatabase.Call(browse, "button_TakeAllOffHold_Click", browse, EventArgs.Empty);
			// From this browse, orders taken off hold become AutomaticInvoice; the transport
			// browse sets a different value.
			Assert.Equal((int)enumReceivableAccountInvoiceCreateTime.AutomaticInvoice, Convert.ToInt32(TestDatabase.Scalar("SELECT InvoiceCreateTime FROM SalesOrder WHERE Oid = @O", "@O", order)));
		}

		[Fact]
		public void ConfirmMarginApprovesAndSavesTheOrder()
		{
			int order = SaveOrder();
			// Margin status is reset to 0 and the lock cleared, so confirming has something to
			// approve.
			TestDatabase.Execute("UPDATE SalesOrder SET MarginStatus = 0, EditLockByUser = NULL");
			SalesOrderMarginEdit form = new SalesOrderMarginEdit();
			// The form is given the order's dataset from the receivable service instead of being
			// opened through a browse.
			form.DataSet = ClientApplicationManager.Instance.Factory.GetReceivableService().GetSalesOrderDataSet(true, order);
			form.Show();
			TestDatabase.Call(form, "button_ConfirmMargin_Click", form, EventArgs.Empty);
			// Confirming sets the margin status, records user 1 as approver and saves the order.
			Assert.Equal((int)enumSalesOrderMarginStatus.EnoughAndNoLessThanMin, Convert.ToInt32(TestDatabase.Scalar("SELECT MarginStatus FROM SalesOrder")));
			Assert.Equal(1, Convert.ToInt32(TestDatabase.Scalar("SELECT MarginApprovedBy FROM SalesOrder")));
		}

		/// <summary>Types the text into the first line's cell of that column and presses Enter; returns the line's value then.</summary>
		private static object TypeIntoFirstLine(Form form, string column, string text)
		{
			DataGridViewBase grid = TestDatabase.Field<DataGridViewBase>(form, "dataGridViewBase_Lines");
			DataGridViewColumn gridColumn = TestDatabase.Field<DataGridViewColumn>(form, column);
			// Makes the cell current, edits it through the editing control and ends the edit, so
			// the grid's own parsing and checks decide whether the text reaches the bound row. The
			// returned value shows what was kept.
			grid.CurrentCell = grid.Rows[0].Cells[gridColumn.Index];
			grid.BeginEdit(false);
			grid.EditingControl.Text = text;
			grid.EndEdit();
			return ((DataRowView)grid.Rows[0].DataBoundItem)[gridColumn.DataPropertyName];
		}

		[Fact]
		public void APriceOrDiscountTypedOnAPartlyInvoicedLineIsNotTaken()
		{
			int order = SaveOrder();
			// Every line is marked as some invoiced, and the lock is cleared, before both forms
			// open the order.
			TestDatabase.Execute("UPDATE SalesOrderLine SET SomeInvoiced = 1; UPDATE SalesOrder SET EditLockByUser = NULL");
			SalesOrderMarginEdit form = new SalesOrderMarginEdit();
			form.DataSet = ClientApplicationManager.Instance.Factory.GetReceivableService().GetSalesOrderDataSet(true, order);
			form.Show();
			// Line one is stock 1 at 10. Typing 99 leaves the price at 10, and the status says
			// why.
			Assert.Equal(10m, TypeIntoFirstLine(form, "colPrice", "99"));
			Assert.Equal("Some Invoiced - Price may not be changed", form.StatusStripText);
			// A discount of 50 is not taken either; the discount stays 0.
			Assert.Equal(0m, TypeIntoFirstLine(form, "colDiscountPercent", "50"));
			// The sales order form refuses the same two edits.
			SalesOrderEdit edit = EditFromBrowse(order);
			Assert.Equal(10m, TypeIntoFirstLine(edit, "colPrice", "99"));
			Assert.Equal(0m, TypeIntoFirstLine(edit, "colDiscountPercent", "50"));
		}

		[Fact]
		public void BoughtAndSoldFormsListTheStocksHistory()
		{
			SaveOrder();
			// Stock 1 was sold to account 50 once, in the saved order, and never bought, so the
			// forms show one row and no rows.
			StockLastSoldForm sold = new StockLastSoldForm(1, Account);
			sold.Show();
			Assert.Equal(1, TestDatabase.Field<DataGridViewBase>(sold, "dataGridViewBase1").Rows.Count);
			StockLastBoughtForm bought = new StockLastBoughtForm(1);
			bought.Show();
			Assert.Equal(0, TestDatabase.Field<DataGridViewBase>(bought, "dataGridViewBase1").Rows.Count);
		}

		private static string NewestPrint(string report)
		{
			// Takes the report_*.txt file in the temp folder with the latest write time; it throws
			// if no such file exists.
			return System.IO.File.ReadAllText(new System.IO.DirectoryInfo(System.IO.Path.GetTempPath()).GetFiles(report + "_*.txt").OrderBy(f => f.LastWriteTime).Last().FullName);
		}

		[Fact]
		public void CancelWithChangesAsksAndSavesWhenTheUserSaysYes()
		{
			SalesOrderEdit form = OrderWithThreeLines();
			using (MessageBoxAnswer answer = new MessageBoxAnswer(DialogResult.Yes))
			{
				// Cancelling with unsaved lines asks whether to save; Yes saves the order and the
				// cancel goes ahead.
				Assert.True(form.HandleCancel());
				Assert.Contains(answer.Messages, m => m.Contains("Save Changes?"));
			}
			Assert.Equal(1, Convert.ToInt32(TestDatabase.Scalar("SELECT COUNT(*) FROM SalesOrder")));
		}

		[Fact]
		public void PackingSlipAndSalesOrderInvoicePrintFromTheOrder()
		{
			int order = SaveOrder();
			SalesOrderEdit form = EditFromBrowse(order);
			DataGridViewBase slips = TestDatabase.Field<DataGridViewBase>(form, "dataGridViewBase_PackingSlips");
			// Selects the first slip and makes it current, so the print takes that slip.
			slips.Rows[0].Selected = true;
			slips.CurrentCell = slips.Rows[0].Cells[0];
			TestDatabase.Call(form, "button_PrintPackingSlip_Click_1", form, EventArgs.Empty);
			// The first slip of an order is numbered with the order code followed by -1.
			Assert.Contains(TestDatabase.Scalar("SELECT Code FROM SalesOrder") + "-1", NewestPrint("PackingSlipReport"));
			TestDatabase.Call(form, "button_PrintSalesOrderInvoice_Click", form, EventArgs.Empty);
			// 126.5 is the whole order, 110, plus 15% tax, so the sales order invoice includes the
			// to-follow line.
			Assert.Contains("126.5", NewestPrint("SalesOrderInvoiceReport"));
		}

		[Fact]
		public void PackingSlipEditSavesTheSlipsHeader()
		{
			SaveOrder();
			// The order's only packing slip, made from its two supplied lines.
			int slip = Convert.ToInt32(TestDatabase.Scalar("SELECT Oid FROM PackingSlip"));
			DataSet dataSet = ClientApplicationManager.Instance.Factory.GetReceivableService().GetPackingSlipDataSet(slip);
			// The edit form is handed the slip's dataset and row and a customer text directly.
			PackingSlipEdit edit = new PackingSlipEdit { DataSet = dataSet, DataRow = dataSet.Tables["PackingSlip"].Rows[0], CustomerNameAndAddress = "Acme" };
			edit.Show();
			Assert.Equal(2, TestDatabase.Field<DataGridViewBase>(edit, "dataGridViewBase_Lines").Rows.Count);
			TestDatabase.Field<NameEdit>(edit, "nameEdit_TakenBy").Text = "JOE";
			Assert.True(edit.HandleAccept());
			Assert.Equal("JOE", TestDatabase.Scalar("SELECT TakenBy FROM PackingSlip"));
		}

		[Fact]
		public void ALineSetNotDeliveredReturnsItsStock()
		{
			SalesOrderEdit form = EditFromBrowse(SaveOrder());
			// Stock 1's line supplied 2, leaving 8 on hand; once it is set not delivered and
			// saved, the 2 come back to make 10.
			TestDatabase.Field<DataGridViewBase>(form, "dataGridViewBase_Lines").SetRowVisibleInDataGridView(form.DataSet.Tables["SalesOrderLine"].Select("Stock = 1")[0]);
			TestDatabase.Call(form, "HandleSetNotDeliveredSalesOrderLine");
			Assert.True(form.HandleAccept(), form.StatusStripText);
			Assert.Equal(10m, Convert.ToDecimal(TestDatabase.Scalar("SELECT OnHand FROM StockBranch WHERE Stock = 1")));
		}

		[Fact]
		public void LineEditChangesStockQuantityAndPriceAndRecalculatesTheLine()
		{
			SalesOrderEdit form = OrderWithThreeLines();
			DataRow row = form.DataSet.Tables["SalesOrderLine"].Rows[2];
			SalesOrderLineEdit edit = new SalesOrderLineEdit { DataSet = form.DataSet, DataRowPassed = row };
			edit.Show();
			// The to-follow line (stock 3 for 1) becomes stock 2 for 4 at 25 each, which gives 4 x
			// 25 = 100 excluding tax. The cost becomes stock 2's 12, so the margin is 100 - 4 x 12
			// = 52, and all 4 are not yet supplied.
			edit.stockLookUp_Stock.IntValue = 2;
			TestDatabase.Field<QuantityEdit>(edit, "quantityEdit_Quantity").DecimalValue = 4;
			TestDatabase.Field<PriceEdit>(edit, "priceEdit_Price").DecimalValue = 25;
			Assert.True(edit.HandleAccept(), edit.StatusStripText);
			SalesOrderLineDR lineDR = new SalesOrderLineDR(row);
			Assert.Equal(100m, lineDR.ExcludingTaxAmount);
			Assert.Equal(4m, lineDR.NotYetSuppliedQuantity);
			Assert.Equal(12m, lineDR.CostPriceMarginReport);
			Assert.Equal(52m, lineDR.Margin);
		}

		[Fact]
		public void TransportBrowseAddsOrdersAndTakesThemOffHold()
		{
			int order = SaveOrder();
			// The transport system is switched on for this test only, after the order is saved.
			TestDatabase.Execute("UPDATE DatabaseManager SET IsTransportSystemActive = 1");
			TestDatabase.Execute("UPDATE SalesOrder SET InvoiceCreateTime = @T, EditLockByUser = NULL", "@T", (int)enumReceivableAccountInvoiceCreateTime.Hold);
			TransportSalesOrderBrowse browse = new TransportSalesOrderBrowse();
			SearchByAccount(browse);
			TestDatabase.Call(browse, "button_TakeAllOffHold_Click", browse, EventArgs.Empty);
			// This browse takes orders off hold to AllSalesOrdersNotAttachedToPackingSlip rather
			// than AutomaticInvoice.
			Assert.Equal((int)enumReceivableAccountInvoiceCreateTime.AllSalesOrdersNotAttachedToPackingSlip, Convert.ToInt32(TestDatabase.Scalar("SELECT InvoiceCreateTime FROM SalesOrder WHERE Oid = @O", "@O", order)));
			browse.HandleAdd();
			// Adding from the transport browse opens the transport form, not the plain sales order
			// form.
			Assert.Single(Application.OpenForms.OfType<TransportSalesOrderEdit>());
		}

		[Fact]
		public void StatusesFollowPartThenFullSupplyAndInvoicing()
		{
			int order = SaveOrder();
			// Reads one status column of the saved order as an int.
			Func<string, int> status = column => Convert.ToInt32(TestDatabase.Scalar("SELECT " + column + " FROM SalesOrder WHERE Oid = @O", "@O", order));
			// After the standard save, the to-follow line leaves the order partly delivered and
			// partly invoiced.
			Assert.Equal((int)enumSalesOrderPackingSlipStatus.PartiallyDelivered, status("PackingSlipStatus"));
			Assert.Equal((int)enumSalesOrderInvoiceStatus.PartiallyInvoiced, status("InvoiceStatus"));
			SalesOrderEdit form = EditFromBrowse(order);
			// Supplying the to-follow line from stock and saving moves every status to its final
			// value.
			TestDatabase.Call(form, "button_SupplyAvailable_Click_1", form, EventArgs.Empty);
			Assert.True(form.HandleAccept(), form.StatusStripText);
			Assert.Equal((int)enumSalesOrderPackingSlipStatus.NoneLeftToPack, status("PackingSlipStatus"));
			Assert.Equal((int)enumSalesOrderInvoiceStatus.CompletelyInvoiced, status("InvoiceStatus"));
			Assert.Equal((int)enumSalesOrderStatus.Complete, status("Status"));
			// Stock 3 drops from 10 to 9 for its line of 1; stock 1 stays at 8 from the first save
			// and is not taken again.
			Assert.Equal(9m, Convert.ToDecimal(TestDatabase.Scalar("SELECT OnHand FROM StockBranch WHERE Stock = 3")));
			Assert.Equal(8m, Convert.ToDecimal(TestDatabase.Scalar("SELECT OnHand FROM StockBranch WHERE Stock = 1")));
		}

		[Fact]
		public void TaxIsWorkedOnTheTotalSoTheOrderAndItsInvoiceAgree()
		{
			// Every stock sells at 0.10, and the low margin threshold is 0.
			TestDatabase.Execute("UPDATE Stock SET SellingPrice = 0.10");
			TestDatabase.Execute("UPDATE ReceivableManager SET LowMarginThreshold = 0");
			SalesOrderEdit form = NewOrderFromBrowse();
			TestDatabase.Field<ReceivableAccountLookUp>(form, "receivableAccountLookUp_ReceivableAccount").IntValue = Account;
			TestDatabase.Call(form, "receivableAccountLookUp_ReceivableAccount_Leave_1", form, EventArgs.Empty);
			for (int stock = 1; stock <= 3; stock++)
				AddLine(form, stock, 1, true);
			// Each line's 15% of 0.10 rounds to 0.02, but 15% of the 0.30 total is 0.04.
			Assert.Equal(0.34m, TestDatabase.Field<MoneyEdit>(form, "moneyEdit_TotalIncludingTax").DecimalValue);
			// Accepting invoices the three supplied lines, and the invoice total must match the
			// form's 0.34.
			Assert.True(form.HandleAccept(), form.StatusStripText);
			Assert.Equal(0.34m, Convert.ToDecimal(TestDatabase.Scalar("SELECT TotalIncludingTax FROM ReceivableInvoice")));
		}

		[Fact]
		public void DeleteRemovesAnOrderWithoutPackingSlipsOnly()
		{
			// The standard order has a packing slip. The second order has only a to-follow line
			// and no slip.
			int packed = SaveOrder();
			SalesOrderEdit form = NewOrderFromBrowse();
			TestDatabase.Field<ReceivableAccountLookUp>(form, "receivableAccountLookUp_ReceivableAccount").IntValue = Account;
			TestDatabase.Call(form, "receivableAccountLookUp_ReceivableAccount_Leave_1", form, EventArgs.Empty);
			AddLine(form, 1, 1, false);
			Assert.True(form.HandleAccept(), form.StatusStripText);
			SalesOrderBrowse browse = new SalesOrderBrowse();
			DataGridViewBase grid = SearchByAccount(browse);
			// The grid lists the newer order first, so row 1 is the packed order, and deleting it
			// is refused.
			grid.CurrentCell = grid.Rows[1].Cells[2];
			browse.HandleDelete();
			Assert.Equal("The sales order has packing slips and cannot be deleted", browse.StatusStripText);
			// Row 0 is the order without slips; it is deleted together with its one line.
			grid.CurrentCell = grid.Rows[0].Cells[2];
			browse.HandleDelete();
			Assert.Equal(packed, Convert.ToInt32(TestDatabase.Scalar("SELECT Oid FROM SalesOrder")));
			// 3 lines are left, all on the packed order.
			Assert.Equal(3, Convert.ToInt32(TestDatabase.Scalar("SELECT COUNT(*) FROM SalesOrderLine")));
		}

		[Fact]
		public void PackingSlipsAndInvoicesAreEmailedToTheContactPoint()
		{
			// Email contact point 70 on account 50's entity; both the slip lookup and the invoice
			// lookup below use it.
			TestDatabase.Execute("INSERT INTO ContactPoint (Oid, Entity, Type, DeliveryAddress) VALUES (70, 50, @T, 'acme@localhost')", "@T", (int)enumContactPointType.Email);
			int order = SaveOrder();
			SalesOrderEdit form = EditFromBrowse(order);
			DataGridViewBase slips = TestDatabase.Field<DataGridViewBase>(form, "dataGridViewBase_PackingSlips");
			slips.Rows[0].Selected = true;
			TestDatabase.Field<ContactPointLookUp>(form, "contactPointLookUp1").IntValue = 70;
			TestDatabase.Field<ContactPointLookUp>(form, "contactPointLookUp_ForInvoice").IntValue = 70;
			TabControl tabs = TestDatabase.Field<TabControl>(form, "tabControl1");
			// The invoices grid is on this tab and is filled by the tab change handler.
			tabs.SelectedTab = TestDatabase.Field<TabPage>(form, "tabPage_PromotionPointPackingSlipsInvoices");
			TestDatabase.Call(form, "baseTabControl1_SelectedIndexChanged_1", form, EventArgs.Empty);
			DataGridViewBase invoices = TestDatabase.Field<DataGridViewBase>(form, "dataGridViewBase_Invoices");
			invoices.CurrentCell = invoices.Rows[0].Cells[0];
			// OK answers any box the two sends show.
			using (new MessageBoxAnswer(DialogResult.OK))
			{
				// Each send gets its own local SMTP sink. The sink's port is written to
				// EmailManager before the send, so the mail reaches it.
				using (MailServer sink = MailServer.Smtp())
				{
					TestDatabase.Execute("UPDATE EmailManager SET SMTPPort = @P", "@P", sink.Port);
					TestDatabase.Call(form, "button_SendConsolidatedPackingSlips_Click", form, EventArgs.Empty);
					Assert.Contains("Consolidated Packing Slip for Sales Order " + TestDatabase.Scalar("SELECT Code FROM SalesOrder"), sink.Received());
				}
				using (MailServer sink = MailServer.Smtp())
				{
					TestDatabase.Execute("UPDATE EmailManager SET SMTPPort = @P", "@P", sink.Port);
					TestDatabase.Call(form, "button_SendInvoice_Click", form, EventArgs.Empty);
					// Received returns the raw mail text, so the subject header is matched as it
					// appears.
					Assert.Contains("Subject: Invoice", sink.Received());
				}
			}
		}

		[Fact]
		public void EveryBrowseFilterRunsItsSql()
		{
			SaveOrder();
			// Each browse first searches for account 50; then every private field that is a filter
			// control gets a value and the search runs again. Nothing is asserted, so the test
			// checks only that each search runs without an exception.
			foreach (BaseBrowseForm browse in new BaseBrowseForm[] { new SalesOrderBrowse(), new SalesOrderMarginBrowse(), new TransportSalesOrderBrowse() })
			{
				SearchByAccount(browse);
				// Walks the form's private instance fields through reflection, so filter controls
				// are covered without being named.
				foreach (System.Reflection.FieldInfo field in browse.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
				{
					object control = field.GetValue(browse);
					// Switches are turned on, dates set to today, upper-case edits given a code,
					// and stock, staff and branch lookups set to 1; other controls are left as
					// they are.
					if (control is SwitchEdit)
						((SwitchEdit)control).Checked = true;
					else if (control is DateEdit)
						((DateEdit)control).DateTimeValue = DateTime.Today;
					else if (control is UpperCaseEdit)
						((UpperCaseEdit)control).Text = "S000001";
					else if (control is StockLookUp || control is StaffLookup || control is BranchLookUp)
						((LookUp)control).IntValue = 1;
				}
				// Runs the search with all these filters set at once.
				browse.HandleSearch();
			}
		}

		[Fact]
		public void AcceptSavesTheOrderPacksSuppliedLinesAndInvoicesThem()
		{
			SalesOrderEdit form = OrderWithThreeLines();
			Assert.Equal(3, form.DataSet.Tables["SalesOrderLine"].Rows.Count);
			// Truck 7 is set on the order header and must be carried to the invoice lines.
			form.DataSet.Tables["SalesOrder"].Rows[0]["Truck"] = 7;
			Assert.True(form.HandleAccept(), form.StatusStripText);

			int order = Convert.ToInt32(TestDatabase.Scalar("SELECT Oid FROM SalesOrder"));
			Assert.Equal(3, Convert.ToInt32(TestDatabase.Scalar("SELECT COUNT(*) FROM SalesOrderLine WHERE SalesOrder = @O", "@O", order)));
			// Stocks 1 and 2 lose the 2 and 3 supplied; stock 3 is only to follow and keeps its
			// 10.
			Assert.Equal(8m, Convert.ToDecimal(TestDatabase.Scalar("SELECT OnHand FROM StockBranch WHERE Stock = 1")));
			Assert.Equal(7m, Convert.ToDecimal(TestDatabase.Scalar("SELECT OnHand FROM StockBranch WHERE Stock = 2")));
			Assert.Equal(10m, Convert.ToDecimal(TestDatabase.Scalar("SELECT OnHand FROM StockBranch WHERE Stock = 3")));
			// The sale is kept, negative, in the month's sales history that the purchase order panel and stock reports read.
			Assert.Equal(-2m, Convert.ToDecimal(TestDatabase.Scalar("SELECT SoldQuantity FROM StockBranchMonth M INNER JOIN StockBranch SB ON SB.Oid = M.StockBranch WHERE SB.Stock = 1 AND M.GLMonthEndDate = @M", "@M", HelperDate.GetMonthEndDate(DateTime.Today))));
			// The two supplied lines go on one packing slip, which is printed during the save.
			Assert.Equal(1, Convert.ToInt32(TestDatabase.Scalar("SELECT COUNT(*) FROM PackingSlip WHERE SalesOrder = @O AND Printed = 1", "@O", order)));
			// 2 x 10 + 3 x 20 = 80 excluding tax, 92 with 15% tax.
			Assert.Equal(92m, Convert.ToDecimal(TestDatabase.Scalar("SELECT TotalIncludingTax FROM ReceivableInvoice WHERE SalesOrder = @O", "@O", order)));
			// The truck analysis reads the order's truck from its invoice lines.
			Assert.Equal(2L, Convert.ToInt64(TestDatabase.Scalar("SELECT COUNT(*) FROM ReceivableInvoiceLine WHERE Truck = 7")));
			// With one line still to follow, the order stays partly delivered; two invoice lines
			// carry truck 7, one per supplied line.
			Assert.Equal((long)enumSalesOrderPackingSlipStatus.PartiallyDelivered, Convert.ToInt64(TestDatabase.Scalar("SELECT PackingSlipStatus FROM SalesOrder")));
		}

		[Fact]
		public void AReturnOfGoodsFromASupplierDeliveryIsShownMailedAndRecorded()
		{
			// A non-diminishing item does not go back into stock, so its return is a non-stock return.
			TestDatabase.Execute("UPDATE Stock SET IsNonDiminishing = 1 WHERE Oid = 3");
			// Stock 3 is the to-follow line. The purchase order, allocation and delivery note
			// below set up its delivery from P9 with note DN1.
			int order = SaveOrder();
			TestDatabase.Execute("INSERT INTO PurchaseOrder (Oid, PurchaseOrderNo, Branch) VALUES (9, 'P9', 1); INSERT INTO PurchaseOrderLine (Oid, PurchaseOrder, Stock, Quantity) VALUES (90, 9, 3, 1)");
			TestDatabase.Execute("INSERT INTO PurchaseOrderLineAllocation (PurchaseOrderLine, SalesOrder, SalesOrderLine, SalesOrderLineQuantityRequired) SELECT 90, @O, Oid, 1 FROM SalesOrderLine WHERE Stock = 3", "@O", order);
			TestDatabase.Execute("INSERT INTO DeliveryNote (Oid, PurchaseOrder, SupplierDeliveryNote, ReceivedDateTime) VALUES (99, 9, 'DN1', @Now); INSERT INTO DeliveryNoteLine (DeliveryNote, PurchaseOrderLine, Quantity) VALUES (99, 90, 1)", "@Now", DateTime.Now);
			System.Collections.Generic.List<int> slips = null, invoices = null;
			// Delivery note 99 is passed to the payable service with 1. The slip and invoice lists
			// come back through the ref arguments.
			ClientApplicationManager.Instance.Factory.GetPayableService().DeliveryNoteCheckMakePackingSlipsAndInvoices(99, 1, ref slips, ref invoices);
			// Gives staff an email contact point, so the return notice has an address to go to.
			TestDatabase.Execute("INSERT INTO ContactPoint (Oid, Entity, Type, DeliveryAddress) VALUES (70, 50, @T, 'staff@localhost'); UPDATE Staff SET EmailContactPoint = 70", "@T", (int)enumContactPointType.Email);
			SalesOrderEdit form = EditFromBrowse(order);
			TestDatabase.Field<DataGridViewBase>(form, "dataGridViewBase_Lines").SetRowVisibleInDataGridView(form.DataSet.Tables["SalesOrderLine"].Select("Stock = 3")[0]);
			TestDatabase.Call(form, "HandleSetNotDeliveredSalesOrderLine");
			using (MessageBoxAnswer answer = new MessageBoxAnswer(DialogResult.OK))
			using (MailServer sink = MailServer.Smtp())
			{
				TestDatabase.Execute("UPDATE EmailManager SET SMTPPort = @P", "@P", sink.Port);
				Assert.True(form.HandleAccept(), form.StatusStripText);
				// The message names the purchase order and delivery note that the goods came from.
				Assert.Contains(answer.Messages, m => m.Contains("[P9 D/N DN1]"));
				Assert.Contains("Non Stocked Returns On Packing Slip", sink.Received());
			}
			// Because stock 3 is non-diminishing, the return is recorded as one NonStockReturn
			// row.
			Assert.Equal(1, Convert.ToInt32(TestDatabase.Scalar("SELECT COUNT(*) FROM NonStockReturn WHERE SalesOrder = @O", "@O", order)));
		}

		[Fact]
		public void AnOrderOverTheCreditLimitIsStoppedWhenTheUserDeclines()
		{
			// A limit of 50 is below both the 80 supplied and the 110 in all.
			TestDatabase.Execute("UPDATE Account SET CreditLimit = 50 WHERE Oid = 50");
			SalesOrderEdit form = OrderWithThreeLines();
			using (MessageBoxAnswer answer = new MessageBoxAnswer(DialogResult.No))
			{
				// No is given to the over-limit question, so the save stops and no order is
				// written.
				Assert.False(form.HandleAccept());
				Assert.Contains(answer.Messages, m => m.Contains("Credit Limit 50.00"));
			}
			Assert.Equal("Cancelled Order", form.StatusStripText);
			Assert.Equal(0, Convert.ToInt32(TestDatabase.Scalar("SELECT COUNT(*) FROM SalesOrder")));
		}

		[Fact]
		public void AnExistingOrdersLinesToFollowAreTakenOffTheAccountsNotYetSuppliedOnce()
		{
			// Another order for account 50, with stock 1 for 10 to follow: 10 x 10 = 100 not yet
			// supplied.
			SalesOrderEdit other = NewOrderFromBrowse();
			TestDatabase.Field<ReceivableAccountLookUp>(other, "receivableAccountLookUp_ReceivableAccount").IntValue = Account;
			TestDatabase.Call(other, "receivableAccountLookUp_ReceivableAccount_Leave_1", other, EventArgs.Empty);
			AddLine(other, 1, 10, false);
			Assert.True(other.HandleAccept(), other.StatusStripText);
			SalesOrderEdit form = NewOrderFromBrowse();
			TestDatabase.Field<ReceivableAccountLookUp>(form, "receivableAccountLookUp_ReceivableAccount").IntValue = Account;
			TestDatabase.Call(form, "receivableAccountLookUp_ReceivableAccount_Leave_1", form, EventArgs.Empty);
			// This order's lines to follow come to 3 x 20 + 1 x 30 = 90.
			AddLine(form, 2, 3, false);
			AddLine(form, 3, 1, false);
			Assert.True(form.HandleAccept(), form.StatusStripText);
			// Closed as ProgramMustClose before the order is reopened through the browse.
			form.FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
			form.Close();
			int order = Convert.ToInt32(TestDatabase.Scalar("SELECT MAX(Oid) FROM SalesOrder"));
			// 100 to follow on the other order and 90 on this one: 190 is over a limit of 150.
			TestDatabase.Execute("UPDATE Account SET CreditLimit = 150 WHERE Oid = 50");
			using (MessageBoxAnswer answer = new MessageBoxAnswer(DialogResult.No))
			{
				// On the second accept, the question shows Not Yet Supplied 100.00. That is only
				// the other order, because this order's own 90 is not also added to the account's
				// figure.
				Assert.False(EditFromBrowse(order).HandleAccept());
				Assert.Contains(answer.Messages, m => m.Contains("Not Yet Supplied 100.00"));
			}
		}
	}
}
