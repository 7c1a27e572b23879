using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The services every module shares: SQL reads, settings rows, security, communications.
	/// </summary>
	public partial class CommonService
	{
		private readonly ServiceFactory factory;
		private readonly DataAccess dataAccess;

		public CommonService(ServiceFactory factory)
		{
			this.factory = factory;
			dataAccess = factory.DataAccess;
		}

		public DataSet GetDataSetFromSql(string sql)
		{
			return dataAccess.GetDataSet(sql);
		}

		public DataTable GetDataTableFromSql(string sql)
		{
			return dataAccess.GetDataTable(sql);
		}

		public DatabaseManagerDR GetDatabaseManagerDR()
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "DatabaseManager", "SELECT * FROM DatabaseManager");
			return new DatabaseManagerDR(dataSet);
		}
	}
}
