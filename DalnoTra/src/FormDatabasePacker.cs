using System;
using System.Drawing;
using System.Windows.Forms;
using VistaDB.DDA;

namespace DalnoTra
{
	/// <summary>
	/// Packs a closed company file while it shows: OK when packed, Cancel when the pack failed.
	/// </summary>
	public class FormDatabasePacker : Form
	{
		private readonly string m_FileName;
		private readonly string m_Password;

		public FormDatabasePacker(string FileName, string Password, string Message)
		{
			m_FileName = FileName;
			m_Password = Password;
			Text = Application.ProductName;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			ControlBox = false;
			ClientSize = new Size(380, 80);
			Controls.Add(new Label { Text = (Message != "") ? Message : Properties.Resources.PACKING_DATABASE_FILE, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			Refresh();
			IVistaDBDDA DDA = VistaDBEngine.Connections.OpenDDA();
			try
			{
				DDA.PackDatabase(m_FileName, m_Password);
				DialogResult = DialogResult.OK;
			}
			catch (Exception)
			{
				MessageBox.Show(this, Properties.Resources.ERROR_DURING_PACK_PROCESS, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				DialogResult = DialogResult.Cancel;
			}
			finally
			{
				DDA.Dispose();
			}
		}
	}
}
