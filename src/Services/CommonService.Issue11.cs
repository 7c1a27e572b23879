using System;
using System.Data;
using System.IO;

namespace Veldazo
{
	public partial class CommonService
	{
		public DataSet GetDatabaseManagerDataSet()
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "DatabaseManager", "SELECT * FROM DatabaseManager");
			return dataSet;
		}

		public DataSet SetDatabaseManagerDataSet(DataSet dataSet)
		{
			dataAccess.SaveTable(dataSet.Tables["DatabaseManager"], "DatabaseManager");
			return GetDatabaseManagerDataSet();
		}

		public DataSet GetEmailManagerDataSet()
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, EmailManagerDR.TableName, "SELECT * FROM EmailManager");
			return dataSet;
		}

		public DataSet SetEmailManagerDataSet(DataSet dataSet)
		{
			dataAccess.SaveTable(dataSet.Tables[EmailManagerDR.TableName], EmailManagerDR.TableName);
			return GetEmailManagerDataSet();
		}

		public void MakeStandardSecurityRoles()
		{
			MakeStandardSecurityRoles("DatabaseManager");
		}

		/// <summary>
		/// For each empty XxxSecurityRole column of the settings table: finds or makes the role XXX, sets
		/// it in the column and gives it to every administrator.
		/// </summary>
		public void MakeStandardSecurityRoles(string managerTableName)
		{
			dataAccess.BeginTransaction();
			try
			{
				foreach (string column in dataAccess.GetColumnNames(managerTableName))
				{
					if (!column.EndsWith("SecurityRole") || HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT [" + column + "] FROM [" + managerTableName + "]")) > 0)
						continue;
					string name = column.Substring(0, column.Length - "SecurityRole".Length);
					string code = (managerTableName == "GeneralLedgerManager" ? "GL" : "") + name.ToUpperInvariant();
					object role = dataAccess.ExecuteScalar("SELECT Oid FROM SecurityRole WHERE Code = @Code", "@Code", code);
					if (role == null)
						role = dataAccess.ExecuteScalar("INSERT INTO SecurityRole (Code, Description) VALUES (@Code, @Description); SELECT SCOPE_IDENTITY()",
							"@Code", code, "@Description", HelperString.ExplodePascalCaseString(name));
					dataAccess.ExecuteNonQuery("UPDATE [" + managerTableName + "] SET [" + column + "] = @Role", "@Role", role);
					dataAccess.ExecuteNonQuery("INSERT INTO UserSecurityRole ([User], SecurityRole) SELECT Oid, @Role FROM [User] WHERE IsAdmin = 1 "
						+ "AND Oid NOT IN (SELECT [User] FROM UserSecurityRole WHERE SecurityRole = @Role)", "@Role", role);
				}
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
		}

		/// <summary>Backs the database up to the file (replacing it) and records the time and path.</summary>
		public void RunDatabaseBackup(string pathAndFilename)
		{
			if (string.IsNullOrEmpty(pathAndFilename))
				throw new Exception("A backup path and filename must be entered");
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(pathAndFilename)));
			dataAccess.ExecuteNonQuery("BACKUP DATABASE [Enterprise] TO DISK = @Path WITH INIT", "@Path", Path.GetFullPath(pathAndFilename));
			dataAccess.ExecuteNonQuery("UPDATE DatabaseManager SET LastBackupDatetime = @Now, BackUpPathAndFilename = @Path", "@Now", DateTime.Now, "@Path", pathAndFilename);
		}

		public DataTable GetCollateralTypeNewCrudTable()
		{
			return SecurityCrudDR.ConstructTable(ClientApplicationManager.Instance.IsUserAdmin, "Only administrators may add or change collateral types");
		}

		public DataSet GetCollateralTypeDataSet(int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, CollateralTypeDR.TableName, "SELECT * FROM CollateralType WHERE Oid = @Oid", "@Oid", oid);
			if (dataSet.Tables[0].Rows.Count == 0)
				throw new Exception("Collateral type " + oid + " no longer exists");
			dataSet.Tables.Add(GetCollateralTypeNewCrudTable());
			return dataSet;
		}

		public DataSet SetCollateralTypeDataSet(DataSet dataSet)
		{
			CollateralTypeDR collateralTypeDR = new CollateralTypeDR(dataSet);
			if (string.IsNullOrEmpty(collateralTypeDR.Code))
				throw new Exception("A code must be entered");
			if (HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT COUNT(*) FROM CollateralType WHERE Code = @Code AND Oid <> @Oid", "@Code", collateralTypeDR.Code, "@Oid", collateralTypeDR.Oid)) > 0)
				throw new Exception("Collateral type code " + collateralTypeDR.Code + " is already used");
			dataAccess.SaveTable(dataSet.Tables[CollateralTypeDR.TableName], CollateralTypeDR.TableName);
			return GetCollateralTypeDataSet(collateralTypeDR.Oid);
		}

		public void DeleteCollateralType(int oid)
		{
			if (!ClientApplicationManager.Instance.IsUserAdmin)
				throw new Exception("Only administrators may delete collateral types");
			dataAccess.ExecuteNonQuery("DELETE FROM CollateralType WHERE Oid = @Oid", "@Oid", oid);
		}

		/// <summary>Saves the staff row and its pay standard lines (new lines get the staff Oid); returns the saved set.</summary>
		public DataSet SetStaffDataSet(DataSet dataSet)
		{
			StaffDR staffDR = new StaffDR(dataSet);
			dataAccess.BeginTransaction();
			try
			{
				dataAccess.SaveTable(dataSet.Tables[StaffDR.TableName], StaffDR.TableName);
				if (dataSet.Tables.Contains(PayStandardDR.TableName))
				{
					foreach (DataRow row in dataSet.Tables[PayStandardDR.TableName].Rows)
						if (row.RowState != DataRowState.Deleted && HelperObject.ObjectToInt(row["Staff"]) <= 0)
							row["Staff"] = staffDR.Oid;
					SetNewRowDefaults(dataSet.Tables[PayStandardDR.TableName]);
					dataAccess.SaveTable(dataSet.Tables[PayStandardDR.TableName], PayStandardDR.TableName);
				}
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
			return GetStaffDataSet(false, staffDR.Oid, true, false, false);
		}

		/// <summary>Gives the empty amount and yes/no columns of rows made with NewRow zero and false, as new rows from ConstructDataSet have.</summary>
		public static void SetNewRowDefaults(DataTable table)
		{
			foreach (DataRow row in table.Rows)
				if (row.RowState != DataRowState.Deleted && HelperObject.ObjectToInt(row["Oid"]) <= 0)
					foreach (DataColumn column in table.Columns)
						if (row[column] is DBNull && !column.ReadOnly && (column.DataType == typeof(bool) || column.DataType == typeof(decimal)))
							row[column] = column.DataType == typeof(bool) ? (object)false : 0m;
		}
	}
}
