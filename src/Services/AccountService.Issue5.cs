using System;
using System.Data;

namespace Veldazo
{
	public partial class AccountService
	{
		/// <summary>The account (a blank one for Oid 0), its account type and group and the type's default tax (table V7Tax, empty when the type has none).</summary>
		public DataSet GetAccountDataSet(int oid)
		{
			DataSet dataSet = oid == 0 ? AccountDR.ConstructDataSet() : new DataSet();
			if (oid != 0)
				dataAccess.FillTable(dataSet, "Account", "SELECT * FROM Account WHERE Oid = @Oid", "@Oid", oid);
			if (dataSet.Tables["Account"].Rows.Count == 0)
				throw new Exception("Account " + oid + " no longer exists");
			int accountType = HelperObject.ObjectToInt(dataSet.Tables["Account"].Rows[0]["AccountType"]);
			dataAccess.FillTable(dataSet, "AccountType", "SELECT * FROM AccountType WHERE Oid = @Oid", "@Oid", accountType);
			dataAccess.FillTable(dataSet, "AccountTypeGroup", "SELECT G.* FROM AccountTypeGroup G INNER JOIN AccountType T ON T.AccountTypeGroup = G.Oid WHERE T.Oid = @Oid", "@Oid", accountType);
			dataAccess.FillTable(dataSet, "V7Tax", "SELECT Tax.* FROM Tax INNER JOIN AccountType ON AccountType.DefaultTax = Tax.Oid WHERE AccountType.Oid = @Oid", "@Oid", accountType);
			return dataSet;
		}

		public DataSet GetAccountDataSet(string code)
		{
			object oid = dataAccess.ExecuteScalar("SELECT Oid FROM Account WHERE Code = @Code", "@Code", code);
			return oid == null || oid is DBNull ? null : GetAccountDataSet(HelperObject.ObjectToInt(oid));
		}
	}
}
