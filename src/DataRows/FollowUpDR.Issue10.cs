using System;

namespace Veldazo
{
	public partial class FollowUpDR
	{
		public int Account { get { return GetInt("Account"); } set { SetValue("Account", value); } }
		public int EnteredByStaff { get { return GetInt("EnteredByStaff"); } set { SetValue("EnteredByStaff", value); } }
		public DateTime EnteredDateTime { get { return GetDateTime("EnteredDateTime"); } set { SetValue("EnteredDateTime", value); } }
		public DateTime FollowUpDate { get { return GetDateTime("FollowUpDate"); } set { SetValue("FollowUpDate", value); } }
		public string OverrideDescription { get { return GetString("OverrideDescription"); } set { SetValue("OverrideDescription", value); } }
		public int OverrideFollowUpStaff { get { return GetInt("OverrideFollowUpStaff"); } set { SetValue("OverrideFollowUpStaff", value); } }
	}
}
