// Stand-in for DevExpress.XtraReports.Parameters.ParameterCollection (XtraReport.Parameters).
using System.Linq;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Parameters
{
	public class ParameterCollection : XRCollection<Parameter>
	{
		public Parameter this[string name]
		{
			get { return this.FirstOrDefault(p => p.Name == name); }
		}
	}
}
