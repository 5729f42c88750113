using System;
using System.IO;
using System.Windows.Forms;

namespace DalnoTra
{
	/// <summary>
	/// Asks whether the program may close; the main form answers through its exit confirmation.
	/// </summary>
	public interface ICloseConfirmation
	{
		bool ConfirmExit(CloseReason closeReason);
	}

	/// <summary>
	/// Program-wide helpers of the start and the close: the runtime folder, the log, the marker
	/// file (kept by CDataAccess) that tells an unclean stop, and the close confirmation.
	/// </summary>
	public static class CProcedures
	{
		public const string SuccessFlagMark = "*** OK ***";

		private static string LogFile
		{
			get { return Path.Combine(GetSliQRuntimeDatabaseFolder(), "DalnoTra.log"); }
		}

		/// <summary>
		/// The per-user folder of the program's own files (recent files, log, running marker),
		/// created on first use.
		/// </summary>
		public static string GetSliQRuntimeDatabaseFolder()
		{
			Directory.CreateDirectory(CDataAccess.DefaultStoragePath());
			return CDataAccess.DefaultStoragePath();
		}

		public static string AddDirSep(string folder)
		{
			return folder.EndsWith(Path.DirectorySeparatorChar.ToString()) ? folder : folder + Path.DirectorySeparatorChar;
		}

		/// <summary>
		/// The path of a file or folder under a base folder; the parts may be written with '\'.
		/// </summary>
		public static string FindPath(string folder, string name)
		{
			return Path.Combine(folder, name.Replace('\\', Path.DirectorySeparatorChar));
		}

		public static bool CheckTemplatesCurrentLocation(string templatePath)
		{
			return Directory.Exists(templatePath);
		}

		/// <summary>
		/// Copies the e-mail templates from the program folder, where older versions kept them, to
		/// the per-user folder.
		/// </summary>
		public static void MoveTemplatesFromOldLocationToNewLocation(string templatePath)
		{
			string oldPath = FindPath(Application.StartupPath, "EmailTemplates");
			Directory.CreateDirectory(templatePath);
			foreach (string file in Directory.GetFiles(oldPath))
				File.Copy(file, Path.Combine(templatePath, Path.GetFileName(file)), true);
		}

		public static void InitializeLogFile()
		{
			File.WriteAllText(LogFile, DateTime.Now.ToString("s") + " " + Application.ProductName + " " + Application.ProductVersion + Environment.NewLine);
		}

		public static void LogComment(string function, string comment)
		{
			try
			{
				File.AppendAllText(LogFile, DateTime.Now.ToString("s") + " " + function + ": " + comment + Environment.NewLine);
			}
			catch (IOException)
			{
			}
		}

		public static void LogCommentWithSuccessFlagMark(string function, string mark)
		{
			LogComment(function, mark);
		}

		public static void LogException(string function, Exception ex)
		{
			LogComment(function, ex.Message + Environment.NewLine + ex.StackTrace);
		}

		public static void DisplayErrorMessage(string message)
		{
			LogComment("Error", message);
			MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public static bool SliQRunningFileExists() => CDataAccess.IsSliQRunningFilePresent();

		public static void CreateSliQRunningFile() => CDataAccess.CreateSliQRunningFile();

		public static void DeleteSliQRunningFile() => CDataAccess.DeleteSliQRunningFile();

		/// <summary>
		/// True when the open main window agrees to close (or none is open).
		/// </summary>
		public static bool IsCloseConfirmed(CloseReason closeReason)
		{
			foreach (Form form in Application.OpenForms)
				if (form is ICloseConfirmation)
					return ((ICloseConfirmation)form).ConfirmExit(closeReason);
			return true;
		}

		/// <summary>
		/// This build shows no splash screen, so there is none to close.
		/// </summary>
		public static void CloseSplashScreen()
		{
		}
	}
}
