using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// A quantity box, shown with up to four decimals.
	/// </summary>
	public class QuantityEdit : DecimalEdit
	{
		protected override string DisplayFormat
		{
			get { return "#,##0.####"; }
		}

		/// <summary>A right-aligned grid cell style in this edit's format.</summary>
		public static DataGridViewCellStyle GetDataGridViewCellStyle
		{
			get
			{
				DataGridViewCellStyle style = new DataGridViewCellStyle();
				style.Alignment = DataGridViewContentAlignment.MiddleRight;
				style.Format = "#,##0.####";
				return style;
			}
		}
	}
}
