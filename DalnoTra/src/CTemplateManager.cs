using System;
using System.Collections.Generic;
using System.IO;
using TalsaRia;

namespace DalnoTra
{
	/// <summary>
	/// The document templates of the program: the standard ones shipped in the program folder and
	/// the user's custom copies, listed by CTemplateFiles.
	/// </summary>
	public class CTemplateManager
	{
		private readonly string m_TemplatePath;
		private readonly string m_CustomPath;
		private readonly string m_AppDataFolder;

		public CTemplateManager(string TemplatePath, string CustomPath, object Owner, string AppDataFolder)
		{
			m_TemplatePath = TemplatePath;
			m_CustomPath = CustomPath;
			m_AppDataFolder = AppDataFolder;
			TemplateFiles = new CTemplateFiles(TemplatePath, CustomPath);
		}

		public CTemplateFiles TemplateFiles { get; private set; }

		public int SelectedColorScheme { get; set; }

		/// <summary>
		/// True when there is at least one template of each of the five document types.
		/// </summary>
		public bool AreNecessaryFilesPresent
		{
			get { return TemplateFiles.EnoughTemplatesToExecute; }
		}

		public void ReloadTemplateFiles()
		{
			TemplateFiles.ReloadTemplateFiles(m_TemplatePath, m_CustomPath);
		}

		public void CategorisedFiles(out List<string> InvoiceTemplates, out List<string> CreditNoteTemplates, out List<string> DeliveryNoteTemplates, out List<string> QuoteTemplates, out List<string> StatementTemplates)
		{
			TemplateFiles.CategorisedFiles(out InvoiceTemplates, out CreditNoteTemplates, out DeliveryNoteTemplates, out QuoteTemplates, out StatementTemplates);
		}

		/// <summary>
		/// A template named without its folder lives in the custom folder when a copy is there,
		/// otherwise in the standard folder.
		/// </summary>
		public string FullPathOfTemplate(string FileName)
		{
			string custom = InFolder(m_CustomPath, FileName);
			return File.Exists(custom) ? custom : InFolder(m_TemplatePath, FileName);
		}

		// The program keeps template names lowercased, as Windows compares file names: the file
		// is found whatever the case of its name.
		private static string InFolder(string Folder, string FileName)
		{
			string Name = Path.GetFileName(FileName);
			string Found = Directory.Exists(Folder) ? Array.Find(Directory.GetFiles(Folder), f => string.Equals(Path.GetFileName(f), Name, StringComparison.OrdinalIgnoreCase)) : null;
			return Found ?? Path.Combine(Folder, Name);
		}

		/// <summary>
		/// A standard template is copied into the custom folder under a free name before it is
		/// edited; FileName then names the copy. False when the copy cannot be made.
		/// </summary>
		public bool EnsureTemplateIsCustom(ref string FileName, out bool CreatedNew)
		{
			CreatedNew = false;
			string source = FullPathOfTemplate(FileName);
			if (source == InFolder(m_CustomPath, FileName))
				return true;
			try
			{
				Directory.CreateDirectory(m_CustomPath);
				string target = Path.Combine(m_CustomPath, Path.GetFileName(source));
				for (int i = 1; File.Exists(target); i++)
					target = Path.Combine(m_CustomPath, CTemplateFiles.FormName(source) + " " + i + Path.GetExtension(source));
				File.Copy(source, target);
				FileName = target.ToLower();
				CreatedNew = true;
				return true;
			}
			catch (IOException)
			{
				return false;
			}
		}

		/// <summary>
		/// The data access of the open company uses this manager for its documents.
		/// </summary>
		public void SetCompany(CDataAccess Company)
		{
			if (Company != null)
				Company.TemplateManager = this;
		}

		/// <summary>
		/// Deletes the picture files left in the program's data folder by an upgrade.
		/// </summary>
		public void RemovePictureFilesForShutDown()
		{
			foreach (string pattern in new string[] { "*.bmp", "*.jpg", "*.png", "*.gif" })
				foreach (string file in Directory.GetFiles(m_AppDataFolder, pattern))
					File.Delete(file);
		}
	}
}
