using System.Drawing;
using System.Windows.Forms;

namespace DalnoTra
{
	/// <summary>
	/// Shown at every start of an unregistered copy: OK runs it as an evaluation copy, Cancel ends
	/// the program.
	/// </summary>
	public class FormEvaluation : Form
	{
		public FormEvaluation(CLockCodes LockCodes, string AppDataFolder)
		{
			Text = Application.ProductName;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			MaximizeBox = MinimizeBox = false;
			ClientSize = new Size(380, 130);
			Controls.Add(new Label { Text = "This copy of " + LockCodes.Product + " is not registered.\n\nIt runs as an evaluation copy, with the limits of the evaluation.", Location = new Point(12, 12), Size = new Size(356, 70) });
			Button ok = new Button { Text = "Evaluate", DialogResult = DialogResult.OK, Location = new Point(200, 92) };
			Button cancel = new Button { Text = "Exit", DialogResult = DialogResult.Cancel, Location = new Point(290, 92) };
			Controls.Add(ok);
			Controls.Add(cancel);
			AcceptButton = ok;
			CancelButton = cancel;
		}
	}
}
