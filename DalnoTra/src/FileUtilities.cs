using System;
using System.IO;

namespace DalnoTra
{
	public static class FileUtilities
	{
		/// <summary>False when the source cannot be read or the target exists or cannot be written.</summary>
		public static bool CopyFile(string Source, string Target)
		{
			try
			{
				File.Copy(Source, Target, false);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
