using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using System.Runtime.CompilerServices;
using SliQUtilities;
using SliQInvoicingTemplateFormControls;
using DalnoTra;
using ElneZo;
using System.Drawing.Imaging;

namespace DalnoTra
{
    public partial class CDataAccess : IDisposable
    {
        private const string DatabaseExt3 = "SliQInvoicingCompany.vdb3";

        // The extension the Open and Save As dialogs of the main window look for.
        private static string DatabaseExt = ".slinvoice";

        /// <summary>
        /// The extension of a company file, as CreateDefaultDBAccessObject names it.
        /// </summary>
        public static string DatabaseFileExtension { [MethodImpl(MethodImplOptions.NoInlining)] get { return DatabaseExtension(); } }

        /// <summary>
        /// Set when the email template editor is the running application
        /// </summary>
        public static bool TemplateEditor;

        /// <summary>
        /// Report on the currently used file extention ie: company file(.vdb2 or .vdb3
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string DatabaseExtension()
        {
            return DatabaseExt;
        }
        /// <summary>
        /// Report on the reference file path.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ReferenceDBPath()
        {
            var PathToRef = CDataAccess.DefaultStoragePath();
            // The reference path always uses the vdb3 name, whatever DatabaseExtension currently
            // reports.
            string FilePlusPath = Path.Combine(PathToRef, CDataAccess.DatabaseExt3);
            return FilePlusPath;
        }
        /// <summary>
        /// Report on the name and path to the running file
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string SliQRunningFileName()
        {
            string PathToRef = CDataAccess.DefaultStoragePath();
            return Path.Combine(PathToRef, "sliqrunning.txt");
        }
        /// <summary>
        /// Tests for the presence of the sliqrunning.txt file
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsSliQRunningFilePresent()
        {
            // Any error while checking, such as a bad path or no access, is reported as the file
            // being absent.
            bool Ret = false;
            try
            {
                Ret = System.IO.File.Exists(SliQRunningFileName());
            }
            catch (Exception)
            {
            }
            return Ret;
        }
        /// <summary>
        /// Creates a simple file called sliqrunning, just to show that the app is running
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateSliQRunningFile()
        {
            try
            {

                // Failures are ignored, so the marker may be missing afterwards. Callers should
                // not rely on IsSliQRunningFilePresent after this call. An existing file is
                // overwritten.
                System.IO.File.WriteAllText(SliQRunningFileName(), "sliqrunning");
            }
            catch(Exception)
            {
            }
        }
        /// <summary>
        /// Deletes the file sliqrunning. Placed here in case we ever need to change the rules on the file (such as only create one)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DeleteSliQRunningFile()
        {
            try
            {
                // File.Delete does not throw when the file is absent, and all other errors are
                // ignored here too.
                System.IO.File.Delete(SliQRunningFileName());
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Default storage path relates to the documents folder, we need to make a folder their for:
        /// template storage
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string DefaultStoragePath()
        {
            // The editor and the invoicing program keep separate folders, so the running marker
            // file and the reference database differ between the two applications.
            if(TemplateEditor)
                return Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "SliQEmailTemplates");
            else
            return Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "SliQTemplates");
        }
        public bool UsingADO { [MethodImpl(MethodImplOptions.NoInlining)] get { return mCon != null; } }
        public bool ConnectionIsOpen { [MethodImpl(MethodImplOptions.NoInlining)] get { return (mCon!=null) && mCon.State == System.Data.ConnectionState.Open; } }

        /// <summary>
        /// Strips a multi line string into lines of data, empty lines are removed and each line is trimmed,
        /// the lines are then joined again with carriage returns.
        /// </summary>
        /// <param name="Str"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TrimMultiLineString(ref string Str)
        {
            string[] StringArray;
            string SaveStr;

            // Only the empty string returns early, so a null Str reaches Split and throws. Input
            // with only line breaks becomes "".
            if (Str == "")
                return;

            // Splitting on both characters with RemoveEmptyEntries treats \r\n, lone \n and lone
            // \r alike and drops blank lines. Lines that hold only spaces survive the split and
            // are added as empty lines after Trim.
            StringArray = Str.Split(new Char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);

            Str = "";
            foreach (string item in StringArray)
            {
                SaveStr = item;

                // The separator goes in only after the first kept line, so there is no leading or
                // trailing \r\n. For example, " a \n\n b" becomes "a\r\nb".
                if (Str != "")
                    Str += "\r\n";

                Str += SaveStr.Trim();
            }
        }
        private string mDataPath = "";
        
        /// <summary>
        /// Property for the data path
        /// </summary>
        public string DataPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mDataPath; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mDataPath = value; }
        }
        /// <summary>
        /// Creates the filename for creating a company
        /// </summary>
        /// <param name="PathToFile">The path to the orginal data file</param>
        /// <returns>The path to the new file string</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string CreateCompanyFileName(string PathToFile)
        {
            string FileName = CreateDataFileName();

            return Path.Combine(PathToFile, FileName);
        }
        /// <summary>
        /// Creates the filename for the working file
        /// </summary>
        /// <param name="PathToFile">The path to check</param>
        /// <param name="BasicName">THe basic name to try</param>
        /// <returns>The working filename </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string UniqueFileName(string PathToFile, string BasicName)
        {
            string FileName;
            string FullPathToFile = "";
            int count = 1;

            FileName = BasicName;
            // An empty path skips the existence checks altogether and returns BasicName unchanged,
            // with no extension.
            if(PathToFile!="")
            {
                // The first try has no number suffix; only when that file exists does counting
                // start at 1. For example, with "Acme", "Acme.vdb3" taken and "Acme1.vdb3" taken,
                // the result is "Acme2".
                FullPathToFile = FileName + CDataAccess.DatabaseExtension();

                if (PathToFile != "")
                    FullPathToFile = Path.Combine(PathToFile, FullPathToFile);

                // Early execution path
                if (!File.Exists(FullPathToFile))
                    return FileName;

                FullPathToFile = Path.Combine(PathToFile, FileName + count.ToString() + CDataAccess.DatabaseExtension());

                while (File.Exists(FullPathToFile))
                {
                    count++;

                    FullPathToFile = FileName + count.ToString() + CDataAccess.DatabaseExtension();

                    if (PathToFile != "")
                        FullPathToFile = Path.Combine(PathToFile, FullPathToFile);
                }
                // The name comes back without the extension, so callers append DatabaseExtension
                // themselves. The check and the later file creation are separate steps, so the
                // name is not reserved.
                FileName = Path.GetFileNameWithoutExtension(FullPathToFile);
            }
            return FileName;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetFileNameForCompany(string PathToFile, string CompanyName)
        {
            string StrippedName;

            // An empty company name gives a file name that is only the extension. A name that
            // IsValidFilename rejects is replaced by CreateDataFileName rather than cleaned up.
            if (CompanyName != "")
            {
                if (!IsValidFilename(CompanyName))
                    StrippedName = CreateDataFileName();
                else
                    StrippedName = CompanyName;
            }
            else
            {
                StrippedName = "";
            }

            StrippedName = StrippedName + DatabaseExtension();

            return Path.Combine(PathToFile, StrippedName); 

        }

        private CCustomerDataList mCustomers;
        private CCustomerMessageList mCustomerMessages;
        private CInvoiceDataList mInvoiceData;       // All forms and types
        private CInvoiceDataList mInvoiceDataFile;
        private ProductDataList mProducts;
        private CControlData CurrentControlData;
        private CVATRates mVATItems;
        private CPaymentTerms mPaymentTerms;       // read and written through the PaymentTerms property
        private CCompanyData mCompany;
        private CSliQInvoicingOptions mCompanyOptions;
        CAppConfiguration mAppConfig;
        private string mTaxName;              // the sales tax name, see TaxName
        private CTemplateSelection mTemplateSelection;  // saved into the XML file by SaveTo when set

        public bool ReadOnly => mbReadOnly;
        /// <summary>Set when the filters change so lists are read afresh.</summary>
        public bool DataChanged { get; set; }
        /// <summary>The company file is open for writing here (not read-only).</summary>
        public bool DesktopMode => !ReadOnly;
        public bool ReadOnlyWarning() { if (ReadOnly) MessageBox.Show(Properties.Resources.SYNCH_CHECK_FILE_ISNT_READ_ONLY); return !ReadOnly; }
        public string FileName => DataPath;
        /// <summary>
        /// This is the default symbol until another value is set.
        /// </summary>
        private string mCurrentCurrencySymbol = "£";
        private string mCurrentCultureRegion = "";
        private bool mbReadOnly;
        private bool mbCachedValuesValid;
        private bool mbCachedSettingsValid;

        /// <summary>
        /// The list of titles
        /// </summary>
        public CListValues TitleValuesList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A new list object is built on every get, so changes made to one instance are not
                // seen through the next read of this property.
                CListValues TitleList = new CListValues(this, "ListValues", "Titles");
                return TitleList;
            }
        }

        /// <summary>
        /// Routine to check the logo image file exists and load it.
        /// </summary>
        /// <param name="FileName">The path to the image file to check</param>
        /// <returns>The bitmap or null</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Bitmap ValidImageLogoExists(string FileName)
        {
            Bitmap Image = null;
            // A missing file and an unreadable image both give null. The returned Bitmap keeps the
            // file locked until the caller disposes it.
            if (File.Exists(FileName))
            {
                try
                {
                    Bitmap LogoImage = new Bitmap(FileName);
                    Image = LogoImage;
                }
                catch (Exception)
                {
                    return null;
                }
            }
            return Image;
        }
        /// <summary>
        /// The time that the database(file) was created, need this to fix a defect with invoice numbers
        /// </summary>
        public DateTime DateOfCreationOfFile
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                try
                {
                    // GetCreationTime does not throw for a missing file. It returns a fixed
                    // default time, so only access errors fall through to DateTime.Now.
                    return System.IO.File.GetCreationTime(DataPath);
                }
                catch (Exception )
                {
                    // This access can fail, for example network version, has no access for a user type
                    return DateTime.Now;
                }
            }
        }
        /// <summary>
        /// Passed in the xml route, typically supports compatibility with the legacy xml format file format.
        /// </summary>
        /// <param name="RootElement">The xml root element</param>
        /// <param name="Path">The path to use</param>
        /// <param name="ReadOnly">If the object should be opened readonly</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private CDataAccess(CSimpleXmlElement RootElement,string Path, bool ReadOnly)
        {
            InitializeThis();

            mbReadOnly = ReadOnly;
            DataPath = Path;

            // Grab the root element   
            mRootElement = RootElement;
        }

        // ADO detection
        public CSliQConnection Connection { [MethodImpl(MethodImplOptions.NoInlining)] get { return mCon; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LockDB()
        {
            if (null == mCon)
                return;

            // Opening is skipped when the state is anything other than Closed-to-Open, so calling
            // LockDB twice never opens the connection twice. A null connection, as in the
            // xml-based constructor, is a no-op.
            if (mCon.State != System.Data.ConnectionState.Open)
            {
                mCon.Open();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DisposeOfConnection()
        {
            if (null == mCon)
                return;

            // ReloadDB runs only while the connection is still open, so the caches are emptied
            // before Close. A connection that is already closed is disposed without clearing the
            // caches.
            if (mCon.State == System.Data.ConnectionState.Open)
            {
                ReloadDB();
                mCon.Close();
            }
            mCon.Dispose();
            // mCon was set by the constructor and only cleared here, so after Dispose it is always
            // non-null at this point and is always set to null. Later UsingADO then reports false
            // and LockDB and UnLockDB return at once.
            if (null != mCon)
                mCon = null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UnLockDB()
        {
            if (null == mCon)
                return;

            // Unlocking empties every cache before closing, so data read under the lock is not
            // reused after another user may have changed the file. If the connection is already
            // closed, the caches are kept.
            if (mCon.State == System.Data.ConnectionState.Open)
            {
                ReloadDB();
                mCon.Close();
            }
        }
        /// <summary>
        /// Creates an ADO object, much of it is not used now, since ADO is the only model for user data
        /// </summary>
        /// <param name="ThePath">The path to the database file</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private CDataAccess(string ThePath)
        {
            InitializeThis();

            DataPath = ThePath;
            // The getters that read the XML root of an old file find an empty one here.
            mRootElement = new CSimpleXmlElement("SliQ");

            // The connection is created and then opened right away through LockDB, so a newly
            // built ADO object starts out holding the database open.
            mCon = new CSliQConnection(DataPath);
            // Open the connection
            LockDB();

        }
        CSliQConnection mCon;
        public CTemplateManager TemplateManager
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mTemplateManager = value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mTemplateManager; }
        }
        CTemplateManager mTemplateManager;
        /// <summary>
        /// This reload routine is soley used to discard ADO object caching, and renew the user data from the database
        /// </summary>
        /// <param name="RootElement">The new root element</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reload(CSimpleXmlElement RootElement)
        {
            // Hack ditch the number cache
            mbCachedValuesValid = false;
            // Both cache flags are cleared along with the object caches, so the next access reads
            // from the data source again. Unlike ReloadDB, the lists are dropped without calling
            // Clear.
            mbCachedSettingsValid = false;

            // dump the caches and fetch new values
            mVATItems = null;
            mCustomers = null;
            mCustomerMessages = null;
            PaymentTerms = null;
            mInvoiceData = null;
            mInvoiceDataFile = null;
            mProducts = null;
            mCompany=null;
            mCompanyOptions = null;

            // dump the caches and fetch new values by getting new data from the file.
            this.mRootElement = RootElement;
        }
        /// <summary>
        /// Essential this dumps the cache of the database
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReloadDB()
        {
            // dump the caches and fetch new values by getting new data from the file.
            if (mCustomers != null)
            {
                // The list is emptied before the reference is dropped, so any other holder of the
                // same list sees it empty rather than stale.
                mCustomers.Dispose();
                mCustomers = null;
            }
            if (mCustomerMessages != null)
            {
                mCustomerMessages.Dispose();
                mCustomerMessages = null;
            }
            if (mInvoiceData != null)
            {
                mInvoiceData.Dispose();
                mInvoiceData = null;
            }
            if (mInvoiceDataFile != null)
            {
                mInvoiceDataFile.Dispose();
                mInvoiceDataFile = null;
            }
            if (mProducts != null)
            {
                mProducts.Dispose();
                mProducts = null;
            }
            if (mVATItems != null)
            {
                mVATItems.Clear();
                mVATItems = null;
            }
            if (PaymentTerms != null)
            {
                PaymentTerms.Clear();
                PaymentTerms = null;
            }
            // Company and options are dropped without Clear, since they are not lists. Clearing
            // both flags makes cached numbers and settings get read again too.
            mCompany = null;
            mCompanyOptions = null;
            mbCachedSettingsValid = false;
            mbCachedValuesValid = false;
        }
        public CSimpleXmlElement RootElement { [MethodImpl(MethodImplOptions.NoInlining)] get { return mRootElement; } }

        CSimpleXmlElement mRootElement;
    }
}
