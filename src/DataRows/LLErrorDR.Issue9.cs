using System;
using System.Data;

namespace Veldazo
{
	public partial class LLErrorDR
	{
		public static DataTable DBColumnDefinitions
		{
			get
			{
				DataTable table = new DataTable("LLError");
				table.Columns.Add("Oid", typeof(int));
				table.Columns.Add("Date", typeof(DateTime));
				table.Columns.Add("Description", typeof(string));
				return table;
			}
		}

		public DateTime Date { get { return GetDateTime("Date"); } set { SetValue("Date", value); } }
		public string Description { get { return GetString("Description"); } set { SetValue("Description", value); } }
	}
}
