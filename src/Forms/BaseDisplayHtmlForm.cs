using System;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Shows an HTML page: in a WebBrowser where the runtime has a browser engine, otherwise (Mono's WebBrowser
	/// renders nothing) as read-only text with the tags stripped.
	/// </summary>
	public class BaseDisplayHtmlForm : BaseForm
	{
		private Control display;

		public BaseDisplayHtmlForm()
		{
			button_Accept.Visible = false;
			button_Cancel.Text = "Close (Esc)";
			Text = "Summary";
		}

		public void Initialise(string html)
		{
			if (Type.GetType("Mono.Runtime") == null)
			{
				WebBrowser webBrowser = new WebBrowser();
				webBrowser.DocumentText = html;
				display = webBrowser;
			}
			else
			{
				TextBox textBox = new TextBox();
				textBox.Multiline = true;
				textBox.ReadOnly = true;
				textBox.ScrollBars = ScrollBars.Both;
				textBox.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9);
				textBox.Text = HtmlToText(html);
				display = textBox;
			}
			display.Name = "display";
			Controls.Add(display);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			MoveCancelAndAcceptButton();
			display.Bounds = new System.Drawing.Rectangle(0, 0, ClientSize.Width, button_Cancel.Top - 6);
			display.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		}

		/// <summary>The page's text: a line per row, heading, paragraph or break, a tab between cells.</summary>
		private static string HtmlToText(string html)
		{
			string text = Regex.Replace(html, @"</t[dh]>", "\t", RegexOptions.IgnoreCase);
			text = Regex.Replace(text, @"<br\s*/?>|</(tr|h\d|p|div|table)>", "\r\n", RegexOptions.IgnoreCase);
			text = Regex.Replace(text, "<[^>]*>", "");
			return WebUtility.HtmlDecode(text).Trim();
		}
	}
}
