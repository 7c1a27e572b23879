using System;
using System.Data;

namespace Veldazo
{
	public partial class PayrollService
	{
		public PayManagerDR GetPayManagerDR()
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, PayManagerDR.TableName, "SELECT * FROM PayManager");
			return new PayManagerDR(dataSet);
		}

		public DataSet GetPayItemDataSet(int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, PayItemDR.TableName, "SELECT * FROM PayItem WHERE Oid = @Oid", "@Oid", oid);
			if (dataSet.Tables[0].Rows.Count == 0)
				throw new Exception("Pay item " + oid + " no longer exists");
			return dataSet;
		}
	}
}
