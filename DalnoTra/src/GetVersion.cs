using System;

namespace DalnoTra
{
	/// <summary>Compares the version numbers stored in files ("1.0.2").</summary>
	public static class GetVersion
	{
		/// <summary>Less than, equal to or greater than zero; a missing or unreadable version counts as 0.</summary>
		public static int CompareVersions(string First, string Second)
		{
			Version A, B;
			if (!Version.TryParse(First ?? "", out A)) A = new Version(0, 0);
			if (!Version.TryParse(Second ?? "", out B)) B = new Version(0, 0);
			return A.CompareTo(B);
		}
	}
}
