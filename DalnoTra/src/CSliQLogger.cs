global using CPelviMexLogger = DalnoTra.CSliQLogger;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using SliQUtilities;

namespace DalnoTra
{
    /// <summary>
    /// This class contains the logger for the application 
    /// </summary>
    public class CSliQLogger
    {
        // This hold the current name for the log file
        static string mFileName;

        // If this is set then a log file entry will be made.
        // This is not a constant so that it can be set after
        // the installation is set up.

        static bool mbLOG_ON;

        // This bool is set first time the log file write fails
        // so that adialog box is only displayed once.
        static bool mbLogWriteFailed;

        /// <summary>
        /// Set up the default log file name and turn logging off.
        /// </summary>
        static CSliQLogger()
        {
            // Logging stays off until SetLogOn is called, even if the trigger file exists.
            mFileName = Path.Combine(CDataAccess.DefaultStoragePath(), "sliq.log");
            mbLogWriteFailed = false;
            mbLOG_ON = false;
        }

        /// <summary>
        /// Set the name of the log file.
        /// </summary>
        public static void SetFileName(string Name)
        {
            // This does not recheck the trigger, and a null name stops a later SetLogOn from
            // turning logging on.
            mFileName = Name;
        }

        /// <summary>
        /// Create the message to go into the log file.
        /// </summary>
        private static String GenerateEntry(object Context, object Message)
        {
            string strContext, strMessage;
            // Null context or message becomes an empty field, so the tab layout is kept.
            if(Context != null)
                strContext = (string)Context;
            else
                strContext  = "";

            if(Message != null)
                strMessage = (string)Message;
            else
                strMessage  = "";
            String[] strArray = new String[6];

            // Log the current time - ok it is a bit Iffy to do as the user
            // could have set the clock wrong, but it is better to have the
            // time than not unless the user has deliberatley set it wrong !
            strArray[0] = DateTime.Now.ToLongTimeString();

            // Separate out the time from the context
            strArray[1] = "\t";

            // Log the context
            strArray[2] = strContext;

            // Separate out the context from the message
            strArray[3] = "\t";

            // Log the message
            strArray[4] = strMessage;

            // Terminate the message
            strArray[5] = "\r\n";
            // Gives one line such as "10:15:02 AM<tab>Save<tab>done" followed by CRLF.
            return String.Concat(strArray);
        }

        /// <summary>
        /// This function appends the message to the log file.
        /// </summary>
        private static void WriteEntry(Object LogMessage)
        {
            try
            {
                // Opens, appends and closes the file for every entry, and creates the file if it
                // does not exist yet.
                System.IO.File.AppendAllText(mFileName, (String)LogMessage);
            }
            catch (Exception)
            {
                // Only the first failed write shows a dialog. The flag is never reset, so all
                // later failures are dropped silently for the rest of the run.
                if (mbLogWriteFailed == false)
                {
                    mbLogWriteFailed = true;
                    MessageBox.Show("Failed to write to log file\n");
                }
            }
        }

        /// <summary>
        /// This function turns the logging on if there is a file
        /// in the app data folder.
        /// </summary>
        public static void SetLogOn()
        {
            // Inialise the log on to off - it will be turned on if there
            // is a valid logfile name and there is a valid log on trigger
            mbLOG_ON = false;

            // Any exception, such as one from resolving the storage path, leaves logging off.
            try
            {
                // If there is a valid log file
                if (mFileName != null)
                {
                    // Check for the existence of the log trigger on file
                    String LogOnFile = Path.Combine(CDataAccess.DefaultStoragePath(), "sliqlogon.txt");

                    // If the log trigger file exists then set iot on
                    if (System.IO.File.Exists(LogOnFile))
                        mbLOG_ON = true;
                }
            }

            // Ignore exceptions because this function will not throw one.
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        ///  This function writes a generic message to the log file
        /// </summary>
        public static void Log(String Context,string Message)
        {

            // If logging is on then log this option
            if (mbLOG_ON)
                WriteEntry(GenerateEntry(Context, Message));
        }

        public static void LogFileProperties(String Context,string FileName)
        {
            // If logging is off then there is nothing to do
            if (mbLOG_ON == false)
                return;

            string strMessage;

            // Default the log message
            strMessage = FileName;

            // If the file does not exist then set the message to
            // reflect this
            if (CFileUtilities.FileExists(FileName) == false)
                strMessage = strMessage + " (NE)";
            else
            {
                // Get the file atributes
                FileAttributes fa = File.GetAttributes(FileName);

                // If the file will accept an open for write then say.
                if ((fa & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    strMessage = strMessage + " (RO)";
                else
                    strMessage = strMessage + " (RW)";
            }

            WriteEntry(GenerateEntry(Context, strMessage));  
        
        }

        /// <summary>
        ///  This function logs the exception that has occured
        /// </summary>
        public static void Log(String Context, System.Exception ex)
        {
            // If logging is on then log this option
            if (mbLOG_ON)
            {
                // An exception writes two entries with the same context: source and message first,
                // then the stack trace.
                if (ex != null)
                {
                    String message = "Exception Source: " + ex.Source + " Exception Message: " + ex.Message;
                    WriteEntry(GenerateEntry(Context, message));

                    WriteEntry(GenerateEntry(Context, "Stack Trace:      " + ex.StackTrace));
                }
                else
                    WriteEntry(GenerateEntry(Context, "null exception reference"));
            }
        }
    }
}
