using System;
using System.Data;

namespace Veldazo
{
	public partial class CommonService
	{
		public DataSet GetTaxDataSet(bool forEdit, int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "Tax", "SELECT * FROM Tax WHERE Oid = @Oid", "@Oid", oid);
			if (dataSet.Tables["Tax"].Rows.Count == 0)
				throw new Exception("Tax " + oid + " no longer exists");
			return dataSet;
		}

		/// <summary>The entity with its contact points (table ContactPoint).</summary>
		public DataSet GetEntityDataSet(bool forEdit, int oid, bool includeContactPoints, bool a, bool b, bool c, bool d, bool e, bool f, bool g)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "Entity", "SELECT * FROM Entity WHERE Oid = @Oid", "@Oid", oid);
			if (dataSet.Tables["Entity"].Rows.Count == 0)
				throw new Exception("Entity " + oid + " no longer exists");
			dataAccess.FillTable(dataSet, "ContactPoint", "SELECT * FROM ContactPoint WHERE Entity = @Oid", "@Oid", oid);
			return dataSet;
		}

		/// <summary>Saves the entity and its contact points; new contact points take the entity's Oid.</summary>
		public DataSet SetEntityDataSet(DataSet dataSet)
		{
			EntityDR entityDR = new EntityDR(dataSet);
			dataAccess.BeginTransaction();
			try
			{
				dataAccess.SaveTable(dataSet.Tables["Entity"], "Entity");
				if (dataSet.Tables.Contains("ContactPoint"))
				{
					foreach (DataRow row in dataSet.Tables["ContactPoint"].Rows)
						if (row.RowState == DataRowState.Added)
							row["Entity"] = entityDR.Oid;
					dataAccess.SaveTable(dataSet.Tables["ContactPoint"], "ContactPoint");
				}
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
			return dataSet;
		}

		/// <summary>The audit record (table Audit) with its lines (table AuditLine).</summary>
		public DataSet GetAuditDataSet(int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "Audit", "SELECT * FROM Audit WHERE Oid = @Oid", "@Oid", oid);
			if (dataSet.Tables["Audit"].Rows.Count == 0)
				throw new Exception("Audit " + oid + " no longer exists");
			dataAccess.FillTable(dataSet, "AuditLine", "SELECT * FROM AuditLine WHERE Audit = @Oid ORDER BY Oid", "@Oid", oid);
			return dataSet;
		}
	}
}
