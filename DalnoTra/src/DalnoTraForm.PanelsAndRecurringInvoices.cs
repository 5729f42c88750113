/*
 * Switches the window's main body between its panels, raises due recurring invoices, opens scanned
 * files from a working folder and copies a backup into a rotating set of files. ActivatePanel asks
 * CanLeaveCurrentPanel, and through it PanelOkToClose, before anything changes. On a refusal it
 * only reselects the old ribbon tab; on success it updates currentPage and currentPageControl
 * together, and RefreshTemplates later reads currentPage to decide which panel to repopulate.
 * RaiseRecurringInvoices turns the count or code returned by RaiseInvoices into a message or an
 * invoice page update. daPublic is the shared data object that most steps read, and RaiseInvoices
 * reopens it after every run in which it is not null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

using VistaDB.DDA;
using VistaDB.Diagnostic;
using ElneZo;
using TalsaRia;
using ab = DalnoTra.CHelpInvoker.T_HELP_SOURCE;
using SLMsgBox = System.Windows.Forms.MessageBox;

namespace DalnoTra
{
    public partial class DalnoTraForm : C1.Win.C1Ribbon.C1RibbonForm
    {
        #region "Local Methods"

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private string GetMonitorFolderPath()
            {
                // Returns the "temp" folder under mystrAppDataFolder, creating it if needed; returns "" when it
                // cannot be created, and callers treat "" as no folder.
                string      strPath = Path.Combine(mystrAppDataFolder, "temp");

                // The do/while(false) is a block that break can leave, so an existing folder skips
                // the create step and is returned as is.
                do
                {
                    if (Directory.Exists(strPath))
                    {
                        break;
                    }

                    try
                    {
                        Functions.CreateFolder(strPath);
                    }
                    catch (Exception) 
                    {
                        strPath = "";
                    }
                }
                while (false);

                return strPath;
            }

            /// <summary>
            /// Takes its data object as a plain object, so a null context ends the call at once and
            /// any other value must be a CDataAccess or the casts below throw. It builds a rotation
            /// of backup files, asks it for the next target name, releases the data object and
            /// copies the current backup file to that target. A message box appears only when the
            /// copy fails and no file exists at the target afterwards.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static void BackupMonitorFolder(object pContext)
            {
                // Both backup path calls run before the null check below, even when pContext is
                // null.
                string      strBackupFile, strPath = Path.Combine(BackupRestore.GetMonitoringFolderBackupPath(), Functions.GetMonitoringFolderName());
                bool        bFileExists = false;

                if (pContext == null)
                {
                    return;
                }

                // The rotation object is built fresh on each call from the monitoring backup
                // folder, the monitoring folder path and the current time as text, and the method
                // uses nothing from it except the GetBackupFileName result.
                CRotatingBackupFiles    rotationFiles = new CRotatingBackupFiles((CDataAccess) pContext, 35, BackupRestore.GetMonitoringFolderBackupPath(), strPath, true, DateTime.Now.ToString(), out bFileExists);

                strBackupFile = (string) rotationFiles.GetBackupFileName((CDataAccess) pContext);

                // An empty name means the rotation gave no target, and the method stops before the
                // data object is unlocked.
                if (strBackupFile == "")
                {
                    return;
                }

                // Unlocking and the garbage collection both come before the copy, and nothing
                // later in the method locks the object again, whichever way it ends.
                UnlockDataAccessObject(pContext);
                CollectGarbage();

                // A successful copy ends the call quietly.
                if (TryCopyFile(Functions.GetBackupFileName((CDataAccess) pContext), strBackupFile))
                {
                    return;
                }

                // If the copy reports failure but the target file is there anyway, that counts as
                // success and no message is shown.
                if (Functions.FileExists(strBackupFile))
                {
                    return;
                }

                // The message joins the failure text, the target name, the last Win32 error text
                // and an Exists flag; because the check above already returned on an existing
                // file, that flag reads False unless the file appears between the two checks.
                string      strLastError = LastWin32ErrorText();
                bool        bBackupExists = Functions.FileExists(strBackupFile);
                string      strError = "Error: " + strLastError + "\n";

                strError = strError + "Exists: " + bBackupExists.ToString();

                String[] texts = new String[]
                {
                    UnableToCreateBackupFileText(),
                    " ",
                    strBackupFile,
                    "\n",
                    strError
                };

                SLMsgBox.Show(String.Concat(texts), CGeneral.GetProgramName(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            /// <summary>
            /// Opens every PDF file and then every JPG file directly inside the monitoring temp
            /// folder with its associated application, PDFs first. No folder means nothing is
            /// opened. Any exception, from listing the folder or from launching a file, ends the
            /// whole run silently, so files after a failing one are not opened.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void OpenScanFolder()
            {
                String          strFolderPath = GetMonitorFolderPath();

                if (strFolderPath == "")
                {
                    return;
                }

                try
                {
                    // GetFiles looks only at the top level of the folder; with a three-letter
                    // extension pattern, .NET also matches longer extensions that begin with those
                    // letters.
                    String[]        files = Directory.GetFiles(strFolderPath, "*.pdf");
                    int             i;
                    String          strFilePath;
                    
                    foreach (String strFile in files)
                    {
                        strFilePath = strFile;
                        CTransaction.LaunchAssociatedApplication(strFilePath);
                    }

                    // The JPG pass runs only if the PDF pass finished without an exception.
                    files = Directory.GetFiles(strFolderPath, "*.jpg");

                    for (i = 0; i < files.Length; i++)
                    {
                        strFilePath = files[i];
                        CTransaction.LaunchAssociatedApplication(strFilePath);
                    }
                }
                catch (Exception) {}
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private bool CanLeaveCurrentPanel()
            {
                // With no panel open there is nothing to refuse, so leaving is always allowed;
                // otherwise the open panel decides through PanelOkToClose.
                bool        bRetFlag = false;

                do
                {
                    if (currentPageControl == null)
                    {
                        bRetFlag = true;
                        break;
                    }

                    // A refusal from PanelOkToClose keeps the initial false, and ActivatePanel
                    // then restores the old tab.
                    if (PanelOkToClose(currentPageControl, false))
                    {
                        bRetFlag = true;
                    }
                }
                while (false);

                return bRetFlag;
            }

            /// <summary>
            /// Covers four of the six panels; productDetailsControl and configurationDetailsControl
            /// are not touched. ActivatePanel calls it on every successful switch, even when the
            /// new type equals the current one.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void DiscardEmailClientSetups()
            {
                invoiceSummaryControl.DiscardEmailClientSetup();
                quoteSummaryControl.DiscardEmailClientSetup();
                customerDetailsControl.DiscardEmailClientSetup();
                reportingControl.DiscardEmailClientSetup();
            }

            /// <summary>
            /// Returns false when the current panel refuses to close, and the only change then is
            /// the ribbon tab selection. Otherwise it returns true after the switch for any
            /// eNewFormType, including one that no case below handles.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private bool ActivatePanel(ab eNewFormType)
            {
                ab eCurFormType;

                if (CanLeaveCurrentPanel() == false)
                {
                    // reselect the tab of the current panel without running its handler
                    eCurFormType = currentPage;

                    // The handler is attached again straight after each selection, so later clicks
                    // on that tab still reach it; a current page outside the six listed types
                    // leaves the ribbon as the user left it.
                    switch (eCurFormType) 
                    {
                        case ab.CustomerPanel:
                            ribbonTabCustomers.Select -= new EventHandler(ribbonTabCustomers_Select);
                            ribbonTabCustomers.Selected = true;
                            ribbonTabCustomers.Select += new EventHandler(ribbonTabCustomers_Select);
                        break;

                        case ab.InvoiceManagementPanel:
                            ribbonTabExistingInvoices.Select -= new EventHandler(ribbonTabExistingInvoices_Select);
                            ribbonTabExistingInvoices.Selected = true;
                            ribbonTabExistingInvoices.Select += new EventHandler(ribbonTabExistingInvoices_Select);
                        break;

                        case ab.InvoicePanel:
                            ribbonTabProducts.Select -= new EventHandler(ribbonTabProducts_Select);
                            ribbonTabProducts.Selected = true;
                            ribbonTabProducts.Select += new EventHandler(ribbonTabProducts_Select);
                        break;

                        case ab.QuoteManagementPanel:
                            ribbonTabQuotes.Select -= new EventHandler(ribbonTabQuotes_Select);
                            ribbonTabQuotes.Selected = true;
                            ribbonTabQuotes.Select += new EventHandler(ribbonTabQuotes_Select);
                        break;

                        case ab.ConfigurationPanel:
                            ribbonTabSetup.Select -= new EventHandler(ribbonTabSetup_Select);
                            ribbonTabSetup.Selected = true;
                            ribbonTabSetup.Select += new EventHandler(ribbonTabSetup_Select);
                        break;

                        case ab.ReportManagementPanel:
                            ribbonTabReporting.Select -= new EventHandler(ribbonTabReporting_Select);
                            ribbonTabReporting.Selected = true;
                            ribbonTabReporting.Select += new EventHandler(ribbonTabReporting_Select);
                        break;

                        default:
                        break;
                    }

                    return false;
                }

                // Only reached once the current panel agreed to close; the old panel state is
                // discarded before currentPage changes.
                DiscardEmailClientSetups();

                // currentPage is updated before the switch below, which reads it, and before any
                // panel is made visible.
                currentPage = eNewFormType;

                // Runs ReopenConnection on the open data before the new panel is shown; skipped when no data is
                // open.
                if (daPublic != null)
                {
                    ReopenConnection(daPublic);
                }

                // Each case hides the other panels, docks the chosen one to fill panelBody and records
                // it in currentPageControl, so exactly one panel is visible and currentPageControl always matches currentPage. An
                // unknown type leaves currentPageControl unchanged.
                switch (currentPage)
                {
                    case ab.CustomerPanel:
                    {
                        quoteSummaryControl.Visible = false;
                        reportingControl.Visible = false;
                        productDetailsControl.Visible = false;
                        invoiceSummaryControl.Visible = false;
                        configurationDetailsControl.Visible = false;

                        // Assigning Parent places the control inside panelBody and Dock.Fill sizes
                        // it to the whole body; setting the same parent again on later switches
                        // keeps it there.
                        customerDetailsControl.Parent = panelBody;
                        customerDetailsControl.Dock = System.Windows.Forms.DockStyle.Fill;
                        customerDetailsControl.Visible = true;

                        currentPageControl = customerDetailsControl;
                        break;
                    }
                    case ab.InvoiceManagementPanel:
                    {
                        quoteSummaryControl.Visible = false;
                        productDetailsControl.Visible = false;
                        reportingControl.Visible = false;
                        customerDetailsControl.Visible = false;
                        configurationDetailsControl.Visible = false;

                        invoiceSummaryControl.Parent = panelBody;
                        invoiceSummaryControl.Dock = System.Windows.Forms.DockStyle.Fill;
                        invoiceSummaryControl.Visible = true;

                        currentPageControl = invoiceSummaryControl;
                        break;
                    }
                    case ab.InvoicePanel:
                    {
                        quoteSummaryControl.Visible = false;
                        reportingControl.Visible = false;
                        customerDetailsControl.Visible = false;
                        invoiceSummaryControl.Visible = false;
                        configurationDetailsControl.Visible = false;

                        productDetailsControl.Parent = panelBody;
                        productDetailsControl.Dock = System.Windows.Forms.DockStyle.Fill;
                        productDetailsControl.Visible = true;

                        currentPageControl = productDetailsControl;
                        break;
                    }
                    case ab.QuoteManagementPanel:
                    {
                        productDetailsControl.Visible = false;
                        reportingControl.Visible = false;
                        customerDetailsControl.Visible = false;
                        invoiceSummaryControl.Visible = false;
                        configurationDetailsControl.Visible = false;
                        invoiceSummaryControl.Visible = false;

                        quoteSummaryControl.Parent = panelBody;
                        quoteSummaryControl.Dock = System.Windows.Forms.DockStyle.Fill;
                        quoteSummaryControl.Visible = true;

                        currentPageControl = quoteSummaryControl;
                        break;
                    }
                    case ab.ConfigurationPanel:
                    {
                        quoteSummaryControl.Visible = false;
                        reportingControl.Visible = false;
                        invoiceSummaryControl.Visible = false;
                        customerDetailsControl.Visible = false;
                        productDetailsControl.Visible = false;

                        configurationDetailsControl.Parent = panelBody;
                        configurationDetailsControl.Dock = System.Windows.Forms.DockStyle.Fill;
                        configurationDetailsControl.Visible = true;

                        currentPageControl = configurationDetailsControl;
                        break;
                    }
                    case ab.ReportManagementPanel:
                    {
                        quoteSummaryControl.Visible = false;
                        productDetailsControl.Visible = false;
                        customerDetailsControl.Visible = false;
                        invoiceSummaryControl.Visible = false;
                        configurationDetailsControl.Visible = false;

                        reportingControl.Parent = panelBody;
                        reportingControl.Dock = System.Windows.Forms.DockStyle.Fill;
                        reportingControl.Visible = true;

                        currentPageControl = reportingControl;
                        break;
                    }
                    default:
                    {
                        break;
                    }
                }

                return true;
            }


            /// <summary>
            /// Repopulates only the panel named by currentPage from daPublic; the configuration and
            /// reporting panels, and any other type, are left as they are. The invoice and quote
            /// summaries are given latestInvoice and latestQuote, and the product panel is given
            /// only the data object.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void RefreshTemplates()
            {
                CCustomerData        customer;

                switch (currentPage)
                {
                    case ab.InvoiceManagementPanel:
                        PopulateInvoiceSummary(invoiceSummaryControl, daPublic, latestInvoice);
                    break;

                    case ab.QuoteManagementPanel:
                        PopulateQuoteSummary(quoteSummaryControl, daPublic, latestQuote);
                    break;

                    case ab.CustomerPanel:
                        customer = null;

                        // With no current selection in latestInvoice the customer panel is refreshed with a
                        // null customer.
                        if (latestInvoice != null)
                        {
                            customer = (CCustomerData) CustomerOfInvoice(latestInvoice);
                        }

                        PopulateCustomerDetails(customerDetailsControl, daPublic, customer);
                    break;

                    case ab.InvoicePanel:
                        PopulateProductDetails(productDetailsControl, daPublic);
                    break;

                    default:
                    break;
                }
            }


            /// <summary>
            /// Returns the number of invoices raised, -1 when RaiseAutoInvoices finds nothing, and
            /// 0 when no data is open, the dialog is cancelled or the user picks none. Example:
            /// three due invoices, confirmation off and bAlwaysShowDialog false, so all three are
            /// added and saved, the tray shows 3 and 3 is returned.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private int RaiseInvoices(bool bAlwaysShowDialog)
            {
                int                          iRetVal = 0;
                List<CInvoiceData>           invoices, invoicesToRaise;
                FormRecurringInvoicesRaised  controlsRecurringInvoicesRaised;

                if (daPublic == null)
                {
                    return iRetVal;
                }

                do
                {
                    // The due list comes from the data object's invoice list for TodaysDate(); a
                    // null or empty list ends the run with -1.
                    invoices = ((CInvoiceDataList) InvoiceListOf(daPublic)).RaiseAutoInvoices(TodaysDate(), daPublic);

                    if ((invoices == null) || (invoices.Count == 0))
                    {
                        iRetVal = -1;
                        break;
                    }

                    // Unless the setting checked by ConfirmsAutoInvoices asks for confirmation or the caller forces
                    // the dialog, all due invoices are added and saved without asking.
                    if ((ConfirmsAutoInvoices(CompanyOf(daPublic)) == false) && (bAlwaysShowDialog == false))
                    {
                        ((CInvoiceDataList) InvoiceListOf(daPublic)).AddNewInvoices(invoices, daPublic, InitialInvoiceNumberOf(CompanyOf(daPublic)), true);
                        ((CInvoiceDataList) InvoiceListOf(daPublic)).SaveReferencedInvoices(daPublic, invoices);

                        // The count goes to the tray status with the fixed text
                        // S1000.INV_AUTORAISED, and this path shows no dialog.
                        trayPopup.AddStatusText(invoices.Count.ToString() + " " + S1000.INV_AUTORAISED, Color.Black);

                        iRetVal = invoices.Count;
                        break;
                    }

                    // The dialog gets every due invoice and the PrintsAutoInvoices setting of the
                    // company; its InvoicesToBeRaised list holds what the user picked.
                    controlsRecurringInvoicesRaised    = new FormRecurringInvoicesRaised(daPublic, invoices, PrintsAutoInvoices(CompanyOf(daPublic)));
                    // Any result other than OK reloads the due invoices through
                    // ReloadReferencedInvoices, adds nothing and leaves the return value at 0.
                    if (controlsRecurringInvoicesRaised.ShowInvoicesPickingDialog() != DialogResult.OK)
                    {
                        ((CInvoiceDataList) InvoiceListOf(daPublic)).ReloadReferencedInvoices(daPublic, invoices);
                        break;
                    }

                    ((CInvoiceDataList) InvoiceListOf(daPublic)).AddNewInvoices(controlsRecurringInvoicesRaised.InvoicesToBeRaised, daPublic, InitialInvoiceNumberOf(CompanyOf(daPublic)), true);
                    invoicesToRaise = controlsRecurringInvoicesRaised.InvoicesToBeRaised;
                    ((CInvoiceDataList) InvoiceListOf(daPublic)).SaveReferencedInvoices(daPublic, invoices);

                    // An empty pick leaves the add and save above already done and returns 0, with
                    // no printing or email.
                    if ((invoicesToRaise == null) || (invoicesToRaise.Count == 0))
                    {
                        break;
                    }

                    // The dialog choice decides whether the raised invoices are then handled by
                    // OutputInvoices or by EmailInvoices; at most one of the two runs.
                    if (PrintRaisedInvoicesChosen(controlsRecurringInvoicesRaised))
                    {
                        OutputInvoices(invoicesToRaise, false, false);
                    }
                    else if (EmailRaisedInvoicesChosen(controlsRecurringInvoicesRaised))
                    {
                        EmailInvoices(invoicesToRaise);
                    }

                    iRetVal = invoicesToRaise.Count;
                }
                while (false);

                // ReopenConnection runs after every outcome of the block above, including the -1
                // and cancel paths, because each exit from the block is a break rather than a
                // return.
                ReopenConnection(daPublic);

                return iRetVal;
            }

            /// <summary>
            /// Turns the result of RaiseInvoices into feedback. 0 and -1 each get their own
            /// message; a positive count refreshes the invoice page, but only when that page is the
            /// current panel, and on other panels nothing is shown.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void RaiseRecurringInvoices(bool bAlwaysShowDialog)
            {
                int        iNumberOfInvoicesRaised;

                do
                {
                    iNumberOfInvoicesRaised = RaiseInvoices(bAlwaysShowDialog);

                    // 0 is no invoices raised, -1 is nothing due to be raised
                    if (iNumberOfInvoicesRaised == 0)
                    {
                        SLMsgBox.Show(NoAutomaticInvoicesRaisedText(), CGeneral.GetProgramName(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                    }

                    if (iNumberOfInvoicesRaised == -1)
                    {
                        // daPublic cannot be null here, because RaiseInvoices returns 0, not -1,
                        // when no data is open, so the company name lookup has data to read.
                        SLMsgBox.Show(NoAutomaticInvoicesDueText() + " " + CompanyNameOf(CompanyOf(daPublic)), CGeneral.GetProgramName(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                    }

                    if (currentPage == ab.InvoiceManagementPanel)
                    {
                        // Only the invoice management page is refreshed, so the new invoices show
                        // up when that panel is on screen.
                        UpdateInvoicePage(false);
                    }
                }
                while (false);
            }

        #endregion "Local Methods"
    }
}
