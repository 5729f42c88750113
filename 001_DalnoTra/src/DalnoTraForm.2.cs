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
                // Returns the "temp" folder under bub, creating it if needed; returns "" when it
                // cannot be created, and callers treat "" as no folder.
                string      strPath = Path.Combine(bub, "temp");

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

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static void BackupMonitorFolder(object pContext)
            {
                string      strBackupFile, strPath = Path.Combine(BackupRestore.GetMonitoringFolderBackupPath(), Functions.GetMonitoringFolderName());
                bool        bFileExists = false;

                // Called with a context object rather than a typed one; a null context means there
                // is no open database, so nothing is backed up.
                if (pContext == null)
                {
                    return;
                }

                // Rotation keeps 35 files in the backup path, named by the current date and time;
                // bFileExists is filled in but not read here.
                CRotatingBackupFiles    rotationFiles = new CRotatingBackupFiles((CDataAccess) pContext, 35, BackupRestore.GetMonitoringFolderBackupPath(), strPath, true, DateTime.Now.ToString(), out bFileExists);

                strBackupFile = (string) rotationFiles.GetBackupFileName((CDataAccess) pContext);

                // An empty name means no backup file can be produced for this context, so nothing
                // is copied and no message is shown.
                if (strBackupFile == "")
                {
                    return;
                }

                // A return exactly here is only reached when the backup file name is not empty;
                // the copy below compares against this name.
                ciq(pContext);
                cir();

                // A true result ends quietly; the exists check and the message below only run when
                // it is false.
                if (cit(Functions.GetBackupFileName((CDataAccess) pContext), strBackupFile))
                {
                    return;
                }

                // The file being on disk after the attempt counts as success, so the message only
                // appears when there is no backup file at all.
                if (Functions.FileExists(strBackupFile))
                {
                    return;
                }

                // The message shows both the last error text and whether the file exists, so a
                // failure report still says which case occurred.
                string      strLastError = civ();
                bool        bBackupExists = Functions.FileExists(strBackupFile);
                string      strError = "Error: " + strLastError + "\n";

                strError = strError + "Exists: " + bBackupExists.ToString();

                String[] texts = new String[]
                {
                    cix(),
                    " ",
                    strBackupFile,
                    "\n",
                    strError
                };

                SLMsgBox.Show(String.Concat(texts), CGeneral.GetProgramName(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void OpenScanFolder()
            {
                // An empty path means the folder could not be made, so there is nothing to open.
                String          strFolderPath = GetMonitorFolderPath();

                if (strFolderPath == "")
                {
                    return;
                }

                // Every PDF and then every JPG in the folder is handed to its associated
                // application; any file system error stops the rest silently.
                try
                {
                    String[]        files = Directory.GetFiles(strFolderPath, "*.pdf");
                    int             i;
                    String          strFilePath;
                    
                    foreach (String strFile in files)
                    {
                        strFilePath = strFile;
                        CTransaction.LaunchAssociatedApplication(strFilePath);
                    }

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
                // otherwise the open panel decides through cjd.
                bool        bRetFlag = false;

                do
                {
                    if (bud == null)
                    {
                        bRetFlag = true;
                        break;
                    }

                    if (cjd(bud, false))
                    {
                        bRetFlag = true;
                    }
                }
                while (false);

                return bRetFlag;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void DiscardEmailClientSetups()
            {
                // Each panel's email client setup is dropped before switching, so a setup made in
                // one panel is not kept when another is shown.
                bun.DiscardEmailClientSetup();
                buo.DiscardEmailClientSetup();
                buk.DiscardEmailClientSetup();
                bum.DiscardEmailClientSetup();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private bool ActivatePanel(ab eNewFormType)
            {
                ab eCurFormType;

                // The current panel refused to close, so the ribbon has already moved to the new
                // tab; reselecting the old tab puts it back. Its Select handler is detached around
                // the change so that reselecting does not run ActivatePanel again and loop.
                if (CanLeaveCurrentPanel() == false)
                {
                    // reselect the tab of the current panel without running its handler
                    eCurFormType = bup;

                    switch (eCurFormType) 
                    {
                        case ab.CustomerPanel:
                            bnh.Select -= new EventHandler(ribbonTabCustomers_Select);
                            bnh.Selected = true;
                            bnh.Select += new EventHandler(ribbonTabCustomers_Select);
                        break;

                        case ab.InvoiceManagementPanel:
                            bnj.Select -= new EventHandler(ribbonTabExistingInvoices_Select);
                            bnj.Selected = true;
                            bnj.Select += new EventHandler(ribbonTabExistingInvoices_Select);
                        break;

                        case ab.InvoicePanel:
                            bng.Select -= new EventHandler(ribbonTabProducts_Select);
                            bng.Selected = true;
                            bng.Select += new EventHandler(ribbonTabProducts_Select);
                        break;

                        case ab.QuoteManagementPanel:
                            bpg.Select -= new EventHandler(ribbonTabQuotes_Select);
                            bpg.Selected = true;
                            bpg.Select += new EventHandler(ribbonTabQuotes_Select);
                        break;

                        case ab.ConfigurationPanel:
                            bnf.Select -= new EventHandler(ribbonTabSetup_Select);
                            bnf.Selected = true;
                            bnf.Select += new EventHandler(ribbonTabSetup_Select);
                        break;

                        case ab.ReportManagementPanel:
                            bow.Select -= new EventHandler(ribbonTabReporting_Select);
                            bow.Selected = true;
                            bow.Select += new EventHandler(ribbonTabReporting_Select);
                        break;

                        default:
                        break;
                    }

                    return false;
                }

                // Only reached once the current panel agreed to close; the old panel state is
                // discarded before bup changes.
                DiscardEmailClientSetups();

                bup = eNewFormType;

                // Runs cji on the open data before the new panel is shown; skipped when no data is
                // open.
                if (bur != null)
                {
                    cji(bur);
                }

                // Each case hides the other panels, docks the chosen one to fill bnv and records
                // it in bud, so exactly one panel is visible and bud always matches bup. An
                // unknown type leaves bud unchanged.
                switch (bup)
                {
                    case ab.CustomerPanel:
                    {
                        buo.Visible = false;
                        bum.Visible = false;
                        bul.Visible = false;
                        bun.Visible = false;
                        buj.Visible = false;

                        buk.Parent = bnv;
                        buk.Dock = System.Windows.Forms.DockStyle.Fill;
                        buk.Visible = true;

                        bud = buk;
                        break;
                    }
                    case ab.InvoiceManagementPanel:
                    {
                        buo.Visible = false;
                        bul.Visible = false;
                        bum.Visible = false;
                        buk.Visible = false;
                        buj.Visible = false;

                        bun.Parent = bnv;
                        bun.Dock = System.Windows.Forms.DockStyle.Fill;
                        bun.Visible = true;

                        bud = bun;
                        break;
                    }
                    case ab.InvoicePanel:
                    {
                        buo.Visible = false;
                        bum.Visible = false;
                        buk.Visible = false;
                        bun.Visible = false;
                        buj.Visible = false;

                        bul.Parent = bnv;
                        bul.Dock = System.Windows.Forms.DockStyle.Fill;
                        bul.Visible = true;

                        bud = bul;
                        break;
                    }
                    case ab.QuoteManagementPanel:
                    {
                        bul.Visible = false;
                        bum.Visible = false;
                        buk.Visible = false;
                        bun.Visible = false;
                        buj.Visible = false;
                        bun.Visible = false;

                        buo.Parent = bnv;
                        buo.Dock = System.Windows.Forms.DockStyle.Fill;
                        buo.Visible = true;

                        bud = buo;
                        break;
                    }
                    case ab.ConfigurationPanel:
                    {
                        buo.Visible = false;
                        bum.Visible = false;
                        bun.Visible = false;
                        buk.Visible = false;
                        bul.Visible = false;

                        buj.Parent = bnv;
                        buj.Dock = System.Windows.Forms.DockStyle.Fill;
                        buj.Visible = true;

                        bud = buj;
                        break;
                    }
                    case ab.ReportManagementPanel:
                    {
                        buo.Visible = false;
                        bul.Visible = false;
                        buk.Visible = false;
                        bun.Visible = false;
                        buj.Visible = false;

                        bum.Parent = bnv;
                        bum.Dock = System.Windows.Forms.DockStyle.Fill;
                        bum.Visible = true;

                        bud = bum;
                        break;
                    }
                    default:
                    {
                        break;
                    }
                }

                return true;
            }


            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void RefreshTemplates()
            {
                CCustomerData        customer;

                // Only the panels listed here are refreshed; the configuration and report panels
                // are left as they are.
                switch (bup)
                {
                    case ab.InvoiceManagementPanel:
                        cjn(bun, bur, buu);
                    break;

                    case ab.QuoteManagementPanel:
                        cjo(buo, bur, buv);
                    break;

                    case ab.CustomerPanel:
                        customer = null;

                        // With no current selection in buu the customer panel is refreshed with a
                        // null customer.
                        if (buu != null)
                        {
                            customer = (CCustomerData) cjp(buu);
                        }

                        cjq(buk, bur, customer);
                    break;

                    case ab.InvoicePanel:
                        cjr(bul, bur);
                    break;

                    default:
                    break;
                }
            }


            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private int RaiseInvoices(bool bAlwaysShowDialog)
            {
                // Returns -1 when nothing is due, 0 when the dialog was cancelled or nothing was
                // picked, and otherwise the number raised. Returns 0 without doing anything when
                // no data is open.
                int                          iRetVal = 0;
                List<CInvoiceData>           invoices, invoicesToRaise;
                FormRecurringInvoicesRaised  controlsRecurringInvoicesRaised;

                if (bur == null)
                {
                    return iRetVal;
                }

                do
                {
                    invoices = ((CInvoiceDataList) cjs(bur)).RaiseAutoInvoices(cjt(), bur);

                    if ((invoices == null) || (invoices.Count == 0))
                    {
                        iRetVal = -1;
                        break;
                    }

                    // Unless the setting checked by cjw asks for confirmation or the caller forces
                    // the dialog, all due invoices are added and saved without asking.
                    if ((cjw(cjv(bur)) == false) && (bAlwaysShowDialog == false))
                    {
                        ((CInvoiceDataList) cjs(bur)).AddNewInvoices(invoices, bur, cjz(cjv(bur)), true);
                        ((CInvoiceDataList) cjs(bur)).SaveReferencedInvoices(bur, invoices);

                        bsj.AddStatusText(invoices.Count.ToString() + " " + S1000.INV_AUTORAISED, Color.Black);

                        iRetVal = invoices.Count;
                        break;
                    }

                    controlsRecurringInvoicesRaised    = new FormRecurringInvoicesRaised(bur, invoices, cjx(cjv(bur)));
                    // Cancelling the dialog reloads the referenced invoices, undoing changes
                    // RaiseAutoInvoices made to them in memory.
                    if (controlsRecurringInvoicesRaised.ShowInvoicesPickingDialog() != DialogResult.OK)
                    {
                        ((CInvoiceDataList) cjs(bur)).ReloadReferencedInvoices(bur, invoices);
                        break;
                    }

                    ((CInvoiceDataList) cjs(bur)).AddNewInvoices(controlsRecurringInvoicesRaised.InvoicesToBeRaised, bur, cjz(cjv(bur)), true);
                    // Only the picked invoices are added, but the referenced invoices of the full
                    // due list are saved either way.
                    invoicesToRaise = controlsRecurringInvoicesRaised.InvoicesToBeRaised;
                    ((CInvoiceDataList) cjs(bur)).SaveReferencedInvoices(bur, invoices);

                    if ((invoicesToRaise == null) || (invoicesToRaise.Count == 0))
                    {
                        break;
                    }

                    // The dialog choice decides whether the raised invoices are then handled by
                    // bwv or by bwz; at most one of the two runs.
                    if (cka(controlsRecurringInvoicesRaised))
                    {
                        bwv(invoicesToRaise, false, false);
                    }
                    else if (ckb(controlsRecurringInvoicesRaised))
                    {
                        bwz(invoicesToRaise);
                    }

                    iRetVal = invoicesToRaise.Count;
                }
                while (false);

                // Runs on every path past the null check, including cancel and nothing due.
                cji(bur);

                return iRetVal;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void RaiseRecurringInvoices(bool bAlwaysShowDialog)
            {
                int        iNumberOfInvoicesRaised;

                do
                {
                    // A positive count skips both messages; the invoice list is then refreshed
                    // only when it is the panel on view.
                    iNumberOfInvoicesRaised = RaiseInvoices(bAlwaysShowDialog);

                    // 0 is no invoices raised, -1 is nothing due to be raised
                    if (iNumberOfInvoicesRaised == 0)
                    {
                        SLMsgBox.Show(ckf(), CGeneral.GetProgramName(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                    }

                    if (iNumberOfInvoicesRaised == -1)
                    {
                        SLMsgBox.Show(ckg() + " " + ckh(cjv(bur)), CGeneral.GetProgramName(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                    }

                    if (bup == ab.InvoiceManagementPanel)
                    {
                        bvi(false);
                    }
                }
                while (false);
            }

        #endregion "Local Methods"
    }
}
