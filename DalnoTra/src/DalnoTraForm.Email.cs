namespace DalnoTra
{
    #region usings
    using System;
    using System.Collections.Generic;
    using System.Drawing.Printing;
    using System.IO;
    using System.Windows.Forms;

    using Miscellaneous;

    using C1.Win.C1Ribbon;

    using EASendMail;
    using T_ACTIVE_TAB = DalnoTra.CHelpInvoker.T_HELP_SOURCE;
    using InvoiceActionHandler = System.Action<CInvoiceData, bool>;
    #endregion

    /// <summary>
    /// This is the main form of the program
    /// </summary>
    public partial class DalnoTraForm : C1RibbonForm
    {
        #region Bulk Email Invoices

        private void m_objButtonBulkEmailInvoices_Click(object sender, EventArgs e)
        {
            if (visCodeUnlocked())
            {
                BulkEmailInvoices();
            }
        }

        private void m_objButtonPreviewBulkEmailInvoices_Click(object sender, EventArgs e)
        {
            if (visCodeUnlocked())
            {
                PrintInvoices(false, false);
            }
        }

        private void m_objButtonPreviewBulkEmailQuotes_Click(object sender, EventArgs e)
        {
            if (visCodeUnlocked())
            {
                PrintInvoices(true, false);
            }
        }

        private void m_objButtonBulkPrintInvoices_Click(object sender, EventArgs e)
        {
            if (visCodeUnlocked())
            {
                BulkPrintOrExportInvoices(false, false);
            }
        }

        private void m_objButtonBulkExportInvoices_Click(object sender, EventArgs e)
        {
            if (visCodeUnlocked())
            {
                BulkPrintOrExportInvoices(true, false);
            }
        }

        /// <summary>
        /// This function sends the quotes that have not been sent yet through e-mail in bulk
        /// </summary>
        private void BulkEmailInvoices()
        {
            int i;
            CInvoiceDataList objInvoiceDataList;
            List<CInvoiceData> objInvoiceDataBulkList;
            int lngCount;
            CInvoiceData objInvoiceDatum;
            FormBulkEmail.T_EMAIL_METHOD eEmailMethod;
            CInvoiceData objInvoiceDatumPrimary;

            lngCount = 0;
            // The unsent quotes: they go through the quote template and are saved as quotes below.
            objInvoiceDataList = m_objCDataAccess.QuoteDataList;

            // Use a list to contain all of the invoices to be sent.
            objInvoiceDataBulkList = new List<CInvoiceData>();

            // Go through every quote of the database and keep the ones that have not been sent.
            for (i = 0; i < objInvoiceDataList.Count; i++)
            {
                // The cast assumes that every item in QuoteDataList is a CInvoiceData.
                objInvoiceDatum = (CInvoiceData)objInvoiceDataList.GetDataAt(i);

                if (!objInvoiceDatum.Sent)
                {
                    objInvoiceDataBulkList.Add(objInvoiceDatum);
                    // lngCount always equals objInvoiceDataBulkList.Count, so index 0 below exists
                    // whenever lngCount is not zero.
                    lngCount++;
                }
            }

            // When every invoice is already sent, nothing is e-mailed and only the recommendation
            // message is shown.
            if (lngCount != 0)
            {
                eEmailMethod = FormBulkEmail.SelectEmailMethod(m_objCDataAccess, lngCount);

                if (eEmailMethod == FormBulkEmail.T_EMAIL_METHOD.DEFAULT)
                {
                    // EmailMethod offers the default method only for a single item, so the list holds
                    // that one unsent quote; it goes through the quote template.
                    objInvoiceDatumPrimary = objInvoiceDataBulkList[0];
                    SliQEmailQuote(objInvoiceDatumPrimary);
                }
                else if (eEmailMethod == FormBulkEmail.T_EMAIL_METHOD.SMTP)
                {
                    // With SMTP, the whole unsent list is handed over at once. Marking items as
                    // sent is left to FormBulkEmail.
                    FormBulkEmail.EmailInvoices(objInvoiceDataBulkList, m_objCDataAccess, CBusinessClientGlobals.s_strTempDataPath);
                }

                // The summary is refreshed for any chosen method, including one that sent nothing.
                UpdateInvoiceSummary();
            }
            else
            {
                MessageBox.Show(CBusinessClientGlobals._STR_BULK_EMAIL_RECOMMENDATION, CBusinessClientGlobals.s_strApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // The refresh runs whether or not anything was sent, so the data access sees any
            // changes made by the e-mail dialogs.
            if (m_objCDataAccess != null)
            {
                m_objCDataAccess.Refresh();
            }
        }

        /// <summary>
        /// This is called while an invoice is being printed, to mark it as sent.
        /// </summary>
        /// <param name="objInvoiceData"></param>
        /// <param name="bPrinted"></param>
        private void OnObjectBeingPrinted(CInvoiceData objInvoiceData, bool bPrinted)
        {
            // A call with bPrinted false touches neither Sent nor m_bPrinting. The print methods
            // rely on that to tell a real print apart from a preview.
            if (bPrinted)
            {
                objInvoiceData.Sent = true;
                m_bPrinting = true;
            }
        }

        // This is to email a selected invoice, quote or credit note.
        private bool SliQEmailInvoice(CInvoiceData objInvoiceData, bool bForceHardCopy)
        {
            CSliQEmailTemplate EmailTemplate = null;

            // Credit note is tested before quote, so an item flagged as both uses the credit note
            // template.
            if (objInvoiceData.IsCreditNote)
            {
                EmailTemplate = (CSliQEmailTemplate)LoadEmailTemplate(objInvoiceData, m_objCDataAccess, CBusinessClientGlobals.cCREDIT_NOTE_EMAIL_TEMPLATE_KEY, CBusinessClientGlobals.cCREDIT_NOTE_EMAIL_TEMPLATE_FRIENDLY_NAME, "CreditNoteEmailTemplate");
            }
            else if (objInvoiceData.IsQuote)
            {
                EmailTemplate = (CSliQEmailTemplate)LoadEmailTemplate(objInvoiceData, m_objCDataAccess, CBusinessClientGlobals._STR_QUOTE_EMAIL_TEMPLATE_KEY, CBusinessClientGlobals.cQUOTE_EMAIL_TEMPLATE_FRIENDLY_NAME, "QuoteEmailTemplate");
            }
            else
            {
                // Otherwise it is a type of invoice, so the invoice email template will be used.
                EmailTemplate = (CSliQEmailTemplate)LoadEmailTemplate(objInvoiceData, m_objCDataAccess, CBusinessClientGlobals._STR_INVOICE_EMAIL_TEMPLATE_KEY, CBusinessClientGlobals.cINVOICE_EMAIL_TEMPLATE_FRIENDLY_NAME, "InvoiceEmailTemplate");
            }

            if (SliQEmailTemplateEditor.DialogEmailInvoice(EmailTemplate, this, objInvoiceData, bForceHardCopy, m_objCDataAccess, m_objPrintDocument, CBusinessClientGlobals.s_strTempDataPath))
            {
                // Sent is set and saved only when the dialog reports success. On false the record
                // is left as it was.
                objInvoiceData.Sent = true;
                m_objCDataAccess.Change(objInvoiceData);
                return true;
            }

            return false;
        }

        /// <summary>
        /// This is to email a selected statement list.
        /// </summary>
        /// <param name="objCustomerStatement"></param>
        /// <param name="objCustomerData"></param>
        private void SliQEmailStatement(CCustomerStatement objCustomerStatement, CCustomerData objCustomerData)
        {
            // The code below loads the email templates.
            CSliQEmailTemplate EmailTemplate = (CSliQEmailTemplate)LoadStatementTemplate(objCustomerStatement, objCustomerData, m_objCDataAccess, CBusinessClientGlobals._STR_STATEMENT_EMAIL_TEMPLATE_KEY, CBusinessClientGlobals.cSTATEMENT_EMAIL_TEMPLATE_FRIENDLY_NAME, "StatementEmailTemplate");

            // The selected statement is directed to the template.
            SliQEmailTemplateEditor.DialogEmailStatement(EmailTemplate, objCustomerStatement, objCustomerData, m_objCDataAccess, m_objPrintDocument, CBusinessClientGlobals.s_strTempDataPath);
        }

        /// <summary>
        /// This is to email a selected date range statement list.
        /// </summary>
        /// <param name="objCustomerStatementDateRange"></param>
        /// <param name="objCustomerData"></param>
        private void SliQEmailStatement(CCustomerStatementDateRange objCustomerStatementDateRange, CCustomerData objCustomerData)
        {
            // The code below loads the email templates.
            CSliQEmailTemplate EmailTemplate = (CSliQEmailTemplate)LoadDateRangeStatementTemplate(objCustomerStatementDateRange, objCustomerData, m_objCDataAccess, CBusinessClientGlobals._STR_STATEMENT_EMAIL_TEMPLATE_KEY, CBusinessClientGlobals.cSTATEMENT_EMAIL_TEMPLATE_FRIENDLY_NAME, "StatementEmailTemplate");

            // The selected date range statement is directed to the template.
            SliQEmailTemplateEditor.DialogEmailDateRangeStatement(EmailTemplate, objCustomerStatementDateRange, objCustomerData, m_objCDataAccess, m_objPrintDocument, CBusinessClientGlobals.s_strTempDataPath);
        }

        /// <summary>
        /// This is to email a selected statement list in bulk, using the FormBulkEmail.
        /// </summary>
        /// <param name="Statements"></param>
        private void EmailBulkStatement(List<CCustomerStatementDateRange> Statements)
        {
            FormBulkEmail.EmailStatements(Statements, m_objCDataAccess, CBusinessClientGlobals.s_strTempDataPath);
        }

        /// <summary>
        /// This is a overloading of the EmailBulkStatement function, which emails a non-date range statement.
        /// </summary>
        /// <param name="Statements"></param>
        private void EmailBulkStatement(List<CCustomerStatement> Statements)
        {
            FormBulkEmail.EmailStatements(Statements, m_objCDataAccess, CBusinessClientGlobals.s_strTempDataPath);
        }

        /// <summary>
        /// This method prints a single quote, or displays its print preview.
        /// </summary>
        /// <param name="objInvoiceData"></param>
        /// <param name="bPreview"></param>
        private void PrintQuote(CInvoiceData objInvoiceData, bool bPreview)
        {
            CInvoicePrinter objPrinter = null;
            List<CInvoiceData> objInvoices = null;

            // The first call runs this method again through Invoke, the flag telling that it came back.
            if (!outputDeferred)
            {
                outputDeferred = true;
                // Invoke runs this same method again on the form's UI thread and waits for it. The
                // flag is set first so that the second pass skips this block and goes on to print.
                Invoke(new InvoiceActionHandler(PrintQuote), new object[] { objInvoiceData, bPreview });
                return;
            }

            // Clearing the flag here means the next call to PrintQuote goes through Invoke again,
            // rather than printing straight from whatever thread called it.
            outputDeferred = false;

            objPrinter = new CInvoicePrinter(m_objPrintDocument);
            objInvoices = new List<CInvoiceData>();
            objInvoices.Add(objInvoiceData);
            objPrinter.Prepare(m_objCDataAccess, objInvoices, false, false);

            // The document has not been printed yet.
            m_bPrinting = false;

            // While attached, the handler marks the quote as Sent in memory for each page reported
            // as printed.
            objPrinter.BeingPrinted += new CInvoicePrinter.BeingPrintedHandler(OnObjectBeingPrinted);

            if (bPreview)
            {
                // Displays the print preview window.
                m_objPrintPreviewDialog.ShowDialog();
            }
            else if (m_objPrintDialog.ShowDialog(this) == DialogResult.OK)
            {
                m_objPrintDocument.Print();
            }

            // The handler is detached before Dispose, so this printer no longer calls back into
            // the form.
            objPrinter.BeingPrinted -= new CInvoicePrinter.BeingPrintedHandler(OnObjectBeingPrinted);
            objPrinter.Dispose();

            // Once printed, the quote is updated.
            if (m_bPrinting && (m_eActiveTab == T_ACTIVE_TAB.QUOTES))
            {
                m_objCDataAccess.ChangeQuote(objInvoiceData);
                m_ctlQuoteSummary.UpdateQuote(objInvoiceData);
            }
        }
        #endregion

        #region Email Invoice

        /// <summary>
        /// This is to email a quote through the quote e-mail template.
        /// </summary>
        /// <param name="objInvoiceData"></param>
        /// <returns></returns>
        private bool SliQEmailQuote(CInvoiceData objInvoiceData)
        {
            CSliQEmailTemplate EmailTemplate = null;

            EmailTemplate = (CSliQEmailTemplate)LoadEmailTemplate(objInvoiceData, m_objCDataAccess, CBusinessClientGlobals._STR_QUOTE_EMAIL_TEMPLATE_KEY, CBusinessClientGlobals.cQUOTE_EMAIL_TEMPLATE_FRIENDLY_NAME, "QuoteEmailTemplate");

            if (SliQEmailTemplateEditor.DialogEmailQuote(EmailTemplate, objInvoiceData, m_objCDataAccess, m_objPrintDocument, CBusinessClientGlobals.s_strTempDataPath))
            {
                objInvoiceData.Sent = true;
                // Quotes are saved through ChangeQuote, not Change, matching PrintQuote.
                m_objCDataAccess.ChangeQuote(objInvoiceData);
                return true;
            }

            return false;
        }

        /// <summary>
        /// This sends an invoice, quote or credit note through the e-mail template matching its type
        /// </summary>
        private bool EmailInvoice(CInvoiceData objInvoiceData)
        {
            CSliQEmailTemplate EmailTemplate = null;

            // This uses the same template choice and order as SliQEmailInvoice, but sends without
            // the editor dialog.
            if (objInvoiceData.IsCreditNote)
            {
                EmailTemplate = (CSliQEmailTemplate)LoadEmailTemplate(objInvoiceData, m_objCDataAccess, CBusinessClientGlobals.cCREDIT_NOTE_EMAIL_TEMPLATE_KEY, CBusinessClientGlobals.cCREDIT_NOTE_EMAIL_TEMPLATE_FRIENDLY_NAME, "CreditNoteEmailTemplate");
            }
            else if (objInvoiceData.IsQuote)
            {
                EmailTemplate = (CSliQEmailTemplate)LoadEmailTemplate(objInvoiceData, m_objCDataAccess, CBusinessClientGlobals._STR_QUOTE_EMAIL_TEMPLATE_KEY, CBusinessClientGlobals.cQUOTE_EMAIL_TEMPLATE_FRIENDLY_NAME, "QuoteEmailTemplate");
            }
            else
            {
                EmailTemplate = (CSliQEmailTemplate)LoadEmailTemplate(objInvoiceData, m_objCDataAccess, CBusinessClientGlobals._STR_INVOICE_EMAIL_TEMPLATE_KEY, CBusinessClientGlobals.cINVOICE_EMAIL_TEMPLATE_FRIENDLY_NAME, "InvoiceEmailTemplate");
            }

            // Sends the selected invoice with the defined e-mail template.
            if (SliQEmailTemplateEditor.SendEmailInvoice(EmailTemplate, objInvoiceData, m_objCDataAccess, m_objPrintDocument, CBusinessClientGlobals.s_strTempDataPath))
            {
                // The invoice is marked sent and saved only when sending succeeds.
                objInvoiceData.Sent = true;
                m_objCDataAccess.Change(objInvoiceData);
                return true;
            }

            return false;
        }

        #endregion

        #region Methods to update the controls

        /// <summary>
        /// To get the customer data of the visible control, if any
        /// </summary>
        /// <returns>The customer data object of the visible control, the first customer otherwise, if any, null otherwise</returns>
        /// <remarks></remarks>
        private CCustomerData GetCurrentActiveTabCustomerData()
        {
            // The priority is the customer details view, then the customer of the selected
            // invoice, then the first customer in the database.
            if (m_ctlCustomerDetails.Visible)
            {
                return m_ctlCustomerDetails.CustomerData;
            }

            // This branch is skipped when the invoice summary is visible with no selection, which
            // falls through to the first customer.
            if (m_ctlInvoiceSummary.Visible && (m_ctlInvoiceSummary.SelectedInvoice != null))
            {
                return (CCustomerData)m_ctlInvoiceSummary.SelectedInvoice.Customer;
            }

            if (m_objCDataAccess.CustomerDataList.Count > 0)
            {
                return (CCustomerData)m_objCDataAccess.CustomerDataList.GetDataAt(0);
            }

            // Null is returned only when the database holds no customers and neither view supplied
            // one.
            return null;
        }

        /// <summary>
        /// To update the view when the database has changed
        /// </summary>
        /// <remarks></remarks>
        private void _UpdateOnDatabaseChanged()
        {
            // The views are reset while m_objCDataAccess is still set.
            _ResetViews();

            // From here on m_objCDataAccess is null, so every control that uses it is hidden below
            // before anything can redraw it.
            m_objCDataAccess = null;

            SetInvoiceLimit("");

            // Make sure to hide any control from a structure to which we might have any dependancy
            m_ctlQuoteSummary.Hide();
            m_ctlReporting.Hide();
            m_ctlProductDetails.Hide();
            m_ctlInvoiceSummary.Hide();
            m_ctlConfigurationDetails.Hide();
            m_ctlCustomerDetails.Hide();

            // The handler is cleared last, after the controls that depend on it are hidden.
            m_objDatabaseHandler = null;
        }
        #endregion
        
        #region Temp File Management

        /// <summary>
        /// This function get the complete path for a temporary file, taking care of file existance
        /// and removing existing files.
        /// </summary>
        /// <param name="TempDataPath"></param>
        /// <returns></returns>
        public static string GetTempFileNameForCompany(string TempDataPath)
        {
            string strPath = (string)Miscellaneous.CFileFunctions.NormalizeFolderPath(TempDataPath, "");
            string strRes = Utilities.GetTemporaryFileName(strPath);
            
            return strRes;
        }
        #endregion

        #region Database management

        /// <summary>
        /// This function lets the user select a database file and returns its full path.
        /// </summary>
        /// <param name="bIsInUserDataPath">True if the file is in the user data folder</param>
        /// <returns>The selected file, or an empty string</returns>
        private string _BrowseForInputDatabase(out bool bIsInUserDataPath)
        {
            OpenFileDialog objOpenFileDialog = null;
            string strFilePath = null;
            string strFolder = null;

            // The title and the styles of the dialog box are set when the user clicks on the Load Button
            objOpenFileDialog = new OpenFileDialog();
            objOpenFileDialog.CheckFileExists = true;
            objOpenFileDialog.InitialDirectory = CBusinessClientGlobals.s_strUserDataPath;
            objOpenFileDialog.FileName = "";
            objOpenFileDialog.Filter = CBusinessClientGlobals._STR_VDB4_FILES;
            objOpenFileDialog.Title = CBusinessClientGlobals._STR_LOAD_DIALOG_TITLE;

            // Cancelling returns the same empty string as a rejected folder, and _LoadDatabase
            // treats both as doing nothing.
            if (objOpenFileDialog.ShowDialog() != DialogResult.OK)
            {
                bIsInUserDataPath = false;
                return "";
            }

            strFilePath = objOpenFileDialog.FileName;
            // Both sides are lowered before comparing, so the folder match ignores case.
            strFolder = Path.GetDirectoryName(strFilePath).ToLower();

            // The user data folder is tested first, so if it equals the import folder a file there
            // counts as user data.
            if (strFolder == CBusinessClientGlobals.s_strUserDataPath.ToLower())
            {
                bIsInUserDataPath = true;
                return strFilePath;
            }

            if (strFolder == CBusinessClientGlobals.s_strImportDataPath.ToLower())
            {
                bIsInUserDataPath = false;
                return strFilePath;
            }

            // A file from any other folder is refused. The out flag is false and the result is
            // empty.
            MessageBox.Show(CBusinessClientGlobals._STR_INVALID_DATABASE_LOCATION, CBusinessClientGlobals.s_strApplicationTitle, MessageBoxButtons.OK);
            bIsInUserDataPath = false;
            return "";
        }

        /// <summary>
        /// This function opens a database selected by the user, either by synchronising it with
        /// the temporary database or by converting it into a new database.
        /// </summary>
        /// <remarks></remarks>
        private void _LoadDatabase()
        {
            bool bIsInUserDataPath;
            string strFilePath;
            CDataAccess objSourceDataAccess;
            CDataAccess.T_DB_STATUS eDbStatus;
            string strTempDatabasePathname;
            string strNewDatabasePathname;
            CDataAccess objNewDataAccess;

            strFilePath = _BrowseForInputDatabase(out bIsInUserDataPath);

            if (strFilePath == "")
            {
                return;
            }

            if (bIsInUserDataPath)
            {
                // Files in the user data folder are synchronised with the temporary database
                // rather than converted.
                objSourceDataAccess = CDataAccess.SynchToTempDB(CBusinessClientGlobals.s_strTempDataPath, strFilePath, out eDbStatus);

                // Check that the database could be open and is up to date
                if ((objSourceDataAccess == null) || ((eDbStatus != CDataAccess.T_DB_STATUS.UP_TO_DATE_DB_EXISTS) && (eDbStatus != CDataAccess.T_DB_STATUS.UP_TO_DATE_DB_EXISTS_BUT_NEEDS_PACKING)))
                {
                    MessageBox.Show(CBusinessClientGlobals._STR_UNABLE_TO_LOAD_DATABASE, CBusinessClientGlobals.s_strApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    _CloseDatabase();
                    return;
                }

                // The database name is read before Close, because the temporary path is built from
                // it.
                strTempDatabasePathname = (string)Miscellaneous.CFileFunctions.NormalizeFolderPath(m_strTempDataPath, objSourceDataAccess.GetDatabaseName().Trim());

                // The source is closed before the file is copied over the temporary database path.
                objSourceDataAccess.Close();

                if (!CFileFunctions.CopyFile(strFilePath, strTempDatabasePathname))
                {
                    MessageBox.Show(CBusinessClientGlobals._STR_UNABLE_TO_COPY_DATABASE, CBusinessClientGlobals.s_strApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    _CloseDatabase();
                    return;
                }

                // The copy in the temporary folder is opened, never the selected file itself.
                _LoadDatabase(strTempDatabasePathname, true, false, false, true);
            }
            else
            {
                // Files from the import folder are opened under their file name without extension,
                // then converted.
                objSourceDataAccess = (CDataAccess)CDataAccess.OpenDatabase(Path.GetFileNameWithoutExtension(strFilePath), Utilities.GetTemporaryFileName(strFilePath));

                // An empty database or a blank name is rejected, since the new database path is
                // built from that name.
                if ((objSourceDataAccess == null) || objSourceDataAccess.IsEmpty || (objSourceDataAccess.GetDatabaseName() == null) || (objSourceDataAccess.GetDatabaseName().Trim() == ""))
                {
                    MessageBox.Show(CBusinessClientGlobals._STR_UNABLE_TO_CONVERT_DATABASE, CBusinessClientGlobals.s_strApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    _CloseDatabase();
                    return;
                }

                // The converted database is created in the temporary data folder.
                strNewDatabasePathname = (string)Miscellaneous.CFileFunctions.NormalizeFolderPath(m_strTempDataPath, objSourceDataAccess.GetDatabaseName().Trim());

                // This creates a new database rather than writing into the source. The source is
                // only read by ConvertTo.
                objNewDataAccess = (CDataAccess)CDataAccess.CreateDatabase(Path.GetFileNameWithoutExtension(strNewDatabasePathname), Utilities.GetTemporaryFileName(strNewDatabasePathname));

                if (objNewDataAccess == null)
                {
                    _CloseDatabase();
                    return;
                }

                // The data is converted into the new database before it is made current, so the
                // views load the converted contents.
                objSourceDataAccess.ConvertTo(objNewDataAccess);
                _SetDataAccess(objNewDataAccess, true, false, false);
            }
        }
        
        #endregion
    }
}
