using System;
using System.IO;
using System.Windows.Forms;

namespace DalnoTra
{
	/// <summary>
	/// The backup folder of the company files, and a new company file made from a backup.
	/// </summary>
	public static class BackupRestore
	{
		public static string GetMonitoringFolderBackupPath()
		{
			return Path.Combine(CDataAccess.DefaultStoragePath(), Properties.Resources.BACKUP_SUB_FOLDER);
		}

		/// <summary>
		/// Asks for a backup file and for the new company file to make from it; returns the new
		/// file, or "" when the user cancels or the backup cannot be restored.
		/// </summary>
		public static string CreateCompanyFromBackup()
		{
			OpenFileDialog Open = new OpenFileDialog { Title = Properties.Resources.CHOOSE_FILE_TO_RESTORE, Filter = Properties.Resources.RESTORE_FILTER, InitialDirectory = GetMonitoringFolderBackupPath() };
			if (Open.ShowDialog() != DialogResult.OK)
				return "";
			SaveFileDialog Save = new SaveFileDialog { Title = Properties.Resources.CHOOSE_DATABASE_FILE_TO_SAVE, Filter = Properties.Resources.DATABASE_FILTER, DefaultExt = CDataAccess.DatabaseFileExtension, InitialDirectory = CDataAccess.DefaultStoragePath() };
			if (Save.ShowDialog() != DialogResult.OK)
				return "";
			return RestoreBackup(Open.FileName, Save.FileName) ? Save.FileName : "";
		}

		/// <summary>
		/// Copies the backup to the company file and opens it as a company to check it; a copy that
		/// does not open is deleted again.
		/// </summary>
		public static bool RestoreBackup(string BackupFile, string CompanyFile)
		{
			try
			{
				File.Copy(BackupFile, CompanyFile, true);
			}
			catch (Exception)
			{
				MessageBox.Show(Properties.Resources.RESTORE_UNABLE_TO_COPY, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}
			CDataAccess.T_DB_STATUS Status;
			CDataAccess DataAccess = CDataAccess.PrepareDBAccess(Path.GetDirectoryName(CompanyFile), Path.GetFileName(CompanyFile), out Status);
			if (DataAccess == null)
			{
				File.Delete(CompanyFile);
				MessageBox.Show(Properties.Resources.BACKUP_FILE_INVALID, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}
			DataAccess.Dispose();
			return true;
		}
	}
}
