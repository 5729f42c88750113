using System;
using System.Runtime.CompilerServices;
using t;
using u;
using System.Windows.Forms;
using System.IO;
using SingleInstance;
namespace DalnoTra
{
    //
    // ****************************************************************************
    //
    // If there are any exception handling bugs in a program they can
    // be spotted when they get on to customer sites if they send an
    // error report back to us.
    //
    // This class handled exceptions thrown in the Main Thread and also
    // in all other threads.
    //
    static class ExceptionTrapper
    {
        //
        // ************************************************************************
        //
        // The Main and Only Entry point to the Program
        //
        // Error Checking in this method is limited to a bare bones
        // try...catch clause.  It is important for this method to have
        // NO error checking code in itself except what is absolutely
        // necessary in order to not interfere with foreground exceptions
        // being propagated to their exception handlers in the
        // ExceptionTrapper.cs class.
        //
        [MethodImpl(MethodImplOptions.NoInlining)]
        [STAThread]
        static void Main()
        {
            
            if (bl.ysr(264))
            {
                try
                {
                    // Subscribe first, so that exceptions from every later startup step, and from
                    // threads other than this one, reach the handler.
                    AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(UnhandledExceptionHandler);

                    Application.EnableVisualStyles();
                    // This must run before any window is created; once one exists the call throws
                    // InvalidOperationException.
                    Application.SetCompatibleTextRenderingDefault(false);

                    bt.yvq();
                    SingleApplication.Run(new DalnoTraForm()); //This run method only runs the code once, there after it just brings the instance to the front
                }
                catch (Exception e)
                {
                    // This catch only sees exceptions that escape Run on the main thread. Failures
                    // on other threads arrive through UnhandledExceptionHandler instead.
                    WriteErrorReport("Exception = " + e.GetType() + "\n\nMessage = " + e.Message
                                          + "\n\nFullText = " + e.ToString());

                    // A nonzero exit code marks an abnormal end. Exiting here also stops any other
                    // threads still running.
                    Environment.Exit(1);
                }
                
            } //endif
           
        } //*** End of method Main ***


        //
        // ***********************************************************************
        //
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void WriteErrorReport(Object report)
        {
            try
            {
                // SpecialFolder.Personal is the user's Documents folder. The report always goes to
                // the same file name, so each report replaces the previous one.
                string szMsg = (string)Path.Combine((string)Environment.GetFolderPath(Environment.SpecialFolder.Personal), "sliqinvoicing.log");
                if (!AlwaysFalse() && AlwaysTrue())
                {
                    File.WriteAllText(szMsg, (string)report);
                }

                MessageBox.Show("PelviMex has encountered a problem on your machine.\n\nAn error report has been saved in file My Document\\sliqinvoicing.log.\nPlease email this file to support@invoicing-support.example so we can\ninvestigate. Thankyou.");
            }
            catch (Exception exception)
            {
                // Reached when writing the file or showing the first message fails. The report
                // text is shown next, so the user can capture it without the file.
                MessageBox.Show("PelviMex has encountered a problem on your machine.\n\nPlease press OK and then send a screenshot of the next\ndialog to support@invoicing-support.example so we can investigate. Thankyou.");
                MessageBox.Show((string)report);
            }
        }


        //
        // ***********************************************************************
        //
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void UnhandledExceptionHandler(Object sender, Object args)
        {
            if (bl.ysr(268))
            {
                if (args != null)
                {
                    // ExceptionObject need not derive from Exception, because other languages can
                    // throw any object. So the result may be null here, and the else branch
                    // reports such objects by type and text only.
                    Exception ex = GetExceptionObject(args) as Exception;

                    object[] parts;
                    if (ex != null)
                    {
                        // The sections are joined with no separator except the blank lines in the
                        // labels. This gives the same layout as the report built in Main.
                        parts = new object[] { "Exception = ", ex.GetType(),
                                                 "\n\nMessage = ", ex.Message,
                                                 "\n\nFullText = ", ex.ToString() };
                    }
                    else
                    {
                        object exceptionObject = GetExceptionObject(args);
                        // Without an Exception there is no Message property, so this report has
                        // only the type and the full text.
                        parts = new object[] { "Exception = ", exceptionObject.GetType(),
                                                 "\n\nFullText = ", exceptionObject.ToString() };
                    }

                    WriteErrorReport(string.Concat(parts));

                    MessageBox.Show("PelviMex has encountered a problem on your machine.\n\nAn error report has been saved in file My Document\\sliqinvoicing.log.\nPlease email this file to support@invoicing-support.example so we can\ninvestigate. Thankyou.");
                }
                else
                {
                    // Without args there is nothing to report, so the user gets a bare notice and
                    // the process still exits below.
                    MessageBox.Show("Unhandled Exception - e == null");
                }

                Environment.Exit(1); // Kill the whole process because nutty DLLs may still be executing doing stuff that
                // nobody wants such as delaying graceful shut-down or local variable values retention for error reporting.
            }
        }


        //
        // ***********************************************************************
        //
        [MethodImpl(MethodImplOptions.NoInlining)]
        static internal bool AlwaysTrue()
        {
            return true;
        }


        //
        // ***********************************************************************
        //
        [MethodImpl(MethodImplOptions.NoInlining)]
        static internal bool AlwaysFalse()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static internal object GetFolderPath(Environment.SpecialFolder folder)
        {
            var folderPath = Environment.GetFolderPath(folder);

            return folderPath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static internal object CombinePath(object first, object second)
        {
            object combined;
            combined = Path.Combine((string)first, (string)second);

            return combined;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static internal void WriteText(object path, object text)
        {
            // Creates the file or overwrites an existing one. It throws if the path or its folder
            // is not writable.
            File.WriteAllText((string)path, (string)text);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        static internal DialogResult ShowMessage(object text)
        {
            return MessageBox.Show((string)text);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        static internal object GetExceptionObject(object eventArgs)
        {
            UnhandledExceptionEventArgs args;
            args = (UnhandledExceptionEventArgs)eventArgs;
            // Throws InvalidCastException unless eventArgs is an UnhandledExceptionEventArgs. The
            // only caller passes the args it received as the event handler.
            return args.ExceptionObject;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        static internal Type GetExceptionType(object exception)
        {
            Exception ex;
            // Throws InvalidCastException for thrown objects that do not derive from Exception.
            ex = (Exception)exception;
            return ex.GetType();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        static internal object GetExceptionMessage(object exception)
        {
            Exception ex;
            ex = (Exception)exception;

            return ex.Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static internal object ConcatParts(object parts)
        {
            object text;
            // string.Concat calls ToString on each element and treats null elements as empty. A
            // Type element appears as its full name, for example "System.NullReferenceException".
            text = string.Concat((object[])parts);
            return text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static internal void ReportError(object report)
        {
            WriteErrorReport(report);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static internal void ExitProcess(int exitCode)
        {
            Environment.Exit(exitCode);
        }
    } //*** End of Class ExceptionTrapper ***

} //*** End of Namespace DalnoTra ***
