using System;
using System.Data;

namespace Veldazo
{
	public partial class PackingSlipDR
	{
		public int PackingSlipNo { get { return GetInt("PackingSlipNo"); } set { SetValue("PackingSlipNo", value); } }
		public bool Printed { get { return GetBool("Printed"); } set { SetValue("Printed", value); } }
		public int ReceivableInvoice { get { return GetInt("ReceivableInvoice"); } set { SetValue("ReceivableInvoice", value); } }
		public int Staff { get { return GetInt("Staff"); } set { SetValue("Staff", value); } }

		/// <summary>Adds the packing slip's columns that a new PackingSlip table lacks.</summary>
		public static void AddNonDBColumnsToTable(DataTable table)
		{
			AddColumnsToTable(table, DBColumnDefinitions);
		}
	}
}
