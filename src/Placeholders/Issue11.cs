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
	}

	public partial class AccountService
	{

	}

	public partial class AccountTransactionTypeDR
	{
	}

	public partial class CashBookService
	{
	}

	public partial class CashBookStatementTransactionDR
	{

	}

	public partial class CashBookStatementTransactionAnalysisDR
	{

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
	}

	public partial class PayableService
	{
		public PayableManagerDR GetPayableManagerDR()
		{
			DataSet dataSet = new DataSet();
			factory.DataAccess.FillTable(dataSet, PayableManagerDR.TableName, "SELECT * FROM PayableManager");
			return new PayableManagerDR(dataSet);
		}

	}

	public partial class ReceivableService
	{
	}

	public partial class TaxDR
	{

	}
}
