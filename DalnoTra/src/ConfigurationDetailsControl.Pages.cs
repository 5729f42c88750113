/*
 * Shows one tab of a configuration tab control at a time and writes its edits back when Apply is
 * clicked. ShowSelectedPage reloads the selected tab's controls from dataAccess and records the
 * page in shownPage, the state that SaveSelectedPage and IsSelectedPageValid read. OnApplyClick
 * saves and then shows the page again, while Undo only shows it again, so unsaved edits are
 * dropped by reloading. Edit handlers report through FireUndoEnabled. On the invoice setup tab,
 * radio buttons pick the document type of the example invoiceData1 in _InvoicePreviewControl, and
 * the template selector and option controls keep the radio buttons, the preview and the options'
 * enabled state in step.
 */
namespace DalnoTra
{
    using System;
    using System.Windows.Forms;
    using ElneZo;

    public partial class ConfigurationDetailsControl : UserControl
    {
        /// <summary>
        /// Rebuilds the page named by SelectedTabOf(_tabControlConfiguration) and records it in shownPage, which SaveSelectedPage and
        /// IsSelectedPageValid switch on. Every branch must set shownPage, or Apply saves the page shown
        /// before.
        /// </summary>
        private void ShowSelectedPage()
        {
            // FireUndoEnabled gets the undo-enabled flag that the PaymentTerms and VatRates events pass on.
            // Showing a page clears it, and each edit handler sets it again.
            this.FireUndoEnabled(false);
            // When the selected tab matches none of the six tab pages, no branch runs and
            // shownPage keeps its previous value.
            if (this.SelectedTabOf(this._tabControlConfiguration) == this._tabPageBusinessDetails)
            {
                // Change handlers are detached while the controls are filled from stored data, so
                // loading does not call OnCompanyDataChanged or OnOptionCheckedChanged and turn
                // undo back on right after it was cleared; they are attached again once loading is
                // done.
                this.DetachDataChanged(this._CCompanyControl, new CCompanyControl.DataChangedHandler(this.OnCompanyDataChanged));
                this.DetachCheckedChanged(this._checkBoxTaxInclusive, new EventHandler(this.OnOptionCheckedChanged));
                // The checkbox takes the stored tax-inclusive setting, and its caption and the
                // panel title both come from the label name in the control data.
                this.SetCheckBoxChecked(this._checkBoxTaxInclusive, this.TaxInclusivePricesOf(this.CompanyDataOf(this.dataAccess)));
                this.SetText(this._checkBoxTaxInclusive, this.TaxInclusivePricesLabelNameOf(this.ControlDataOf(this.dataAccess)));
                this.SetText(this._checkBoxTaxInclusive, this.TaxInclusivePricesLabelNameOf(this.ControlDataOf(this.dataAccess)));
                this.SetPanelTitle(this._titledPanelTaxInclusive, this.TaxInclusivePricesLabelNameOf(this.ControlDataOf(this.dataAccess)));
                this.LoadCompanyData(this._CCompanyControl, this.CompanyDataOf(this.dataAccess));
                this.SetText(this._textBoxComments, this.CommentsOf(this.CompanyDataOf(this.dataAccess)));
                this.SetText(this._textBoxTaxName, this.TaxNameOf(this.ControlDataOf(this.dataAccess)));
                // The currency handler is detached only around SetCurrencyData, for the same
                // reason: OnCurrencyChanged always passes true to FireUndoEnabled.
                this.DetachCurrencyChanged(this._currencyControl, new CurrencyControl.CurrencyChangedHandler(this.OnCurrencyChanged));
                this.SetCurrencyData(this._currencyControl, this.dataAccess);
                this.AttachCurrencyChanged(this._currencyControl, new CurrencyControl.CurrencyChangedHandler(this.OnCurrencyChanged));
                this.AttachCheckedChanged(this._checkBoxTaxInclusive, new EventHandler(this.OnOptionCheckedChanged));
                // Options and Advanced also set shownPage, but SaveSelectedPage has no case for them, so
                // Apply on those pages saves nothing.
                this.shownPage = SetupPage.CompanyDetails;
                this.AttachDataChanged(this._CCompanyControl, new CCompanyControl.DataChangedHandler(this.OnCompanyDataChanged));
            }
            else if (this.SelectedTabOf(this._tabControlConfiguration) == this._tabPageInvoiceSetup)
            {
                // Example data and tax rates are reloaded first; CreateInvoices and the preview
                // redraw further down come after them.
                this.UpdateExamples();
                this.LoadTaxRates();
                // Both option controls are loaded from the same TemplateOptionsOf(CompanyData)
                // with their handlers detached, so loading does not run the update handlers, which
                // redraw the preview and re-sync the radio buttons partway through the load.
                this.DetachDataUpdated(this._templateOptionsControl, new TemplateOptionsControl.DataUpdatedHandler(this.OnTemplateOptionsUpdated));
                this.DetachDataUpdated(this._allTemplateOptionsControl, new AllTemplateOptionsControl.DataUpdatedHandler(this.OnAllTemplateOptionsUpdated));
                this.LoadTemplateOptions(this._allTemplateOptionsControl, this.dataAccess, this.TemplateOptionsOf(this.CompanyDataOf(this.dataAccess)));
                this.LoadTemplateOptions(this._templateOptionsControl, this.dataAccess, this.TemplateOptionsOf(this.CompanyDataOf(this.dataAccess)));
                this.AttachDataUpdated(this._allTemplateOptionsControl, new AllTemplateOptionsControl.DataUpdatedHandler(this.OnAllTemplateOptionsUpdated));
                this.AttachDataUpdated(this._templateOptionsControl, new TemplateOptionsControl.DataUpdatedHandler(this.OnTemplateOptionsUpdated));
                // The Templates case of SaveSelectedPage detaches this handler, and Apply then
                // runs ShowSelectedPage, which attaches it here again.
                this.AttachSelectedTemplateChanged(this._quickTemplateSelectorControl, new QuickTemplateSelectorControl.SelectedTemplateChangedHandler(this.OnSelectedTemplateChanged));
                this.CreateInvoices();
                this.HandleRadioBtnSelection();
                // The _templateOptionsControl enabled state follows IsStandardTemplate(_InvoicePreviewControl) after the preview is rebuilt. The same
                // test is repeated wherever the template type changes.
                this.Redraw(this._InvoicePreviewControl);
                if (this.IsStandardTemplate(this._InvoicePreviewControl))
                {
                    this.SetEnabled(this._templateOptionsControl, true);
                }
                else
                {
                    this.SetEnabled(this._templateOptionsControl, false);
                }
                this.shownPage = SetupPage.Templates;
            }
            else if (this.SelectedTabOf(this._tabControlConfiguration) == this._tabPagePaymentTerms)
            {
                // The undo-enabled handler is detached while payment terms load, so the load
                // cannot pass a flag to FireUndoEnabled after the false set at the top of this
                // method.
                this.DetachUndoEnabled(this._PaymentTermsControl, new PaymentTermsControl.UndoEnabledHandler(this.OnPaymentTermsUndoEnabled));
                this.LoadPaymentTerms(this._PaymentTermsControl, this.dataAccess);
                this.AttachUndoEnabled(this._PaymentTermsControl, new PaymentTermsControl.UndoEnabledHandler(this.OnPaymentTermsUndoEnabled));
                this.shownPage = SetupPage.PaymentTerms;
            }
            else if (this.SelectedTabOf(this._tabControlConfiguration) == this._tabPageVATRates)
            {
                // The same detach-load-attach pattern as payment terms; the tax wizard button's
                // state is decided between the load and the reattach.
                this.DetachUndoEnabled(this._VatRates, new VATRatesControl.UndoEnabledHandler(this.OnVatRatesUndoEnabled));
                this.LoadVATRates(this._VatRates, this.dataAccess);
                // _buttonTaxWizard is enabled only when IsVATRegistered holds and CountOf returns non-zero. A zero from CountOf
                // disables it even when IsVATRegistered holds.
                if (this.IsVATRegistered(this.CompanyDataOf(this.dataAccess)) && (this.CountOf(this.VATRatesOf(this.dataAccess)) != 0))
                {
                    this.SetEnabled(this._buttonTaxWizard, true);
                }
                else
                {
                    this.SetEnabled(this._buttonTaxWizard, false);
                }
                this.AttachUndoEnabled(this._VatRates, new VATRatesControl.UndoEnabledHandler(this.OnVatRatesUndoEnabled));
                this.shownPage = SetupPage.VatRates;
            }
            else if (this.SelectedTabOf(this._tabControlConfiguration) == this._tabPageEmail)
            {
                // The email tab is recorded as SetupPage.Options and the housekeeping tab as
                // SetupPage.Advanced; IsSelectedPageValid returns true for both without checking
                // any control.
                this.shownPage = SetupPage.Options;
            }
            else if (this.SelectedTabOf(this._tabControlConfiguration) == this._tabPageHouseKeeping)
            {
                this.shownPage = SetupPage.Advanced;
            }
        }

        /// <summary>
        /// Same body as OnTemplateOptionsUpdated: the preview is redrawn, then SelectedItemType is
        /// fed back into OnSelectedTemplateChanged, which re-checks the matching radio button,
        /// redraws again and resets the options' enabled state.
        /// </summary>
        private void OnAllTemplateOptionsUpdated()
        {
            this.UpdatePreview(this._InvoicePreviewControl);
            this.HandleRadioBtnSelection();
            this.OnSelectedTemplateChanged(this.SelectedItemType);
        }

        /// <summary>
        /// Maps the checked radio button to a selector item type, testing in the order invoice,
        /// fully paid, credit note, quote, delivery note. Anything else gives STATEMENT: with
        /// _radioButtonReminder checked, for example, STATEMENT is returned, and
        /// OnSelectedTemplateChanged then checks _radioButtonStatement.
        /// </summary>
        private QuickTemplateSelectorControl.T_ITEM_TYPE SelectedItemType
        {
            get
            {
                if (this.IsChecked(this._radioButtonInvoice))
                {
                    return QuickTemplateSelectorControl.T_ITEM_TYPE.INVOICE;
                }
                // _radioButtonFullyPaid also maps to INVOICE; OnSelectedTemplateChanged keeps _radioButtonFullyPaid checked instead of
                // moving to _radioButtonInvoice.
                if (this.IsChecked(this._radioButtonFullyPaid))
                {
                    return QuickTemplateSelectorControl.T_ITEM_TYPE.INVOICE;
                }
                if (this.IsChecked(this._radioButtonCreditNote))
                {
                    return QuickTemplateSelectorControl.T_ITEM_TYPE.CREDIT_NOTE;
                }
                if (this.IsChecked(this._radioButtonQuote))
                {
                    return QuickTemplateSelectorControl.T_ITEM_TYPE.QUOTE;
                }
                if (this.IsChecked(this._radioButtonDeliveryNote))
                {
                    return QuickTemplateSelectorControl.T_ITEM_TYPE.DELIVERY_NOTE;
                }
                return QuickTemplateSelectorControl.T_ITEM_TYPE.STATEMENT;
            }
        }

        private void OnTemplateOptionsUpdated()
        {
            this.UpdatePreview(this._InvoicePreviewControl);
            this.HandleRadioBtnSelection();
            this.OnSelectedTemplateChanged(this.SelectedItemType);
        }

        /// <summary>
        /// Any currency edit enables undo; nothing is saved until Apply.
        /// </summary>
        private void OnCurrencyChanged()
        {
            this.FireUndoEnabled(true);
        }

        /// <summary>
        /// Runs when the quick template selector reports a new type and from both option-update
        /// handlers. It checks the radio button for the type, redraws the preview, refreshes forms
        /// from the stored template selection and recomputes whether template options are enabled.
        /// A type the switch does not list leaves the radio buttons as they are but still does the
        /// refresh.
        /// </summary>
        private void OnSelectedTemplateChanged(QuickTemplateSelectorControl.T_ITEM_TYPE itemType)
        {
            switch (itemType)
            {
                case QuickTemplateSelectorControl.T_ITEM_TYPE.INVOICE:
                    // Leaves _radioButtonFullyPaid checked when it already is, since both _radioButtonInvoice and _radioButtonFullyPaid stand for
                    // INVOICE.
                    if (!this.IsChecked(this._radioButtonFullyPaid))
                    {
                        this.SetRadioButtonChecked(this._radioButtonInvoice, true);
                    }
                    break;

                case QuickTemplateSelectorControl.T_ITEM_TYPE.CREDIT_NOTE:
                    this.SetRadioButtonChecked(this._radioButtonCreditNote, true);
                    break;

                case QuickTemplateSelectorControl.T_ITEM_TYPE.DELIVERY_NOTE:
                    this.SetRadioButtonChecked(this._radioButtonDeliveryNote, true);
                    break;

                case QuickTemplateSelectorControl.T_ITEM_TYPE.STATEMENT:
                    this.SetRadioButtonChecked(this._radioButtonStatement, true);
                    break;

                case QuickTemplateSelectorControl.T_ITEM_TYPE.QUOTE:
                    this.SetRadioButtonChecked(this._radioButtonQuote, true);
                    break;
            }
            this.UpdatePreview(this._InvoicePreviewControl);
            // The forms are refreshed from the template selection held in the stored company data,
            // after the preview has been redrawn.
            this.RefreshForms(this.TemplateSelectionOf(this.CompanyDataOf(this.dataAccess)));
            this.HandleRadioBtnSelection();
            if (this.IsStandardTemplate(this._InvoicePreviewControl))
            {
                this.SetEnabled(this._templateOptionsControl, true);
            }
            else
            {
                this.SetEnabled(this._templateOptionsControl, false);
            }
        }

        /// <summary>
        /// Only the company details page has anything to check. Any other value of shownPage, for
        /// example VatRates, gives true without looking at a control.
        /// </summary>
        private bool IsSelectedPageValid
        {
            get
            {
                if (this.shownPage != SetupPage.CompanyDetails)
                {
                    return true;
                }
                bool flag = this.FieldsOk(this._CCompanyControl);
                if (flag)
                {
                    // _currencyControl is checked only after _CCompanyControl passes.
                    flag = this.IsDataOk(this._currencyControl);
                }
                return flag;
            }
        }

        /// <summary>
        /// Writes back the edits of the page recorded in shownPage. It does not read
        /// IsSelectedPageValid; the CompanyDetails case repeats the FieldsOk check itself.
        /// </summary>
        private void SaveSelectedPage()
        {
            switch (this.shownPage)
            {
                case SetupPage.VatRates:
                    this.SaveVATRates(this._VatRates);
                    break;

                case SetupPage.CompanyDetails:
                    // Only the steps in this block depend on _CCompanyControl passing. The dataAccess block below
                    // still runs when it fails.
                    if (this.FieldsOk(this._CCompanyControl))
                    {
                        // Order in this block: company data is saved from the control, the control
                        // is refreshed, the business-details-updated event is raised when a
                        // handler is set, and then currency and the trimmed tax name are stored.
                        this.SaveCompanyData(this.dataAccess, this.CompanyDataOf(this._CCompanyControl));
                        this.RefreshCompanyDetails(this._CCompanyControl);
                        if (this.businessDetailsUpdatedHandler != null)
                        {
                            this.RaiseBusinessDetailsUpdated(this.businessDetailsUpdatedHandler);
                        }
                        this.SaveCurrency(this._currencyControl);
                        if (this.dataAccess != null)
                        {
                            this.SetTaxName(this.ControlDataOf(this.dataAccess), this.Trim(this.TextOf(this._textBoxTaxName)));
                        }
                        // The VAT rates tab caption is rebuilt from the tax name, a space and
                        // TaxRatesTabTitle(); for example, a tax name of "VAT" and a title of
                        // "Rates" give "VAT Rates".
                        this.SetText(this._tabPageVATRates, this.Concat(this.TaxNameOf(this.ControlDataOf(this.dataAccess)), " ", this.TaxRatesTabTitle()));
                        // Undo is disabled only when the company fields passed and were saved;
                        // when FieldsOk fails, the undo state is left as it was.
                        this.FireUndoEnabled(false);
                    }
                    if (this.dataAccess != null)
                    {
                        // The tax-inclusive flag and the comments are copied into the stored
                        // company data, and then control data and company data are both saved;
                        // company data is written a second time here when the block above also
                        // ran.
                        this.SetTaxInclusivePrices(this.CompanyDataOf(this.dataAccess), this.IsChecked(this._checkBoxTaxInclusive));
                        this.SetComments(this.CompanyDataOf(this.dataAccess), this.TextOf(this._textBoxComments));
                        this.SaveControlData(this.dataAccess, this.ControlDataOf(this.dataAccess));
                        this.SaveCompanyData(this.dataAccess, this.CompanyDataOf(this.dataAccess));
                    }
                    break;

                case SetupPage.Templates:
                    if (this.dataAccess != null)
                    {
                        // The three example invoices are cleared and the quick-selector handler is
                        // detached before control data and company data are saved.
                        this.ClearExampleInvoice(this.invoiceData1);
                        this.ClearExampleInvoice(this.invoiceData2);
                        this.ClearExampleInvoice(this.invoiceData3);
                        this.DetachSelectedTemplateChanged(this._quickTemplateSelectorControl, new QuickTemplateSelectorControl.SelectedTemplateChangedHandler(this.OnSelectedTemplateChanged));
                        this.SaveControlData(this.dataAccess, this.ControlDataOf(this.dataAccess));
                        this.SaveCompanyData(this.dataAccess, this.CompanyDataOf(this.dataAccess));
                    }
                    break;

                case SetupPage.PaymentTerms:
                    // Payment terms go through PaymentTermsOkToClose on _PaymentTermsControl with
                    // false; this case does nothing else.
                    this.PaymentTermsOkToClose(this._PaymentTermsControl, false);
                    break;
            }
        }

        /// <summary>
        /// Saving comes first, so the reload in ShowSelectedPage shows what was just stored and
        /// clears undo through FireUndoEnabled(false).
        /// </summary>
        private void OnApplyClick(object sender, EventArgs e)
        {
            this.SaveSelectedPage();
            this.ShowSelectedPage();
        }

        /// <summary>
        /// Writes nothing: the current page is reloaded from dataAccess, which drops unsaved edits
        /// and clears the undo flag.
        /// </summary>
        public void Undo()
        {
            this.ShowSelectedPage();
        }

        private void OnCompanyDataChanged()
        {
            this.FireUndoEnabled(true);
        }

        /// <summary>
        /// Passes on the control's own flag, whereas the company, currency and field handlers
        /// always pass true.
        /// </summary>
        private void OnPaymentTermsUndoEnabled(bool enabled)
        {
            this.FireUndoEnabled(enabled);
        }

        private void OnVatRatesUndoEnabled(bool enabled)
        {
            this.FireUndoEnabled(enabled);
        }

        /// <summary>
        /// Field edits only enable undo; the values are read back from the controls when
        /// SaveSelectedPage runs.
        /// </summary>
        private void OnFieldChanged(object sender, EventArgs e)
        {
            this.FireUndoEnabled(true);
        }

        private void OnFieldValueChanged(object sender, EventArgs e)
        {
            this.FireUndoEnabled(true);
        }

        /// <summary>
        /// The reminder button removes every payment from invoiceData1 and sets none of the
        /// document-type flags or the preview item type.
        /// </summary>
        private void OnOtherTypeCheckedChanged(object sender, EventArgs e)
        {
            if (this.IsChecked(this._radioButtonReminder))
            {
                this.DeleteAllPayments(this.invoiceData1, this.dataAccess);
            }
        }

        private void OnInvoiceCheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both on the button being cleared and on the one being checked,
            // so this early return lets only the newly checked type's handler run its body.
            if (!this.IsChecked(this._radioButtonInvoice))
            {
                return;
            }
            // Each type handler starts by calling DeleteAllPayments(invoiceData1, dataAccess) before setting its own flags. Only
            // the invoice handler also calls AddPayment.
            this.DeleteAllPayments(this.invoiceData1, this.dataAccess);
            // Half of the total including VAT is recorded as one cash payment dated today. For
            // example, a total of 200.00 gives a payment of 100.00.
            this.AddPayment(this.invoiceData1, this.RoundToTwoPlaces(this.Divide(this.TotalIncVATOf(this.invoiceData1), new decimal(2))), this.Today(), CPayment.T_PAYMENT_KIND.Cash, "");
            // SetIsCreditNote, SetIsQuote and SetIsDeliveryNote are passed true for credit note, quote and delivery note respectively.
            // Invoice sets all three false.
            this.SetIsCreditNote(this.invoiceData1, false);
            this.SetIsQuote(this.invoiceData1, false);
            this.SetIsDeliveryNote(this.invoiceData1, false);
            // The preview's item type is set after the data flags, and SetAsStatement(false)
            // clears any statement mode left by the statement button.
            this.SetItemType(this._InvoicePreviewControl, CInvoiceValueServer.T_ITEM_TYPE.INVOICE);
            // Every type handler except the statement one passes false to SetAsStatement.
            this.SetAsStatement(this._InvoicePreviewControl, false);
            if (this.IsStandardTemplate(this._InvoicePreviewControl))
            {
                this.SetEnabled(this._templateOptionsControl, true);
            }
            else
            {
                this.SetEnabled(this._templateOptionsControl, false);
            }
        }

        private void OnQuoteCheckedChanged(object sender, EventArgs e)
        {
            if (!this.IsChecked(this._radioButtonQuote))
            {
                return;
            }
            this.DeleteAllPayments(this.invoiceData1, this.dataAccess);
            this.SetIsCreditNote(this.invoiceData1, false);
            // Quote clears the payments and adds none; only the quote flag is true.
            this.SetIsQuote(this.invoiceData1, true);
            this.SetIsDeliveryNote(this.invoiceData1, false);
            this.SetItemType(this._InvoicePreviewControl, CInvoiceValueServer.T_ITEM_TYPE.QUOTE);
            this.SetAsStatement(this._InvoicePreviewControl, false);
            if (this.IsStandardTemplate(this._InvoicePreviewControl))
            {
                this.SetEnabled(this._templateOptionsControl, true);
            }
            else
            {
                this.SetEnabled(this._templateOptionsControl, false);
            }
        }

        /// <summary>
        /// Same steps as the quote handler, with the delivery-note flag and the DELIVERY_NOTE item
        /// type.
        /// </summary>
        private void OnDeliveryNoteCheckedChanged(object sender, EventArgs e)
        {
            if (!this.IsChecked(this._radioButtonDeliveryNote))
            {
                return;
            }
            this.DeleteAllPayments(this.invoiceData1, this.dataAccess);
            this.SetIsCreditNote(this.invoiceData1, false);
            this.SetIsQuote(this.invoiceData1, false);
            this.SetIsDeliveryNote(this.invoiceData1, true);
            this.SetItemType(this._InvoicePreviewControl, CInvoiceValueServer.T_ITEM_TYPE.DELIVERY_NOTE);
            this.SetAsStatement(this._InvoicePreviewControl, false);
            if (this.IsStandardTemplate(this._InvoicePreviewControl))
            {
                this.SetEnabled(this._templateOptionsControl, true);
            }
            else
            {
                this.SetEnabled(this._templateOptionsControl, false);
            }
        }

        /// <summary>
        /// Same steps as the quote handler, with the credit-note flag and the CREDIT_NOTE item
        /// type.
        /// </summary>
        private void OnCreditNoteCheckedChanged(object sender, EventArgs e)
        {
            if (!this.IsChecked(this._radioButtonCreditNote))
            {
                return;
            }
            this.DeleteAllPayments(this.invoiceData1, this.dataAccess);
            this.SetIsCreditNote(this.invoiceData1, true);
            this.SetIsQuote(this.invoiceData1, false);
            this.SetIsDeliveryNote(this.invoiceData1, false);
            this.SetItemType(this._InvoicePreviewControl, CInvoiceValueServer.T_ITEM_TYPE.CREDIT_NOTE);
            this.SetAsStatement(this._InvoicePreviewControl, false);
            if (this.IsStandardTemplate(this._InvoicePreviewControl))
            {
                this.SetEnabled(this._templateOptionsControl, true);
            }
            else
            {
                this.SetEnabled(this._templateOptionsControl, false);
            }
        }

        private void OnStatementCheckedChanged(object sender, EventArgs e)
        {
            if (!this.IsChecked(this._radioButtonStatement))
            {
                return;
            }
            // The statement handler leaves invoiceData1 unchanged and only passes true to SetAsStatement.
            this.SetAsStatement(this._InvoicePreviewControl, true);
            // The enabled state of template options is recomputed here too, so it follows
            // IsStandardTemplate after a switch to statement mode.
            if (this.IsStandardTemplate(this._InvoicePreviewControl))
            {
                this.SetEnabled(this._templateOptionsControl, true);
            }
            else
            {
                this.SetEnabled(this._templateOptionsControl, false);
            }
        }
    }
}
