using System;
using System.Data;

namespace Veldazo
{
	public partial class CashBookService
	{
		/// <summary>Saves the till receipts and posts each as a receipt transaction that lowers the account's balance.</summary>
		public void SetCashBookTillReceiptDataSet(DataSet dataSet)
		{
			DataTable table = dataSet.Tables["CashBookTillReceipt"];
			ReceivableService.PrepareRowsForSave(table);
			dataAccess.BeginTransaction();
			try
			{
				foreach (DataRow row in table.Select("", "", DataViewRowState.Added))
				{
					CashBookTillReceiptDR receiptDR = new CashBookTillReceiptDR(row);
					if (receiptDR.Amount == 0)
						throw new Exception("A till receipt must have an amount");
					dataAccess.ExecuteNonQuery("INSERT INTO AccountTransaction (Account, TransactionDate, Reference, OurReference, Amount) VALUES (@A, @D, @R, @R, @Amt)",
						"@A", receiptDR.Account, "@D", receiptDR.ReceiptDate, "@R", "RCT " + receiptDR.PaymentMethod, "@Amt", -receiptDR.Amount);
					dataAccess.ExecuteNonQuery("UPDATE Account SET Balance = Balance - @Amt WHERE Oid = @A", "@Amt", receiptDR.Amount, "@A", receiptDR.Account);
				}
				dataAccess.SaveTable(table, "CashBookTillReceipt");
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
		}
	}
}
