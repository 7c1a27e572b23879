using System;
using System.Data;

namespace Veldazo
{
	public partial class AccountService
	{
		/// <summary>Posts one account transaction (with its tax) and adds it to the account's balance; returns its Oid.</summary>
		public int CreateSimpleAccountTransaction(int account, int accountTransactionType, string reference, string description, string internalNotes,
			DateTime transactionDate, DateTime dueDate, int generalLedgerAccount, int branch, int department, decimal amount, int tax, decimal taxAmount, decimal taxCode, decimal taxPercent)
		{
			if (account <= 0)
				throw new Exception("An account must be given");
			if (string.IsNullOrEmpty(description))
				description = HelperObject.ObjectToString(dataAccess.ExecuteScalar("SELECT Description FROM AccountTransactionType WHERE Oid = @Oid", "@Oid", accountTransactionType));
			dataAccess.BeginTransaction();
			try
			{
				object oid = dataAccess.ExecuteScalar("INSERT INTO AccountTransaction (Account, AccountTransactionType, TransactionDate, DueDate, Reference, Description, GeneralLedgerAccount, Amount, Tax, TaxAmount, EnteredDateTime, EnteredUser) "
					+ "VALUES (@Account, @Type, @Date, @Due, @Reference, @Description, @GL, @Amount, @Tax, @TaxAmount, @Now, @User); SELECT SCOPE_IDENTITY()",
					"@Account", account, "@Type", accountTransactionType, "@Date", transactionDate, "@Due", dueDate, "@Reference", reference, "@Description", description,
					"@GL", generalLedgerAccount, "@Amount", amount, "@Tax", tax, "@TaxAmount", taxAmount, "@Now", DateTime.Now, "@User", ClientApplicationManager.Instance.UserOid);
				dataAccess.ExecuteNonQuery("UPDATE Account SET Balance = Balance + @Amount WHERE Oid = @Oid", "@Amount", amount, "@Oid", account);
				dataAccess.Commit();
				return Convert.ToInt32(oid);
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
		}

		public DataSet SetAccountTransactionTypeDataSet(DataSet dataSet)
		{
			DataRow row = dataSet.Tables[AccountTransactionTypeDR.TableName].Rows[0];
			if (string.IsNullOrEmpty(HelperObject.ObjectToString(row["Code"])))
				throw new Exception("A code must be entered");
			if (HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT COUNT(*) FROM AccountTransactionType WHERE Code = @Code AND Oid <> @Oid", "@Code", row["Code"], "@Oid", row["Oid"])) > 0)
				throw new Exception("Transaction type code " + row["Code"] + " is already used");
			dataAccess.SaveTable(dataSet.Tables[AccountTransactionTypeDR.TableName], AccountTransactionTypeDR.TableName);
			return GetAccountTransactionTypeDataSet(HelperObject.ObjectToInt(row["Oid"]));
		}

		public DataSet SetAccountPointTransactionDataSet(DataSet dataSet)
		{
			return SetPointTransactionDataSet(dataSet, AccountPointTransactionDR.TableName, "PointBalance");
		}

		public DataSet SetAccountPointSecondaryTransactionDataSet(DataSet dataSet)
		{
			return SetPointTransactionDataSet(dataSet, AccountPointSecondaryTransactionDR.TableName, "PointSecondaryBalance");
		}

		/// <summary>Saves the point transaction, sets the account's point balance to the sum of its transactions and returns the saved set.</summary>
		private DataSet SetPointTransactionDataSet(DataSet dataSet, string tableName, string balanceColumn)
		{
			DataRow row = dataSet.Tables[tableName].Rows[0];
			if (HelperObject.ObjectToInt(row["Account"]) <= 0)
				throw new Exception("An account must be entered");
			if (row["ValueDate"] is DBNull)
				throw new Exception("A date must be entered");
			if (HelperObject.ObjectToInt(row["Oid"]) <= 0)
			{
				row["EnteredDateTime"] = DateTime.Now;
				row["EnteredUser"] = ClientApplicationManager.Instance.UserOid;
			}
			dataAccess.BeginTransaction();
			try
			{
				dataAccess.SaveTable(dataSet.Tables[tableName], tableName);
				dataAccess.ExecuteNonQuery("UPDATE Account SET " + balanceColumn + " = (SELECT COALESCE(SUM(Amount), 0) FROM " + tableName + " WHERE Account = Account.Oid) WHERE Oid = @Oid", "@Oid", row["Account"]);
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
			DataSet saved = new DataSet();
			dataAccess.FillTable(saved, tableName, "SELECT * FROM " + tableName + " WHERE Oid = @Oid", "@Oid", row["Oid"]);
			return saved;
		}
	}
}
