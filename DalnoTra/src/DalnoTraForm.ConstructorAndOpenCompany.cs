/*
 * Drives part of the main ribbon window: building it, switching between its tabs, setting its
 * title and opening a company database file. The tab methods share one pattern. When their ribbon
 * tab is not yet selected, they only select it and return. Otherwise they keep the latest invoice
 * or quote pointing into its list, call SetAppMode, and refresh the ribbon when it returns true.
 * The constructor creates the child controls before InitializeComponent and then wires ribbon
 * buttons and control events to their handlers. OpenCompanyFile verifies, prepares, possibly packs
 * and validates a database before handing it to ConnectDataAccess, and the parameterless
 * UpdateTitle builds the caption from the open company's business name.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1SuperTooltip;
using C1.Win.C1Ribbon;
using System.Reflection;
using ElneZo;
using System.Data.SqlClient;
using System.Resources;
using WizardBase;
using System.IO;
using Outlook = Microsoft.Office.Interop.Outlook;
using VistaDB;
using VistaDB.Provider;
using System.Diagnostics;
using EASendMail;
using System.Net.Mail;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Drawing.Imaging;
using FlexCel.Core;
using FlexCel.Report;
using FlexCel.Render;
using FlexCel.Pdf;
using System.Runtime.CompilerServices;
using T_APP_MODE = DalnoTra.CHelpInvoker.T_HELP_SOURCE;

namespace DalnoTra
{
    public partial class DalnoTraForm : C1RibbonForm
    {
        /// <summary>
        /// Selects the existing-invoices tab and returns at once if it was not already selected.
        /// Otherwise it syncs latestInvoice, hides template controls when aContinuing in
        /// template-editor mode, and switches to PACKAGE_INVOICE_DATA. After that, the form stays
        /// open when bur's list holds 15 or fewer entries or bue is false. Otherwise it stays open
        /// only when buf contains a dot together with a hash or an at sign, and it closes itself in
        /// every other case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void VerifyUserEnvironment(Boolean aContinuing)
        {
            Boolean lbHasHash;
            Boolean lbHasAt;
            Boolean lbHasDot;
            Boolean lbUserHasApprovedAccess;

            // Selecting the tab is the whole action on this call; the remaining steps run only
            // when the tab was already selected.
            if (!ribbonTabExistingInvoices.Selected)
            {
                ribbonTabExistingInvoices.Selected = true;
                return;
            }
            // Keeps latestInvoice pointing at an item still in the list. Index 0 throws if the list is
            // empty, so callers must reach here only with at least one invoice.
            if (latestInvoice == null || !daPublic.GetInvoicesToPrintHardDuplicates().Contains(latestInvoice))
                latestInvoice = (CInvoiceData)daPublic.GetInvoicesToPrintHardDuplicates()[0];
            if (aContinuing && CDataAccess.TemplateEditor)
                ViewFormTemplateControls(false);
            // UpdateRibbonState runs only when SetAppMode returns true; a false result leaves the
            // ribbon as it is.
            if (SetAppMode(T_APP_MODE.PACKAGE_INVOICE_DATA))
                UpdateRibbonState();
            // This count comes from bur, not daPublic: 15 entries or fewer end the method here,
            // and 16 or more go on to the checks below.
            if (bur.GetInvoicesToPrintHardDuplicates().Count <= 15)
                return;
            if (!bue)
                return;
            lbHasHash = buf.Contains("#");
            lbHasAt = buf.Contains("@");
            lbHasDot = buf.Contains(".");
            // Example: buf "a#b.c" has a dot and a hash, so access is approved; "a@b" has no dot
            // and is rejected; "a.b" has a dot but neither a hash nor an at sign and is rejected.
            if (lbHasDot)
                lbUserHasApprovedAccess = lbHasHash || lbHasAt;
            else
                lbUserHasApprovedAccess = false;
            if (lbUserHasApprovedAccess)
                return;
            // The handler is attached just before Close so that it runs for this closing; each
            // pass through this path attaches it once more.
            this.FormClosing += new FormClosingEventHandler(DalnoTraForm_FormClosing);
            this.Close();
        }

        /// <summary>
        /// Follows the same pattern as VerifyUserEnvironment, but for the quotes tab. It selects
        /// the tab and returns, or else keeps latestQuote inside the ready-for-emails list and
        /// switches to EMAIL mode. Index 0 throws when that list is empty, so the list needs at
        /// least one entry whenever latestQuote has to be replaced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateInvoicesReadyForEmailsTab()
        {
            if (!ribbonTabQuotes.Selected)
            {
                ribbonTabQuotes.Selected = true;
                return;
            }
            if (latestQuote == null || !daPublic.GetInvoicesReadyForEmails().Contains(latestQuote))
                latestQuote = (CInvoiceData)daPublic.GetInvoicesReadyForEmails()[0];
            if (SetAppMode(T_APP_MODE.EMAIL))
                UpdateRibbonState();
        }

        /// <summary>
        /// Picks the product name from resources: the resourcing text in template-editor mode, and
        /// the invoice text otherwise. The method is static, so it can be called without a form
        /// instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String ApplicationName()
        {
            String lsApplicationName = "";
            if (CDataAccess.TemplateEditor)
                lsApplicationName = Properties.Resources.ProductResourcing;
            else
                lsApplicationName = Properties.Resources.ProductInvoice;
            return lsApplicationName;
        }

        /// <summary>
        /// Builds the caption from the product name, then the connection text, then the database
        /// file name, joined with " - ". Example: asConnection "Shop One" with a DBPath ending in
        /// "shop1.db" gives "&lt;ProductName&gt; - Shop One - shop1.db". An empty asConnection
        /// drops the middle part. A null asConnection is not equal to "", so it adds a bare " - ".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateTitle(String asConnection)
        {
            String lsTitle;
            String lsDBFile;

            lsTitle = Application.ProductName;
            if (asConnection != "")
                lsTitle = lsTitle + " - " + asConnection;
            // The database file name is shown only while daPublic is set.
            if (daPublic != null)
            {
                lsDBFile = Path.GetFileName(daPublic.DBPath);
                lsTitle = lsTitle + " - " + lsDBFile;
            }
            this.Text = lsTitle;
        }

        /// <summary>
        /// Passes the trimmed business name of the open company, or "" when no company data is
        /// loaded. In that case the title shows only the product name and, if daPublic is set, the
        /// file name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateTitle()
        {
            String lsBusinessName = "";

            if (daPublic != null && daPublic.GetCompanyData() != null)
                lsBusinessName = ((CCompanyData)daPublic.GetCompanyData()).BusinessName.Trim();
            UpdateTitle(lsBusinessName);
        }

        /// <summary>
        /// Selects the setup tab and returns if it was not already selected. Otherwise it enters
        /// START mode and, only when SetAppMode returns true, reloads the configuration control
        /// from the app data folder and daPublic.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowConfigurationDetailsTab()
        {
            if (!ribbonTabSetup.Selected)
            {
                ribbonTabSetup.Selected = true;
                return;
            }
            if (SetAppMode(T_APP_MODE.START))
                configurationDetailsControl.LoadData(mystrAppDataFolder, daPublic);
        }

        /// <summary>
        /// Creates the child controls and sets the start mode before InitializeComponent, so the
        /// handlers wired below attach to controls that already exist. An exception during setup is
        /// shown with its stack trace and swallowed. The steps after the failing one are skipped,
        /// but construction still completes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DalnoTraForm()
        {
            bua = DateTime.Now;
            mystrAppDataFolder = "";
            buf = "";
            configurationDetailsControl = new ConfigurationDetailsControl();
            customerDetailsControl = new CustomerDetailsControl();
            productDetailsControl = new ProductDetailsControl();
            reportingControl = new ReportingControl();
            invoiceSummaryControl = new InvoiceSummaryControl();
            quoteSummaryControl = new QuoteSummaryControl();
            currentPage = T_APP_MODE.START;
            statementWizardData = new CStatementWizardData();
            try
            {
                InitializeComponent();
                // The test button is visible only when that fixed file exists on the machine.
                ribbonButtonTest.Visible = File.Exists("c:\\directories.cs");
                // These ribbon items are visible only in template-editor mode.
                bsu.Visible = CDataAccess.TemplateEditor;
                bol.Visible = CDataAccess.TemplateEditor;
                bth.Visible = CDataAccess.TemplateEditor;
                bqx.Visible = CDataAccess.TemplateEditor;
                bsk.Visible = CDataAccess.TemplateEditor;
                bsf.Visible = CDataAccess.TemplateEditor;
                bsh.Visible = CDataAccess.TemplateEditor;
                // Window size follows the invoice summary control: its height plus the ribbon
                // height plus 10, and its width plus 5.
                windowHeight = invoiceSummaryControl.Height + c1RibbonSLI.Height + 10;
                windowWidth = invoiceSummaryControl.Width + 5;
                c1RibbonSLI.Qat.Visible = false;
                ribbonButtonExitSliQ.Click += new EventHandler(ribbonButtonExitSliQ_Click);
                ribbonButtonReportingReportPrintPreview.Click += new EventHandler(ribbonButtonReportingReportPrintPreview_Click);
                ribbonButtonReportExcelExportExisting.Click += new EventHandler(ribbonButtonReportExcelExportExisting_Click);
                ribbonButtonReportExcelExportNew.Click += new EventHandler(ribbonButtonReportExcelExportNew_Click);
                ribbonButtonExistingInvoicesNewInvoice.Click += new EventHandler(ribbonButtonExistingInvoicesNewInvoice_Click);
                ribbonButtonCustomersReminderPrintPreview.Click += new EventHandler(ribbonButtonCustomersReminderPrintPreview_Click);
                ribbonButtonSavePDF.Click += new EventHandler(ribbonButtonSavePDF_Click);
                ribbonButtonEmailAllUnsentQuotes.Click += new EventHandler(ribbonButtonEmailAllUnsentQuotes_Click);
                ribbonButtonOpenCompany.Click += new EventHandler(ribbonButtonOpenCompany_Click);
                ribbonButtonSaveAsCompany.Click += new EventHandler(ribbonButtonSaveAsCompany_Click);
                ribbonButtonPrintPreviewAllUnsentItemsQuotes.Click += new EventHandler(ribbonButtonPrintPreviewAllUnsentItemsQuotes_Click);
                ribbonButtonPrintAllUnsentItemsQuotes.Click += new EventHandler(ribbonButtonPrintAllUnsentItemsQuotes_Click);
                ribbonButtonHelp.Click += new EventHandler(ribbonButtonHelp_Click);
                ribbonButtonPrintDeliveryNote.Click += new EventHandler(ribbonButtonPrintDeliveryNote_Click);
                invoiceSummaryControl.Invoice += new InvoiceSummaryControl.InvoiceHandler(invoiceSummaryControl_Invoice);
                quoteSummaryControl.Quote += new QuoteSummaryControl.QuoteHandler(quoteSummaryControl_Quote);
                invoiceSummaryControl.SelectionChanged += new InvoiceSummaryControl.SelectionChangedHandler(invoiceSummaryControl_SelectionChanged);
                quoteSummaryControl.SelectionChanged += new QuoteSummaryControl.SelectionChangedHandler(quoteSummaryControl_SelectionChanged);
                customerDetailsControl.CustomerSelectionChanged += new CustomerDetailsControl.CustomerSelectionChangedHandler(customerDetailsControl_CustomerSelectionChanged);
                customerDetailsControl.InvoiceSelectionChanged += new CustomerDetailsControl.InvoiceSelectionChangedHandler(customerDetailsControl_InvoiceSelectionChanged);
                customerDetailsControl.EditInvoice += new CustomerDetailsControl.EditInvoiceHandler(customerDetailsControl_EditInvoice);
                configurationDetailsControl.BusinessDetailsUpdated += new ConfigurationDetailsControl.BusinessDetailsUpdatedHandler(configurationDetailsControl_BusinessDetailsUpdated);
                configurationDetailsControl.UndoEnabled += new ConfigurationDetailsControl.UndoEnabledHandler(configurationDetailsControl_UndoEnabled);
                configurationDetailsControl.PrintPreviewClicked += new ConfigurationDetailsControl.PrintPreviewClickedHandler(configurationDetailsControl_PrintPreviewClicked);
                configurationDetailsControl.VerifyCompanyFile += new ConfigurationDetailsControl.VerifyCompanyFileHandler(configurationDetailsControl_VerifyCompanyFile);
                productDetailsControl.ButtonStates += new ProductDetailsControl.ButtonStatesHandler(productDetailsControl_ButtonStates);
                ribbonButtonExistingInvoicesPrintPreview.Click += new EventHandler(ribbonButtonExistingInvoicesPrintPreview_Click);
                ribbonButtonExistingInvoicesCreateCreditNote.Click += new EventHandler(ribbonButtonExistingInvoicesCreateCreditNote_Click);
                ribbonButtonPrintAllUnsentItemsInvoices.Click += new EventHandler(ribbonButtonPrintAllUnsentItemsInvoices_Click);
                ribbonButtonExportSliQProducts.Click += new EventHandler(ribbonButtonExportSliQProducts_Click);
                ribbonButtonProductsExportExcel.Click += new EventHandler(ribbonButtonProductsExportExcel_Click);
                ribbonButtonCustomersPrintPreviewStatement.Click += new EventHandler(ribbonButtonCustomersPrintPreviewStatement_Click);
                ribbonButtonCustomersExportExcel.Click += new EventHandler(ribbonButtonCustomersExportExcel_Click);
                ribbonButtonExportCustomersInSliQFormat.Click += new EventHandler(ribbonButtonExportCustomersInSliQFormat_Click);
                ribbonButtonAddCustomer.Click += new EventHandler(ribbonButtonAddCustomer_Click);
                ribbonButtonUnpaidInvoicesReport.Click += new EventHandler(ribbonButtonUnpaidInvoicesReport_Click);
                ribbonButtonPrintPreviewAllUnsentItemsInvoices.Click += new EventHandler(ribbonButtonPrintPreviewAllUnsentItemsInvoices_Click);
                ribbonButtonEmailAllUnsentInvoices.Click += new EventHandler(ribbonButtonEmailAllUnsentInvoices_Click);
                ribbonButtonPrintPreviewDeliveryNote.Click += new EventHandler(ribbonButtonPrintPreviewDeliveryNote_Click);
                ribbonButtonRemindersEmail.Click += new EventHandler(ribbonButtonRemindersEmail_Click);
                ribbonButtonNewInvoice.Click += new EventHandler(ribbonButtonNewInvoice_Click);
                ribbonButtonQuote.Click += new EventHandler(ribbonButtonQuote_Click);
                // The new-company button goes through rbbNew_Click, which asks QuitApplication
                // first.
                ribbonButtonNewCompany.Click += new EventHandler(rbbNew_Click);
                ribbonButtonAddProduct.Click += new EventHandler(ribbonButtonAddProduct_Click);
                ribbonButtonBackupCompany.Click += new EventHandler(ribbonButtonBackupCompany_Click);
                ribbonButtonRestoreCompany.Click += new EventHandler(ribbonButtonRestoreCompany_Click);
                ribbonButtonExistingQuotesPrintPreview.Click += new EventHandler(ribbonButtonExistingQuotesPrintPreview_Click);
                // The delivery-note PDF button shares exportToPDFInvoiceButton_Click with the
                // invoice PDF export.
                ribbonButtonSavePDFDeliveryNote.Click += new EventHandler(exportToPDFInvoiceButton_Click);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message + "\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Creates a new company file only when QuitApplication returns true; a false result leaves
        /// the current company as it is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rbbNew_Click(System.Object aSender, System.EventArgs aEvent)
        {
            if (QuitApplication())
                CreateNewCompanyFile();
        }

        /// <summary>
        /// Opens fileName as the company database and returns the prepared access object, which is
        /// null when packing is declined. The force, aPackInvoiceTab and aEmailsTab flags pass
        /// straight to ConnectDataAccess; aFromWizard only controls what is refreshed after
        /// opening.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private CDataAccess OpenCompanyFile(String fileName, Boolean force, Boolean aPackInvoiceTab, Boolean aEmailsTab, Boolean aFromWizard)
        {
            FormVerifyDatabase lfrmVerify;
            CDataAccess.T_DB_STATUS lenmDBStatus;
            CDataAccess lcdaTempDataAccess;
            CManagement lcmDatabaseManagement;
            FormDatabasePacker lfrmDatabasePacker;
            DialogResult ldlgr;
            DateTime ldtmLastPacked;

            // The verify dialog runs only for a file that exists; a missing file skips it and is
            // left to the status PrepareDBAccess reports.
            if (File.Exists(fileName))
            {
                lfrmVerify = new FormVerifyDatabase(fileName, CDataAccess.DBPassword);
                lfrmVerify.ShowDialog();
            }
            lcdaTempDataAccess = CDataAccess.PrepareDBAccess(Path.GetDirectoryName(fileName), Path.GetFileName(fileName), out lenmDBStatus);
            // Each failure status shows its own message and closes the temporary access with
            // false.
            if (lenmDBStatus == CDataAccess.T_DB_STATUS.DB_NOT_FOUND)
            {
                MessageBox.Show(Properties.Resources.DatabaseNotFound, AboutBoxDalnoTra.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // A file that cannot be found is dropped from the list held by ribbonApplicationMenu1.
                recentSupplierFilesManager.RemoveFileName(ribbonApplicationMenu1, fileName);
                CloseDataAccess(ref lcdaTempDataAccess, false);
            }
            else if (lenmDBStatus == CDataAccess.T_DB_STATUS.DB_EXISTS_BUT_CANT_OPEN)
            {
                MessageBox.Show(Properties.Resources.UnableToOpenCompanyFile, AboutBoxDalnoTra.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                CloseDataAccess(ref lcdaTempDataAccess, false);
            }
            else if (lenmDBStatus == CDataAccess.T_DB_STATUS.UNABLE_TO_UPDATE_DB_STRUCTURE)
            {
                MessageBox.Show(Properties.Resources.UnableToUpdateDBStructure, AboutBoxDalnoTra.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                CloseDataAccess(ref lcdaTempDataAccess, false);
            }
            else
            {
                // Packing is due when the last pack time is more than 14 days old. Example: a file
                // packed 20 days ago is earlier than now minus 14 days, so CompareTo is negative
                // and the status becomes needs-packing. A file packed 3 days ago keeps its current
                // status.
                lcmDatabaseManagement = (CManagement)lcdaTempDataAccess.GetDBManagement();
                if (lcmDatabaseManagement != null)
                {
                    ldtmLastPacked = lcmDatabaseManagement.LastPackTime;
                    if (ldtmLastPacked.CompareTo(DateTime.Now.AddDays(-14.0)) < 0)
                        lenmDBStatus = CDataAccess.T_DB_STATUS.UP_TO_DATE_DB_EXISTS_BUT_NEEDS_PACKING;
                }
                if (lenmDBStatus == CDataAccess.T_DB_STATUS.UP_TO_DATE_DB_EXISTS_BUT_NEEDS_PACKING)
                {
                    // The database is closed before the packer dialog works on the file at DBPath.
                    // It is reopened only after OK, when the new pack time is saved.
                    lcdaTempDataAccess.CloseDB();
                    lfrmDatabasePacker = new FormDatabasePacker(lcdaTempDataAccess.DBPath, CDataAccess.DBPassword, "");
                    ldlgr = lfrmDatabasePacker.ShowDialog();
                    if (ldlgr == DialogResult.OK)
                    {
                        lcdaTempDataAccess.OpenDB();
                        lcmDatabaseManagement.LastPackTime = DateTime.Now;
                        lcdaTempDataAccess.UpdateDBManagement(lcmDatabaseManagement);
                    }
                    else
                    {
                        // Declining the pack abandons the open; the reference is dropped without
                        // CloseDataAccess, after the earlier CloseDB.
                        lcdaTempDataAccess = null;
                    }
                }
                if (lcdaTempDataAccess != null)
                {
                    // Business details go to UpdateBusinessDetailsInStatusDatabase before validity
                    // is checked, so this also happens for invalid company data.
                    UpdateBusinessDetailsInStatusDatabase((CCompanyData)lcdaTempDataAccess.GetCompanyData());
                    if (((CCompanyData)lcdaTempDataAccess.GetCompanyData()).IsValid)
                    {
                        // LoadEnvironment runs only for valid company data; invalid data shows an
                        // error and closes the access.
                        lcdaTempDataAccess.LoadEnvironment((CCompanyData)lcdaTempDataAccess.GetCompanyData());
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.InvalidCompanyData, AboutBoxDalnoTra.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        CloseDataAccess(ref lcdaTempDataAccess, false);
                    }
                }
            }
            // Only a non-null access object is handed to ConnectDataAccess, together with the
            // caller's flags.
            if (lcdaTempDataAccess != null)
                ConnectDataAccess(lcdaTempDataAccess, force, aPackInvoiceTab, aEmailsTab);
            // Controls are refreshed when coming from the wizard; when opening failed and no
            // company is open, the startup screen offers the next step instead, as at start.
            if (aFromWizard)
            {
                if (daPublic == null)
                {
                    // With no company open, MRUManagerAction runs and the result returns without
                    // RefreshControls or SelectStartTab.
                    MRUManagerAction();
                    return lcdaTempDataAccess;
                }
                RefreshControls();
                SelectStartTab();
            }
            return lcdaTempDataAccess;
        }
    }
}
