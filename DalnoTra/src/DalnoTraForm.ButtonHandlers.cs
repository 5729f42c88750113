/*
 * Ribbon button handlers for the main form's invoice, quote, customer, statement, configuration,
 * help, about, exit and PDF actions, mostly handing off to helpers and controls defined elsewhere
 * in the form. Many handlers first check AllowFormIO and do nothing when it returns false.
 * Printing builds a one-item list, loads it into a printer object on the shared printDocument,
 * shows the preview or print dialog and then disposes the printer. Emailing asks
 * FormBulkEmail.GetEmailMethod for DEFAULT or SMTP and then refreshes whichever page currentPage
 * names. latestInvoice, daPublic and currentPage are form fields that these handlers both read and
 * overwrite.
 */
using System;
using System.Windows.Forms;

using C1.Win.C1Ribbon;
using T_PAGE = DalnoTra.CHelpInvoker.T_HELP_SOURCE;
using BoolDelegate = System.Action<bool>;

namespace DalnoTra
{
	public partial class DalnoTraForm : C1RibbonForm
  {
    #region Methods
    #region --- Invoice events ---
    /// <summary>
    /// Reads the invoice shown in the summary control and asks a Yes/No question with its number
    /// appended. Nothing changes unless the user answers Yes.
    /// </summary>
    private void EraseInvoice()
    {
      string  invoiceNumberString = "";

      latestInvoice = (CInvoiceData)invoiceSummaryControl.GetInvoice();
      invoiceNumberString = latestInvoice.InvoiceNumber;

      if(DialogResult.Yes == MessageBox.Show(EraseInvoiceQuestion() + " " + invoiceNumberString + "?", MessageBoxCaption(), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
      {
        // The undo memento is saved before the erase call, so it holds the invoice as it was.
        latestInvoice.SaveUndoMemento();
        // The erase call returns the invoice to show next, which replaces latestInvoice.
        latestInvoice = (CInvoiceData)daPublic.BusinessDetails.EraseInvoice(daPublic, latestInvoice);

        // If the erase left no invoices, the returned invoice is not shown and the whole invoice
        // page is rebuilt instead.
        if(daPublic.BusinessDetails.InvoiceCount != 0)
        {
          invoiceSummaryControl.DisplayInvoice(daPublic, latestInvoice);
        }
        else
        {
          UpdateInvoicePage(false);
        }
      }
    }
    /// <summary>
    /// AllowFormIO gates this handler and the other editing, printing and emailing handlers, which
    /// do nothing when it returns false.
    /// </summary>
    private void editInvoiceButton_Click(object sender, System.EventArgs e)
    {
      if(AllowFormIO())
      {
        EditInvoice();
      }
    }
    #endregion
    #region --- Quote events ---
    private void OnEditQuoteButton_Click(object sender, System.EventArgs e)
    {
      if(AllowFormIO())
      {
        EditQuote();
      }
    }
    /// <summary>
    /// Runs the same EditQuote as the ribbon edit button, from the quote page's own button.
    /// </summary>
    private void OnQuotePageEditButton_Click(object sender, System.EventArgs e)
    {
      if(AllowFormIO())
      {
        EditQuote();
      }
    }
    #endregion
    #region --- Customer events ---
    private void EditCustomerButton_Click(object sender, System.EventArgs e)
    {
      if(AllowFormIO())
      {
        EditCustomer();
      }
    }
    private void OnCustomerPageEditButton_Click(object sender, System.EventArgs e)
    {
      if(AllowFormIO())
      {
        // Goes through EditCustomerButton_Click, which checks AllowFormIO a second time before
        // calling EditCustomer.
        EditCustomerButton_Click(sender, e);
      }
    }
    #endregion
    #region --- Help events ---
    /// <summary>
    /// Each help button passes ShowHelp the topic for its own ribbon page. The same enum, aliased
    /// as T_PAGE, is the type that currentPage is compared with.
    /// </summary>
    private void OnInvoicesHelpButton_Click(object sender, System.EventArgs e)
    {
      ShowHelp(CHelpInvoker.T_HELP_SOURCE.INVOICES_AND_PAYMENTS);
    }
    private void OnQuotesHelpButton_Click(object sender, System.EventArgs e)
    {
      ShowHelp(CHelpInvoker.T_HELP_SOURCE.QUOTES);
    }
    private void OnReportsHelpButton_Click(object sender, System.EventArgs e)
    {
      ShowHelp(CHelpInvoker.T_HELP_SOURCE.REPORTS);
    }
    private void OnCustomersHelpButton_Click(object sender, System.EventArgs e)
    {
      ShowHelp(CHelpInvoker.T_HELP_SOURCE.CUSTOMERS_AND_STATEMENTS);
    }
    private void OnProductsHelpButton_Click(object sender, System.EventArgs e)
    {
      ShowHelp(CHelpInvoker.T_HELP_SOURCE.PRODUCTS);
    }
    private void OnSetupHelpButton_Click(object sender, System.EventArgs e)
    {
      ShowHelp(CHelpInvoker.T_HELP_SOURCE.SETUP);
    }
    private void OnStartMenuHelpButton_Click(object sender, System.EventArgs e)
    {
      ShowHelp(CHelpInvoker.T_HELP_SOURCE.START_MENU);
    }
    #endregion
    #region --- About events ---
    /// <summary>
    /// Every page's About button leads to the same ShowAbout call.
    /// </summary>
    private void OnInvoicesAboutButton_Click(object sender, System.EventArgs e)
    {
      ShowAbout();
    }
    private void OnQuotesAboutButton_Click(object sender, System.EventArgs e)
    {
      ShowAbout();
    }
    private void OnReportsAboutButton_Click(object sender, System.EventArgs e)
    {
      ShowAbout();
    }
    private void OnCustomersAboutButton_Click(object sender, System.EventArgs e)
    {
      ShowAbout();
    }
    private void OnProductsAboutButton_Click(object sender, System.EventArgs e)
    {
      ShowAbout();
    }
    private void OnSetupAboutButton_Click(object sender, System.EventArgs e)
    {
      ShowAbout();
    }
    private void ShowAbout()
    {
      ShowAboutForm(this);
    }
    #endregion
    #region --- Exit events ---
    /// <summary>
    /// Returns true when the form may close. Only CloseReason.None and UserClosing can prompt; for
    /// example, a WindowsShutDown reason leaves askUser false and returns true.
    /// </summary>
    private bool ConfirmExit(CloseReason closeReason)
    {
      bool canClose = true;
      bool askUser  = false;
      bool confirmationRequired;

      // When mybWiredEvents is false the form always closes without asking, whatever the close reason.
      if(mybWiredEvents)
      {
        if(closeReason == CloseReason.None || closeReason == CloseReason.UserClosing)
        {
          askUser = true;
        }

        if(askUser)
        {
          confirmationRequired = true;

          // If reading or checking the exit setting throws, confirmationRequired keeps its value
          // of true, so the user is still asked.
          try
          {
            confirmationRequired = IsExitConfirmationRequired(ExitConfirmationSetting());
          }
          catch(System.Exception)
          {
          }

          if(confirmationRequired)
          {
            FormExitConfirm exitConfirm = new FormExitConfirm();

            // Only a No result keeps the form open. Any other result leaves canClose true.
            if(DialogResult.No == exitConfirm.ShowDialog())
            {
              canClose = false;
            }
          }
        }
      }

      return canClose;
    }
    #endregion
    #region --- Customers and statements events ---
    /// <summary>
    /// Runs in two passes. The first call finds outputDeferred false, sets it, posts itself with
    /// the same bPreview through BeginInvoke and returns. When the message loop runs the posted
    /// call, it finds the flag true, clears it and does the printing.
    /// </summary>
    private void statementPagePrintButton_Click(bool bPreview)
    {
      CStatementPrinter statementPrinter;
      System.Collections.Generic.List<CCustomerStatement> customerStatements;

      if(!outputDeferred)
      {
        outputDeferred = true;
        BeginInvoke(new BoolDelegate(statementPagePrintButton_Click), new object[] { bPreview });
        return;
      }

      outputDeferred = false;

      // The printer is built on the shared printDocument. Prepare loads the one selected
      // statement, so the preview dialog or Print shows that statement.
      statementPrinter = new CStatementPrinter(printDocument);
      customerStatements = new System.Collections.Generic.List<CCustomerStatement>();

      customerStatements.Add((CCustomerStatement)customerDetailsControl.Statement);

      statementPrinter.Prepare(daPublic, customerStatements);

      if(bPreview)
      {
        // A preview opens the preview dialog directly; printing first asks for a printer through
        // printDialog and prints only when the user confirms with OK.
        printPreviewDialog.ShowDialog();
      }
      else if(DialogResult.OK == printDialog.ShowDialog(this))
      {
        printDocument.Print();
      }

      // Both dialogs are modal, so the list is cleared and the printer disposed only after preview
      // or printing has finished.
      customerStatements.Clear();
      statementPrinter.Dispose();
    }
    private void OnStatementPagePrintButton_Click(object sender, System.EventArgs e)
    {
      if(AllowFormIO())
      {
        statementPagePrintButton_Click(false);
      }
    }
    private void OnStatementPagePreviewButton_Click(object sender, System.EventArgs e)
    {
      if(AllowFormIO())
      {
        statementPagePrintButton_Click(true);
      }
    }
    private void OnStatementPageEmailButton_Click(object sender, System.EventArgs e)
    {
      CCustomerData                 customer;
      FormBulkEmail.T_EMAIL_METHOD  emailMethod;
      System.Collections.Generic.List<CCustomerStatement> customerStatements;

      if(AllowFormIO())
      {
        // The selected customer is captured before emailing and is used to refresh the customers
        // page afterwards.
        customer = (CCustomerData)customerDetailsControl.SelectedCustomer;
        emailMethod = FormBulkEmail.GetEmailMethod(daPublic, true);

        // DEFAULT sends the single statement through EmailStatement. SMTP wraps it in a one-item
        // list for EmailStatements. For any other method nothing is sent, but the page refresh
        // below still runs.
        if(emailMethod == FormBulkEmail.T_EMAIL_METHOD.DEFAULT)
        {
          EmailStatement((CCustomerStatement)customerDetailsControl.Statement, customer);
        }
        else if(emailMethod == FormBulkEmail.T_EMAIL_METHOD.SMTP)
        {
          customerStatements = new System.Collections.Generic.List<CCustomerStatement>();

          customerStatements.Add((CCustomerStatement)customerDetailsControl.Statement);

          EmailStatements(customerStatements);

          customerStatements.Clear();
        }

        if(currentPage == T_PAGE.CUSTOMERS)
        {
          customerDetailsControl.UpdateCustomer(customer);
        }
      }
    }
    /// <summary>
    /// The three reminder buttons depend on an invoice being selected; the two statement buttons
    /// depend on StatementAvailable.
    /// </summary>
    private void UpdateCustomerButtons()
    {
      ribbonSplitButtonCustomersRemindersPrint.Enabled = (customerDetailsControl.SelectedInvoice != null);
      ribbonButtonCustomersRemindersEmail.Enabled = (customerDetailsControl.SelectedInvoice != null);
      ribbonButtonCustomersReminderPrintPreview.Enabled = (customerDetailsControl.SelectedInvoice != null);
      ribbonSplitButtonCustomersStatementPrint.Enabled = customerDetailsControl.StatementAvailable;
      ribbonButtonCustomersStatementEmail.Enabled = customerDetailsControl.StatementAvailable;
    }
    private void OnCustomerPagePrintInvoiceButton_Click(object sender, System.EventArgs e)
    {
      if(AllowFormIO())
      {
        // The print and preview handlers pass the same arguments except the third, which is false
        // here and true in the preview handler.
        OutputInvoice((CInvoiceData)customerDetailsControl.SelectedInvoice, true, false, false);
      }
    }
    private void OnCustomerPageEmailInvoiceButton_Click(object sender, System.EventArgs e)
    {
      if(AllowFormIO())
      {
        EmailInvoice((CInvoiceData)customerDetailsControl.SelectedInvoice, true);
      }
    }
    private void OnCustomerPagePreviewInvoiceButton_Click(object sender, System.EventArgs e)
    {
      if(AllowFormIO())
      {
        OutputInvoice((CInvoiceData)customerDetailsControl.SelectedInvoice, true, true, false);
      }
    }
    private void OnCustomerPageFirstButton_Click(object sender, System.EventArgs e)
    {
    }
    private void OnCustomerPageSecondButton_Click(object sender, System.EventArgs e)
    {
    }
    private void OnCustomerDetailsButton_Click(object sender, System.EventArgs e)
    {
      if(AllowFormIO())
      {
        customerDetailsControl.EditCustomer();
      }
    }
    private void OnCustomerPageThirdButton_Click(object sender, System.EventArgs e)
    {
    }
    #endregion
    #region --- Configuration events ---
    /// <summary>
    /// Save and Cancel are handled entirely by the configuration control.
    /// </summary>
    private void OnConfigurationSaveButton_Click(object sender, System.EventArgs e)
    {
      configurationDetailsControl.Save();
    }
    private void OnConfigurationCancelButton_Click(object sender, System.EventArgs e)
    {
      configurationDetailsControl.Cancel();
    }
    /// <summary>
    /// The configuration control's preview invoice wins if it is set. A statement is previewed only
    /// when there is no preview invoice and both a preview customer and a preview statement are
    /// set; otherwise nothing is shown. bInvoices is passed as Prepare's fourth argument.
    /// </summary>
    private void PreviewConfigurationDocument(bool bInvoices)
    {
      CInvoiceData        invoice;
      CCustomerStatement  statement;
      CCustomerData       customer;
      CStatementPrinter   statementPrinter;
      CInvoicePrinter     invoicePrinter;
      System.Collections.Generic.List<CCustomerStatement> customerStatements;
      System.Collections.Generic.List<CInvoiceData>       invoices;

      invoice = (CInvoiceData)configurationDetailsControl.PreviewInvoice;

      if(invoice != null)
      {
        invoicePrinter = new CInvoicePrinter(printDocument);
        invoices = new System.Collections.Generic.List<CInvoiceData>();

        invoices.Add(invoice);

        // Only a preview dialog is offered here, never a print dialog.
        invoicePrinter.Prepare(daPublic, invoices, false, bInvoices);

        printPreviewDialog.ShowDialog();

        invoices.Clear();
        invoicePrinter.Dispose();
      }
      else
      {
        statement = (CCustomerStatement)configurationDetailsControl.PreviewStatement;
        customer = (CCustomerData)configurationDetailsControl.PreviewCustomer;

        if(customer != null && statement != null)
        {
          statementPrinter = new CStatementPrinter(printDocument);
          customerStatements = new System.Collections.Generic.List<CCustomerStatement>();

          customerStatements.Add(statement);

          statementPrinter.Prepare(daPublic, customerStatements);

          printPreviewDialog.ShowDialog();

          customerStatements.Clear();
          statementPrinter.Dispose();
        }
      }
    }
    #endregion
    #region --- Reports, Printing and Emailing ---
    private void OnMenuPrintInvoiceButtonClick(object sender, System.EventArgs e)
    {
      if(AllowFormIO())
      {
        // Prints the invoice currently in the summary control, with the same flags as the customer
        // page's print button.
        OutputInvoice((CInvoiceData)invoiceSummaryControl.GetInvoice(), true, false, false);
      }
    }
    private void emailInvoiceButton_Click(object sender, System.EventArgs e)
    {
      if(AllowFormIO())
      {
        // latestInvoice is set to the invoice being emailed, and the summary is refreshed with it
        // once sending returns, if the invoices page is showing.
        latestInvoice = (CInvoiceData)invoiceSummaryControl.GetInvoice();

        SendInvoiceByEmail(latestInvoice);

        if(currentPage == T_PAGE.INVOICES)
        {
          invoiceSummaryControl.RefreshInvoice(latestInvoice);
        }
      }
    }
    /// <summary>
    /// With DEFAULT, the document type picks the helper: credit notes use EmailCreditNote, quotes
    /// use EmailQuote, and everything else uses SliQEmailInvoice. A refresh happens only when that
    /// helper returns true.
    /// </summary>
    private void SendInvoiceByEmail(CInvoiceData invoice)
    {
      FormBulkEmail.T_EMAIL_METHOD  emailMethod = FormBulkEmail.GetEmailMethod(daPublic, true);
      System.Collections.Generic.List<CInvoiceData> invoices;

      if(emailMethod == FormBulkEmail.T_EMAIL_METHOD.DEFAULT)
      {
        // A credit note is refreshed only on the invoices page and a quote only on the quotes
        // page. Other invoices can refresh on either page.
        if(invoice.IsCreditNote)
        {
          if(EmailCreditNote(invoice) && currentPage == T_PAGE.INVOICES)
          {
            invoiceSummaryControl.RefreshInvoice(invoice);
          }
        }
        else if(invoice.IsQuote)
        {
          if(EmailQuote(invoice) && currentPage == T_PAGE.QUOTES)
          {
            quoteSummaryControl.RefreshQuote(invoice);
          }
        }
        else if(SliQEmailInvoice(invoice, false))
        {
          if(currentPage == T_PAGE.INVOICES)
          {
            invoiceSummaryControl.RefreshInvoice(invoice);
          }
          else if(currentPage == T_PAGE.QUOTES)
          {
            quoteSummaryControl.RefreshQuote(invoice);
          }
        }
      }
      else if(emailMethod == FormBulkEmail.T_EMAIL_METHOD.SMTP)
      {
        // SMTP sends a one-item list through the bulk path with GetDefaultCopyOption. It then
        // rebuilds the current invoices or quotes page rather than refreshing one document.
        invoices = new System.Collections.Generic.List<CInvoiceData>();

        invoices.Add(invoice);

        FormBulkEmail.EmailInvoices(invoices, daPublic, GetDefaultCopyOption());

        if(currentPage == T_PAGE.INVOICES)
        {
          UpdateInvoicePage(false);
        }
        else if(currentPage == T_PAGE.QUOTES)
        {
          UpdateQuotePage();
        }
      }
    }
    #endregion
    #region --- PDF routines ---
		/// <summary>
		/// Suggests a file name and, if the user confirms the save dialog, writes the current
		/// invoice to that path through CInvoicePrinter.
		/// </summary>
		private void exportToPDFInvoiceButton_Click(object sender, System.EventArgs e)
		{
      string          documentName;
      SaveFileDialog  fcSaveDialog;
      CInvoicePrinter invoicePrinter;

			if(AllowFormIO())
			{
        documentName = "";

				latestInvoice = (CInvoiceData)invoiceSummaryControl.GetInvoice();

        // SetFileNameFormat(true) is applied only while reading DocumentTitle and is switched back
        // to false at once. With no invoice, the suggested name stays empty.
        if(latestInvoice != null)
        {
          latestInvoice.SetFileNameFormat(true);
          documentName = latestInvoice.DocumentTitle;
          latestInvoice.SetFileNameFormat(false);
        }

        fcSaveDialog = new SaveFileDialog();

        fcSaveDialog.AddExtension = true;
        fcSaveDialog.DefaultExt = PdfDefaultExtension();
        fcSaveDialog.FileName = documentName;
        fcSaveDialog.Filter = InformationString(StringResources.S_FILE_TYPE_LIST_KEY);
        fcSaveDialog.OverwritePrompt = true;
        fcSaveDialog.Title  = InformationString(StringResources.S_SAVE_PAYMENT_DOCUMENT_KEY);

        if(DialogResult.OK == fcSaveDialog.ShowDialog())
        {
          try
          {
            // The invoice is read from the summary control again after the save dialog closes,
            // before it is printed.
            latestInvoice = (CInvoiceData)invoiceSummaryControl.GetInvoice();

            invoicePrinter = new CInvoicePrinter(printDocument);

            // Prepare is passed the chosen file name as its last argument. Any exception while
            // creating the printer or preparing it ends in the PDF export error message.
            invoicePrinter.Prepare(daPublic, latestInvoice, false, false, false, true, fcSaveDialog.FileName);

            invoicePrinter.Dispose();
          }
          catch(System.Exception)
          {
            MessageBox.Show(PdfExportErrorMessage(), MessageBoxCaption(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
          }
        }
			} 
		}
    #endregion
    #endregion
  }
}
