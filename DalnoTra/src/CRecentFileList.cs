using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace DalnoTra
{
	/// <summary>
	/// The most recently opened company files, newest first, kept in an XML file
	/// (&lt;RecentFiles&gt;&lt;File&gt;path&lt;/File&gt;...&lt;/RecentFiles&gt;) and written back on every change.
	/// </summary>
	public class CRecentFileList
	{
		private readonly string m_FileName;
		private readonly int m_NumFiles;
		private readonly List<string> m_Files = new List<string>();

		public CRecentFileList(string FileName, int NumFiles)
		{
			m_FileName = FileName;
			m_NumFiles = NumFiles;
			try
			{
				if (File.Exists(FileName))
				{
					XmlDocument doc = new XmlDocument();
					doc.Load(FileName);
					foreach (XmlNode node in doc.DocumentElement.SelectNodes("File"))
						if (node.InnerText.Trim() != "" && m_Files.Count < NumFiles)
							m_Files.Add(node.InnerText.Trim());
				}
			}
			catch (XmlException)
			{
				// A damaged list starts empty and is rewritten on the next change.
			}
		}

		public List<string> RecentFiles
		{
			get { return new List<string>(m_Files); }
		}

		public void AddFileName(string FileName)
		{
			Remove(FileName);
			m_Files.Insert(0, FileName);
			if (m_Files.Count > m_NumFiles)
				m_Files.RemoveRange(m_NumFiles, m_Files.Count - m_NumFiles);
			Save();
		}

		public void RemoveFileName(string FileName)
		{
			Remove(FileName);
			Save();
		}

		private void Remove(string FileName)
		{
			m_Files.RemoveAll(delegate(string f) { return string.Equals(f, FileName, StringComparison.OrdinalIgnoreCase); });
		}

		private void Save()
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("RecentFiles");
			doc.AppendChild(root);
			foreach (string f in m_Files)
				root.AppendChild(doc.CreateElement("File")).InnerText = f;
			try
			{
				doc.Save(m_FileName);
			}
			catch (IOException)
			{
			}
			catch (UnauthorizedAccessException)
			{
			}
		}
	}
}
