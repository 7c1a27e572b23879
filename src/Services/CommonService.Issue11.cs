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
	}
}
