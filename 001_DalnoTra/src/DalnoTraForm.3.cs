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
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void VerifyUserEnvironment(Boolean aContinuing)
        {
            Boolean lbHasHash;
            Boolean lbHasAt;
            Boolean lbHasDot;
            Boolean lbUserHasApprovedAccess;

            // The first call only selects the tab and returns; the rest runs when selection raises
            // this method again with the tab already selected.
            if (!bnj.Selected)
            {
                bnj.Selected = true;
                return;
            }
            // Keeps buu pointing at an item still in the list. Index 0 throws if the list is
            // empty, so callers must reach here only with at least one invoice.
            if (buu == null || !bur.GetInvoicesToPrintHardDuplicates().Contains(buu))
                buu = (CInvoiceData)bur.GetInvoicesToPrintHardDuplicates()[0];
            // The template editor controls are hidden only when continuing into the packaging
            // step.
            if (aContinuing && CDataAccess.TemplateEditor)
                ViewFormTemplateControls(false);
            // The ribbon is refreshed only when the mode actually changed.
            if (SetAppMode(T_APP_MODE.PACKAGE_INVOICE_DATA))
                UpdateRibbonState();
            // Fifteen or fewer invoices never trigger the check below; the sixteenth does.
            if (bur.GetInvoicesToPrintHardDuplicates().Count <= 15)
                return;
            // When bue is false the invoice count is not restricted.
            if (!bue)
                return;
            lbHasHash = buf.Contains("#");
            lbHasAt = buf.Contains("@");
            lbHasDot = buf.Contains(".");
            // Access needs a dot plus either '#' or '@' in buf; any string without a dot is
            // refused regardless of the other two characters.
            if (lbHasDot)
                lbUserHasApprovedAccess = lbHasHash || lbHasAt;
            else
                lbUserHasApprovedAccess = false;
            if (lbUserHasApprovedAccess)
                return;
            // The handler is attached only on this path, so it runs for the close that follows;
            // the close blocks demo use beyond fifteen hard-duplicate invoices unless the stored
            // user text qualifies.
            this.FormClosing += new FormClosingEventHandler(DalnoTraForm_FormClosing);
            this.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateInvoicesReadyForEmailsTab()
        {
            // Same two-pass pattern as the packaging tab: select first, then act on the re-entry.
            if (!bpg.Selected)
            {
                bpg.Selected = true;
                return;
            }
            // Falls back to the first ready invoice; an empty list throws here.
            if (buv == null || !bur.GetInvoicesReadyForEmails().Contains(buv))
                buv = (CInvoiceData)bur.GetInvoicesReadyForEmails()[0];
            if (SetAppMode(T_APP_MODE.EMAIL))
                UpdateRibbonState();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String ApplicationName()
        {
            String lsApplicationName = "";
            // The template editor build reports a different product name from the invoicing build.
            if (CDataAccess.TemplateEditor)
                lsApplicationName = Properties.Resources.ProductResourcing;
            else
                lsApplicationName = Properties.Resources.ProductInvoice;
            return lsApplicationName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateTitle(String asConnection)
        {
            String lsTitle;
            String lsDBFile;

            lsTitle = Application.ProductName;
            // An empty connection text adds no separator, so the title is just the product name
            // and the file name.
            if (asConnection != "")
                lsTitle = lsTitle + " - " + asConnection;
            // The database file name is shown only while bur is set.
            if (bur != null)
            {
                lsDBFile = Path.GetFileName(bur.DBPath);
                lsTitle = lsTitle + " - " + lsDBFile;
            }
            this.Text = lsTitle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateTitle()
        {
            String lsBusinessName = "";

            // The business name is trimmed so padding does not widen the title; with no company
            // data the title has no business part.
            if (bur != null && bur.GetCompanyData() != null)
                lsBusinessName = ((CCompanyData)bur.GetCompanyData()).BusinessName.Trim();
            UpdateTitle(lsBusinessName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowConfigurationDetailsTab()
        {
            // Selecting the tab re-enters this method, which then loads the settings.
            if (!bnf.Selected)
            {
                bnf.Selected = true;
                return;
            }
            // Settings are reloaded only when the mode switches to START.
            if (SetAppMode(T_APP_MODE.START))
                buj.LoadData(bub, bur);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DalnoTraForm()
        {
            bua = DateTime.Now;
            bub = "";
            buf = "";
            buj = new ConfigurationDetailsControl();
            buk = new CustomerDetailsControl();
            bul = new ProductDetailsControl();
            bum = new ReportingControl();
            bun = new InvoiceSummaryControl();
            buo = new QuoteSummaryControl();
            bup = T_APP_MODE.START;
            bus = new CStatementWizardData();
            try
            {
                InitializeComponent();
                // The tab group is shown only when that file exists on the machine.
                btg.Visible = File.Exists("c:\\directories.cs");
                bsu.Visible = CDataAccess.TemplateEditor;
                bol.Visible = CDataAccess.TemplateEditor;
                bth.Visible = CDataAccess.TemplateEditor;
                bqx.Visible = CDataAccess.TemplateEditor;
                bsk.Visible = CDataAccess.TemplateEditor;
                bsf.Visible = CDataAccess.TemplateEditor;
                bsh.Visible = CDataAccess.TemplateEditor;
                // Stored size is the summary control plus the ribbon height and a ten-pixel
                // margin, e.g. 400 + 150 + 10 = 560.
                btz = bun.Height + bnu.Height + 10;
                bty = bun.Width + 5;
                bnu.Qat.Visible = false;
                btx.Click += new EventHandler(btx_Click);
                btt.Click += new EventHandler(btt_Click);
                btw.Click += new EventHandler(btw_Click);
                btu.Click += new EventHandler(btu_Click);
                bov.Click += new EventHandler(bov_Click);
                brd.Click += new EventHandler(brd_Click);
                bsg.Click += new EventHandler(bsg_Click);
                btn.Click += new EventHandler(btn_Click);
                bto.Click += new EventHandler(bto_Click);
                btq.Click += new EventHandler(btq_Click);
                btk.Click += new EventHandler(btk_Click);
                btj.Click += new EventHandler(btj_Click);
                btm.Click += new EventHandler(btm_Click);
                bqv.Click += new EventHandler(bqv_Click);
                bun.Invoice += new InvoiceSummaryControl.InvoiceHandler(bun_Invoice);
                buo.Quote += new QuoteSummaryControl.QuoteHandler(buo_Quote);
                bun.SelectionChanged += new InvoiceSummaryControl.SelectionChangedHandler(bun_SelectionChanged);
                buo.SelectionChanged += new QuoteSummaryControl.SelectionChangedHandler(buo_SelectionChanged);
                buk.CustomerSelectionChanged += new CustomerDetailsControl.CustomerSelectionChangedHandler(buk_CustomerSelectionChanged);
                buk.InvoiceSelectionChanged += new CustomerDetailsControl.InvoiceSelectionChangedHandler(buk_InvoiceSelectionChanged);
                buk.EditInvoice += new CustomerDetailsControl.EditInvoiceHandler(buk_EditInvoice);
                buj.BusinessDetailsUpdated += new ConfigurationDetailsControl.BusinessDetailsUpdatedHandler(buj_BusinessDetailsUpdated);
                buj.UndoEnabled += new ConfigurationDetailsControl.UndoEnabledHandler(buj_UndoEnabled);
                buj.PrintPreviewClicked += new ConfigurationDetailsControl.PrintPreviewClickedHandler(buj_PrintPreviewClicked);
                buj.VerifyCompanyFile += new ConfigurationDetailsControl.VerifyCompanyFileHandler(buj_VerifyCompanyFile);
                bul.ButtonStates += new ProductDetailsControl.ButtonStatesHandler(bul_ButtonStates);
                bpw.Click += new EventHandler(bpw_Click);
                bpf.Click += new EventHandler(bpf_Click);
                bpx.Click += new EventHandler(bpx_Click);
                bop.Click += new EventHandler(bop_Click);
                boo.Click += new EventHandler(boo_Click);
                boq.Click += new EventHandler(boq_Click);
                bor.Click += new EventHandler(bor_Click);
                bos.Click += new EventHandler(bos_Click);
                bss.Click += new EventHandler(bss_Click);
                bsq.Click += new EventHandler(bsq_Click);
                bqk.Click += new EventHandler(bqk_Click);
                bsc.Click += new EventHandler(bsc_Click);
                bsb.Click += new EventHandler(bsb_Click);
                bsn.Click += new EventHandler(bsn_Click);
                bso.Click += new EventHandler(bso_Click);
                bsp.Click += new EventHandler(bsp_Click);
                bsr.Click += new EventHandler(rbbNew_Click);
                bsw.Click += new EventHandler(bsw_Click);
                bsy.Click += new EventHandler(bsy_Click);
                btc.Click += new EventHandler(btc_Click);
                btd.Click += new EventHandler(btd_Click);
                ribbonButtonSavePDFDeliveryNote.Click += new EventHandler(exportToPDFInvoiceButton_Click);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message + "\n" + ex.StackTrace);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rbbNew_Click(System.Object aSender, System.EventArgs aEvent)
        {
            // A new company file is created only if the current one was closed without the user
            // cancelling.
            if (QuitApplication())
                CreateNewCompanyFile();
        }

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

            // Verification runs only for an existing file; a missing one falls through to the
            // not-found status.
            if (File.Exists(fileName))
            {
                lfrmVerify = new FormVerifyDatabase(fileName, CDataAccess.DBPassword);
                lfrmVerify.ShowDialog();
            }
            lcdaTempDataAccess = CDataAccess.PrepareDBAccess(Path.GetDirectoryName(fileName), Path.GetFileName(fileName), out lenmDBStatus);
            if (lenmDBStatus == CDataAccess.T_DB_STATUS.DB_NOT_FOUND)
            {
                MessageBox.Show(Properties.Resources.DatabaseNotFound, AboutBoxDalnoTra.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // A file that cannot be found is dropped from the list held by bns.
                buq.RemoveFileName(bns, fileName);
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
                lcmDatabaseManagement = (CManagement)lcdaTempDataAccess.GetDBManagement();
                if (lcmDatabaseManagement != null)
                {
                    ldtmLastPacked = lcmDatabaseManagement.LastPackTime;
                    // A file last packed more than fourteen days ago is treated as needing
                    // packing, e.g. packed on the 1st and opened on the 16th.
                    if (ldtmLastPacked.CompareTo(DateTime.Now.AddDays(-14.0)) < 0)
                        lenmDBStatus = CDataAccess.T_DB_STATUS.UP_TO_DATE_DB_EXISTS_BUT_NEEDS_PACKING;
                }
                if (lenmDBStatus == CDataAccess.T_DB_STATUS.UP_TO_DATE_DB_EXISTS_BUT_NEEDS_PACKING)
                {
                    // The database is closed before the packer runs so the packer can work on the
                    // file itself.
                    lcdaTempDataAccess.CloseDB();
                    lfrmDatabasePacker = new FormDatabasePacker(lcdaTempDataAccess.DBPath, CDataAccess.DBPassword, "");
                    ldlgr = lfrmDatabasePacker.ShowDialog();
                    if (ldlgr == DialogResult.OK)
                    {
                        lcdaTempDataAccess.OpenDB();
                        // The pack date is stored only after a successful pack, so a cancelled
                        // pack is offered again on the next open.
                        lcmDatabaseManagement.LastPackTime = DateTime.Now;
                        lcdaTempDataAccess.UpdateDBManagement(lcmDatabaseManagement);
                    }
                    else
                    {
                        // Declining or failing the pack abandons the open: nothing is connected
                        // and null is returned.
                        lcdaTempDataAccess = null;
                    }
                }
                if (lcdaTempDataAccess != null)
                {
                    // Business details are copied to the status database before the validity
                    // check, so they are recorded even for company data that is then rejected.
                    UpdateBusinessDetailsInStatusDatabase((CCompanyData)lcdaTempDataAccess.GetCompanyData());
                    if (((CCompanyData)lcdaTempDataAccess.GetCompanyData()).IsValid)
                    {
                        lcdaTempDataAccess.LoadEnvironment((CCompanyData)lcdaTempDataAccess.GetCompanyData());
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.InvalidCompanyData, AboutBoxDalnoTra.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        // Invalid company data closes the access and leaves it null, so the
                        // connection step below is skipped.
                        CloseDataAccess(ref lcdaTempDataAccess, false);
                    }
                }
            }
            if (lcdaTempDataAccess != null)
                ConnectDataAccess(lcdaTempDataAccess, force, aPackInvoiceTab, aEmailsTab);
            // Controls are refreshed when coming from the wizard; when opening failed and no
            // company is open, the startup screen offers the next step instead, as at start.
            if (aFromWizard)
            {
                if (bur == null)
                {
                    bxv();
                    return lcdaTempDataAccess;
                }
                RefreshControls();
                SelectStartTab();
            }
            return lcdaTempDataAccess;
        }
    }
}
