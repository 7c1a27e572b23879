/*
 * Reads and saves the general ledger's settings table through the factory's DataAccess, hands
 * security role setup to the common service, and seeds a standard chart of accounts. The seeding
 * inserts only codes not yet present, then points an unset suspense account at code 9999, all in
 * one transaction that rolls back and rethrows on failure.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The general ledger's services: its settings, accounts and month totals.
	/// </summary>
	public partial class GeneralLedgerService
	{
		private readonly ServiceFactory factory;
		private readonly DataAccess dataAccess;

		public GeneralLedgerService(ServiceFactory factory)
		{
			this.factory = factory;
			dataAccess = factory.DataAccess;
		}

		public GeneralLedgerManagerDR GetGeneralLedgerManagerDR()
		{
			DataSet dataSet = new DataSet();
			// Every row of GeneralLedgerManager is loaded into a table of that name for
			// GeneralLedgerManagerDR to read.
			dataAccess.FillTable(dataSet, "GeneralLedgerManager", "SELECT * FROM GeneralLedgerManager");
			return new GeneralLedgerManagerDR(dataSet);
		}

		public DataSet GetGeneralLedgerManagerDataSet()
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "GeneralLedgerManager", "SELECT * FROM GeneralLedgerManager");
			return dataSet;
		}

		public DataSet SetGeneralLedgerManagerDataSet(DataSet dataSet)
		{
			// Saves the changed rows, then reads the table again so the caller gets the stored
			// values.
			dataAccess.SaveTable(dataSet.Tables["GeneralLedgerManager"], "GeneralLedgerManager");
			return GetGeneralLedgerManagerDataSet();
		}

		public void MakeStandardSecurityRoles()
		{
			factory.GetCommonService().MakeStandardSecurityRoles("GeneralLedgerManager");
		}

		/// <summary>Adds the standard chart of accounts (codes not yet present) and sets an empty suspense account.</summary>
		public void MakeStandardGeneralLedgerAccounts()
		{
			// Code and description alternate, so the loop steps by two and reads the description
			// at i + 1.
			string[] accounts = { "1000", "Bank", "1100", "Accounts Receivable", "1200", "Stock on Hand", "1900", "Inter Company",
				"2000", "Accounts Payable", "2100", "Tax Payable", "2200", "Wages Payable", "3000", "Retained Earnings",
				"4000", "Sales", "5000", "Cost of Sales", "6000", "Wages", "6100", "General Expenses", "9999", "Suspense" };
			dataAccess.BeginTransaction();
			try
			{
				for (int i = 0; i < accounts.Length; i += 2)
					dataAccess.ExecuteNonQuery("INSERT INTO GeneralLedgerAccount (Code, Description, Active) SELECT @Code, @Description, 1 "
						+ "WHERE NOT EXISTS (SELECT 1 FROM GeneralLedgerAccount WHERE Code = @Code)", "@Code", accounts[i], "@Description", accounts[i + 1]);
				// Runs after the inserts so code 9999 exists; a suspense account already set to a
				// non-zero Oid is left alone.
				dataAccess.ExecuteNonQuery("UPDATE GeneralLedgerManager SET SuspenseAccount = (SELECT Oid FROM GeneralLedgerAccount WHERE Code = '9999') "
					+ "WHERE SuspenseAccount IS NULL OR SuspenseAccount = 0");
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
