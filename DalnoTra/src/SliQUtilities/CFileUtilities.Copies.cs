using System.IO;
using System.Text.RegularExpressions;

namespace SliQUtilities
{
	public partial class CFileUtilities
	{
		public static bool FileExists(string FileName)
		{
			return File.Exists(FileName);
		}

		/// <summary>
		/// True when the file is there and lies directly in the folder.
		/// </summary>
		public static bool FileExistsInFolder(string Folder, string FileName)
		{
			return File.Exists(FileName) && string.Equals(Path.GetFullPath(Path.GetDirectoryName(FileName)).TrimEnd(Path.DirectorySeparatorChar), Path.GetFullPath(Folder).TrimEnd(Path.DirectorySeparatorChar), System.StringComparison.OrdinalIgnoreCase);
		}

		public static void DeleteFile(string FileName)
		{
			if (File.Exists(FileName))
				File.Delete(FileName);
		}

		/// <summary>
		/// The name of the next copy, numbered as the program numbers copies: "invoice" gives
		/// "invoice (1)", "invoice (1)" gives "invoice (2)".
		/// </summary>
		public static string NextCopiedFileIteration(string Name)
		{
			Match Number = Regex.Match(Name, @"^(.*) \((\d+)\)$");
			if (Number.Success)
				return Number.Groups[1].Value + " (" + (int.Parse(Number.Groups[2].Value) + 1) + ")";
			return Name + " (1)";
		}
	}
}
