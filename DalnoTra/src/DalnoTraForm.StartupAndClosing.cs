using System;
using System.Collections.Generic;
using System.Windows.Forms;

#region ------------ Namespace: DalnoTra ------------

namespace DalnoTra
{
    #region ------------ Class: DalnoTraForm ------------

    public partial class DalnoTraForm : C1.Win.C1Ribbon.C1RibbonForm
    {
        #region ------------ Private Methods ------------

        private void MRUManagerAction()
        {
            ClearScreenForStartup();

            //
            //  Do the StartupScreenAction
            //

            FormSliQStartupScreen myform = new FormSliQStartupScreen(
                (CRecentFileList)myoMRUManager.RecentFileList);

            myform.ShowDialog();

            switch (myform.Action)
            {
                case FormSliQStartupScreen.T_ACTION.OpenRecentFile:
                    OpenInvoicingCompany(myform.RecentFile, true, true, true, true);
                    break;
                case FormSliQStartupScreen.T_ACTION.NewCompany:
                    if (CreateNewCompany(true) == DialogResult.Cancel)
                    {
                        //
                        //  Return back to the standard Open/New dialog
                        //

                        {
                            MRUManagerAction();
                            return;
                        }
                    }
                    break;
                case FormSliQStartupScreen.T_ACTION.BrowseForFile:
                    if (OpenBrowsedCompany() == DialogResult.Cancel)
                    {
                        //
                        //  Return back to the standard Open/New dialog
                        //

                        {
                            MRUManagerAction();
                            return;
                        }
                    }
                    break;
                case FormSliQStartupScreen.T_ACTION.CloseSliQ:
                    {
                        this.Close();
                        return;
                    }
                case FormSliQStartupScreen.T_ACTION.CreateCompanyFromBackup:
                    {
                        CreateCompanyFromBackup();
                        return;
                    }
                default:
                    {
                        return;
                    }
            }
        }

        private string V1BackupFolder
        {
            get
            {
                if (CDataAccess.TemplateEditor)
                    return CProcedures.FindPath(mystrAppDataFolder, "EmailTemplates");
                else
                    return CProcedures.FindPath(mystrAppDataFolder, "TransferedFromPrevious\\SliQBackup");
            }
        }

        private void Create_TemplateManager()
        {
            string strTemplatePath = CProcedures.FindPath(Application.StartupPath, "Templates");
            string strBackupPath = "";

            if (CDataAccess.TemplateEditor)
                strBackupPath = CProcedures.FindPath(mystrAppDataFolder, "EmailTemplates");
            else
                strBackupPath = CProcedures.FindPath(mystrAppDataFolder, "TransferedFromPrevious\\SliQBackup");

            mypTemplateManager = new CTemplateManager(
                strTemplatePath, 
                strBackupPath,
                null, mystrAppDataFolder);
        }

        private void ReopenCompany()
        {
            string strFile = mydrCompany.FileName;

            CloseCompanyIfNecessary(ref mydrCompany, false);

            OpenInvoicingCompany(strFile, true, false, false, true);
        }

        private void VerifyAndRepairCompany()
        {
            if (mydrCompany == null)
                return;

            if (MessageBox.Show("Verify and repair the current Company?",
                "SliQ Invoicing",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            string strFile = mydrCompany.FileName;

            CloseCompanyIfNecessary(ref mydrCompany, false);

            FormVerifyDatabase myform1 = new FormVerifyDatabase(
                strFile,
                CDataAccess.FactoryLocationForPassword);

            myform1.ShowDialog();

            MessageBox.Show("Verification and Repair Check completed.\n\nIf problems were found, they were fixed.", 
                "SliQ Invoicing", 
                MessageBoxButtons.OK, 
                MessageBoxIcon.Information);

            OpenInvoicingCompany(strFile, true, false, false, true);
        }

        private void SingleCompanyStartup()
        {
            const string c_Function = "SingleCompanyStartup";

            CProcedures.InitializeLogFile();

            CProcedures.LogComment(c_Function, "SliQRunningFile: " + CProcedures.SliQRunningFileExists().ToString());
            CProcedures.LogCommentWithSuccessFlagMark(c_Function, CProcedures.SuccessFlagMark);

            bool bNormalShutDown = !CProcedures.SliQRunningFileExists();

            CProcedures.CreateSliQRunningFile();

            try
            {
                //
                //  Read in all lock codes
                //

                mystrAppDataFolder = CProcedures.GetSliQRuntimeDatabaseFolder();

                CLockCodes myo;
                if (CDataAccess.TemplateEditor)
                    myo = new CLockCodes(mystrAppDataFolder, "SliQ2", "s2#");
                else
                    myo = new CLockCodes(mystrAppDataFolder, "SliQ2LITE", "s2l#");

                bool bRegistered = myo.IsRegistered();

                mystrAppDataFolder = CProcedures.GetSliQRuntimeDatabaseFolder();

                if (!bRegistered)
                {
                    FormEvaluation myform = new FormEvaluation(myo, CProcedures.AddDirSep(mystrAppDataFolder));
                    if (myform.ShowDialog() != DialogResult.OK)
                    {
                        Close();
                        return;
                    }
                }

                //
                //  Set the software mode
                //

                SetSoftwareMode();

                //
                //  Read info from Third LockCodes file
                //

                mybThirdLockFileRead = CThirdLockCodes.IsRegistered(
                    mystrAppDataFolder,
                    out mystrCompanyName);

                //
                //  Create the Template Manager
                //

                string strTemplatePath = CProcedures.FindPath(mystrAppDataFolder, "EmailTemplates");
                if (CDataAccess.TemplateEditor && !CProcedures.CheckTemplatesCurrentLocation(strTemplatePath))
                {
                    try
                    {
                        CProcedures.MoveTemplatesFromOldLocationToNewLocation(strTemplatePath);
                    }
                    catch { }
                }
                Create_TemplateManager();

                //
                //  Open file or create company
                //

                if (mypTemplateManager.AreNecessaryFilesPresent)
                {
                    mypTemplateManager.SetCompany(mydrCompany);

                    //
                    //  Create the MRU Manager
                    //

                    myoMRUManager = new CMRUManager(mynmNewMenu, CProcedures.FindPath(mystrAppDataFolder, "recentfiles.xml"), 10);
                    myoMRUManager.RecentFileSelected +=
                        new CMRUManager.RecentFileSelectedHandler(oRecentFileList_RecentFileSelected);
                    string strFirstMRUItem = myoMRUManager.LastFileToOpen;

                    if (strFirstMRUItem == "" &&
                        CDataAccess.TemplateEditor)
                    {
                        //
                        //  Try to open Companies based upon possible old V1 backup files
                        //

                        CV1Upgrader myoUpgrader = new CV1Upgrader();
                        List<string> mystrBackupFileList = myoUpgrader.UpgradeFromV1(
                            mystrAppDataFolder,
                            V1BackupFolder);
                        if (mystrBackupFileList.Count == 0)
                        {
                            MRUManagerAction();
                        }
                        else
                        {
                            mypTemplateManager.RemovePictureFilesForShutDown();

                            myoMRUManager.AddFileNames(mynmNewMenu, mystrBackupFileList);

                            OpenInvoicingCompany(myoMRUManager.LastFileToOpen, true, true, true, true);
                        }
                    }
                    else
                    {
                        if (!bNormalShutDown && strFirstMRUItem != "")
                        {
                            //
                            //  Check the database after an abnormal shutdown
                            //

                            FormSliQShutDownIncorrectly myShutDownForm = new FormSliQShutDownIncorrectly();
                            if (myShutDownForm.ShowDialog() == DialogResult.OK)
                            {
                                FormVerifyDatabase myform1 = new FormVerifyDatabase(
                                    strFirstMRUItem,
                                    CDataAccess.FactoryLocationForPassword);

                                myform1.ShowDialog();

                                MessageBox.Show("Verification and Repair Check completed.\n\nIf problems were found, they were fixed.",
                                    "SliQ Invoicing",
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Information);
                            }
                        }

                        if (strFirstMRUItem == "")
                        {
                            //
                            //  Perform the StartupScreenAction
                            //

                            MRUManagerAction();
                        }
                        else
                        {
                            //
                            //  Open the last Company opened
                            //

                            OpenInvoicingCompany(strFirstMRUItem, true, true, true, true);
                        }
                    }

                    myoMRU.AddRecentFileEvenIfDuplicate += new EventHandler(myoMRU_AddRecentFileEvenIfDuplicate);

                    mybWiredEvents = true;

                    this.FormClosing += new FormClosingEventHandler(DalnoTraForm_FormClosing);
                }
                else
                {
                    MessageBox.Show(StandardCompanyCannotBeLoadedMsg, "SliQ Invoicing",
                            MessageBoxButtons.OK, MessageBoxIcon.Stop);

                    Close();
                }
            }
            catch (Exception ex)
            {
                CProcedures.DisplayErrorMessage(ex.Message + "\n" + ex.StackTrace);
            }
        }

        private void oRecentFileList_RecentFileSelected(string strRecentFile)
        {
            if (!AskToSaveCompanyIfNecessary())
                return;

            CloseCurrentCompany();

            OpenInvoicingCompany(strRecentFile, true, true, true, true);
        }

        private void DalnoTraForm_Load(object sender, EventArgs e)
        {
            SingleCompanyStartup();
        }

        private void DalnoTraForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            const string c_Function = "FormClosing";

            bool bCancelClose = false;

            try
            {
                //
                //  Decide on closing
                //

                if (mydrCompany != null)
                {
                    if (myoEmail != null)
                    {
                        //
                        //  Verify that the E-Mail has been sent
                        //

                        if (!myoEmail.CloseAllowedIfEMailNotSent(true))
                            bCancelClose = true;
                    }

                    if (!bCancelClose)
                    {
                        if (!CProcedures.IsCloseConfirmed(e.CloseReason))
                            bCancelClose = true;
                    }

                    //
                    //  The page shown keeps its edits (the Setup page saves them) or refuses
                    //

                    if (!bCancelClose && !QuitApplication())
                        bCancelClose = true;
                }
            }
            catch (Exception ee)
            {
                CProcedures.LogException(c_Function + " - Ex1", ee);
            }

            try
            {
                CProcedures.LogComment(c_Function, "SliQRunningFile: " + CProcedures.SliQRunningFileExists().ToString());

                CProcedures.LogComment(c_Function, "CancellingClose: " + bCancelClose.ToString());

                if (!bCancelClose)
                {
                    CloseCompanyIfNecessary(ref mydrCompany, true);

                    CProcedures.LogCommentWithSuccessFlagMark(c_Function, CProcedures.SuccessFlagMark);

                    CProcedures.LogComment(c_Function, "DeleteSliQRunningFile ");
                    CProcedures.DeleteSliQRunningFile();

                    CProcedures.LogComment(c_Function, "SliQRunningFile: " + CProcedures.SliQRunningFileExists().ToString());
                }

                e.Cancel = bCancelClose;
            }
            catch (Exception eee)
            {
                CProcedures.LogException(c_Function + " - Ex2", eee);
            }
        }

        private void myDalnoTraForm_Activated(object sender, EventArgs e)
        {
            CProcedures.CloseSplashScreen();
        }
        #endregion

        private void SetScreenEnabling(
            bool bEnable,
            bool bReset,
            bool bForceNewInvoice,
            bool bLineItems,
            bool bLineItemsEnabled,
            bool bShowProcessed)
        {
            myoInvoice = (CInvoiceData)myoInvoices.CurrentInvoice;

            bool bProcessed = false;
            if (myoInvoice != null)
                bProcessed = myoInvoice.IsProcessed;

            //
            //  Enable/disable the standard buttons
            //

            btnOpenCompany.Enabled = true;
            btnNewCompany.Enabled = true;
            btnRestoreBackup.Enabled = true;
            btnHelp.Enabled = true;

            btnNewInvoice.Enabled = bEnable && !bProcessed;
            btnCompanySettings.Enabled = bEnable;
            btnGeneralSetup.Enabled = bEnable;

            btnEditInvoice.Enabled = bEnable && !bForceNewInvoice && !bProcessed;
            btnDeleteInvoice.Enabled = bEnable && !bForceNewInvoice && !bProcessed;

            btnCustomers.Enabled = bEnable;
            btnProducts.Enabled = bEnable;
            btnReports.Enabled = bEnable;

            btnAddLineItem.Enabled = bEnable && !bProcessed;
            btnRemoveLineItem.Enabled = bEnable && !bProcessed;
            btnMoveLineItemUp.Enabled = bEnable && !bProcessed;
            btnMoveLineItemDown.Enabled = bEnable && !bProcessed;

            btnPrintPreview.Enabled = bEnable;
            btnEmailSetup.Enabled = bEnable;

            //
            //  Set the check boxes without raising their events
            //

            chkShowProcessed.CheckedChanged -= new EventHandler(chkShowProcessed_CheckedChanged);
            chkShowProcessed.Checked = bShowProcessed;
            chkShowProcessed.CheckedChanged += new EventHandler(chkShowProcessed_CheckedChanged);

            chkShowLineItems.CheckedChanged -= new EventHandler(chkShowLineItems_CheckedChanged);
            chkShowLineItems.Checked = bLineItems;
            chkShowLineItems.Enabled = bLineItemsEnabled;
            chkShowLineItems.CheckedChanged += new EventHandler(chkShowLineItems_CheckedChanged);

            //
            //  Enable/disable the buttons that require a selection
            //

            if (grdMyInvoice == null)
                return;

            btnOpenSelected.Enabled = grdMyInvoice.CurrentRow != null;
            btnCopySelected.Enabled = grdMyInvoice.CurrentRow != null;
            btnPrintSelected.Enabled = grdMyInvoice.CurrentRow != null;
        }

        private void SetQuoteScreenEnabling(bool bEnable)
        {
            btnQuotes.Enabled = true;
            btnNewQuote.Enabled = bEnable;
            btnEditQuote.Enabled = bEnable;
            btnDeleteQuote.Enabled = bEnable;
            btnPrintQuote.Enabled = bEnable;
            btnEmailQuote.Enabled = bEnable;
            btnCopyQuote.Enabled = bEnable;
            btnConvertQuote.Enabled = bEnable;
            btnQuoteReport.Enabled = bEnable;

            myoQuote = (CInvoiceData)myoQuotes.CurrentQuote;
        }

        private void EditCurrentInvoice()
        {
            myoInvoice = (CInvoiceData)myoInvoices.CurrentInvoice;
            if (myoInvoice == null)
                return;

            int nChangeCount = myoInvoice.ChangeTracker.ChangeCount;

            if (myoInvoice.IsProcessed)
            {
                CInvoiceEditor.ViewInvoice(GetInvoiceViewerForm(), mydrCompany, myoInvoice, true);

                if (tglSaveProcessedInvoice.Checked)
                {
                    if (nChangeCount == myoInvoice.ChangeTracker.ChangeCount)
                        myoInvoices.DiscardChanges(myoInvoice);
                    else
                        myoInvoices.Save(mydrCompany, myoInvoice);
                }

                RefreshProcessedInvoiceList();
                return;
            }

            //
            //  Check the evaluation limits
            //

            if (mydrCompany.Invoices.Count > 40 &&
                DateTime.Now.AddDays(-50d).CompareTo(mydtFirstRunDate) > 0 &&
                !mybThirdLockFileRead)
            {
                MessageBox.Show("Evaluation limit reached.\n\nPlease register SliQ Invoicing.",
                    "SliQ Invoicing",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                this.FormClosing -= new FormClosingEventHandler(DalnoTraForm_FormClosing);
                this.Close();
                return;
            }

            CInvoiceEditor.EditInvoice(GetInvoiceEditorForm(), mydrCompany, myoInvoice, true);

            if (tglSaveEditedInvoice.Checked)
            {
                if (nChangeCount == myoInvoice.ChangeTracker.ChangeCount)
                    myoInvoices.DiscardChanges(myoInvoice);
                else
                    myoInvoices.Save(mydrCompany, myoInvoice);
            }

            RefreshInvoiceList();
        }

        private bool EditInvoice(CInvoiceData myoInvoiceToEdit)
        {
            bool bSaved = false;

            if (myoInvoiceToEdit == null)
                return bSaved;

            if (myoInvoiceToEdit.IsProcessed)
            {
                CInvoiceEditor.ViewInvoice(GetInvoiceViewerForm(), mydrCompany, myoInvoiceToEdit, true);

                if (tglSaveProcessedInvoice.Checked)
                    bSaved = true;

                RefreshProcessedInvoiceList();
                return bSaved;
            }

            //
            //  Check the evaluation limits
            //

            if (mydrCompany.Invoices.Count > 50 &&
                DateTime.Now.AddDays(-50d).CompareTo(mydtFirstRunDate) > 0 &&
                !mybThirdLockFileRead)
            {
                MessageBox.Show("Evaluation period ended.\n\nPlease register SliQ Invoicing.",
                    "SliQ Invoicing",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                this.FormClosing -= new FormClosingEventHandler(DalnoTraForm_FormClosing);
                this.Close();
                return false;
            }

            CInvoiceEditor.EditInvoice(GetInvoiceEditorForm(), mydrCompany, myoInvoiceToEdit, true);

            if (tglSaveEditedInvoice.Checked)
                bSaved = true;

            RefreshInvoiceList();
            return bSaved;
        }

        private void EditCurrentQuote()
        {
            myoQuote = (CInvoiceData)myoQuotes.CurrentQuote;

            CInvoiceEditor.EditQuote(GetQuoteEditorForm(), mydrCompany, myoQuote, true);

            if (tglSaveQuote.Checked)
                myoQuotes.Save(myoQuote);

            RefreshQuoteList();
        }
    }
    #endregion
}
#endregion
