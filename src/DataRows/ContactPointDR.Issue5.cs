using System;
using System.Data;

namespace Veldazo
{
	public partial class ContactPointDR
	{
		public bool Active { get { return GetBool("Active"); } set { SetValue("Active", value); } }
		public string DeliveryAddress { get { return GetString("DeliveryAddress"); } set { SetValue("DeliveryAddress", value); } }
		public string Description { get { return GetString("Description"); } set { SetValue("Description", value); } }
		public DateTime EnteredDate { get { return GetDateTime("EnteredDate"); } set { SetValue("EnteredDate", value); } }
		public int Entity { get { return GetInt("Entity"); } set { SetValue("Entity", value); } }
		public enumContactPointType Type { get { return (enumContactPointType)GetInt("Type"); } set { SetValue("Type", value); } }
	}
}
