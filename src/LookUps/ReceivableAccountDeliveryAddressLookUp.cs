namespace Veldazo
{
	/// <summary>Lookup of the delivery addresses of the account picked in ReceivableAccountLookUp.</summary>
	public class ReceivableAccountDeliveryAddressLookUp : LookUp
	{
		public ReceivableAccountLookUp ReceivableAccountLookUp;

		public ReceivableAccountDeliveryAddressLookUp() : base("ReceivableAccountDeliveryAddress", "Code", "Address")
		{
		}

		protected override string Filter
		{
			get { return ReceivableAccountLookUp == null ? null : "ReceivableAccount = @Filter"; }
		}

		protected override int FilterOid
		{
			get { return ReceivableAccountLookUp.IntValue; }
		}
	}
}
