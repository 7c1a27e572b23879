/*
 * Reads payroll settings and pay items through the DataAccess taken from the ServiceFactory at
 * construction: GetPayManagerDR loads the whole PayManager table into a new DataSet and wraps it,
 * and GetPayItemDataSet fills one pay item row by its Oid.
 */
using System.Data;

using System;
namespace Veldazo
{
	/// <summary>
	/// The payroll's services: staff pay standards, pay items and pay details.
	/// </summary>
	public partial class PayrollService
	{
		private readonly ServiceFactory factory;
		private readonly DataAccess dataAccess;

		public PayrollService(ServiceFactory factory)
		{
			this.factory = factory;
			dataAccess = factory.DataAccess;
		}

		public PayManagerDR GetPayManagerDR()
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, PayManagerDR.TableName, "SELECT * FROM PayManager");
			return new PayManagerDR(dataSet);
		}

		public DataSet GetPayItemDataSet(int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillRow(dataSet, PayItemDR.TableName, oid, "Pay item");
			return dataSet;
		}
	}
}
