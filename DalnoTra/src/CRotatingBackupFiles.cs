using System;
using System.Collections.Generic;
using System.IO;

namespace DalnoTra
{
	/// <summary>
	/// Names the backup files of a company file in a backup folder ("company time.slbackup") and
	/// keeps at most a given number of them there, deleting the oldest.
	/// </summary>
	public class CRotatingBackupFiles
	{
		private readonly int m_NumFiles;
		private readonly string m_Folder;
		private readonly string m_TimeStamp;

		/// <summary>
		/// The backups go to Folder, under BackupFolder; both are made when CreateFolders is set.
		/// FileExists tells whether a backup of this time is there already.
		/// </summary>
		public CRotatingBackupFiles(CDataAccess DataAccess, int NumFiles, string BackupFolder, string Folder, bool CreateFolders, string TimeStamp, out bool FileExists)
		{
			m_NumFiles = NumFiles;
			m_Folder = Folder;
			m_TimeStamp = TimeStamp.Replace('/', '-').Replace('\\', '-').Replace(':', '-');
			try
			{
				if (CreateFolders)
				{
					Directory.CreateDirectory(BackupFolder);
					Directory.CreateDirectory(Folder);
				}
			}
			catch (Exception)
			{
			}
			FileExists = Directory.Exists(m_Folder) && File.Exists(BackupFileName(DataAccess));
		}

		private string BackupFileName(CDataAccess DataAccess)
		{
			return Path.Combine(m_Folder, Path.GetFileNameWithoutExtension(DataAccess.FileName) + " " + m_TimeStamp + "." + Properties.Resources.BACKUP_EXTENSION);
		}

		/// <summary>
		/// The file to back the company file up to, after the oldest backups of the company are
		/// deleted to leave room for it; "" when the backup folder is not there.
		/// </summary>
		public string GetBackupFileName(CDataAccess DataAccess)
		{
			if (!Directory.Exists(m_Folder))
				return "";
			string FileName = BackupFileName(DataAccess);
			List<FileInfo> Backups = new List<FileInfo>(new DirectoryInfo(m_Folder).GetFiles(Path.GetFileNameWithoutExtension(DataAccess.FileName) + " *." + Properties.Resources.BACKUP_EXTENSION));
			Backups.RemoveAll(delegate(FileInfo Backup) { return string.Equals(Backup.FullName, FileName, StringComparison.OrdinalIgnoreCase); });
			Backups.Sort(delegate(FileInfo First, FileInfo Second) { return First.LastWriteTime.CompareTo(Second.LastWriteTime); });
			for (int i = 0; i <= Backups.Count - m_NumFiles; i++)
				Backups[i].Delete();
			return FileName;
		}
	}
}
