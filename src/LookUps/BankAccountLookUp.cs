namespace Veldazo
{
	/// <summary>Lookup of bank accounts, limited to those of the associated entity or staff member.</summary>
	public class BankAccountLookUp : LookUp
	{
		public EntityLookup AssociatedEntityLookUp;
		public int AssociatedStaffOid;

		public BankAccountLookUp() : base("BankAccount", "AccountName", "BankName")
		{
		}

		protected override string Filter
		{
			get
			{
				if (AssociatedEntityLookUp != null && AssociatedEntityLookUp.IntValue != 0)
					return "Entity = @Filter";
				return AssociatedStaffOid != 0 ? "Staff = @Filter" : null;
			}
		}

		protected override int FilterOid
		{
			get { return AssociatedEntityLookUp != null && AssociatedEntityLookUp.IntValue != 0 ? AssociatedEntityLookUp.IntValue : AssociatedStaffOid; }
		}
	}
}
