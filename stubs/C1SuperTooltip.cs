// Stand-in for ComponentOne's C1.Win.C1SuperTooltip (C1SuperTooltip, ImageEntry, C1SuperLabel), in
// plain Windows Forms: a ToolTip and a Label that show the HTML the program gives them as plain text.
// Also C1.C1Preview, which the program only names in a using.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace C1.Win.C1SuperTooltip
{
	public class C1SuperTooltip : ToolTip
	{
		public C1SuperTooltip(IContainer container) : base(container)
		{
			Images = new List<ImageEntry>();
		}

		// Kept for the designer code; a plain ToolTip draws in the system font and shape.
		public Font Font { get; set; }
		public bool RoundedCorners { get; set; }
		public List<ImageEntry> Images { get; private set; }

		public new void SetToolTip(Control control, string caption)
		{
			base.SetToolTip(control, C1SuperLabel.PlainText(caption));
		}
	}

	public class ImageEntry
	{
		public ImageEntry(string name, Image image)
		{
			Name = name;
			Image = image;
		}

		public string Name { get; private set; }
		public Image Image { get; private set; }
	}

	public class C1SuperLabel : Label
	{
		public override string Text
		{
			get { return base.Text; }
			set { base.Text = PlainText(value); }
		}

		// HTML to text: white space collapsed, <br> and </p> as line breaks, other tags dropped.
		internal static string PlainText(string html)
		{
			if (html == null)
				return null;
			string s = Regex.Replace(html, @"\s+", " ");
			s = Regex.Replace(s, @"\s*<(br|/p)\b[^>]*>\s*", "\n", RegexOptions.IgnoreCase);
			return WebUtility.HtmlDecode(Regex.Replace(s, "<[^>]*>", "")).Trim();
		}
	}
}

namespace C1.C1Preview
{
	// A namespace exists in an assembly only through a type in it.
	internal static class Namespace
	{
	}
}
