using System;
using System.Data;

using System.Collections.Generic;

using System.Configuration;
using System.IO;

namespace Veldazo
{
	/// <summary>
	/// The running program: its service factory, the signed-in user and staff member, and the
	/// security-role checks.
	/// </summary>
	public partial class ClientApplicationManager
	{
		public static ClientApplicationManager Instance;

		public ServiceFactory Factory;
		public int UserOid;
		public string UserDescription;
		public int StaffOid;
		public string StaffDescription;
		public int StaffBranchOid;
		public bool IsUserAdmin;
		/// <summary>The branches the staff member enters work for, and reports on (column Branch).</summary>
		public DataTable StaffInputBranchDT;
		public DataTable StaffReportingBranchDT;
		/// <summary>The national price file's database, once signed in to it.</summary>
		public ServiceFactory NationalStockFactory;

		/// <summary>
		/// Signs in the active user of that code and makes the signed-in program the instance.
		/// </summary>
		public static ClientApplicationManager Login(ServiceFactory factory, string userCode)
		{
			DataTable users = factory.DataAccess.GetDataTable(
				"SELECT U.Oid, U.Description, U.IsAdmin, U.Staff, S.Description AS StaffDescription, S.Branch " +
				"FROM [User] U LEFT OUTER JOIN Staff S ON S.Oid = U.Staff WHERE U.Code = @Code AND U.Active = 1", "@Code", userCode);
			if (users.Rows.Count != 1)
				throw new Exception("User " + userCode + " is not an active user of this database");
			DataRow row = users.Rows[0];
			ClientApplicationManager manager = new ClientApplicationManager();
			manager.Factory = factory;
			manager.UserOid = HelperObject.ObjectToInt(row["Oid"]);
			manager.UserDescription = HelperObject.ObjectToString(row["Description"]);
			manager.IsUserAdmin = HelperObject.ObjectToBool(row["IsAdmin"]);
			manager.StaffOid = HelperObject.ObjectToInt(row["Staff"]);
			manager.StaffDescription = HelperObject.ObjectToString(row["StaffDescription"]);
			manager.StaffBranchOid = HelperObject.ObjectToInt(row["Branch"]);
			manager.StaffInputBranchDT = factory.DataAccess.GetDataTable("SELECT Branch FROM StaffInputBranch WHERE Staff = @Staff", "@Staff", manager.StaffOid);
			manager.StaffReportingBranchDT = factory.DataAccess.GetDataTable("SELECT Branch FROM StaffReportingBranch WHERE Staff = @Staff", "@Staff", manager.StaffOid);
			Instance = manager;
			return manager;
		}

		public DatabaseManagerDR DatabaseManagerDR
		{
			get { return Factory.GetCommonService().GetDatabaseManagerDR(); }
		}

		public bool IsTransportSystemActive
		{
			get { return DatabaseManagerDR.IsTransportSystemActive; }
		}

		/// <summary>True when the user holds the role; a role of zero or less is held by everyone.</summary>
		public bool DoesUserContainSecurityRole(int securityRoleOid)
		{
			if (securityRoleOid <= 0)
				return true;
			object found = Factory.DataAccess.ExecuteScalar(
				"SELECT COUNT(*) FROM UserSecurityRole WHERE [User] = @User AND SecurityRole = @Role",
				"@User", UserOid, "@Role", securityRoleOid);
			return HelperObject.ObjectToInt(found) > 0;
		}

		/// <summary>Throws when the user does not hold the role.</summary>
		public void CheckUserContainsSecurityRole(int securityRoleOid)
		{
			if (!DoesUserContainSecurityRole(securityRoleOid))
			{
				object role = Factory.DataAccess.ExecuteScalar("SELECT Description FROM SecurityRole WHERE Oid = @Oid", "@Oid", securityRoleOid);
				throw new Exception(UserDescription + " does not have the security role " + HelperObject.ObjectToString(role));
			}
		}

		public void CheckUserIsAdmin()
		{
			if (!IsUserAdmin)
				throw new Exception(UserDescription + " is not an administrator");
		}



		/// <summary>
		/// Opens the national price file's database (setting NationalStockDatabase, relative to the
		/// program's folder) as NationalStockFactory, unless it is open already.
		/// </summary>
		public void LoginNationalStock()
		{
			if (NationalStockFactory != null)
				return;
			string path = ConfigurationManager.AppSettings["NationalStockDatabase"];
			if (string.IsNullOrEmpty(path))
				throw new Exception("No national price file database is set (setting NationalStockDatabase)");
			NationalStockFactory = OpenNationalStockDatabase(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path));
		}

		/// <summary>A factory over the national price file at that path, made from Database/nationalstock.sql when missing.</summary>
		public static ServiceFactory OpenNationalStockDatabase(string path)
		{
			return new ServiceFactory(DataAccess.OpenDatabase(path, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "nationalstock.sql"), null));
		}

		/// <summary>Clients whose stock carries a standard cost the price file keeps up to date.</summary>
		public bool IsDalderoVeldazoClient
		{
			get { return HelperObject.ObjectToBool(Factory.DataAccess.ExecuteScalar("SELECT IsDalderoVeldazoClient FROM DatabaseManager")); }
		}

		/// <summary>Clients whose new stock takes the price file's buy price and Powerbase code.</summary>
		public bool IsPowerbaseVeldazoClient
		{
			get { return HelperObject.ObjectToBool(Factory.DataAccess.ExecuteScalar("SELECT IsPowerbaseVeldazoClient FROM DatabaseManager")); }
		}

		public bool IsAdvertisingSystemActive
		{
			get { return DatabaseManagerDR.IsAdvertisingSystemActive; }
		}

		public int PriceDecimalPlaces { get { return 4; } }
		public int QuantityDecimalPlaces { get { return 4; } }

		public ReceivableManagerDR ReceivableManagerDR
		{
			get { return Factory.GetReceivableService().GetReceivableManagerDR(); }
		}

		/// <summary>True when the user holds one of the roles; the description of the first role held is given back.</summary>
		public bool DoesUserContainSecurityRole(List<int> securityRoleOids, out string matchedSecurityRole)
		{
			foreach (int role in securityRoleOids)
			{
				if (DoesUserContainSecurityRole(role))
				{
					matchedSecurityRole = HelperObject.ObjectToString(Factory.DataAccess.ExecuteScalar("SELECT Description FROM SecurityRole WHERE Oid = @Oid", "@Oid", role));
					return true;
				}
			}
			matchedSecurityRole = null;
			return false;
		}

		/// <summary>Throws unless the user holds at least one of the roles.</summary>
		public void CheckUserContainsSecurityRole(List<int> securityRoleOids)
		{
			if (!securityRoleOids.Exists(DoesUserContainSecurityRole))
				throw new Exception(UserDescription + " does not have any of the security roles needed here");
		}
	}
}
