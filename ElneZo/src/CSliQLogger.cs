global using CPelviMexLogger = ElneZo.CSliQLogger;
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ElneZo
{
	/// <summary>
	/// Static logging class
	/// Logging is on by default
	/// </summary>
	public class CSliQLogger
	{
		// fields

		// full path name of log file
		static private string LOGFILE;
		// true once we have shown the message box informing user of output failures
		static private bool g_bShowedErrorBox;
		// true if logging is on
		static private bool g_bLogOn;

        // statics
        [MethodImpl(MethodImplOptions.NoInlining)]
        static CSliQLogger()
        {
            // The default target is the root of drive C; writes there can fail without elevated
            // rights, which only triggers the one-time warning.
            LOGFILE = (string)CombinePath("c:\\", "sliqconnect.log");
            g_bShowedErrorBox = false;
            g_bLogOn = true;
        }


        /// <summary>
        /// CSliQLogger constructor
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CSliQLogger()
        {
        }


        #region helper functions

        /// <summary>
        /// We need to set the log file's full pathname
        /// </summary>
        /// <param name="Name"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void SetFileName(string Name)
        {
            // There is no check here; a null or invalid path makes every later write throw and
            // fall into the silent failure path after the first dialog.
            LOGFILE = Name;
        }

        /// <summary>
        /// Main logging routine
        /// </summary>
        /// <param name="oContext"></param>
        /// <param name="oMessage"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private string FormatLogLine(object oContext, object oMessage)
        {
            string sContext;
            string sMessage;
            string[] asParts;

            // Here are the fields for our one logging line we will send to the file
            if (oContext == null)
                sContext = String.Empty;
            else sContext = (string)oContext;

            // The casts below throw InvalidCastException if a non-string is passed; null turns
            // into an empty field so the tab layout stays intact.
            if (oMessage == null)
                sMessage = String.Empty;
            else sMessage = (string)oMessage;

            // The line is time, tab, context, tab, message, CRLF, for example "3:04:05
            // PM\tLoad\tDone\r\n". The time has no date, so entries from different days cannot be
            // told apart.
            asParts = new string[6];
            asParts[0] = GetCurrentTime().ToLongTimeString();   // local time in long format

            asParts[1] = "\t";

            asParts[2] = sContext;
            asParts[3] = "\t";

            asParts[4] = sMessage;

            asParts[5] = "\r\n";

            return (string)ConcatLines(asParts);   // build our log message
        }

        /// <summary>
        /// Write the given full-line message to the log file
        /// </summary>
        /// <param name="sMsg"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private void WriteLogLine(object sMsg)
        {
            try
            {
                // File.AppendAllText creates the file if it is absent and opens and closes it on
                // every call, so each entry hits the disk separately.
                AppendToFile(LOGFILE, sMsg);   // write to our file
            }
            catch (Exception)   // alert the user that writing failed once
            {
                if (g_bShowedErrorBox == false)
                {
                    // The flag is set before the dialog is shown, so every later write failure is
                    // swallowed silently, including failures that happen while the box is still
                    // open.
                    g_bShowedErrorBox = true;
                    ShowErrorMessage("Failed to write to log file\n");
                }
            }
        }


        #endregion helper functions


        #region public functions

        /// <summary>
        /// Once this is set, we never go back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void SetLogOn()
        {
            g_bLogOn = true;
        }

        /// <summary>
        /// Log a message.
        /// </summary>
        /// <param name="Context"></param>
        /// <param name="Message"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void Log(string Context, string Message)
        {
            // Logging is on from the static constructor and nothing shown ever clears g_bLogOn, so
            // this check only matters if another path turns it off.
            if (g_bLogOn)   // if logging is on
            {
                object sLine = FormatEntry(Context, Message);
                WriteEntry(sLine);    // write the line
            }
        }

        /// <summary>
        /// Log exception
        /// </summary>
        /// <param name="Context"></param>
        /// <param name="ex"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void Log(string Context, Exception ex)
        {
            if (g_bLogOn)   // if logging is on
            {
                if (ex == null)   // if null
                {
                    // A null exception still produces one line so the caller's context is recorded
                    // instead of being dropped.
                    WriteEntry(FormatEntry(Context, "null exception reference"));
                    return;
                }

                // Write source, message and stack trace
                WriteEntry(FormatEntry(Context, JoinFourParts("Exception Source: ", GetExceptionSource(ex), " Exception Message: ", GetExceptionMessage(ex))));

                // The stack trace goes on a second line with its own timestamp and context, so one
                // exception always adds two lines.
                WriteEntry(FormatEntry(Context, JoinTwoParts("Stack Trace:      ", GetExceptionStackTrace(ex))));
            }
        }

        #endregion public functions

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetCurrentTime()
        {
            // This is local time, not UTC.
            return System.DateTime.Now;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatLines(object o)
        {
            return string.Concat((string[])o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AppendToFile(object o, object p)
        {
            File.AppendAllText((string)o, (string)p);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowErrorMessage(object p)
        {
            return MessageBox.Show((string)p);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatEntry(object p, object q)
        {
            return FormatLogLine(p, q);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteEntry(object p)
        {
            WriteLogLine(p);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionSource(object p)
        {
            return ((System.Exception)p).Source;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object o)
        {
            return ((System.Exception)o).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JoinFourParts(object o, object p, object oo, object po)
        {
            // string.Concat treats a null part as empty, so a missing Source or Message still
            // leaves its label in the line.
            return string.Concat((string)o, (string)p, (string)oo, (string)po);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionStackTrace(object o)
        {
            return ((System.Exception)o).StackTrace;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JoinTwoParts(object p, object q)
        {
            // A null StackTrace, as on an exception that was never thrown, leaves only the label.
            return string.Concat((string)p, (string)q);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CombinePath(object p, object q)
        {
            return Path.Combine((string)p, (string)q);
        }
    }
}
