// Placeholders for members other issues own (3, 5, 6, 7, 8), so issue 11 builds and runs before those
// land; the lead deletes this folder when the owners' code is merged.
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	public partial class AccountDR
	{
		public string Code { get { return GetString("Code"); } }
		public string Description { get { return GetString("Description"); } }
		public int Company { get { return GetInt("Company"); } }
		public int Branch { get { return GetInt("Branch"); } }
	}

	public partial class AccountService
	{

		public DataSet GetAccountTransactionTypeDataSet(int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, AccountTransactionTypeDR.TableName, "SELECT * FROM AccountTransactionType WHERE Oid = @Oid", "@Oid", oid);
			return dataSet;
		}
	}

	public partial class AccountTransactionTypeDR
	{
		public int Tax { get { return GetInt("Tax"); } }
	}

	public partial class CashBookService
	{
		public DataSet SetCashBookStatementTransactionDataSet(DataSet dataSet)
		{
			dataAccess.BeginTransaction();
			try
			{
				CommonService.SetNewRowDefaults(dataSet.Tables[CashBookStatementTransactionAnalysisDR.TableName]);
				dataAccess.SaveTable(dataSet.Tables[CashBookStatementTransactionDR.TableName], CashBookStatementTransactionDR.TableName);
				int oid = new CashBookStatementTransactionDR(dataSet.Tables[CashBookStatementTransactionDR.TableName]).Oid;
				foreach (DataRow row in dataSet.Tables[CashBookStatementTransactionAnalysisDR.TableName].Rows)
					if (row.RowState != DataRowState.Deleted)
						row["CashBookStatementTransaction"] = oid;
				dataAccess.SaveTable(dataSet.Tables[CashBookStatementTransactionAnalysisDR.TableName], CashBookStatementTransactionAnalysisDR.TableName);
				dataAccess.Commit();
				return GetCashBookStatementTransactionDataSet(oid);
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
		}
	}

	public partial class CashBookStatementTransactionDR
	{
		public decimal Amount { get { return GetDecimal("Amount"); } set { SetValue("Amount", value); } }
		public DateTime TransactionDate { get { return GetDateTime("TransactionDate"); } }

		public static void AddNonDBColumnsToTable(DataTable table)
		{
		}
	}

	public partial class CashBookStatementTransactionAnalysisDR
	{
		public int Account { get { return GetInt("Account"); } set { SetValue("Account", value); } }
		public int AccountTransactionType { get { return GetInt("AccountTransactionType"); } set { SetValue("AccountTransactionType", value); } }
		public decimal Amount { get { return GetDecimal("Amount"); } set { SetValue("Amount", value); } }
		public int BankAccount { get { return GetInt("BankAccount"); } set { SetValue("BankAccount", value); } }
		public string BankReference { get { return GetString("BankReference"); } set { SetValue("BankReference", value); } }
		public int Branch { get { return GetInt("Branch"); } set { SetValue("Branch", value); } }
		public int Company { get { return GetInt("Company"); } set { SetValue("Company", value); } }
		public int Department { get { return GetInt("Department"); } set { SetValue("Department", value); } }
		public string Description { get { return GetString("Description"); } set { SetValue("Description", value); } }
		public int EnteredByStaff { get { return GetInt("EnteredByStaff"); } set { SetValue("EnteredByStaff", value); } }
		public DateTime EnteredDateTime { get { return GetDateTime("EnteredDateTime"); } set { SetValue("EnteredDateTime", value); } }
		public string Reference { get { return GetString("Reference"); } set { SetValue("Reference", value); } }
		public int Tax { get { return GetInt("Tax"); } set { SetValue("Tax", value); } }
		public decimal TaxAmount1 { get { return GetDecimal("TaxAmount1"); } set { SetValue("TaxAmount1", value); } }
		public decimal TaxAmount2 { get { return GetDecimal("TaxAmount2"); } set { SetValue("TaxAmount2", value); } }
		public decimal TaxAmount3 { get { return GetDecimal("TaxAmount3"); } set { SetValue("TaxAmount3", value); } }
		public DateTime TransactionDate { get { return GetDateTime("TransactionDate"); } set { SetValue("TransactionDate", value); } }

		public static void AddNonDBColumnsToTable(DataTable table)
		{
			AddColumnToTable(table, "AccountDescription", typeof(string));
		}
	}

	public partial class CommonService
	{

		public DataSet GetUserDataSet(bool includeSecurityCrud, int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "User", "SELECT * FROM [User] WHERE Oid = @Oid", "@Oid", oid);
			return dataSet;
		}
	}

	public partial class PayableManagerDR
	{
	}

	public partial class ReceivableManagerDR
	{
		public DateTime MonthEndingDate { get { return GetDateTime("MonthEndingDate"); } }
	}

	public partial class PayableService
	{
		public PayableManagerDR GetPayableManagerDR()
		{
			DataSet dataSet = new DataSet();
			factory.DataAccess.FillTable(dataSet, PayableManagerDR.TableName, "SELECT * FROM PayableManager");
			return new PayableManagerDR(dataSet);
		}

		public DataSet GetPayableAccountDataSet(bool includeSecurityCrud, int oid)
		{
			DataSet dataSet = new DataSet();
			factory.DataAccess.FillTable(dataSet, "PayableAccount", "SELECT PA.*, A.Code, A.Description FROM PayableAccount PA INNER JOIN Account A ON A.Oid = PA.Oid WHERE PA.Oid = @Oid", "@Oid", oid);
			if (dataSet.Tables[0].Rows.Count == 0)
				throw new Exception("Payable account " + oid + " not found");
			return dataSet;
		}
	}

	public partial class ReceivableService
	{
	}

	public partial class TaxDR
	{
		public decimal TaxRate1 { get { return GetDecimal("TaxRate1"); } }
		public decimal TaxRate2 { get { return GetDecimal("TaxRate2"); } }
		public decimal TaxRate3 { get { return GetDecimal("TaxRate3"); } }

	}
	public partial class LLErrorDR
	{
		public static DataSet ConstructDataSet()
		{
			DataSet dataSet = new DataSet();
			dataSet.Tables.Add(DBColumnDefinitions);
			return dataSet;
		}

		public static void AddErrorLine(DataSet dataSet, string description)
		{
			dataSet.Tables["LLError"].Rows.Add(dataSet.Tables["LLError"].Rows.Count + 1, DateTime.Now, description);
		}

		public static bool DataSetContainsErrors(DataSet dataSet)
		{
			return dataSet.Tables["LLError"].Rows.Count > 0;
		}
	}
}
