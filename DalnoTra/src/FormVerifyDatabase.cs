using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalnoTra
{
	/// <summary>
	/// Verifies and repairs a company file (CSliQDatabaseVerify) while it shows, and closes itself
	/// when done.
	/// </summary>
	public class FormVerifyDatabase : Form
	{
		private readonly string m_FileName;
		private readonly string m_Password;

		public FormVerifyDatabase(string FileName, string Password)
		{
			m_FileName = FileName;
			m_Password = Password;
			Text = Application.ProductName;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			ControlBox = false;
			ClientSize = new Size(380, 80);
			Controls.Add(new Label { Text = Properties.Resources.VERIFYING_AND_PACKING_DATABASE_FILE + "\n" + FileName, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			Refresh();
			CSliQDatabaseVerify.VerifyDatabase(m_FileName, m_Password);
			DialogResult = DialogResult.OK;
		}
	}
}
