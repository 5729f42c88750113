using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using C1.Win.C1Ribbon;
using DalnoTra;
using Mono.Data.Sqlite;
using VistaDB.DDA;
using Xunit;

namespace DalnoTra.Tests
{
	public class CompanyFileTests
	{
		static string NewFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), "dalnotra-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			return folder;
		}

		static CDataAccess Open(string file)
		{
			CDataAccess.T_DB_STATUS status;
			CDataAccess company = CDataAccess.PrepareDBAccess(Path.GetDirectoryName(file), Path.GetFileName(file), out status);
			Assert.Equal(CDataAccess.T_DB_STATUS.UP_TO_DATE_DB_EXISTS, status);
			return company;
		}

		[Fact]
		public void TheWizardMakesACompanyFileNamedAfterTheCompanyHoldingTheDetailsEntered()
		{
			string folder = NewFolder();
			FormCompanyWizard wizard = new FormCompanyWizard(folder, folder);
			wizard.Shown += delegate
			{
				wizard.Controls.Find("textBoxCompanyName", true)[0].Text = "Acme Ltd";
				wizard.Controls.Find("textBoxWebsite", true)[0].Text = "acme.example";
				wizard.AcceptButton.PerformClick();
				wizard.AcceptButton.PerformClick();
			};
			Assert.Equal(DialogResult.OK, wizard.ShowDialog());
			// The main window saves the wizard's company details (DalnoTraForm.CompanyFilesAndDocumentForms ShowNewCompanyWizard).
			CDataAccess company = wizard.DataAccess;
			company.Save(company.CompanyData);
			company.Dispose();

			company = Open(Path.Combine(folder, "Acme Ltd" + CDataAccess.DatabaseFileExtension));
			Assert.Equal("Acme Ltd", company.CompanyData.Name);
			Assert.Equal("acme.example", company.CompanyData.Website);
			company.Dispose();
		}

		[Fact]
		public void AnOpenedFileIsVerifiedAndPackedAndStillHoldsItsCompany()
		{
			CDataAccess company = CDataAccess.CreateDefaultDBAccessObject(NewFolder(), "Packed");
			string file = company.FileName;
			company.Dispose();
			using (SqliteConnection connection = new SqliteConnection("Data Source=" + file))
			{
				connection.Open();
				new SqliteCommand("CREATE TABLE Scrap (Text TEXT); INSERT INTO Scrap VALUES (zeroblob(100000)); DROP TABLE Scrap", connection).ExecuteNonQuery();
			}

			Assert.Equal(DialogResult.OK, new FormVerifyDatabase(file, CDataAccess.DBPassword).ShowDialog());
			Assert.Equal(DialogResult.OK, new FormDatabasePacker(file, CDataAccess.DBPassword, "").ShowDialog());
			using (IVistaDBDatabase database = VistaDBEngine.Connections.OpenDDA().OpenDatabase(file, VistaDB.VistaDBDatabaseOpenMode.ExclusiveReadWrite, null))
				Assert.Equal(0, database.FreeBlocks);
			Open(file).Dispose();
		}

		[Fact]
		public void BackupsRotateAndABackupRestoresToANewCompanyFile()
		{
			string folder = NewFolder(), backups = Path.Combine(folder, "Backups", "temp");
			CDataAccess company = CDataAccess.CreateDefaultDBAccessObject(folder, "Backed Up");
			company.CompanyData.Name = "Backed Up Ltd";
			company.Save(company.CompanyData);
			string backup = "";
			bool exists;
			for (int i = 0; i < 3; i++)
			{
				CRotatingBackupFiles rotation = new CRotatingBackupFiles(company, 2, Path.GetDirectoryName(backups), backups, true, "13/12/2026 10:0" + i, out exists);
				backup = rotation.GetBackupFileName(company);
				File.Copy(company.FileName, backup);
				File.SetLastWriteTime(backup, DateTime.Now.AddMinutes(i));
			}
			string[] kept = Array.ConvertAll(Directory.GetFiles(backups), Path.GetFileName);
			Array.Sort(kept);
			Assert.Equal(new[] { "Backed Up 13-12-2026 10-01.slbackup", "Backed Up 13-12-2026 10-02.slbackup" }, kept);
			company.Dispose();

			string restored = Path.Combine(folder, "Restored" + CDataAccess.DatabaseFileExtension);
			Assert.True(BackupRestore.RestoreBackup(backup, restored));
			company = Open(restored);
			Assert.Equal("Backed Up Ltd", company.CompanyData.Name);
			company.Dispose();
		}

		// Runs one of the main window's own steps (a private static method) as its command does.
		static object FormStep(string name, params object[] args) => typeof(DalnoTraForm).GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, args);

		static CDataAccess Company(string file, string name)
		{
			CDataAccess company = CDataAccess.CreateDefaultDBAccessObject(NewFolder(), file);
			company.CompanyData.Name = name;
			company.Save(company.CompanyData);
			return company;
		}

		// Closes the company file and reads the company name it holds when opened again.
		static string StoredName(CDataAccess company)
		{
			company.Dispose();
			using (CDataAccess reopened = Open(company.FileName))
				return reopened.CompanyData.Name;
		}

		[Fact]
		public void TheBackupCommandLeavesTheOpenCompanyWorking()
		{
			CDataAccess company = Company("Open Company", "Before Backup");
			// What the main window's Backup button runs on the open company.
			FormStep("BackupMonitorFolder", company);
			Assert.Single(Directory.GetFiles(Path.Combine(BackupRestore.GetMonitoringFolderBackupPath(), "temp"), "Open Company *.slbackup"));
			company.CompanyData.Name = "After Backup";
			company.Save(company.CompanyData);
			Assert.Equal("After Backup", StoredName(company));
		}

		[Fact]
		public void SaveAsOntoTheOpenFileIsRefusedAndTheFileKeepsItsCompany()
		{
			CDataAccess company = Company("Save As", "Kept");
			// What Save As runs when the open file is chosen as the target: unlock, then copy.
			company.UnLockDB();
			Assert.False((bool)FormStep("TryCopyFile", company.FileName, company.FileName));
			Assert.Equal("Kept", StoredName(company));
		}

		[Fact]
		public void RecentFilesKeepTheNewestFirstDropRemovedOnesAndTheLastOpensAtTheNextStart()
		{
			string list = Path.Combine(NewFolder(), "recentfiles.xml");
			RibbonApplicationMenu menu = new RibbonApplicationMenu();
			CMRUManager mru = new CMRUManager(menu, list, 2);
			mru.AddFileNames(menu, new List<string> { "a", "b", "c" });
			mru.AddFileName(menu, "b");
			Assert.Equal(new[] { "b", "c" }, mru.RecentFileList.RecentFiles);
			Assert.Equal(4, menu.RightPaneItems.Count);
			mru.RemoveFileName(menu, "b");
			Assert.Equal("c", new CMRUManager(new RibbonApplicationMenu(), list, 2).LastFileToOpen);
		}
	}
}
