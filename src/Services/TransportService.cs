using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The transport module's services: trucks and the transport settings.
	/// </summary>
	public partial class TransportService
	{
		private readonly ServiceFactory factory;
		private readonly DataAccess dataAccess;

		public TransportService(ServiceFactory factory)
		{
			this.factory = factory;
			dataAccess = factory.DataAccess;
		}

		public TransportManagerDR GetTransportManagerDR()
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "TransportManager", "SELECT * FROM TransportManager");
			return new TransportManagerDR(dataSet);
		}

		/// <summary>Trucks may be created, changed and deleted by holders of the maintenance role.</summary>
		public DataTable GetTruckNewCrudTable()
		{
			int role = GetTransportManagerDR().MaintenanceSecurityRole;
			return SecurityCrudDR.ConstructTable(ClientApplicationManager.Instance.DoesUserContainSecurityRole(role),
				"The truck maintenance security role is required");
		}

		/// <summary>The Truck table with the truck of that Oid, and its SecurityCrud table.</summary>
		public DataSet GetTruckDataSet(int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillRow(dataSet, "Truck", oid, "Truck");
			dataSet.Tables.Add(GetTruckNewCrudTable());
			return dataSet;
		}

		/// <summary>
		/// Saves the truck (a new one gets its Oid) with its make and model description, and
		/// returns it read back from the database.
		/// </summary>
		public DataSet SetTruckDataSet(DataSet dataSet)
		{
			TruckDR truckDR = new TruckDR(dataSet);
			if (string.IsNullOrEmpty(truckDR.Code))
				throw new Exception("A fleet number (code) must be entered");
			object duplicate = dataAccess.ExecuteScalar("SELECT COUNT(*) FROM Truck WHERE Code = @Code AND Oid <> @Oid",
				"@Code", truckDR.Code, "@Oid", truckDR.Oid);
			if (HelperObject.ObjectToInt(duplicate) > 0)
				throw new Exception("Fleet number " + truckDR.Code + " is already used by another truck");
			truckDR.MakeModelDescription = (truckDR.Make + " " + truckDR.Model).Trim();
			dataAccess.SaveTable(dataSet.Tables["Truck"], "Truck");
			return GetTruckDataSet(truckDR.Oid);
		}

		public void DeleteTruck(int oid)
		{
			dataAccess.ExecuteNonQuery("DELETE FROM Truck WHERE Oid = @Oid", "@Oid", oid);
		}
	}
}
