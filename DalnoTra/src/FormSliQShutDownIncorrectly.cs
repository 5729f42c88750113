using System.Drawing;
using System.Windows.Forms;

namespace DalnoTra
{
	/// <summary>
	/// Shown when the last run did not end cleanly: OK has the company file verified and repaired.
	/// </summary>
	public class FormSliQShutDownIncorrectly : Form
	{
		public FormSliQShutDownIncorrectly()
		{
			Text = Application.ProductName;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			MaximizeBox = MinimizeBox = false;
			ClientSize = new Size(380, 120);
			Controls.Add(new Label { Text = "The program was not shut down correctly last time.\n\nCheck the last company file for problems and repair it?", Location = new Point(12, 12), Size = new Size(356, 60) });
			Button ok = new Button { Text = "Verify", DialogResult = DialogResult.OK, Location = new Point(200, 82) };
			Button cancel = new Button { Text = "Skip", DialogResult = DialogResult.Cancel, Location = new Point(290, 82) };
			Controls.Add(ok);
			Controls.Add(cancel);
			AcceptButton = ok;
			CancelButton = cancel;
		}
	}
}
