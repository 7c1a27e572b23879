/*
 * Wraps one FollowUp row: the account and staff member it concerns, who entered it and when, the
 * date to follow up on, and an override description and override staff member. Each can be read
 * and written by column name.
 */
using System.Data;

using System;

namespace Veldazo
{
	/// <summary>
	/// A row of the FollowUp table.
	/// </summary>
	public partial class FollowUpDR : VeldazoDR
	{
		public const string TableName = "FollowUp";

		public FollowUpDR(DataRow row) : base(row) { }
		public FollowUpDR(DataSet dataSet) : base(dataSet, TableName) { }
		public FollowUpDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public int Account { get { return GetInt("Account"); } set { SetValue("Account", value); } }
		public int EnteredByStaff { get { return GetInt("EnteredByStaff"); } set { SetValue("EnteredByStaff", value); } }
		public DateTime EnteredDateTime { get { return GetDateTime("EnteredDateTime"); } set { SetValue("EnteredDateTime", value); } }
		/// <summary>
		/// FollowUpDate and EnteredDateTime are separate columns. Setting one does not change the
		/// other, and no order between them is checked here.
		/// </summary>
		public DateTime FollowUpDate { get { return GetDateTime("FollowUpDate"); } set { SetValue("FollowUpDate", value); } }
		public string OverrideDescription { get { return GetString("OverrideDescription"); } set { SetValue("OverrideDescription", value); } }
		public int OverrideFollowUpStaff { get { return GetInt("OverrideFollowUpStaff"); } set { SetValue("OverrideFollowUpStaff", value); } }
	}
}
