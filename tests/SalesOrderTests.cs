using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Veldazo.Tests
{
	/// <summary>Sales orders (E1–E25): entry, saving, packing slips, invoices, cash sales, margins and the browses.</summary>
	public class SalesOrderTests : IDisposable
	{
		private const int Account = 50;

		public SalesOrderTests()
		{
			TestDatabase.Start();
			TestDatabase.Execute("UPDATE DatabaseManager SET IsTransportSystemActive = 0");
			TestDatabase.Execute("INSERT INTO Entity (Oid, Code, Description) VALUES (50, 'ACME', 'Acme Ltd')");
			TestDatabase.Execute("INSERT INTO Account (Oid, Code, Description, MainEntity, AccountType, Tax, CreditLimit) VALUES (50, 'ACME', 'Trading', 50, 1, 1, 10000)");
			TestDatabase.Execute("INSERT INTO ReceivableAccount (Oid, InvoiceCreateTime, PackingSlipTime) VALUES (50, @T, @P)", "@T", (int)enumReceivableAccountInvoiceCreateTime.OnSimpleTransaction, "@P", (int)enumReceivableAccountPackingSlipTime.Interval_30);
			for (int i = 1; i <= 3; i++)
			{
				TestDatabase.Execute("INSERT INTO Stock (Oid, Code, Description, SellingPrice, CostPrice, StockControl) VALUES (@O, @C, @D, @P, @Cost, @Sc)",
					"@O", i, "@C", "S" + i, "@D", "Stock " + i, "@P", 10m * i, "@Cost", 6m * i, "@Sc", (int)enumStockControl.Controlled);
				TestDatabase.Execute("INSERT INTO StockBranch (Stock, Branch, OnHand) VALUES (@S, 1, 10)", "@S", i);
			}
		}

		public void Dispose()
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
				form.Dispose();
		}

		/// <summary>Answers each message box shown until disposed with that result; keeps the messages.</summary>
		private sealed class MessageBoxAnswer : IDisposable
		{
			public readonly System.Collections.Generic.List<string> Messages = new System.Collections.Generic.List<string>();
			private readonly Timer timer = new Timer { Interval = 100 };

			public MessageBoxAnswer(DialogResult answer)
			{
				timer.Tick += delegate
				{
					foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
					{
						System.Reflection.FieldInfo text = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
						Messages.Add(text == null ? form.Text : (string)text.GetValue(form));
						form.DialogResult = answer;
					}
				};
				timer.Start();
			}

			public void Dispose()
			{
				timer.Dispose();
			}
		}

		private static SalesOrderEdit NewOrderFromBrowse()
		{
			SalesOrderBrowse browse = new SalesOrderBrowse();
			browse.Show();
			browse.HandleAdd();
			return Application.OpenForms.OfType<SalesOrderEdit>().Last();
		}

		private static void AddLine(SalesOrderEdit form, int stock, decimal quantity, bool supplied)
		{
			TestDatabase.Field<StockLookUp>(form, "stockLookUp_Stock").IntValue = stock;
			TestDatabase.Call(form, "stockLookUp_Stock_Leave", form, EventArgs.Empty);
			TestDatabase.Field<QuantityEdit>(form, "quantityEdit_Quantity").DecimalValue = quantity;
			TestDatabase.Call(form, supplied ? "button_AddSupplied_Click" : "button_AddToFollow_Click_1", form, EventArgs.Empty);
		}

		private static SalesOrderEdit OrderWithThreeLines()
		{
			SalesOrderEdit form = NewOrderFromBrowse();
			TestDatabase.Field<ReceivableAccountLookUp>(form, "receivableAccountLookUp_ReceivableAccount").IntValue = Account;
			TestDatabase.Call(form, "receivableAccountLookUp_ReceivableAccount_Leave_1", form, EventArgs.Empty);
			AddLine(form, 1, 2, true);
			AddLine(form, 2, 3, true);
			AddLine(form, 3, 1, false);
			Assert.True(3 == form.DataSet.Tables["SalesOrderLine"].Rows.Count, form.StatusStripText);
			return form;
		}

		private static int SaveOrder()
		{
			SalesOrderEdit form = OrderWithThreeLines();
			Assert.True(form.HandleAccept(), form.StatusStripText);
			form.Close();
			return Convert.ToInt32(TestDatabase.Scalar("SELECT MAX(Oid) FROM SalesOrder"));
		}

		private static DataGridViewBase SearchByAccount(BaseBrowseForm browse)
		{
			browse.Show();
			TestDatabase.Field<ReceivableAccountLookUp>(browse, "receivableAccountLookUp1").IntValue = Account;
			browse.HandleSearch();
			return TestDatabase.Field<DataGridViewBase>(browse, "dataGridView1");
		}

		[Fact]
		public void E17_SalesOrderBrowseFindsTheAccountsOrdersWithTheirTotal()
		{
			SaveOrder();
			SalesOrderBrowse browse = new SalesOrderBrowse();
			DataGridViewBase grid = SearchByAccount(browse);
			Assert.True(1 == grid.Rows.Count, browse.StatusStripText);
			Assert.Equal(110m, TestDatabase.Field<MoneyEdit>(browse, "moneyEdit_TotalExcludingTax").DecimalValue);
		}

		[Fact]
		public void E20_SalesOrderMarginBrowseFindsOrdersAndRefusesAdd()
		{
			SaveOrder();
			SalesOrderMarginBrowse browse = new SalesOrderMarginBrowse();
			DataGridViewBase grid = SearchByAccount(browse);
			Assert.True(1 == grid.Rows.Count, browse.StatusStripText);
			browse.HandleAdd();
			Assert.Equal("Add not permitted from within this browse", browse.StatusStripText);
		}

		[Fact]
		public void E23_TransportSalesOrderBrowseFindsTheAccountsOrders()
		{
			SaveOrder();
			TransportSalesOrderBrowse browse = new TransportSalesOrderBrowse();
			DataGridViewBase grid = SearchByAccount(browse);
			Assert.True(1 == grid.Rows.Count, browse.StatusStripText);
		}

		[Fact]
		public void E7_AcceptSavesTheOrderPacksSuppliedLinesAndInvoicesThem()
		{
			SalesOrderEdit form = OrderWithThreeLines();
			Assert.Equal(3, form.DataSet.Tables["SalesOrderLine"].Rows.Count);
			Assert.True(form.HandleAccept(), form.StatusStripText);

			int order = Convert.ToInt32(TestDatabase.Scalar("SELECT Oid FROM SalesOrder"));
			Assert.Equal(3, Convert.ToInt32(TestDatabase.Scalar("SELECT COUNT(*) FROM SalesOrderLine WHERE SalesOrder = @O", "@O", order)));
			Assert.Equal(8m, Convert.ToDecimal(TestDatabase.Scalar("SELECT OnHand FROM StockBranch WHERE Stock = 1")));
			Assert.Equal(7m, Convert.ToDecimal(TestDatabase.Scalar("SELECT OnHand FROM StockBranch WHERE Stock = 2")));
			Assert.Equal(10m, Convert.ToDecimal(TestDatabase.Scalar("SELECT OnHand FROM StockBranch WHERE Stock = 3")));
			Assert.Equal(1, Convert.ToInt32(TestDatabase.Scalar("SELECT COUNT(*) FROM PackingSlip WHERE SalesOrder = @O AND Printed = 1", "@O", order)));
			// 2 x 10 + 3 x 20 = 80 excluding tax, 92 with 15% tax.
			Assert.Equal(92m, Convert.ToDecimal(TestDatabase.Scalar("SELECT TotalIncludingTax FROM ReceivableInvoice WHERE SalesOrder = @O", "@O", order)));
			Assert.Equal((long)enumSalesOrderPackingSlipStatus.PartiallyDelivered, Convert.ToInt64(TestDatabase.Scalar("SELECT PackingSlipStatus FROM SalesOrder")));
		}

		[Fact]
		public void E7_AnOrderOverTheCreditLimitIsStoppedWhenTheUserDeclines()
		{
			TestDatabase.Execute("UPDATE Account SET CreditLimit = 50 WHERE Oid = 50");
			SalesOrderEdit form = OrderWithThreeLines();
			using (MessageBoxAnswer answer = new MessageBoxAnswer(DialogResult.No))
			{
				Assert.False(form.HandleAccept());
				Assert.Contains(answer.Messages, m => m.Contains("Credit Limit 50.00"));
			}
			Assert.Equal("Cancelled Order", form.StatusStripText);
			Assert.Equal(0, Convert.ToInt32(TestDatabase.Scalar("SELECT COUNT(*) FROM SalesOrder")));
		}
	}
}
