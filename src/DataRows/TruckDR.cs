/*
 * Typed access to one Truck row, plus a blank one-row DataSet from the base. Most of its
 * descriptive and equipment columns are read-only and cast to enums. There is no TableName
 * constant, so the name "Truck" is written out in both the DataSet constructor and
 * ConstructDataSet, and the two must stay the same.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the Truck table: a fleet vehicle, forklift or trailer.
	/// </summary>
	public partial class TruckDR : VeldazoDR
	{
		public TruckDR(DataRow row) : base(row) { }
		public TruckDR(DataSet dataSet) : base(dataSet, "Truck") { }
		public TruckDR(DataTable table) : base(table) { }

		/// <summary>
		/// There is no DBColumnDefinitions here; GetColumnDefinitions("Truck") on the base gives
		/// the same cached table.
		/// </summary>
		public static DataSet ConstructDataSet() { return ConstructDataSet("Truck"); }

		public bool Active { get { return GetBool("Active"); } set { SetValue("Active", value); } }
		public string Code { get { return GetString("Code"); } set { SetValue("Code", value); } }
		public string Description { get { return GetString("Description"); } set { SetValue("Description", value); } }
		public enumTruckType Type { get { return (enumTruckType)GetInt("Type"); } set { SetValue("Type", value); } }
		public string RegistrationNo { get { return GetString("RegistrationNo"); } set { SetValue("RegistrationNo", value); } }
		public string Make { get { return GetString("Make"); } }
		public string Model { get { return GetString("Model"); } }
		/// <summary>
		/// Settable, unlike Make and Model, which can only be read through this class.
		/// </summary>
		public string MakeModelDescription { get { return GetString("MakeModelDescription"); } set { SetValue("MakeModelDescription", value); } }
		/// <summary>
		/// Each enum getter casts the stored int, so a number with no named member still comes back
		/// as that enum type.
		/// </summary>
		public enumBrakeType BrakeType { get { return (enumBrakeType)GetInt("BrakeType"); } }
		public enumChargerType ChargerType { get { return (enumChargerType)GetInt("ChargerType"); } }
		public enumDriveChainType DriveChainType { get { return (enumDriveChainType)GetInt("DriveChainType"); } }
		public enumDriveControlType DriveControlType { get { return (enumDriveControlType)GetInt("DriveControlType"); } }
		public enumFuelType FuelType { get { return (enumFuelType)GetInt("FuelType"); } }
		public enumMastType MastType { get { return (enumMastType)GetInt("MastType"); } }
		public enumSteeringType SteeringType { get { return (enumSteeringType)GetInt("SteeringType"); } }
		/// <summary>
		/// TyreDriveType and TyreSteerType share enumTyreType but read separate columns.
		/// </summary>
		public enumTyreType TyreDriveType { get { return (enumTyreType)GetInt("TyreDriveType"); } }
		public enumTyreType TyreSteerType { get { return (enumTyreType)GetInt("TyreSteerType"); } }
	}
}
