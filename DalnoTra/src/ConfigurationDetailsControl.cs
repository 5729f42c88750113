/*
 * A WinForms setup control that edits company, currency, tax rate and comment settings through a
 * CDataAccess store and previews sample documents. LoadData must run first: it keeps the store,
 * titles the tax rates tab, creates three sample invoices and refreshes the preview, and most
 * other members read those fields. InitializeExampleInvoice fills each sample with a fixed
 * customer, two items and a payment, and UpdateExamples builds an overdue customer statement from
 * all three. Logo and company-detail changes refresh the preview and, when the templates page is
 * shown, rebuild the template selector's value servers through CreateInvoices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalnoTra
{
    public partial class ConfigurationDetailsControl : UserControl
    {
        /* Event Definitions */
        public event VerifyCompanyFileHandler VerifyCompanyFile
        {
            // Custom accessors combine subscribers into a private delegate field so the control
            // can invoke it directly, as FireUndoEnabled does with undoEnabledHandler.
            add { verifyCompanyFileHandler = (VerifyCompanyFileHandler)Delegate.Combine(verifyCompanyFileHandler, value); }
            remove { verifyCompanyFileHandler = (VerifyCompanyFileHandler)Delegate.Remove(verifyCompanyFileHandler, value); }
        }

        public event PrintPreviewClickedHandler PrintPreviewClicked
        {
            add { printPreviewClickedHandler = (PrintPreviewClickedHandler)Delegate.Combine(printPreviewClickedHandler, value); }
            remove { printPreviewClickedHandler = (PrintPreviewClickedHandler)Delegate.Remove(printPreviewClickedHandler, value); }
        }

        public event UndoEnabledHandler UndoEnabled
        {
            add { undoEnabledHandler = (UndoEnabledHandler)Delegate.Combine(undoEnabledHandler, value); }
            remove { undoEnabledHandler = (UndoEnabledHandler)Delegate.Remove(undoEnabledHandler, value); }
        }

        public event BusinessDetailsUpdatedHandler BusinessDetailsUpdated
        {
            add { businessDetailsUpdatedHandler = (BusinessDetailsUpdatedHandler)Delegate.Combine(businessDetailsUpdatedHandler, value); }
            remove { businessDetailsUpdatedHandler = (BusinessDetailsUpdatedHandler)Delegate.Remove(businessDetailsUpdatedHandler, value); }
        }

        #region Methods

        /// <summary>
        /// Deletes the sample's items and payments, then removes its customer from CustomerDataList
        /// and from the store; nothing happens when the invoice or its customer is null. Nulling
        /// CustomerData lets InitializeExampleInvoice build a fresh customer afterwards.
        /// </summary>
        private void ClearExampleInvoice(CInvoiceData invoice)
        {
            if (invoice != null && invoice.CustomerData != null)
            {
                invoice.DeleteAllItems();
                invoice.DeleteAllPayments(dataAccess);
                dataAccess.CustomerDataList.Delete(invoice.CustomerData);
                dataAccess.Delete(invoice.CustomerData);
                invoice.CustomerData = null;
            }
        }

        private void InitializeExampleInvoice(CInvoiceData invoice, DateTime invoiceDate, int paymentDays, string invoiceNumber)
        {
            // Clearing first removes the previous sample customer from the data store and from
            // dataAccess.Customers, so repeated refreshes do not leave sample customers behind.
            ClearExampleInvoice(invoice);

            invoice.InvoiceNumber = invoiceNumber;
            invoice.RefQuote = "2";
            invoice.RefOrder = "PO 123";
            invoice.InvoiceDate = invoiceDate;

            // The new sample customer is built with a null CDataAccess.
            if (invoice.CustomerData == null)
                invoice.CustomerData = new CCustomerData((CDataAccess)null);

            // The product invoice setting comes from the company data, so the samples follow the
            // current company configuration.
            invoice.ProductInvoice = dataAccess.CompanyData.ProductInvoice;

            invoice.CustomerData.Title = "Mr";
            invoice.CustomerData.FirstName = "Charles";
            invoice.CustomerData.LastName = "Evans";
            invoice.CustomerData.CompanyName = "A Fictional Customer";
            invoice.CustomerData.EmailAddress = "name@website.com";
            // Two address lines are joined with newlines and the town and postcode with a comma;
            // the delivery address is the same text and UseDeliveryAddress is set, so both are
            // filled.
            invoice.CustomerData.Address = string.Concat(new string[] {
                Properties.Resources.ExampleAddressLine1, "\n",
                Properties.Resources.ExampleAddressLine2, "\n",
                Properties.Resources.ExampleTown, ", ",
                Properties.Resources.ExamplePostcode });
            invoice.CustomerData.DeliveryAddress = string.Concat(new string[] {
                Properties.Resources.ExampleAddressLine1, "\n",
                Properties.Resources.ExampleAddressLine2, "\n",
                Properties.Resources.ExampleTown, ", ",
                Properties.Resources.ExamplePostcode });
            invoice.UseDeliveryAddress = true;

            // paymentDays sets the term length, so UpdateExamples gives the three samples 0, 5 and
            // 20 days.
            invoice.PaymentTerm = new CPaymentTerm(paymentDays, "");
            invoice.Payments.Clear();

            // Items are deleted only when ClearExampleInvoice found a customer; if items are still
            // present, the method returns here without adding items, notes or the payment.
            if (invoice.Items.Count != 0)
                return;

            CInvoiceItem item = new CInvoiceItem(dataAccess);
            // When DefaultVATRate returns null, the item gets a new CVATRate instead;
            // DefaultVATRate is called a second time to assign a non-null result.
            if (((CVATRates)dataAccess.VATRates).DefaultVATRate(dataAccess) == null)
                item.VATRate = new CVATRate();
            else
                item.VATRate = ((CVATRates)dataAccess.VATRates).DefaultVATRate(dataAccess);

            invoice.Notes = "I haven't included any charge for labour on this invoice";

            // The decimal constructor's last argument is the scale, so 10 with scale 1 is 1.0 and
            // 200 with scale 1 is 20.0: one unit at 20.0.
            item.Quantity = new decimal(10, 0, 0, false, 1);
            item.UnitPrice = new decimal(200, 0, 0, false, 1);
            item.Description = Properties.Resources.ExampleItemDescription;
            invoice.Items.Add(item);

            item = new CInvoiceItem(dataAccess);
            if (((CVATRates)dataAccess.VATRates).DefaultVATRate(dataAccess) == null)
                item.VATRate = new CVATRate();
            else
                item.VATRate = ((CVATRates)dataAccess.VATRates).DefaultVATRate(dataAccess);

            // 100 with scale 1 is 10.0 and 12 with scale 2 is 0.12, so ten fasteners at 0.12 make
            // 1.20, for 21.20 before tax across both items.
            item.Quantity = new decimal(100, 0, 0, false, 1);
            item.UnitPrice = new decimal(12, 0, 0, false, 2);
            item.Description = "Fasteners";
            invoice.Items.Add(item);

            // 1030 with scale 2 records a cash payment of 10.30 dated now, leaving part of each
            // sample unpaid.
            invoice.AddPayment(new decimal(1030, 0, 0, false, 2), DateTime.Now, CPayment.T_PAYMENT_KIND.Cash, "");
        }

        /// <summary>
        /// Sample 2 is dated ten days back with a 5-day term, and the status is set to
        /// MONEY_OVERDUE. CreateInvoices reads customerStatus, which is assigned here, so this must
        /// run before it.
        /// </summary>
        private void UpdateExamples()
        {
            InitializeExampleInvoice(invoiceData1, DateTime.Now, 0, "1");
            InitializeExampleInvoice(invoiceData2, DateTime.Now.AddDays(-10.0), 5, "2");
            InitializeExampleInvoice(invoiceData3, DateTime.Now, 20, "3");

            customerStatus = new CCustomerStatus();
            customerStatus.Customer = (CCustomerData)invoiceData1.CustomerData;
            customerStatus.Status = T_OWED_STATUS.MONEY_OVERDUE;
            customerStatus.Invoices = new List<CInvoiceData>();
            customerStatus.Invoices.Add(invoiceData1);
            customerStatus.Invoices.Add(invoiceData2);
            customerStatus.Invoices.Add(invoiceData3);

            // The preview shows a statement dated now, built from all three samples.
            _InvoicePreviewControl.ShowStatement(new CCustomerStatement(customerStatus, DateTime.Now));
        }

        public ConfigurationDetailsControl()
        {
            // dataPath stays empty until LoadData supplies one.
            dataPath = "";
            this.InitializeComponent();
            ldl();

            // The handler is detached while Checked is set, so the initial value does not run OnInvoiceCheckedChanged;
            // it is attached again afterwards for user changes.
            _radioButtonInvoice.CheckedChanged -= new EventHandler(OnInvoiceCheckedChanged);
            _radioButtonInvoice.Checked = true;
            _radioButtonInvoice.CheckedChanged += new EventHandler(OnInvoiceCheckedChanged);
        }

        private void RefreshPreviewPanel()
        {
            // The preview gets the data access object before it is asked to show invoiceData1.
            _InvoicePreviewControl.UpdatePreview(dataAccess);
            _InvoicePreviewControl.ShowInvoice(invoiceData1);
        }

        public void LoadData(string DataPath, CDataAccess DataAccess)
        {
            // With a null DataAccess, only DisableTabs(false) runs; dataPath, dataAccess and the
            // sample invoices keep whatever values they had.
            if (DataAccess == null)
            {
                _InvoicePreviewControl.DisableTabs(false);
                return;
            }

            dataPath = DataPath;
            dataAccess = DataAccess;

            // The tab title joins the store's tax name and a resource string with a space, and the
            // panel title copies it.
            _tabPageVATRates.Text = string.Concat(dataAccess.ControlData.TaxName, " ", Properties.Resources.TAX_RATES_TAB_TITLE);
            _titledPanelVATRates.Title = _tabPageVATRates.Text;

            // The three sample invoices must exist before ShowSelectedPage runs and before UpdateExamples or
            // CreateInvoices read invoiceData1, invoiceData2 and invoiceData3.
            invoiceData1 = new CInvoiceData(dataAccess, false);
            invoiceData2 = new CInvoiceData(dataAccess, false);
            invoiceData3 = new CInvoiceData(dataAccess, false);
            RefreshPreviewPanel();

            ShowSelectedPage();
            // DisableTabs gets true on this path and false on the null path above.
            _InvoicePreviewControl.DisableTabs(true);
        }

        public CCompanyData CompanyData
        {
            get
            {
                // Read straight from the company control and cast to CCompanyData.
                return (CCompanyData)_CCompanyControl.CompanyData;
            }
        }

        public bool OkToClose(bool ShutDown)
        {
            // Currency is checked before company details; closing is refused if either check
            // fails, and SaveSelectedPage runs only when both pass.
            if (!_currencyControl.CurrencyOK())
                return false;

            if (!_CCompanyControl.OkToClose())
                return false;

            SaveSelectedPage();
            return true;
        }
        
        /// <summary>
        /// A Validating handler that copies the comments box into CompanyData.Comments only when
        /// the text differs, then raises UndoEnabled(true); it never sets e.Cancel.
        /// </summary>
        private void ValidateMoreInfo(object sender, CancelEventArgs e)
        {
            if (_textBoxComments.Text != dataAccess.CompanyData.Comments)
            {
                dataAccess.CompanyData.Comments = _textBoxComments.Text;
                FireUndoEnabled(true);
            }
        }

        private void FireUndoEnabled(bool enabled)
        {
            // Copied checks on undoEnabledHandler are skipped: with no subscribers the delegate is null and
            // calling it would throw.
            if (undoEnabledHandler != null)
                undoEnabledHandler(enabled);
        }

        /// <summary>
        /// Returns null when CCompanyControl rejects the file or loading throws; otherwise the
        /// caller receives a Bitmap opened from the file, which GDI+ keeps locked until the bitmap
        /// is disposed.
        /// </summary>
        public static Bitmap ValidImageLogoExists(string FileName)
        {
            Bitmap bitmap = null;
            if (CCompanyControl.ValidImageLogoExists(FileName))
            {
                try
                {
                    bitmap = (Bitmap)System.Drawing.Image.FromFile(FileName);
                }
                catch (Exception)
                {
                    return null;
                }
                return bitmap;
            }
            return null;
        }

        public void RemoveLogo()
        {
            // After the logo is deleted, the preview is updated and its logo redrawn; template
            // previews are rebuilt only while the templates page is showing.
            dataAccess.DeleteLogo();
            _InvoicePreviewControl.UpdatePreview(dataAccess);
            _InvoicePreviewControl.InvalidateLogo();

            if (shownPage == SetupPage.Templates)
                CreateInvoices();
        }

        public CInvoiceValueServer.T_ITEM_TYPE ItemType
        {
            get
            {
                return _InvoicePreviewControl.ItemType;
            }
        }

        public CInvoiceData InvoiceSetupValue
        {
            get
            {
                // Returns null while the preview shows a statement, because then there is no
                // invoice to return.
                if (_InvoicePreviewControl.ShowingStatement)
                    return null;
                return (CInvoiceData)_InvoicePreviewControl.Invoice;
            }
        }

        /// <summary>
        /// Reads the preview's current statement, cast to CCustomerStatement.
        /// </summary>
        public CCustomerStatement StatementSetupalue
        {
            get
            {
                return (CCustomerStatement)_InvoicePreviewControl.Statement;
            }
        }

        public CCustomerData CustomerSetupValue
        {
            get
            {
                return (CCustomerData)_InvoicePreviewControl.Customer;
            }
        }

        public void AddLogo()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = false;
            dialog.CheckFileExists = true;
            dialog.Filter = Properties.Resources.LogoFileFilter;
            dialog.Title = Properties.Resources.LogoDialogTitle;
            dialog.FileName = "";

            if (dialog.ShowDialog() != DialogResult.OK)
                return;

            // The file is checked with the same test as ValidImageLogoExists before SaveLogo runs,
            // and a warning is shown on failure.
            if (!CCompanyControl.ValidImageLogoExists(dialog.FileName))
            {
                MessageBox.Show(Properties.Resources.InvalidLogoMessage, Properties.Resources.LogoMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // SaveLogo reports success as a bool; when it returns false a warning is shown and the
            // preview is left as it was.
            bool logoSet = dataAccess.SaveLogo(dialog.FileName);
            if (logoSet)
            {
                _InvoicePreviewControl.UpdatePreview(dataAccess);
                _InvoicePreviewControl.InvalidateLogo();

                if (shownPage == SetupPage.Templates)
                    CreateInvoices();
            }
            else
            {
                MessageBox.Show(Properties.Resources.LogoNotLoadedMessage, Properties.Resources.LogoMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void RefreshCompanyDetails()
        {
            // Company details are reloaded before the logo is redrawn, and templates are rebuilt
            // only on the templates page.
            _InvoicePreviewControl.ReloadCompanyDetails();
            _InvoicePreviewControl.InvalidateLogo();

            if (shownPage == SetupPage.Templates)
                CreateInvoices();
        }

        private void CreateInvoices()
        {
            // When GetLogoFilename returns null, the text "no logo" is passed to the value servers
            // instead.
            object OutFileName = CInvoiceValueServer.GetLogoFilename(dataAccess);
            if (OutFileName == null)
                OutFileName = "no logo";

            // Invoice, quote, credit note and delivery note values are all built from invoiceData1
            // and differ only by item type; the statement values use customerStatus and its
            // customer.
            CInvoiceValueServer InvoiceValues = new CInvoiceValueServer(null, dataAccess, invoiceData1, CInvoiceValueServer.T_ITEM_TYPE.INVOICE, OutFileName, true);
            CInvoiceValueServer QuoteValues = new CInvoiceValueServer(null, dataAccess, invoiceData1, CInvoiceValueServer.T_ITEM_TYPE.QUOTE, OutFileName, true);
            CInvoiceValueServer CreditValues = new CInvoiceValueServer(null, dataAccess, invoiceData1, CInvoiceValueServer.T_ITEM_TYPE.CREDIT_NOTE, OutFileName, true);
            CInvoiceValueServer DeliveryValues = new CInvoiceValueServer(null, dataAccess, invoiceData1, CInvoiceValueServer.T_ITEM_TYPE.DELIVERY_NOTE, OutFileName, true);
            CStatementValueServer StatementValues = new CStatementValueServer((TalsaRia.CCustomTemplateOptions)null, dataAccess, new CCustomerStatement(customerStatus, DateTime.Now), customerStatus.Customer, OutFileName, true);

            // The selector receives all five value servers together with the company's saved
            // TemplateSelection.
            _quickTemplateSelectorControl.SetTemplateSelection(InvoiceValues, QuoteValues, CreditValues, DeliveryValues, StatementValues, dataAccess, dataAccess.CompanyData.TemplateSelection);
        }
        #endregion        
    }
}
