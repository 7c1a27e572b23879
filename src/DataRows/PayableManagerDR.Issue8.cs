using System;
using System.Data;

namespace Veldazo
{
	public partial class PayableManagerDR
	{
		public int AccountTypeGroup { get { return GetInt("AccountTypeGroup"); } set { SetValue("AccountTypeGroup", value); } }
		public string AccountsPayableFromEmailAddress { get { return GetString("AccountsPayableFromEmailAddress"); } set { SetValue("AccountsPayableFromEmailAddress", value); } }
		public int CashBookBankAccount { get { return GetInt("CashBookBankAccount"); } set { SetValue("CashBookBankAccount", value); } }
		public int ContractMaintenanceSecurityRole { get { return GetInt("ContractMaintenanceSecurityRole"); } set { SetValue("ContractMaintenanceSecurityRole", value); } }
		public int ManagePaymentSecurityRole { get { return GetInt("ManagePaymentSecurityRole"); } set { SetValue("ManagePaymentSecurityRole", value); } }
		public int ReportSecurityRole { get { return GetInt("ReportSecurityRole"); } set { SetValue("ReportSecurityRole", value); } }
		public int ViewSecurityRole { get { return GetInt("ViewSecurityRole"); } set { SetValue("ViewSecurityRole", value); } }
	}
}
