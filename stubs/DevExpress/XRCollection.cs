// Stand-in for the DevExpress XtraReports collections (controls, bands, rows, cells, group fields).
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI
{
	public class XRCollection<T> : Collection<T>
	{
		public void AddRange(T[] items)
		{
			foreach (T item in items)
			{
				Add(item);
			}
		}
	}
}
