// Stand-in for DevExpress.XtraReports.UI.XtraReport: renders its bands as plain text (DocumentText), previews
// that text in a window, and prints or exports it to a file.
using System;
using System.Configuration;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.UI
{
	public class XtraReport : XtraReportBase
	{
		public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
		public PaperKind PaperKind { get; set; } = PaperKind.Letter;
		public bool Landscape { get; set; }
		public string Version { get; set; }
		public ParameterCollection Parameters { get; } = new ParameterCollection();
		public Watermark Watermark { get; } = new Watermark();

		/// <summary>The text the report shows, built by CreateDocument.</summary>
		public string DocumentText { get; private set; }

		public void CreateDocument()
		{
			DocumentText = new ReportRenderer(this).Render();
		}

		public void ShowPreview()
		{
			PreviewForm().Show();
		}

		/// <summary>Writes the text to a new .txt file in the folder of the PrintFolder setting (else the temp folder).</summary>
		public void Print()
		{
			string folder = ConfigurationManager.AppSettings["PrintFolder"];
			if (string.IsNullOrEmpty(folder))
			{
				folder = Path.GetTempPath();
			}
			Directory.CreateDirectory(folder);
			string stem = Path.Combine(folder, GetType().Name + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff"));
			string path = stem + ".txt";
			for (int n = 2; File.Exists(path); n++)
			{
				path = stem + "_" + n + ".txt";
			}
			WriteTo(path);
		}

		/// <summary>Writes the report's text (not a real PDF) to the path.</summary>
		public void ExportToPdf(string path)
		{
			WriteTo(path);
		}

		private void WriteTo(string path)
		{
			if (DocumentText == null)
			{
				CreateDocument();
			}
			File.WriteAllText(path, DocumentText);
		}

		private Form PreviewForm()
		{
			if (DocumentText == null)
			{
				CreateDocument();
			}
			Form form = new Form { Text = string.IsNullOrEmpty(Name) ? GetType().Name : Name, Size = new Size(900, 700) };
			TextBox box = new TextBox
			{
				Multiline = true,
				ReadOnly = true,
				WordWrap = false,
				ScrollBars = ScrollBars.Both,
				Dock = DockStyle.Fill,
				MaxLength = 0,
				Font = new Font(FontFamily.GenericMonospace, 9f),
				Text = DocumentText.Replace("\r\n", "\n").Replace("\n", "\r\n")
			};
			form.Controls.Add(box);
			form.Shown += delegate { box.Select(0, 0); };
			return form;
		}
	}
}
