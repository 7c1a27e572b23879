namespace Veldazo
{
	public partial class AccountTypeDR
	{
		public string Code { get { return GetString("Code"); } set { SetValue("Code", value); } }
		public int DefaultCashPaymentAccountTransactionType { get { return GetInt("DefaultCashPaymentAccountTransactionType"); } set { SetValue("DefaultCashPaymentAccountTransactionType", value); } }
	}
}
