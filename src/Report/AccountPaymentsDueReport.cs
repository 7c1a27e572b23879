using System.Collections.Generic;

namespace Veldazo.Report
{
	/// <summary>The supplier accounts listed for payment, with the amount due of each and the total.</summary>
	public class AccountPaymentsDueReport : ColumnReport
	{
		public void Init(List<AccountSummaryDR.AccountToPay> accountsToPay)
		{
			SetColumns(ClientApplicationManager.Instance.DatabaseManagerDR.Name + " - Payments Due",
				new[] { "Account Type", "Entity Code", "Account Code", "Description", "=Amount To Pay" },
				new[] { "AccountTypeCode", "EntityCode", "Code", "Description", "AmountDue:n2" });
			xrLabel_SubTitle.Text = (accountsToPay == null ? 0 : accountsToPay.Count) + " accounts";
			DataSource = accountsToPay ?? new List<AccountSummaryDR.AccountToPay>();
		}
	}
}
