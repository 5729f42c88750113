using VistaDB.DDA;
using VistaDB.Provider;
using System.Windows.Forms;
using System.Runtime.CompilerServices;


namespace DalnoTra
{
	/// <summary>
	/// Takes the database file name; the method body is empty, so calling it currently has no
	/// effect.
	/// </summary>
	public class CSliQDatabaseVerify
	{
    [MethodImpl(MethodImplOptions.NoInlining)]
		
		public static void OfferToVerifyDatabaseDueToIncorrectShutDown(string DatabaseFileName )
		{
		}

		/// <summary>
		/// Checks the company file and repairs what the check finds. A file that cannot be read as
		/// a database is left as it is, for the open that follows to report.
		/// </summary>
		public static void VerifyDatabase(string DatabaseFileName, string Password)
		{
			IVistaDBDDA DDA = VistaDBEngine.Connections.OpenDDA();
			try
			{
				DDA.RepairDatabase(DatabaseFileName, Password);
			}
			catch (System.Exception)
			{
			}
			finally
			{
				DDA.Dispose();
			}
		}
	}
}
