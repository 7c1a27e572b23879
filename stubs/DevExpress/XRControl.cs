// Stand-in for DevExpress.XtraReports.UI.XRControl: the base of report controls and bands.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
	public class XRControl : Component, ISupportInitialize
	{
		public string Name { get; set; }
		public string Text { get; set; }
		public Font Font { get; set; }
		public Color ForeColor { get; set; }
		public Color BackColor { get; set; }
		public Color BorderColor { get; set; }
		public float BorderWidth { get; set; }
		public BorderSide Borders { get; set; }
		public TextAlignment TextAlignment { get; set; }
		public PaddingInfo Padding { get; set; }
		public PointFloat LocationFloat { get; set; }
		public SizeF SizeF { get; set; }
		public bool Visible { get; set; } = true;
		public bool CanGrow { get; set; } = true;
		public bool CanShrink { get; set; }
		public bool WordWrap { get; set; } = true;
		public bool Multiline { get; set; }
		public XRBindingCollection DataBindings { get; } = new XRBindingCollection();
		public XRCollection<XRControl> Controls { get; } = new XRCollection<XRControl>();

		public event PrintEventHandler BeforePrint;

		public float WidthF
		{
			get { return SizeF.Width; }
			set { SizeF = new SizeF(value, SizeF.Height); }
		}

		public float HeightF
		{
			get { return SizeF.Height; }
			set { SizeF = new SizeF(SizeF.Width, value); }
		}

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}

		internal bool RaiseBeforePrint()
		{
			PrintEventArgs e = new PrintEventArgs();
			BeforePrint?.Invoke(this, e);
			return !e.Cancel;
		}

		/// <summary>The text this control shows for the current row; null when it shows none itself.</summary>
		internal virtual string GetText(ReportRenderer renderer)
		{
			return null;
		}

		internal virtual void Collect(ReportRenderer renderer, float x, float y)
		{
			if (!Visible || !RaiseBeforePrint())
			{
				return;
			}
			x += LocationFloat.X;
			y += LocationFloat.Y;
			renderer.Add(y, x, WidthF, TextAlignment, GetText(renderer));
			foreach (XRControl control in Controls)
			{
				control.Collect(renderer, x, y);
			}
		}
	}
}
