using System;
using System.IO;
using System.Windows.Forms;

namespace DalnoTra
{
	/// <summary>
	/// Small helpers of the data layer: tracing to the log, error messages and file paths.
	/// </summary>
	public static class Utilities
	{
		public static void TraceEvent(string Source, string Text)
		{
			CPelviMexLogger.Log(Source, Text);
		}

		public static void ShowErrorMessage(string Source, Exception Error)
		{
			CPelviMexLogger.Log(Source, Error);
			MessageBox.Show(Error.Message, Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public static string FormatText(string Label, string Value)
		{
			return Label + " " + Value;
		}

		public static string GetFullPath(string Folder, string FileName)
		{
			return Path.Combine(Folder, FileName);
		}

		/// <summary>The separator the callers pass is the Windows one; the path is joined for this system.</summary>
		public static string GetFullPath(string Folder, string Separator, string FileName)
		{
			return GetFullPath(Folder, FileName);
		}

		/// <summary>Names the stored logo.</summary>
		public static void SetProperty(LogosData Data, string Name)
		{
			Data.LogoName = Name;
		}
	}
}
