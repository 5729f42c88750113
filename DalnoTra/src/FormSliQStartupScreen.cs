using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DalnoTra
{
	/// <summary>
	/// Shown when no company is open: open a recent company file, create a new company, browse for
	/// a company file, restore one from a backup, or close the program.
	/// </summary>
	public class FormSliQStartupScreen : Form
	{
		public enum T_ACTION
		{
			CloseSliQ,
			OpenRecentFile,
			NewCompany,
			BrowseForFile,
			CreateCompanyFromBackup
		}

		private readonly ListBox m_RecentFiles = new ListBox();

		public T_ACTION Action { get; private set; }

		public string RecentFile { get; private set; }

		public FormSliQStartupScreen(CRecentFileList RecentFileList)
		{
			Text = Application.ProductName;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			MaximizeBox = MinimizeBox = false;
			ClientSize = new Size(460, 250);
			Action = T_ACTION.CloseSliQ;
			RecentFile = "";

			Controls.Add(new Label { Text = "Recent companies", Location = new Point(12, 12), AutoSize = true });
			m_RecentFiles.Location = new Point(12, 32);
			m_RecentFiles.Size = new Size(290, 206);
			foreach (string file in RecentFileList.RecentFiles)
				m_RecentFiles.Items.Add(file);
			m_RecentFiles.DoubleClick += delegate { OpenRecent(); };
			Controls.Add(m_RecentFiles);

			AddButton("Open", 32, delegate { OpenRecent(); });
			AddButton("New Company ...", 66, delegate { Finish(T_ACTION.NewCompany); });
			AddButton("Browse ...", 100, delegate { Finish(T_ACTION.BrowseForFile); });
			AddButton("Restore Backup ...", 134, delegate { Finish(T_ACTION.CreateCompanyFromBackup); });
			AddButton("Close", 204, delegate { Finish(T_ACTION.CloseSliQ); });
		}

		private void AddButton(string text, int top, EventHandler click)
		{
			Button button = new Button { Text = text, Location = new Point(314, top), Size = new Size(134, 26) };
			button.Click += click;
			Controls.Add(button);
		}

		private void OpenRecent()
		{
			if (m_RecentFiles.SelectedItem == null)
				return;
			RecentFile = (string)m_RecentFiles.SelectedItem;
			Finish(T_ACTION.OpenRecentFile);
		}

		private void Finish(T_ACTION action)
		{
			Action = action;
			DialogResult = DialogResult.OK;
		}
	}
}
