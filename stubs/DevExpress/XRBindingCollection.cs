// Stand-in for DevExpress.XtraReports.UI.XRBindingCollection (XRControl.DataBindings).
using System.Linq;

namespace DevExpress.XtraReports.UI
{
	public class XRBindingCollection : XRCollection<XRBinding>
	{
		public void Add(string propertyName, object dataSource, string dataMember, string formatString = null)
		{
			Add(new XRBinding(propertyName, dataSource, dataMember, formatString));
		}

		internal XRBinding Find(string propertyName)
		{
			return this.FirstOrDefault(b => b.PropertyName == propertyName);
		}
	}
}
