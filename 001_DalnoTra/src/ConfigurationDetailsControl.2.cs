namespace DalnoTra
{
    using System;
    using System.Windows.Forms;
    using ElneZo;

    public partial class ConfigurationDetailsControl : UserControl
    {
        /// <summary>
        /// Rebuilds the page named by lng(_tabControlConfiguration) and records it in shownPage, which SaveSelectedPage and
        /// IsSelectedPageValid switch on. Every branch must set shownPage, or Apply saves the page shown
        /// before.
        /// </summary>
        private void ShowSelectedPage()
        {
            // FireUndoEnabled gets the undo-enabled flag that the PaymentTerms and VatRates events pass on.
            // Showing a page clears it, and each edit handler sets it again.
            this.FireUndoEnabled(false);
            if (this.lng(this._tabControlConfiguration) == this._tabPageBusinessDetails)
            {
                // The same handler is passed before and after the load, and the load runs between
                // the two calls. Keep new load steps inside that pair.
                this.lnh(this._CCompanyControl, new CCompanyControl.DataChangedHandler(this.OnCompanyDataChanged));
                this.lni(this._checkBoxTaxInclusive, new EventHandler(this.OnOptionCheckedChanged));
                this.lnk(this._checkBoxTaxInclusive, this.lnj(this.lkj(this.dataAccess)));
                this.lga(this._checkBoxTaxInclusive, this.lnl(this.llt(this.dataAccess)));
                this.lga(this._checkBoxTaxInclusive, this.lnl(this.llt(this.dataAccess)));
                this.lhu(this._titledPanelTaxInclusive, this.lnl(this.llt(this.dataAccess)));
                this.lnm(this._CCompanyControl, this.lkj(this.dataAccess));
                this.lga(this._textBoxComments, this.lmb(this.lkj(this.dataAccess)));
                this.lga(this._textBoxTaxName, this.llu(this.llt(this.dataAccess)));
                this.lnn(this._currencyControl, new CurrencyControl.CurrencyChangedHandler(this.OnCurrencyChanged));
                this.lno(this._currencyControl, this.dataAccess);
                this.lnp(this._currencyControl, new CurrencyControl.CurrencyChangedHandler(this.OnCurrencyChanged));
                this.lnq(this._checkBoxTaxInclusive, new EventHandler(this.OnOptionCheckedChanged));
                // Options and Advanced also set shownPage, but SaveSelectedPage has no case for them, so
                // Apply on those pages saves nothing.
                this.shownPage = SetupPage.CompanyDetails;
                this.lij(this._CCompanyControl, new CCompanyControl.DataChangedHandler(this.OnCompanyDataChanged));
            }
            else if (this.lng(this._tabControlConfiguration) == this._tabPageInvoiceSetup)
            {
                this.UpdateExamples();
                this.LoadTaxRates();
                this.lnr(this._templateOptionsControl, new TemplateOptionsControl.DataUpdatedHandler(this.OnTemplateOptionsUpdated));
                this.lns(this._allTemplateOptionsControl, new AllTemplateOptionsControl.DataUpdatedHandler(this.OnAllTemplateOptionsUpdated));
                this.lnu(this._allTemplateOptionsControl, this.dataAccess, this.lnt(this.lkj(this.dataAccess)));
                this.lnv(this._templateOptionsControl, this.dataAccess, this.lnt(this.lkj(this.dataAccess)));
                this.lnw(this._allTemplateOptionsControl, new AllTemplateOptionsControl.DataUpdatedHandler(this.OnAllTemplateOptionsUpdated));
                this.lnx(this._templateOptionsControl, new TemplateOptionsControl.DataUpdatedHandler(this.OnTemplateOptionsUpdated));
                this.lny(this._quickTemplateSelectorControl, new QuickTemplateSelectorControl.SelectedTemplateChangedHandler(this.OnSelectedTemplateChanged));
                this.CreateInvoices();
                this.HandleRadioBtnSelection();
                // The _templateOptionsControl enabled state follows lnz(_InvoicePreviewControl) after the preview is rebuilt. The same
                // test is repeated wherever the template type changes.
                this.lmi(this._InvoicePreviewControl);
                if (this.lnz(this._InvoicePreviewControl))
                {
                    this.loa(this._templateOptionsControl, true);
                }
                else
                {
                    this.loa(this._templateOptionsControl, false);
                }
                this.shownPage = SetupPage.Templates;
            }
            else if (this.lng(this._tabControlConfiguration) == this._tabPagePaymentTerms)
            {
                this.lob(this._PaymentTermsControl, new PaymentTermsControl.UndoEnabledHandler(this.OnPaymentTermsUndoEnabled));
                this.loc(this._PaymentTermsControl, this.dataAccess);
                this.ljf(this._PaymentTermsControl, new PaymentTermsControl.UndoEnabledHandler(this.OnPaymentTermsUndoEnabled));
                this.shownPage = SetupPage.PaymentTerms;
            }
            else if (this.lng(this._tabControlConfiguration) == this._tabPageVATRates)
            {
                this.lod(this._VatRates, new VATRatesControl.UndoEnabledHandler(this.OnVatRatesUndoEnabled));
                this.loe(this._VatRates, this.dataAccess);
                // _buttonTaxWizard is enabled only when lof holds and loh returns non-zero. A zero from loh
                // disables it even when lof holds.
                if (this.lof(this.lkj(this.dataAccess)) && (this.loh(this.log(this.dataAccess)) != 0))
                {
                    this.loa(this._buttonTaxWizard, true);
                }
                else
                {
                    this.loa(this._buttonTaxWizard, false);
                }
                this.ljj(this._VatRates, new VATRatesControl.UndoEnabledHandler(this.OnVatRatesUndoEnabled));
                this.shownPage = SetupPage.VatRates;
            }
            else if (this.lng(this._tabControlConfiguration) == this._tabPageEmail)
            {
                this.shownPage = SetupPage.Options;
            }
            else if (this.lng(this._tabControlConfiguration) == this._tabPageHouseKeeping)
            {
                this.shownPage = SetupPage.Advanced;
            }
        }

        private void OnAllTemplateOptionsUpdated()
        {
            this.loj(this._InvoicePreviewControl);
            this.HandleRadioBtnSelection();
            // Refreshes the preview for whichever type option is currently checked, so a change of
            // options keeps the chosen document type.
            this.OnSelectedTemplateChanged(this.SelectedItemType);
        }

        private QuickTemplateSelectorControl.T_ITEM_TYPE SelectedItemType
        {
            get
            {
                // The first checked option wins, so the order of these tests decides the result.
                // When none of the five tests true, the result is STATEMENT.
                if (this.lok(this._radioButtonInvoice))
                {
                    return QuickTemplateSelectorControl.T_ITEM_TYPE.INVOICE;
                }
                // _radioButtonFullyPaid also maps to INVOICE; OnSelectedTemplateChanged keeps _radioButtonFullyPaid checked instead of
                // moving to _radioButtonInvoice.
                if (this.lok(this._radioButtonFullyPaid))
                {
                    return QuickTemplateSelectorControl.T_ITEM_TYPE.INVOICE;
                }
                if (this.lok(this._radioButtonCreditNote))
                {
                    return QuickTemplateSelectorControl.T_ITEM_TYPE.CREDIT_NOTE;
                }
                if (this.lok(this._radioButtonQuote))
                {
                    return QuickTemplateSelectorControl.T_ITEM_TYPE.QUOTE;
                }
                if (this.lok(this._radioButtonDeliveryNote))
                {
                    return QuickTemplateSelectorControl.T_ITEM_TYPE.DELIVERY_NOTE;
                }
                return QuickTemplateSelectorControl.T_ITEM_TYPE.STATEMENT;
            }
        }

        private void OnTemplateOptionsUpdated()
        {
            this.loj(this._InvoicePreviewControl);
            this.HandleRadioBtnSelection();
            this.OnSelectedTemplateChanged(this.SelectedItemType);
        }

        private void OnCurrencyChanged()
        {
            this.FireUndoEnabled(true);
        }

        private void OnSelectedTemplateChanged(QuickTemplateSelectorControl.T_ITEM_TYPE itemType)
        {
            switch (itemType)
            {
                case QuickTemplateSelectorControl.T_ITEM_TYPE.INVOICE:
                    // Leaves _radioButtonFullyPaid checked when it already is, since both _radioButtonInvoice and _radioButtonFullyPaid stand for
                    // INVOICE.
                    if (!this.lok(this._radioButtonFullyPaid))
                    {
                        this.lit(this._radioButtonInvoice, true);
                    }
                    break;

                case QuickTemplateSelectorControl.T_ITEM_TYPE.CREDIT_NOTE:
                    this.lit(this._radioButtonCreditNote, true);
                    break;

                case QuickTemplateSelectorControl.T_ITEM_TYPE.DELIVERY_NOTE:
                    this.lit(this._radioButtonDeliveryNote, true);
                    break;

                case QuickTemplateSelectorControl.T_ITEM_TYPE.STATEMENT:
                    this.lit(this._radioButtonStatement, true);
                    break;

                case QuickTemplateSelectorControl.T_ITEM_TYPE.QUOTE:
                    this.lit(this._radioButtonQuote, true);
                    break;
            }
            this.loj(this._InvoicePreviewControl);
            this.lol(this.lne(this.lkj(this.dataAccess)));
            this.HandleRadioBtnSelection();
            if (this.lnz(this._InvoicePreviewControl))
            {
                this.loa(this._templateOptionsControl, true);
            }
            else
            {
                this.loa(this._templateOptionsControl, false);
            }
        }

        private bool IsSelectedPageValid
        {
            get
            {
                // Only the company details page is validated; every other page is always reported
                // valid.
                if (this.shownPage != SetupPage.CompanyDetails)
                {
                    return true;
                }
                bool flag = this.lma(this._CCompanyControl);
                if (flag)
                {
                    // _currencyControl is checked only after _CCompanyControl passes.
                    flag = this.llz(this._currencyControl);
                }
                return flag;
            }
        }

        private void SaveSelectedPage()
        {
            switch (this.shownPage)
            {
                case SetupPage.VatRates:
                    this.lox(this._VatRates);
                    break;

                case SetupPage.CompanyDetails:
                    // Only the steps in this block depend on _CCompanyControl passing. The dataAccess block below
                    // still runs when it fails.
                    if (this.lma(this._CCompanyControl))
                    {
                        this.lom(this.dataAccess, this.lly(this._CCompanyControl));
                        this.RefreshCompanyDetails(this._CCompanyControl);
                        if (this.businessDetailsUpdatedHandler != null)
                        {
                            this.loi(this.businessDetailsUpdatedHandler);
                        }
                        this.loo(this._currencyControl);
                        if (this.dataAccess != null)
                        {
                            this.loq(this.llt(this.dataAccess), this.lop(this.llx(this._textBoxTaxName)));
                        }
                        this.lga(this._tabPageVATRates, this.llw(this.llu(this.llt(this.dataAccess)), " ", this.llv()));
                        // Clears the undo flag after a good save, since the stored data now
                        // matches the page.
                        this.FireUndoEnabled(false);
                    }
                    if (this.dataAccess != null)
                    {
                        this.los(this.lkj(this.dataAccess), this.lor(this._checkBoxTaxInclusive));
                        this.lmd(this.lkj(this.dataAccess), this.llx(this._textBoxComments));
                        this.lot(this.dataAccess, this.llt(this.dataAccess));
                        this.lou(this.dataAccess, this.lkj(this.dataAccess));
                    }
                    break;

                case SetupPage.Templates:
                    if (this.dataAccess != null)
                    {
                        this.ClearExampleInvoice(this.invoiceData1);
                        this.ClearExampleInvoice(this.invoiceData2);
                        this.ClearExampleInvoice(this.invoiceData3);
                        this.lov(this._quickTemplateSelectorControl, new QuickTemplateSelectorControl.SelectedTemplateChangedHandler(this.OnSelectedTemplateChanged));
                        this.lot(this.dataAccess, this.llt(this.dataAccess));
                        this.lou(this.dataAccess, this.lkj(this.dataAccess));
                    }
                    break;

                case SetupPage.PaymentTerms:
                    this.low(this._PaymentTermsControl, false);
                    break;
            }
        }

        private void OnApplyClick(object sender, EventArgs e)
        {
            // Saving before reshowing reloads the page from stored data and clears the undo flag.
            this.SaveSelectedPage();
            this.ShowSelectedPage();
        }

        public void Undo()
        {
            // Undo reloads the page, dropping any edits not yet applied.
            this.ShowSelectedPage();
        }

        private void OnCompanyDataChanged()
        {
            this.FireUndoEnabled(true);
        }

        private void OnPaymentTermsUndoEnabled(bool enabled)
        {
            this.FireUndoEnabled(enabled);
        }

        private void OnVatRatesUndoEnabled(bool enabled)
        {
            this.FireUndoEnabled(enabled);
        }

        private void OnFieldChanged(object sender, EventArgs e)
        {
            this.FireUndoEnabled(true);
        }

        private void OnFieldValueChanged(object sender, EventArgs e)
        {
            this.FireUndoEnabled(true);
        }

        private void OnOtherTypeCheckedChanged(object sender, EventArgs e)
        {
            if (this.lok(this._radioButtonReminder))
            {
                this.lka(this.invoiceData1, this.dataAccess);
            }
        }

        private void OnInvoiceCheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the option being cleared as well as the one being set.
            // Returning unless this handler's own option tests true means only the newly chosen
            // type acts.
            if (!this.lok(this._radioButtonInvoice))
            {
                return;
            }
            // Each type handler starts by calling lka(invoiceData1, dataAccess) before setting its own flags. Only
            // the invoice handler also calls llo.
            this.lka(this.invoiceData1, this.dataAccess);
            this.llo(this.invoiceData1, this.lpb(this.lpa(this.loz(this.loy(this.invoiceData1), new decimal(2)))), this.lln(), CPayment.T_PAYMENT_KIND.Cash, "");
            // lpc, lpd and lpe are set true for credit note, quote and delivery note respectively.
            // Invoice sets all three false.
            this.lpc(this.invoiceData1, false);
            this.lpd(this.invoiceData1, false);
            this.lpe(this.invoiceData1, false);
            this.ljd(this._InvoicePreviewControl, CInvoiceValueServer.T_ITEM_TYPE.INVOICE);
            // Every type handler except the statement one passes false to lja.
            this.lja(this._InvoicePreviewControl, false);
            if (this.lnz(this._InvoicePreviewControl))
            {
                this.loa(this._templateOptionsControl, true);
            }
            else
            {
                this.loa(this._templateOptionsControl, false);
            }
        }

        private void OnQuoteCheckedChanged(object sender, EventArgs e)
        {
            if (!this.lok(this._radioButtonQuote))
            {
                return;
            }
            this.lka(this.invoiceData1, this.dataAccess);
            this.lpc(this.invoiceData1, false);
            this.lpd(this.invoiceData1, true);
            this.lpe(this.invoiceData1, false);
            this.ljd(this._InvoicePreviewControl, CInvoiceValueServer.T_ITEM_TYPE.QUOTE);
            this.lja(this._InvoicePreviewControl, false);
            if (this.lnz(this._InvoicePreviewControl))
            {
                this.loa(this._templateOptionsControl, true);
            }
            else
            {
                this.loa(this._templateOptionsControl, false);
            }
        }

        private void OnDeliveryNoteCheckedChanged(object sender, EventArgs e)
        {
            if (!this.lok(this._radioButtonDeliveryNote))
            {
                return;
            }
            this.lka(this.invoiceData1, this.dataAccess);
            this.lpc(this.invoiceData1, false);
            this.lpd(this.invoiceData1, false);
            this.lpe(this.invoiceData1, true);
            this.ljd(this._InvoicePreviewControl, CInvoiceValueServer.T_ITEM_TYPE.DELIVERY_NOTE);
            this.lja(this._InvoicePreviewControl, false);
            if (this.lnz(this._InvoicePreviewControl))
            {
                this.loa(this._templateOptionsControl, true);
            }
            else
            {
                this.loa(this._templateOptionsControl, false);
            }
        }

        private void OnCreditNoteCheckedChanged(object sender, EventArgs e)
        {
            if (!this.lok(this._radioButtonCreditNote))
            {
                return;
            }
            this.lka(this.invoiceData1, this.dataAccess);
            this.lpc(this.invoiceData1, true);
            this.lpd(this.invoiceData1, false);
            this.lpe(this.invoiceData1, false);
            this.ljd(this._InvoicePreviewControl, CInvoiceValueServer.T_ITEM_TYPE.CREDIT_NOTE);
            this.lja(this._InvoicePreviewControl, false);
            if (this.lnz(this._InvoicePreviewControl))
            {
                this.loa(this._templateOptionsControl, true);
            }
            else
            {
                this.loa(this._templateOptionsControl, false);
            }
        }

        private void OnStatementCheckedChanged(object sender, EventArgs e)
        {
            if (!this.lok(this._radioButtonStatement))
            {
                return;
            }
            // The statement handler leaves invoiceData1 unchanged and only passes true to lja.
            this.lja(this._InvoicePreviewControl, true);
            if (this.lnz(this._InvoicePreviewControl))
            {
                this.loa(this._templateOptionsControl, true);
            }
            else
            {
                this.loa(this._templateOptionsControl, false);
            }
        }
    }
}
