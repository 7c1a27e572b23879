namespace Veldazo
{
	public partial class AccountDR
	{
		public int Audit { get { return GetInt("Audit"); } set { SetValue("Audit", value); } }
		public string Code { get { return GetString("Code"); } set { SetValue("Code", value); } }
		public int Company { get { return GetInt("Company"); } set { SetValue("Company", value); } }
		public string Description { get { return GetString("Description"); } set { SetValue("Description", value); } }
		public int MainEntity { get { return GetInt("MainEntity"); } set { SetValue("MainEntity", value); } }
	}
}
