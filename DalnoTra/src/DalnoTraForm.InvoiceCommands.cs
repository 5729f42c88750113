/*
 * Handles the main form's ribbon commands for invoices, credit notes, customers, products,
 * configuration and reports, mostly by passing work to the detail panels (InvoiceDetails,
 * CustomerDetails, ProductDetails, ConfigDetails, ReportDetails) and to the DataAccessSession.
 * Most handlers first call CheckCurrentDataEntryInvoice and do nothing unless it returns true. The
 * invoice and credit note handlers share the CurrentInvoiceQuickViewData field and refresh it from
 * InvoiceDetails.GetCurrentInvoice before using it. New and duplicated invoices go through an edit
 * form, and its IsDataSaved flag is read before the form is disposed. Invoice creation also checks
 * invoice counts, an evaluation period and the EmailValidationProvider string, and closes the main
 * form when those checks fail. Every method is marked NoInlining, so the JIT keeps each one as a
 * separate call.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using C1.Win.C1Ribbon;
using C1.Win.C1SuperTooltip;
using FormControl = DalnoTra.CHelpInvoker.T_HELP_SOURCE;

#endregion

namespace DalnoTra
{
    public partial class DalnoTraForm : C1.Win.C1Ribbon.C1RibbonForm
    {
        #region Invoice Functions

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void GenerateCreditNoteFromInvoice()
        {
            // Get the CurrentInvoiceData and generate a credit note
            CurrentInvoiceQuickViewData = (CInvoiceData)InvoiceDetails.GetCurrentInvoice();
            // The true argument to EditCreditNote is what sets this call apart from the plain new
            // credit note path; the credit note is built from the invoice now held in
            // CurrentInvoiceQuickViewData.
            CreateCreditNoteForm().EditCreditNote(DataAccessSession, CurrentInvoiceQuickViewData, true);

            // If the credit note has been saved then update the panel
            if (CreditNoteDataForm.IsDataSaved == true)
            {
                // The panel is told about the save with the source invoice object, not with the
                // credit note itself.
                InvoiceDetails.NotifyPanelSaved(CurrentInvoiceQuickViewData);
            }

            // Dispose only after IsDataSaved has been read, because the flag lives on the form
            // being disposed.
            DisposeCreditNoteForm();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void RefreshControlBoxes()
        {
            // Forwards to ValidateControlBoxes, so a refresh and a validation are the same
            // operation.
            ValidateControlBoxes();
        }

        #endregion

        #region Event Handlers

        // Invoice
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void NewInvoiceEvent(object sender, EventArgs e)
        {
            // This gate recurs in most handlers below, and a false result drops the command
            // silently.
            if (CheckCurrentDataEntryInvoice() == true)
            {
                // The same creation path is also reached from InvoiceDataEntry further down.
                AddNewInvoice();
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void DuplicateInvoiceEvent(object sender, EventArgs e)
        {
            if (CheckCurrentDataEntryInvoice() == true)
            {
                // The duplicate is created and written inside DuplicateCurrentInvoice, before the
                // user sees the edit form.
                DuplicateCurrentInvoice();
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void DeleteInvoiceEvent(object sender, EventArgs e)
        {
            // The invoice is fetched only after the gate passes, so the delete acts on the panel's
            // current record rather than on a stale cached one.
            if (CheckCurrentDataEntryInvoice() == true)
            {
                // Get the current invoice
                CurrentInvoiceQuickViewData = (CInvoiceData)InvoiceDetails.GetCurrentInvoice();

                // Check if it is a creditnote rather than an invoice
                if (CurrentInvoiceQuickViewData.IsCreditNote == true)
                {
                    // Credit notes are stored as CInvoiceData with IsCreditNote set, so they share
                    // the Delete button but take their own deletion path.
                    DeleteCurrentCreditNote();
                }
                else
                {
                    DeleteCurrentInvoice();
                }
            }
        }

        /// <summary>
        /// Works out which invoice to delete, asks the user to confirm, then removes it from both
        /// the database and the in-memory list and refreshes the panel. Outside the Invoices view
        /// it uses the already cached CurrentInvoiceQuickViewData; inside that view it re-reads the
        /// panel's current invoice.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void DeleteCurrentInvoice()
        {
            // The name stays empty and the flag stays false if no invoice can be resolved, and
            // then no dialog is shown and nothing is deleted.
            string InvoiceName = "";
            bool IsInvoiceSelected = false;

            // Any view other than Invoices relies on the caller having set
            // CurrentInvoiceQuickViewData, as DeleteInvoiceEvent does just before calling here.
            if (CurrentFormView != FormControl.Invoices)
            {
                InvoiceName = (string)CurrentInvoiceQuickViewData.InvoiceName;
                IsInvoiceSelected = true;
            }
            else if (CheckCurrentDataEntryInvoice() == true)
            {
                CurrentInvoiceQuickViewData = (CInvoiceData)InvoiceDetails.GetCurrentInvoice();

                // GetCurrentInvoice can give null here, for example when the list is empty, and
                // this check turns that case into a no-op.
                if (CurrentInvoiceQuickViewData != null)
                {
                    InvoiceName = (string)CurrentInvoiceQuickViewData.InvoiceName;
                    IsInvoiceSelected = true;
                }
            }

            if (IsInvoiceSelected == true)
            {
                // The prompt is the configured question followed by the invoice name and a
                // question mark, e.g. question + " " + "INV-12" + "?".
                DialogResult response = MessageBox.Show(
                    CISetting.UserMessages.DeleteInvoiceQuestion + " " + InvoiceName + "?",
                    CISetting.UserMessages.MessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                // User clicked Yes
                if (response == DialogResult.Yes)
                {
                    // Remove the invoice from the database
                    CurrentInvoiceQuickViewData.DeleteData();
                    // RemoveInvoice returns the invoice that becomes current after removal, and
                    // that replaces the deleted object in CurrentInvoiceQuickViewData.
                    CurrentInvoiceQuickViewData = (CInvoiceData)DataAccessSession.InvoiceList.RemoveInvoice(
                        DataAccessSession, CurrentInvoiceQuickViewData);

                    // Refresh page
                    if (DataAccessSession.InvoiceList.Count != 0)
                    {
                        // The list still holds invoices, so the panel shows the one RemoveInvoice
                        // picked.
                        InvoiceDetails.DisplayInvoiceData(DataAccessSession, CurrentInvoiceQuickViewData);
                    }
                    else
                    {
                        // The last invoice is gone, so instead of displaying a record the whole
                        // page set is rebuilt with false.
                        RefreshAllPageSetOfInvoices(false);
                    }
                }
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void InvoiceOptionsEvent(object sender, EventArgs e)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void FindInvoiceEvent(object sender, EventArgs e)
        {
            if (CheckCurrentDataEntryInvoice() == true)
            {
                InvoiceDetails.FindInvoice();
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void PrintSelectedInvoicesEvent(object sender, EventArgs e)
        {
            if (CheckCurrentDataEntryInvoice() == true)
            {
                // OutputInvoices takes the invoice plus three flags, and each handler passes its
                // own mix: this one true, true, false; print-and-mail false, true, true;
                // save-and-mail false, false, true; print false, true, false; save false, false,
                // false.
                OutputInvoices((CInvoiceData)InvoiceDetails.GetCurrentInvoice(), true, true, false);
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void PrintAndMailInvoiceEvent(object sender, EventArgs e)
        {
            if (CheckCurrentDataEntryInvoice() == true)
            {
                // The cached field is set here, but OutputInvoices is handed a fresh
                // GetCurrentInvoice result on the next line.
                CurrentInvoiceQuickViewData = (CInvoiceData)InvoiceDetails.GetCurrentInvoice();
                OutputInvoices((CInvoiceData)InvoiceDetails.GetCurrentInvoice(), false, true, true);
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void SaveAndMailInvoiceEvent(object sender, EventArgs e)
        {
            if (CheckCurrentDataEntryInvoice() == true)
            {
                CurrentInvoiceQuickViewData = (CInvoiceData)InvoiceDetails.GetCurrentInvoice();
                OutputInvoices((CInvoiceData)InvoiceDetails.GetCurrentInvoice(), false, false, true);
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void PrintInvoiceEvent(object sender, EventArgs e)
        {
            // There is no CheckCurrentDataEntryInvoice gate here, unlike the save and other print
            // handlers, so printing runs whatever the data entry state is.
            CurrentInvoiceQuickViewData = (CInvoiceData)InvoiceDetails.GetCurrentInvoice();

            // Check if it is a creditnote rather than an invoice
            if (CurrentInvoiceQuickViewData.IsCreditNote == true)
            {
                // For credit notes the second argument is true here and false in SaveInvoiceEvent,
                // which matches how PrintCreditNoteEvent and SaveCreditNoteEvent differ.
                OutputCreditNote(CurrentInvoiceQuickViewData, true);
            }
            else
            {
                OutputInvoices(CurrentInvoiceQuickViewData, false, true, false);
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void SaveInvoiceEvent(object sender, EventArgs e)
        {
            if (CheckCurrentDataEntryInvoice() == true)
            {
                CurrentInvoiceQuickViewData = (CInvoiceData)InvoiceDetails.GetCurrentInvoice();

                // Check if it is a creditnote rather than an invoice
                if (CurrentInvoiceQuickViewData.IsCreditNote == true)
                {
                    // A save on a credit note goes to OutputCreditNote, not to OutputInvoices.
                    OutputCreditNote(CurrentInvoiceQuickViewData, false);
                }
                else
                {
                    OutputInvoices((CInvoiceData)InvoiceDetails.GetCurrentInvoice(), false, false, false);
                }
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void SaveInvoiceOnlyEvent(object sender, EventArgs e)
        {
            if (CheckCurrentDataEntryInvoice() == true)
            {
                // Unlike SaveInvoiceEvent, this one does not check IsCreditNote, so a credit note
                // is sent through OutputInvoices as well.
                OutputInvoices((CInvoiceData)InvoiceDetails.GetCurrentInvoice(), false, false, false);
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void PrintCreditNoteEvent(object sender, EventArgs e)
        {
            if (CheckCurrentDataEntryInvoice() == true)
            {
                OutputCreditNote((CInvoiceData)InvoiceDetails.GetCurrentInvoice(), true);
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void SaveCreditNoteEvent(object sender, EventArgs e)
        {
            if (CheckCurrentDataEntryInvoice() == true)
            {
                OutputCreditNote((CInvoiceData)InvoiceDetails.GetCurrentInvoice(), false);
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void RefreshInvoiceEvent(object sender, EventArgs e)
        {
            // There is no gate here, and the page set is rebuilt with the same false argument that
            // DeleteCurrentInvoice uses after removing the last invoice.
            RefreshAllPageSetOfInvoices(false);
        }

        // Customer
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void NewCustomerEvent(object sender, EventArgs e)
        {
            // New customers are gated by CheckAbilityToAddData with the Customers view, not by the
            // invoice data entry check.
            if (CheckAbilityToAddData(FormControl.Customers) == true)
            {
                // View the add new customer panel
                AddNewCustomer();
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void ViewCustomerEvent(object sender, EventArgs e)
        {
            if (CheckCurrentDataEntryInvoice() == true)
            {
                // View, delete and save customer all pass the invoice data entry gate before
                // calling the customer panel.
                CustomerDetails.DisplayCustomerData();
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void DeleteCustomerEvent(object sender, EventArgs e)
        {
            if (CheckCurrentDataEntryInvoice() == true)
            {
                CustomerDetails.DeleteCustomerData();
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void SaveCustomerEvent(object sender, EventArgs e)
        {
            if (CheckCurrentDataEntryInvoice() == true)
            {
                CustomerDetails.SaveCustomerData();
            }
        }

        // Products
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void NewProductEvent(object sender, EventArgs e)
        {
            // New products are gated by CheckAbilityToAddData with the Products view and get the
            // session passed in, while the other product handlers below have no gate at all.
            if (CheckAbilityToAddData(FormControl.Products) == true)
            {
                ProductDetails.AddNewProductData(DataAccessSession);
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void ViewProductEvent(object sender, EventArgs e)
        {
            // View, delete, save and reset for products call their targets directly, with no gate.
            ProductDetails.DisplayProductData();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void DeleteProductEvent(object sender, EventArgs e)
        {
            ProductDetails.DeleteProductData();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void SaveProductEvent(object sender, EventArgs e)
        {
            ProductDetails.SaveProductData();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void ResetChangesProductEvent(object sender, EventArgs e)
        {
            // This resets through a form-level method and not through ProductDetails.
            ResetProductChanges();
        }

        #endregion

        #region Invoice Creation

        /// <summary>
        /// Copies the current invoice into a new, already stored record, makes it current, and
        /// opens it for editing. Because CreateDuplicateInvoice writes the copy to the database,
        /// the duplicate stays in both the list and the database even if the edit form is not
        /// saved.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void DuplicateCurrentInvoice()
        {
            // Copy the current invoice and add it to the list
            CurrentInvoiceQuickViewData = (CInvoiceData)InvoiceDetails.GetCurrentInvoice();
            // The list appends at the end, so GetLastItem on the next line gives back the
            // duplicate just added.
            DataAccessSession.InvoiceList.Add(CreateDuplicateInvoice(CurrentInvoiceQuickViewData));
            CurrentInvoiceQuickViewData = (CInvoiceData)DataAccessSession.InvoiceList.GetLastItem();
            // The panel shows the duplicate before the edit form opens.
            InvoiceDetails.DisplayInvoiceData(DataAccessSession, CurrentInvoiceQuickViewData);

            // Show the invoice form
            CreateInvoiceForm().EditInvoice(DataAccessSession, CurrentInvoiceQuickViewData, false);

            // If the invoice has been saved then update the panel
            if (InvoiceDataForm.IsDataSaved == true)
            {
                // Only the panel notification depends on IsDataSaved; the record was stored
                // earlier.
                InvoiceDetails.NotifyPanelSaved(CurrentInvoiceQuickViewData);
            }

            // The edit form is disposed whether or not the user saved.
            DisposeInvoiceForm();
        }

        /// <summary>
        /// Builds a new invoice, applies the evaluation limit, lets the user edit it, and adds and
        /// stores it only if the edit form reports a save. After that it checks
        /// EmailValidationProvider again once more than 25 invoices exist.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void AddNewInvoice()
        {
            // Create the new invoice for the selected customer
            CInvoiceData NewInvoiceData = CreateNewInvoice(GetSelectedCustomer());

            // Check the number of invoices against the evaluation period
            if (DataAccessSession.InvoiceList.Count > 30 &&
                DateTime.Now.AddDays(-40d).CompareTo(DateAtStartOfProgram) > 0 &&
                IsValidEmailProvider == false)
            {
                // This check runs after CreateNewInvoice, so the new invoice object exists but is
                // never added or written when the limit is hit.
                MessageBox.Show(CISetting.UserMessages.EvaluationLimitReached, CISetting.UserMessages.MessageCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                // Close the form
                this.FormClosing -= new FormClosingEventHandler(DalnoTraForm_FormClosing);
                // The FormClosing handler is unhooked first so that DalnoTraForm_FormClosing does
                // not run for this close.
                this.Close();
                // Return at once so the edit form is never created after Close.
                return;
            }

            // Show the invoice form
            CreateInvoiceForm().EditInvoice(DataAccessSession, NewInvoiceData, false);

            // If the invoice has been saved then add it to the database
            if (InvoiceDataForm.IsDataSaved == true)
            {
                // Adding to the list before GetLastItem is what makes the new invoice the current
                // one, and WriteData stores it.
                DataAccessSession.InvoiceList.Add(NewInvoiceData);
                NewInvoiceData.WriteData(DataAccessSession);
                CurrentInvoiceQuickViewData = (CInvoiceData)DataAccessSession.InvoiceList.GetLastItem();

                // If the existing invoices tab is already selected, the panel is refreshed
                // directly; if not, the code only selects that tab and shows no invoice itself.
                if (ribbonTabExistingInvoices.Selected == true)
                {
                    InvoiceDetails.DisplayInvoiceData(DataAccessSession, CurrentInvoiceQuickViewData);
                }
                else
                {
                    ribbonTabExistingInvoices.Selected = true;
                }
            }

            // The edit form is disposed on both the saved and the cancelled path.
            DisposeInvoiceForm();

            // This check needs more than 25 invoices and IsValidEmailProvider true, the opposite
            // flag to the evaluation check above.
            if (DataAccessSession.InvoiceList.Count > 25 && IsValidEmailProvider == true)
            {
                bool HasHash = EmailValidationProvider.Contains("#");
                bool HasAt = EmailValidationProvider.Contains("@");
                bool HasDot = EmailValidationProvider.Contains(".");

                if (((HasHash || HasAt) && HasDot) == false)
                {
                    // Close the form
                    this.FormClosing -= new FormClosingEventHandler(DalnoTraForm_FormClosing);
                    // No return is needed here because this is the last step of the method.
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Fills a new non-pro-forma invoice with the next invoice number, the configuration ID,
        /// today's dates, a payment term and a customer, each with a fallback. It can also close
        /// the form and return null under the provider check at the end.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private CInvoiceData CreateNewInvoice(CCustomerData SelectedCustomer)
        {
            // The false argument marks a normal invoice; CreateDuplicateInvoice passes the
            // source's IsProForma in the same position.
            CInvoiceData NewInvoiceData = new CInvoiceData(DataAccessSession, false);

            // Set the invoice number and configuration
            int NextInvoiceNumber = DataAccessSession.InvoiceList.GetNextInvoiceNumber(
                DataAccessSession.ConfigurationData.StartInvoiceNumber);
            // GetNextInvoiceNumber is given the configured start number and returns an int that is
            // stored as text.
            NewInvoiceData.InvoiceNumber = NextInvoiceNumber.ToString();
            NewInvoiceData.ConfigID = DataAccessSession.ConfigurationData.ConfigID;

            // Set the payment term
            if (SelectedCustomer != null && SelectedCustomer.PaymentTerm != null)
            {
                // The customer's own payment term wins; without a customer, or if that customer
                // has none, the first entry in PaymentTermList is used, so that list must not be
                // empty.
                NewInvoiceData.PaymentTerm = SelectedCustomer.PaymentTerm;
            }
            else
            {
                NewInvoiceData.PaymentTerm = (CPaymentTerm)DataAccessSession.PaymentTermList[0];
            }

            // Set the dates
            NewInvoiceData.InvoiceDate = DateTime.Now.Date;
            // Both dates use DateTime.Now.Date, which is today at midnight with no time part.
            NewInvoiceData.SupplyDate = DateTime.Now.Date;

            // Set the customer
            if (SelectedCustomer != null)
            {
                // With no selected customer, the most recent entry in the customer list is used,
                // e.g. index 2 when there are 3 customers; with an empty list a blank
                // CCustomerData is created.
                NewInvoiceData.Customer = SelectedCustomer;
            }
            else if (DataAccessSession.CustomerList.Count != 0)
            {
                NewInvoiceData.Customer = DataAccessSession.CustomerList.GetCustomerAt(
                    DataAccessSession.CustomerList.Count - 1);
            }
            else
            {
                NewInvoiceData.Customer = new CCustomerData(DataAccessSession);
            }

            // The invoice gets its own trimmed copy of the customer's email address; the
            // customer's EmailAddress must not be null, since Trim is called on it.
            NewInvoiceData.EmailAddress = string.Concat(NewInvoiceData.Customer.EmailAddress.Trim(), "");
            NewInvoiceData.IsEmailed = false;

            // The same provider test as in AddNewInvoice, but here it applies from more than 15
            // invoices.
            if (DataAccessSession.InvoiceList.Count > 15 && IsValidEmailProvider == true)
            {
                bool HasHash = EmailValidationProvider.Contains("#");
                bool HasAt = EmailValidationProvider.Contains("@");
                bool HasDot = EmailValidationProvider.Contains(".");

                if (((HasHash || HasAt) && HasDot) == false)
                {
                    // Close the form
                    this.FormClosing -= new FormClosingEventHandler(DalnoTraForm_FormClosing);
                    this.Close();
                    // Returning null after Close means the caller gets no invoice object.
                    return null;
                }
            }

            return NewInvoiceData;
        }

        /// <summary>
        /// Clones an existing invoice as a new unpaid, unsent record with a fresh number, ID and
        /// today's invoice date, and writes it to the database before returning it.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public CInvoiceData CreateDuplicateInvoice(CInvoiceData ExistingData)
        {
            // The pro-forma state is passed to the constructor, because CopyDataTo may not carry
            // it over.
            CInvoiceData NewInvoiceData = new CInvoiceData(DataAccessSession, ExistingData.IsProForma);
            // Every field after the copy overwrites something carried over from the source, so the
            // copy must come first.
            ExistingData.CopyDataTo(NewInvoiceData);

            // Set a new invoice number
            NewInvoiceData.InvoiceNumber = DataAccessSession.InvoiceList.GetNextInvoiceNumber(
                DataAccessSession.ConfigurationData.StartInvoiceNumber).ToString();
            // The record ID comes from NextInvoiceID, apart from the invoice number shown to the
            // user.
            NewInvoiceData.InvoiceID = DataAccessSession.InvoiceList.NextInvoiceID;
            // Only InvoiceDate is reset; SupplyDate keeps the source invoice's value.
            NewInvoiceData.InvoiceDate = DateTime.Now.Date;

            // Reset the payment details
            NewInvoiceData.PaymentList.Clear();
            // All payment state is cleared so the duplicate does not inherit payments, the paid
            // flag, the sent flag or the reference of the original.
            NewInvoiceData.PaymentDate = null;
            NewInvoiceData.IsPaid = false;
            NewInvoiceData.IsEmailed = false;
            NewInvoiceData.PaymentReference = "";

            // Save the invoice to the database
            NewInvoiceData.WriteData(DataAccessSession);

            // The returned invoice is already stored; the caller only adds it to the in-memory
            // list.
            return NewInvoiceData;
        }

        #endregion

        #region Event Handlers

        // Config
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void SaveConfigurationDetailsEvent(object sender, EventArgs e)
        {
            // There is no gate, so configuration can be saved in any data entry state.
            ConfigDetails.SaveConfigurationData();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void InvoiceDataEntry(object sender, EventArgs e)
        {
            if (CheckCurrentDataEntryInvoice() == true)
            {
                // Same action as NewInvoiceEvent; both routes call AddNewInvoice behind the same
                // gate.
                AddNewInvoice();
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void AddNewCreditNoteEvent(object sender, EventArgs e)
        {
            if (CheckCurrentDataEntryInvoice() == true)
            {
                // GenerateNewCreditNote is the separate path for a new credit note, not the
                // invoice-based GenerateCreditNoteFromInvoice above.
                GenerateNewCreditNote();
            }
        }

        // Reports
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void SelectReportEvent(object sender, EventArgs e)
        {
            if (CheckCurrentDataEntryInvoice() == true)
            {
                // The reporting tab is selected only when the current view is not Reports.
                if (CurrentFormView != FormControl.Reports)
                {
                    ribbonTabReporting.Selected = true;
                }

                // Generation depends on the tab actually being selected after that attempt, so if
                // the selection does not take effect no report is produced.
                if (ribbonTabReporting.Selected == true)
                {
                    ReportDetails.GenerateReport(DataAccessSession);
                }
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void ShowCustomersEvent(object sender, EventArgs e)
        {
            if (CheckCurrentDataEntryInvoice() == true)
            {
                // Same pattern as the reports handler: switch to the customers tab if needed, then
                // display only when the tab is selected.
                if (CurrentFormView != FormControl.Customers)
                {
                    ribbonTabCustomers.Selected = true;
                }

                if (ribbonTabCustomers.Selected == true)
                {
                    CustomerDetails.DisplayCustomerData();
                }
            }
        }

        #endregion
    }
}
