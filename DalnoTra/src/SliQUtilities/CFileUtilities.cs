using System.IO;

namespace SliQUtilities
{
	public partial class CFileUtilities
	{
		/// <summary>
		/// Copies the files at the top of one folder into another (created when needed). A folder
		/// that is not there copies nothing; existing files are replaced only when Overwrite is set.
		/// </summary>
		public static void CopyFolderContents(string FromFolder, string ToFolder, bool Overwrite)
		{
			if (!Directory.Exists(FromFolder))
				return;
			Directory.CreateDirectory(ToFolder);
			foreach (string File in Directory.GetFiles(FromFolder))
			{
				string Target = Path.Combine(ToFolder, Path.GetFileName(File));
				if (Overwrite || !System.IO.File.Exists(Target))
					System.IO.File.Copy(File, Target, true);
			}
		}
	}
}

namespace PelviMexUtilities
{
	/// <summary>The same class under the other name of the namespace.</summary>
	public class CFileUtilities : SliQUtilities.CFileUtilities
	{
	}
}
