using System;
using System.Collections.Generic;
using System.IO;

namespace TalsaRia
{
    public class CFileInfo
    {
        private string m_PathName = "";
        private DateTime m_CreationDate;

        public string PathName
        {
            get { return m_PathName; }
            set { m_PathName = value; }
        }

        public DateTime CreationDate
        {
            get { return m_CreationDate; }
            set { m_CreationDate = value; }
        }
    }

    public class CFilesInCreationDateOrder
    {
        /// <summary>
        /// The files directly in Folder that match Pattern, oldest first. Files created in the
        /// same second keep their listing order, each keyed one second after the one before.
        /// Returns null when the folder cannot be listed.
        /// </summary>
        public static SortedList<DateTime, CFileInfo> GetFilesInDirectory(string Folder, string Pattern)
        {
            SortedList<DateTime, CFileInfo> Files = new SortedList<DateTime, CFileInfo>();
            try
            {
                foreach (string PathName in Directory.GetFiles(Folder, Pattern, SearchOption.TopDirectoryOnly))
                {
                    CFileInfo Info = new CFileInfo();
                    Info.PathName = PathName;
                    Info.CreationDate = File.GetCreationTime(PathName);
                    while (Files.ContainsKey(Info.CreationDate))
                    {
                        Info.CreationDate = Info.CreationDate.AddSeconds(1);
                    }
                    Files.Add(Info.CreationDate, Info);
                }
            }
            catch (Exception)
            {
                return null;
            }
            return Files;
        }
    }
}
