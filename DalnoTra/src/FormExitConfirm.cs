using System.Drawing;
using System.Windows.Forms;

namespace DalnoTra
{
	/// <summary>
	/// Asks before the program closes: Yes closes it, No keeps it open. "Do not ask again" turns
	/// the question off in the settings (ShowConfirmExit).
	/// </summary>
	public class FormExitConfirm : Form
	{
		private readonly CheckBox m_DoNotAsk;

		public FormExitConfirm()
		{
			Text = Application.ProductName;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			MaximizeBox = MinimizeBox = false;
			ClientSize = new Size(380, 110);
			Controls.Add(new Label { Text = "Do you want to exit " + Application.ProductName + "?", Location = new Point(12, 12), Size = new Size(356, 40) });
			m_DoNotAsk = new CheckBox { Text = "Do not ask again", Location = new Point(12, 56), Size = new Size(180, 20) };
			Button yes = new Button { Text = "Yes", DialogResult = DialogResult.Yes, Location = new Point(200, 80) };
			Button no = new Button { Text = "No", DialogResult = DialogResult.No, Location = new Point(290, 80) };
			Controls.Add(m_DoNotAsk);
			Controls.Add(yes);
			Controls.Add(no);
			AcceptButton = yes;
			CancelButton = no;
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			if (m_DoNotAsk.Checked)
			{
				Properties.Settings.Default.ShowConfirmExit = false;
				Properties.Settings.Default.Save();
			}
			base.OnFormClosed(e);
		}
	}
}
