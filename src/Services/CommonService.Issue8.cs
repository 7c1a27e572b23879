using System;
using System.Data;

namespace Veldazo
{
	public partial class CommonService
	{
		public DataSet GetBinLocationDataSet(int binLocationOid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "BinLocation", "SELECT * FROM BinLocation WHERE Oid = @Oid", "@Oid", binLocationOid);
			if (dataSet.Tables["BinLocation"].Rows.Count == 0)
				throw new Exception("Bin location " + binLocationOid + " does not exist");
			return dataSet;
		}

		/// <summary>Saves the bank account (a new one gets its Oid) and returns it read back.</summary>
		public DataSet SetBankAccountDataSet(DataSet dataSet)
		{
			BankAccountDR bankAccountDR = new BankAccountDR(dataSet);
			if (string.IsNullOrEmpty(bankAccountDR.AccountNumber))
				throw new Exception("A bank account number must be entered");
			if (bankAccountDR.Oid <= 0 && bankAccountDR.Row.RowState != DataRowState.Added)
			{
				// A row made by ConstructDataSet is not marked as added; SaveTable inserts only added rows.
				bankAccountDR.Row.AcceptChanges();
				bankAccountDR.Row.SetAdded();
			}
			dataAccess.SaveTable(dataSet.Tables[BankAccountDR.TableName], BankAccountDR.TableName);
			DataSet saved = new DataSet();
			dataAccess.FillTable(saved, BankAccountDR.TableName, "SELECT * FROM BankAccount WHERE Oid = @Oid", "@Oid", bankAccountDR.Oid);
			return saved;
		}
	}
}
