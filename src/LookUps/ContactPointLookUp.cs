/*
 * Lookup of ContactPoint rows, typed by Description and shown with DeliveryAddress. Its rows can
 * be limited to email and fax types, and to one entity's points. The entity comes from an entity
 * lookup directly, or from a receivable or payable account lookup through the account's
 * MainEntity.
 */
namespace Veldazo
{
	/// <summary>Lookup of contact points, limited to the entity of the associated entity or account lookup.</summary>
	public class ContactPointLookUp : LookUp
	{
		public EntityLookup AssociatedEntityLookUp;
		public ReceivableAccountLookUp AssociatedReceivableAccountLookUp;
		public PayableAccountLookUp AssociatedPayableAccountLookUp;
		/// <summary>Only email and fax contact points may be picked.</summary>
		public bool BrowseShouldSetContactPointTypeToEmailOrFax;

		public ContactPointLookUp() : base("ContactPoint", "Description", "DeliveryAddress")
		{
		}

		/// <summary>
		/// When several are set, the entity lookup comes first, then receivable, then payable; this
		/// is null when none is set.
		/// </summary>
		private LookUp AssociatedLookUp
		{
			get
			{
				if (AssociatedEntityLookUp != null)
					return AssociatedEntityLookUp;
				if (AssociatedReceivableAccountLookUp != null)
					return AssociatedReceivableAccountLookUp;
				return AssociatedPayableAccountLookUp;
			}
		}

		protected override string Filter
		{
			get
			{
				string filter = null;
				if (BrowseShouldSetContactPointTypeToEmailOrFax)
					filter = "Type IN (" + (int)enumContactPointType.Email + ", " + (int)enumContactPointType.FAX + ")";
				// While the associated lookup's IntValue is 0, no entity limit applies.
				if (AssociatedLookUp != null && AssociatedLookUp.IntValue != 0)
					filter = HelperString.AddWithAnd(filter, AssociatedLookUp == AssociatedEntityLookUp ? "Entity = @Filter" : "Entity = (SELECT MainEntity FROM Account WHERE Oid = @Filter)");
				return filter;
			}
		}

		protected override int FilterOid
		{
			// Read only when Filter holds @Filter, which it does only once an associated lookup is
			// set.
			get { return AssociatedLookUp.IntValue; }
		}
	}
}
