/*
 * Lists receivable accounts with a positive balance and their month-by-month aging, grouped by
 * branch. Init adds one filter per condition to the AnalysisReport base, then reads and lays out
 * the accounts. Month5, Month6 and Unallocated are folded into one Older column.
 */
using System.Collections.Generic;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// Customer accounts in debit with their balance aged by month, by branch, overdue bucket, account type and credit limit.
	/// </summary>
	public class ReceivableOverdueAccountReport : AnalysisReport
	{
		public int BranchOid;
		public enumAccountOverdueSelection OverdueSelection;
		public int receivableAccountTypeOid;
		public bool SummaryOnly;
		public bool HasCreditLimit;
		/// <summary>The branches the staff member reports on: without a branch chosen, only their accounts are listed.</summary>
		public DataTable StaffReportingBranchDT;

		public void Init()
		{
			Filter(true, "A.Balance > 0");
			Filter(BranchOid, "A.Branch = @p");
			// Applies only when no branch is chosen. Each reporting branch becomes its own
			// parameter, so two rows give an IN list of two parameters.
			if (BranchOid == 0 && StaffReportingBranchDT != null && StaffReportingBranchDT.Rows.Count > 0)
			{
				List<string> names = new List<string>();
				foreach (DataRow row in StaffReportingBranchDT.Rows)
					names.Add(Parameter(HelperObject.ObjectToInt(row["Branch"])));
				Filter(true, "A.Branch IN (" + string.Join(", ", names) + ")");
			}
			Filter(receivableAccountTypeOid, "A.AccountType = @p");
			Filter(HasCreditLimit, "A.CreditLimit > 0");
			// Only the condition whose selection matches is meant to take effect. Each worse-than
			// threshold starts one bucket later: Month3 for 30 days, Month4 for 60 and Month5 for
			// 90.
			Filter(OverdueSelection == enumAccountOverdueSelection.AllOverduePeriods, "(A.Month2 + A.Month3 + A.Month4 + A.Month5 + A.Month6 + A.Unallocated) > 0");
			Filter(OverdueSelection == enumAccountOverdueSelection.Only30Days, "A.Month2 > 0 AND (A.Month3 + A.Month4 + A.Month5 + A.Month6 + A.Unallocated) <= 0");
			Filter(OverdueSelection == enumAccountOverdueSelection.OverdueAmountWorseThan30Days, "(A.Month3 + A.Month4 + A.Month5 + A.Month6 + A.Unallocated) > 0");
			Filter(OverdueSelection == enumAccountOverdueSelection.OverdueAmountWorseThan60Days, "(A.Month4 + A.Month5 + A.Month6 + A.Unallocated) > 0");
			Filter(OverdueSelection == enumAccountOverdueSelection.OverdueAmountWorseThan90Days, "(A.Month5 + A.Month6 + A.Unallocated) > 0");
			// The inner join limits the list to accounts that have a receivable account row;
			// sorting by branch then account suits the grouping on BranchCode.
			Layout("Overdue Accounts", Read("SELECT B.Code AS BranchCode, A.Code AS AccountCode, E.Description AS AccountName, A.Balance, A.MonthThis AS ThisMonth, A.Month1, A.Month2, A.Month3, A.Month4, " +
				"A.Month5 + A.Month6 + A.Unallocated AS Older, A.CreditLimit " +
				"FROM Account A INNER JOIN ReceivableAccount RA ON RA.Oid = A.Oid LEFT JOIN Entity E ON E.Oid = A.MainEntity LEFT JOIN Branch B ON B.Oid = A.Branch", "BranchCode, AccountCode"),
				"BranchCode", SummaryOnly, "AccountCode", "AccountName", "Balance", "ThisMonth", "Month1", "Month2", "Month3", "Month4", "Older", "CreditLimit");
		}
	}
}
