using System.Data;

namespace Veldazo
{
	public class BranchLookUp : LookUp
	{
		/// <summary>Only the signed-in staff member's input branches may be picked, when there are any.</summary>
		public bool RestrictStaffInputBranch;
		/// <summary>Only the signed-in staff member's reporting branches may be picked, when there are any.</summary>
		public bool RestrictStaffReportingBranch;

		public BranchLookUp() : base("Branch", "Code")
		{
		}

		protected override bool IsOidAllowed(int oid)
		{
			DataTable branches = null;
			if (RestrictStaffInputBranch)
				branches = ClientApplicationManager.Instance.StaffInputBranchDT;
			else if (RestrictStaffReportingBranch)
				branches = ClientApplicationManager.Instance.StaffReportingBranchDT;
			if (branches == null || branches.Rows.Count == 0)
				return true;
			foreach (DataRow row in branches.Rows)
			{
				if (HelperObject.ObjectToInt(row["Branch"]) == oid)
					return true;
			}
			return false;
		}
	}
}
