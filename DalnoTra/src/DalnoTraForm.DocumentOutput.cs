using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data.OleDb;

using PelviMexUtilities;
using ElneZo;

using C1.Win.C1Ribbon;
using TalsaRia;
using ab = DalnoTra.CHelpInvoker.T_HELP_SOURCE;
using ac = System.Action<DalnoTra.CInvoiceData, bool, bool, bool, bool>;
using ad = System.Action<bool, bool>;
using ae = System.Action;
using MessageBox = System.Windows.Forms.MessageBox;

namespace DalnoTra
{
    public partial class DalnoTraForm : C1RibbonForm
    {
        //______________________________________________________________________________________________________________
        //
        // Cleanup methods
        //______________________________________________________________________________________________________________

        void CleanupCreditNoteForm()
        {
            // Cleanup the credit note form if it's been opened
            if (lastDisplayedCreditNoteForm != null)
            {
                // Each handler is removed before Dispose so the disposed form keeps no reference
                // to this form's handlers. lastDisplayedCreditNoteForm is then cleared so the next credit note builds a
                // fresh form.
                lastDisplayedCreditNoteForm.PrintOutput -= new FormCreditNote.InvoiceOutputHandler(OnCreditNoteUpdated);
                lastDisplayedCreditNoteForm.EmailOutput -= new FormCreditNote.InvoiceOutputHandler(OnCreditNoteOutput);
                lastDisplayedCreditNoteForm.PreviewOutput -= new FormCreditNote.InvoiceOutputHandler(OnCreditNoteCreated);
                lastDisplayedCreditNoteForm.Dispose();
                lastDisplayedCreditNoteForm = null;
            }

            if (daPublic != null)
            {
                // The connection is reopened even if no credit note form was open.
                daPublic.ReopenDBConnection();
            }
        }

        void CleanupQuoteForm()
        {
            // Cleanup the quote form if it's been opened
            if (lastDisplayedQuoteForm != null)
            {
                // Same order as the credit note cleanup: unhook, dispose, clear the field, then
                // reopen the connection.
                lastDisplayedQuoteForm.PrintOutput -= new FormQuote.InvoiceOutputHandler(OnQuoteUpdated);
                lastDisplayedQuoteForm.EmailOutput -= new FormQuote.InvoiceOutputHandler(OnQuoteOutput);
                lastDisplayedQuoteForm.PreviewOutput -= new FormQuote.InvoiceOutputHandler(OnQuoteCreated);
                lastDisplayedQuoteForm.Dispose();
                lastDisplayedQuoteForm = null;
            }

            if (daPublic != null)
            {
                daPublic.ReopenDBConnection();
            }
        }

        void ApplyConfigurationDetails()
        {
            // Nothing is applied until both the configuration and its company details exist.
            if ((configurationDetailsControl != null) && (configurationDetailsControl.CompanyDetails != null))
            {
                UpdateTitle((string)configurationDetailsControl.CompanyDetails.CompanyName);
            }
        }

        //______________________________________________________________________________________________________________
        //
        // Output handlers
        //______________________________________________________________________________________________________________

        private void PrintInvoicePreview(CInvoiceData invoice, bool blnDraft)
        {
            OutputInvoice(invoice, false, true, blnDraft);
        }

        private void EmailInvoice(CInvoiceData invoice, bool blnDraft)
        {
            List<CInvoiceData> collInvoices;

            collInvoices = new List<CInvoiceData>();
            collInvoices.Add(invoice);

            // A single invoice goes through the same method-selection path as a list; the one-item
            // list is local.
            EmailInvoices(collInvoices);

            collInvoices.Clear();
        }

        private void PrintInvoice(CInvoiceData invoice, bool blnDraft)
        {
            OutputInvoice(invoice, false, false, blnDraft);
        }

        private void RefreshRequested()
        {
            RefreshTemplates();
        }

        //______________________________________________________________________________________________________________
        //
        // Ribbon button states
        //______________________________________________________________________________________________________________

        void EnableHighlightingButton(bool blnEnable)
        {
            ribbonMenuInvoiceGroup.Enabled = blnEnable;
        }

        void EnableSelectionButtons(bool blnPreview, bool blnPrint, bool blnEmail)
        {
            // Preview, print and e-mail each drive two buttons.
            ribbonButtonExistingInvoicesPrintPreview.Enabled = blnPreview;
            ribbonButtonExistingQuotesPrintPreview.Enabled = blnPreview;
            ribbonSplitButtonInvoiceEmail.Enabled = blnEmail;
            btnEmailQuote.Enabled = blnEmail;
            ribbonSplitButtonExistingInvoicesPrintPrint.Enabled = blnPrint;
            ribbonSplitButtonExistingQuotesPrint.Enabled = blnPrint;
        }

        void EnableListButtons(bool blnEnable, bool blnItemCode)
        {
            ribbonButtonExistingInvoicesInvoiceCopy.Enabled = blnEnable;
            ribbonButtonInvoicesQuote.Enabled = blnEnable;
            // ribbonSplitButtonExistingInvoicesNew is always enabled, whatever blnEnable is; ribbonButtonProductsCopy follows only blnItemCode.
            ribbonSplitButtonExistingInvoicesNew.Enabled = true;
            ribbonButtonProductsCopy.Enabled = blnItemCode;
            ribbonButtonExistingInvoicesInvoiceView.Enabled = blnEnable;
            ribbonButtonDelete.Enabled = blnEnable;
            ribbonButtonCustomerTemplates.Enabled = blnEnable;
            ribbonSplitButtonInvoicePDF.Enabled = blnEnable;
            ribbonButtonExistingInvoicesNewInvoice.Enabled = blnEnable;
        }

        //______________________________________________________________________________________________________________
        //
        // Printing and e-mailing
        //______________________________________________________________________________________________________________

        private void OutputInvoice(CInvoiceData invoice, bool blnCopy, bool blnPreview, bool blnDraft, bool blnDeliveryNote = false)
        {
            CInvoicePrinter objPrinter;
            List<CInvoiceData> collInvoices;

            if (!outputDeferred)
            {
                // Run the output once the calling event has completed
                outputDeferred = true;
                // Re-entry guard: the first call sets outputDeferred and queues this same method with the
                // same arguments; the queued call sees outputDeferred set, clears it and does the work. The
                // dialogs therefore open only after the calling event handler has returned.
                BeginInvoke(new ac(OutputInvoice), new object[] { invoice, blnCopy, blnPreview, blnDraft, blnDeliveryNote });
                return;
            }

            outputDeferred = false;

            // Evaluation copies stop working after the free period
            if (bur.InvoiceList.Count > 30)
            {
                // The free period is measured from bua. For example, on the 50th day after bua the
                // limit is day 10, which is later than bua, so the check fails. The check only
                // applies once more than 30 invoices exist, and never applies while bue is set.
                DateTime dtLimit = DateTime.Today.AddDays(-40d);

                if ((dtLimit.CompareTo(bua) > 0) && !bue)
                {
                    MessageBox.Show(cpj(), "PelviMex for Engineers",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // byd is attached before Close so that it handles this closing; the method
                    // returns at once so nothing is printed.
                    this.FormClosing += new FormClosingEventHandler(byd);
                    this.Close();
                    return;
                }
            }

            objPrinter = new CInvoicePrinter(printDocument);

            collInvoices = new List<CInvoiceData>();
            collInvoices.Add(invoice);

            objPrinter.Prepare(daPublic, collInvoices, blnCopy, blnDraft, blnDeliveryNote);
            // documentPrinted is cleared before the dialogs run; afterwards it decides whether anything is
            // saved, so it has to be reset on every output.
            documentPrinted = false;

            if (!blnDraft)
            {
                // Drafts never hook BeingPrinted, so documentPrinted can only become true through a non-draft
                // output. Removing the handler below is harmless when it was never added.
                objPrinter.BeingPrinted += new CInvoicePrinter.BeingPrintedHandler(OnObjectBeingPrinted);
            }

            if (blnPreview)
            {
                // Both the preview and the print path print through printDocument, which the printer was
                // prepared on. A preview can therefore also raise BeingPrinted.
                printPreviewDialog.ShowDialog();
            }
            else if (printDialog.ShowDialog(this) == DialogResult.OK)
            {
                printDocument.Print();
            }

            objPrinter.BeingPrinted -= new CInvoicePrinter.BeingPrintedHandler(OnObjectBeingPrinted);
            objPrinter.TidyUp();

            // For invoices the record saved is latestInvoice, not the invoice parameter, and the list view
            // is updated with the parameter. For quotes the parameter itself is saved.
            if (documentPrinted)
            {
                if (currentPage == ab.Invoices)
                {
                    daPublic.SaveInvoice(latestInvoice);
                    invoiceSummaryControl.UpdateInvoice(invoice);
                }
                else if (currentPage == ab.Quotes)
                {
                    daPublic.SaveQuote(invoice);
                    quoteSummaryControl.UpdateQuote(invoice);
                }
            }
        }

        private void OutputInvoices(List<CInvoiceData> Invoices, bool blnPreview, bool blnDraft)
        {
            CInvoicePrinter objPrinter = new CInvoicePrinter(printDocument);

            objPrinter.Prepare(daPublic, Invoices, false, blnDraft);
            documentPrinted = false;

            objPrinter.BeingPrinted += new CInvoicePrinter.BeingPrintedHandler(OnObjectBeingPrinted);

            if (blnPreview)
            {
                printPreviewDialog.ShowDialog();
            }
            else if (printDialog.ShowDialog(this) == DialogResult.OK)
            {
                printDocument.Print();
            }

            objPrinter.BeingPrinted -= new CInvoicePrinter.BeingPrintedHandler(OnObjectBeingPrinted);
            objPrinter.TidyUp();

            // Drafts are never saved, even if documentPrinted was set. Only items whose Sent flag is now set
            // are written, so cancelling the dialog or printing only part of the list saves
            // nothing extra.
            if (documentPrinted && !blnDraft)
            {
                // Save the invoices that have been printed
                foreach (CInvoiceData objInvoice in Invoices)
                {
                    if (objInvoice.Sent)
                    {
                        // A mixed list is allowed: each item is saved through the call for its own
                        // kind.
                        if (objInvoice.IsQuote)
                        {
                            daPublic.SaveQuote(objInvoice);
                        }
                        else
                        {
                            daPublic.SaveInvoice(objInvoice);
                        }
                    }
                }

                // The invoice view is refreshed only when it is the current view; quotes printed
                // from here do not refresh the quote view.
                if (currentPage == ab.Invoices)
                {
                    UpdateInvoicePage(false);
                }
            }

            // The connection is reopened whether or not anything was printed, unlike
            // PrintUnsentQuotes, which reopens it only after printing.
            if (daPublic != null)
            {
                daPublic.ReopenDBConnection();
            }
        }

        private void PrintUnsentInvoices(bool blnPreview, bool blnDraft)
        {
            int iCount;
            CInvoiceDataList collInvoiceList;
            List<CInvoiceData> collInvoices;
            CInvoiceData objInvoice;

            if (!outputDeferred)
            {
                outputDeferred = true;
                // Same deferred re-entry as in OutputInvoice.
                BeginInvoke(new ad(PrintUnsentInvoices), new object[] { blnPreview, blnDraft });
                return;
            }

            outputDeferred = false;

            iCount = 0;
            collInvoiceList = (CInvoiceDataList)daPublic.InvoiceList;
            collInvoices = new List<CInvoiceData>();

            for (int i = 0; i < collInvoiceList.Count; i++)
            {
                objInvoice = (CInvoiceData)collInvoiceList[i];

                if (!objInvoice.Sent)
                {
                    iCount++;
                    collInvoices.Add(objInvoice);
                }
            }

            // An empty unsent list only shows a message; OutputInvoices is never called with zero
            // items.
            if (iCount == 0)
            {
                MessageBox.Show(NoUnsentItemsToPrintText(), "PelviMex for Engineers",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            OutputInvoices(collInvoices, blnPreview, blnDraft);
        }

        private void PrintUnsentQuotes(bool blnPreview, bool blnDraft)
        {
            int iCount;
            CInvoiceDataList collQuoteList;
            List<CInvoiceData> collQuotes;
            CInvoiceData objQuote;
            CInvoicePrinter objPrinter;

            if (!outputDeferred)
            {
                outputDeferred = true;
                // The deferred call always passes false for the draft flag, so unsent quotes are
                // never printed as drafts.
                BeginInvoke(new ad(PrintUnsentQuotes), new object[] { blnPreview, false });
                return;
            }

            outputDeferred = false;

            iCount = 0;
            collQuoteList = (CInvoiceDataList)daPublic.QuoteList;
            collQuotes = new List<CInvoiceData>();

            for (int i = 0; i < collQuoteList.Count; i++)
            {
                objQuote = (CInvoiceData)collQuoteList[i];

                if (!objQuote.Sent)
                {
                    iCount++;
                    collQuotes.Add(objQuote);
                }
            }

            if (iCount == 0)
            {
                MessageBox.Show(NoUnsentItemsToPrintText(), "PelviMex for Engineers",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            objPrinter = new CInvoicePrinter(printDocument);
            objPrinter.Prepare(daPublic, collQuotes, false, false);
            documentPrinted = false;

            objPrinter.BeingPrinted += new CInvoicePrinter.BeingPrintedHandler(OnObjectBeingPrinted);

            if (blnPreview)
            {
                printPreviewDialog.ShowDialog();
            }
            else if (printDialog.ShowDialog(this) == DialogResult.OK)
            {
                printDocument.Print();
            }

            objPrinter.BeingPrinted -= new CInvoicePrinter.BeingPrintedHandler(OnObjectBeingPrinted);
            objPrinter.TidyUp();

            // Quotes are saved whenever documentPrinted is set. There is no draft test here because the draft
            // flag is always false by this point.
            if (documentPrinted)
            {
                // Save the quotes that have been printed
                foreach (CInvoiceData objPrinted in collQuotes)
                {
                    if (objPrinted.Sent)
                    {
                        daPublic.SaveQuote(objPrinted);
                    }
                }

                if (currentPage == ab.Quotes)
                {
                    UpdateQuotePage();
                }

                if (daPublic != null)
                {
                    daPublic.ReopenDBConnection();
                }
            }
        }

        private void EmailUnsentInvoices()
        {
            int iCount;
            CInvoiceDataList collInvoiceList;
            List<CInvoiceData> collInvoices;
            CInvoiceData objInvoice;

            if (!outputDeferred)
            {
                outputDeferred = true;
                // Same deferred re-entry as in OutputInvoice, with no arguments.
                BeginInvoke(new ae(EmailUnsentInvoices));
                return;
            }

            outputDeferred = false;

            iCount = 0;
            collInvoiceList = (CInvoiceDataList)daPublic.InvoiceList;
            collInvoices = new List<CInvoiceData>();

            for (int i = 0; i < collInvoiceList.Count; i++)
            {
                objInvoice = (CInvoiceData)collInvoiceList[i];

                if (!objInvoice.Sent)
                {
                    collInvoices.Add(objInvoice);
                    iCount++;
                }
            }

            if (iCount == 0)
            {
                MessageBox.Show(NoUnsentItemsToEmailText(), "PelviMex for Engineers",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            EmailInvoices(collInvoices);
            // The invoice list is refreshed after any e-mail attempt, whichever method was chosen.
            UpdateInvoicePage(false);
        }

        private void EmailInvoices(List<CInvoiceData> Invoices)
        {
            // The chosen method depends on the item count: DEFAULT is offered for a single item,
            // sent using its kind (credit note, quote or invoice); with BULK the whole list goes
            // to the bulk form. Any other method sends nothing but still reopens the connection.
            // Callers must pass at least one item, because DEFAULT reads index 0.
            FormBulkEmail.T_EMAIL_METHOD enumMethod = FormBulkEmail.EmailMethod(daPublic, Invoices.Count);

            if (enumMethod == FormBulkEmail.T_EMAIL_METHOD.DEFAULT)
            {
                // A credit note is checked before a quote, so an item with both flags set goes as
                // a credit note.
                CInvoiceData objInvoice = Invoices[0];

                if (objInvoice.IsCreditNote)
                {
                    EmailCreditNote(objInvoice);
                }
                else if (objInvoice.IsQuote)
                {
                    SliQEmailQuote(objInvoice);
                }
                else
                {
                    SliQEmailInvoice(objInvoice, false);
                }
            }
            else if (enumMethod == FormBulkEmail.T_EMAIL_METHOD.BULK)
            {
                FormBulkEmail.EmailInvoices(Invoices, daPublic, GetMonitorFolderPath());
            }

            if (daPublic != null)
            {
                daPublic.ReopenDBConnection();
            }
        }

        //______________________________________________________________________________________________________________
        //
        // Event handling methods
        //______________________________________________________________________________________________________________

        private void ButtonEmailUnsent_Click(object sender, EventArgs e)
        {
            if (CanLeaveCurrentPanel())
            {
                EmailUnsentInvoices();
            }
        }
    }
}
