using System;
using System.Data;

namespace Veldazo
{
	public partial class EntityDR
	{
		public int EmailContactPoint { get { return GetInt("EmailContactPoint"); } set { SetValue("EmailContactPoint", value); } }

		/// <summary>The contact point of that Oid from the data set's ContactPoint table, or null.</summary>
		public static ContactPointDR GetContactPointFromDataSet(DataSet dataSet, int contactPointOid)
		{
			if (contactPointOid == 0 || !dataSet.Tables.Contains("ContactPoint"))
				return null;
			foreach (DataRow row in dataSet.Tables["ContactPoint"].Rows)
				if (HelperObject.ObjectToInt(row["Oid"]) == contactPointOid)
					return new ContactPointDR(row);
			return null;
		}
	}
}
