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
	}
}
