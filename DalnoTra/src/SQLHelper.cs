using System.IO;
using VistaDB.Provider;

namespace DalnoTra
{
	/// <summary>Checks that the database engine the company files need is there and loads.</summary>
	public static class SQLHelper
	{
		public static bool DoVistaDBFilesExist(string ThePath)
		{
			return File.Exists(typeof(VistaDBConnection).Assembly.Location);
		}

		/// <summary>Throws when the engine cannot be loaded.</summary>
		public static void CheckVistaDBLoads(string ThePath)
		{
			new VistaDBConnection("Data Source=:memory:").Dispose();
		}
	}
}
