using System;
using System.Data;

namespace Veldazo
{
	public partial class PackingSlipDR
	{
		public DateTime DispatchedDateTime { get { return GetDateTime("DispatchedDateTime"); } }
		public string InternalNotes { get { return GetString("InternalNotes"); } }
		public string PackingSlipNotes { get { return GetString("PackingSlipNotes"); } }
		public string TakenBy { get { return GetString("TakenBy"); } }
	}
}
