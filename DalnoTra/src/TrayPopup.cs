using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalnoTra
{
	/// <summary>
	/// A small borderless notice window above the task bar, kept in the main form's components and
	/// styled by its designer (size, colours, background, icon).
	/// </summary>
	public class TrayPopup : Form
	{
		public TrayPopup(IContainer container)
		{
			container.Add(this);
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			TopMost = true;
		}

		public Icon icon
		{
			get { return Icon; }
			set { Icon = value; }
		}

		public Color TitleColor { get; set; }

		/// <summary>Shows a notice in the popup.</summary>
		public void AddStatusText(string Text, Color Color)
		{
			this.Text = Text;
			ForeColor = Color;
			Show();
		}
	}
}
