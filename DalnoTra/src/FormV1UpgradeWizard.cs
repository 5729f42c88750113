using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalnoTra
{
	/// <summary>
	/// Shown by CV1Upgrader.UpgradeFromV1 while the version 1 company files are copied into new
	/// company files (CV1Upgrader.DoUpgrade); it closes itself when the copy is done.
	/// </summary>
	public class FormV1UpgradeWizard : Form
	{
		private readonly CV1Upgrader m_Upgrader;

		public FormV1UpgradeWizard(CV1Upgrader Upgrader)
		{
			m_Upgrader = Upgrader;
			Text = Application.ProductName;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(380, 80);
			Controls.Add(new Label { Text = "Upgrading the company files of SliQ Invoicing version 1...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			Refresh();
			if (m_Upgrader.DoUpgrade().Count == 0)
				MessageBox.Show(this, Properties.Resources.NO_COMPANY_FILES_WERE_UPGRADED, Text);
			DialogResult = DialogResult.OK;
		}
	}
}
