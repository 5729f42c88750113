namespace DalnoTra
{
    using System;
    using System.Windows.Forms;
    using ElneZo;

    public partial class ConfigurationDetailsControl : UserControl
    {
        /// <summary>
        /// Rebuilds the page named by lng(law) and records it in ldc, which SaveSelectedPage and
        /// IsSelectedPageValid switch on. Every branch must set ldc, or Apply saves the page shown
        /// before.
        /// </summary>
        private void ShowSelectedPage()
        {
            // ldr gets the undo-enabled flag that the PaymentTerms and VatRates events pass on.
            // Showing a page clears it, and each edit handler sets it again.
            this.ldr(false);
            if (this.lng(this.law) == this.lax)
            {
                // The same handler is passed before and after the load, and the load runs between
                // the two calls. Keep new load steps inside that pair.
                this.lnh(this.lao, new CCompanyControl.DataChangedHandler(this.OnCompanyDataChanged));
                this.lni(this.lcv, new EventHandler(this.OnOptionCheckedChanged));
                this.lnk(this.lcv, this.lnj(this.lkj(this.dataAccess)));
                this.lga(this.lcv, this.lnl(this.llt(this.dataAccess)));
                this.lga(this.lcv, this.lnl(this.llt(this.dataAccess)));
                this.lhu(this.lcu, this.lnl(this.llt(this.dataAccess)));
                this.lnm(this.lao, this.lkj(this.dataAccess));
                this.lga(this.lbb, this.lmb(this.lkj(this.dataAccess)));
                this.lga(this.lby, this.llu(this.llt(this.dataAccess)));
                this.lnn(this.lbv, new CurrencyControl.CurrencyChangedHandler(this.OnCurrencyChanged));
                this.lno(this.lbv, this.dataAccess);
                this.lnp(this.lbv, new CurrencyControl.CurrencyChangedHandler(this.OnCurrencyChanged));
                this.lnq(this.lcv, new EventHandler(this.OnOptionCheckedChanged));
                // Options and Advanced also set ldc, but SaveSelectedPage has no case for them, so
                // Apply on those pages saves nothing.
                this.ldc = ap.CompanyDetails;
                this.lij(this.lao, new CCompanyControl.DataChangedHandler(this.OnCompanyDataChanged));
            }
            else if (this.lng(this.law) == this.lay)
            {
                this.ldo();
                this.ldp();
                this.lnr(this.lcc, new TemplateOptionsControl.DataUpdatedHandler(this.OnTemplateOptionsUpdated));
                this.lns(this.lcg, new AllTemplateOptionsControl.DataUpdatedHandler(this.OnAllTemplateOptionsUpdated));
                this.lnu(this.lcg, this.dataAccess, this.lnt(this.lkj(this.dataAccess)));
                this.lnv(this.lcc, this.dataAccess, this.lnt(this.lkj(this.dataAccess)));
                this.lnw(this.lcg, new AllTemplateOptionsControl.DataUpdatedHandler(this.OnAllTemplateOptionsUpdated));
                this.lnx(this.lcc, new TemplateOptionsControl.DataUpdatedHandler(this.OnTemplateOptionsUpdated));
                this.lny(this.lbi, new QuickTemplateSelectorControl.SelectedTemplateChangedHandler(this.OnSelectedTemplateChanged));
                this.ldt();
                this.leu();
                // The lcc enabled state follows lnz(lap) after the preview is rebuilt. The same
                // test is repeated wherever the template type changes.
                this.lmi(this.lap);
                if (this.lnz(this.lap))
                {
                    this.loa(this.lcc, true);
                }
                else
                {
                    this.loa(this.lcc, false);
                }
                this.ldc = ap.Templates;
            }
            else if (this.lng(this.law) == this.laz)
            {
                this.lob(this.las, new PaymentTermsControl.UndoEnabledHandler(this.OnPaymentTermsUndoEnabled));
                this.loc(this.las, this.dataAccess);
                this.ljf(this.las, new PaymentTermsControl.UndoEnabledHandler(this.OnPaymentTermsUndoEnabled));
                this.ldc = ap.PaymentTerms;
            }
            else if (this.lng(this.law) == this.lba)
            {
                this.lod(this.lat, new VATRatesControl.UndoEnabledHandler(this.OnVatRatesUndoEnabled));
                this.loe(this.lat, this.dataAccess);
                // lcz is enabled only when lof holds and loh returns non-zero. A zero from loh
                // disables it even when lof holds.
                if (this.lof(this.lkj(this.dataAccess)) && (this.loh(this.log(this.dataAccess)) != 0))
                {
                    this.loa(this.lcz, true);
                }
                else
                {
                    this.loa(this.lcz, false);
                }
                this.ljj(this.lat, new VATRatesControl.UndoEnabledHandler(this.OnVatRatesUndoEnabled));
                this.ldc = ap.VatRates;
            }
            else if (this.lng(this.law) == this.lch)
            {
                this.ldc = ap.Options;
            }
            else if (this.lng(this.law) == this.lcr)
            {
                this.ldc = ap.Advanced;
            }
        }

        private void OnAllTemplateOptionsUpdated()
        {
            this.loj(this.lap);
            this.leu();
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
                if (this.lok(this.lbf))
                {
                    return QuickTemplateSelectorControl.T_ITEM_TYPE.INVOICE;
                }
                // lbh also maps to INVOICE; OnSelectedTemplateChanged keeps lbh checked instead of
                // moving to lbf.
                if (this.lok(this.lbh))
                {
                    return QuickTemplateSelectorControl.T_ITEM_TYPE.INVOICE;
                }
                if (this.lok(this.lbc))
                {
                    return QuickTemplateSelectorControl.T_ITEM_TYPE.CREDIT_NOTE;
                }
                if (this.lok(this.lbd))
                {
                    return QuickTemplateSelectorControl.T_ITEM_TYPE.QUOTE;
                }
                if (this.lok(this.lcx))
                {
                    return QuickTemplateSelectorControl.T_ITEM_TYPE.DELIVERY_NOTE;
                }
                return QuickTemplateSelectorControl.T_ITEM_TYPE.STATEMENT;
            }
        }

        private void OnTemplateOptionsUpdated()
        {
            this.loj(this.lap);
            this.leu();
            this.OnSelectedTemplateChanged(this.SelectedItemType);
        }

        private void OnCurrencyChanged()
        {
            this.ldr(true);
        }

        private void OnSelectedTemplateChanged(QuickTemplateSelectorControl.T_ITEM_TYPE itemType)
        {
            switch (itemType)
            {
                case QuickTemplateSelectorControl.T_ITEM_TYPE.INVOICE:
                    // Leaves lbh checked when it already is, since both lbf and lbh stand for
                    // INVOICE.
                    if (!this.lok(this.lbh))
                    {
                        this.lit(this.lbf, true);
                    }
                    break;

                case QuickTemplateSelectorControl.T_ITEM_TYPE.CREDIT_NOTE:
                    this.lit(this.lbc, true);
                    break;

                case QuickTemplateSelectorControl.T_ITEM_TYPE.DELIVERY_NOTE:
                    this.lit(this.lcx, true);
                    break;

                case QuickTemplateSelectorControl.T_ITEM_TYPE.STATEMENT:
                    this.lit(this.lbg, true);
                    break;

                case QuickTemplateSelectorControl.T_ITEM_TYPE.QUOTE:
                    this.lit(this.lbd, true);
                    break;
            }
            this.loj(this.lap);
            this.lol(this.lne(this.lkj(this.dataAccess)));
            this.leu();
            if (this.lnz(this.lap))
            {
                this.loa(this.lcc, true);
            }
            else
            {
                this.loa(this.lcc, false);
            }
        }

        private bool IsSelectedPageValid
        {
            get
            {
                // Only the company details page is validated; every other page is always reported
                // valid.
                if (this.ldc != ap.CompanyDetails)
                {
                    return true;
                }
                bool flag = this.lma(this.lao);
                if (flag)
                {
                    // lbv is checked only after lao passes.
                    flag = this.llz(this.lbv);
                }
                return flag;
            }
        }

        private void SaveSelectedPage()
        {
            switch (this.ldc)
            {
                case ap.VatRates:
                    this.lox(this.lat);
                    break;

                case ap.CompanyDetails:
                    // Only the steps in this block depend on lao passing. The dataAccess block below
                    // still runs when it fails.
                    if (this.lma(this.lao))
                    {
                        this.lom(this.dataAccess, this.lly(this.lao));
                        this.lon(this.lao);
                        if (this.businessDetailsUpdatedHandler != null)
                        {
                            this.loi(this.businessDetailsUpdatedHandler);
                        }
                        this.loo(this.lbv);
                        if (this.dataAccess != null)
                        {
                            this.loq(this.llt(this.dataAccess), this.lop(this.llx(this.lby)));
                        }
                        this.lga(this.lba, this.llw(this.llu(this.llt(this.dataAccess)), " ", this.llv()));
                        // Clears the undo flag after a good save, since the stored data now
                        // matches the page.
                        this.ldr(false);
                    }
                    if (this.dataAccess != null)
                    {
                        this.los(this.lkj(this.dataAccess), this.lor(this.lcv));
                        this.lmd(this.lkj(this.dataAccess), this.llx(this.lbb));
                        this.lot(this.dataAccess, this.llt(this.dataAccess));
                        this.lou(this.dataAccess, this.lkj(this.dataAccess));
                    }
                    break;

                case ap.Templates:
                    if (this.dataAccess != null)
                    {
                        this.ldm(this.invoiceData1);
                        this.ldm(this.invoiceData2);
                        this.ldm(this.invoiceData3);
                        this.lov(this.lbi, new QuickTemplateSelectorControl.SelectedTemplateChangedHandler(this.OnSelectedTemplateChanged));
                        this.lot(this.dataAccess, this.llt(this.dataAccess));
                        this.lou(this.dataAccess, this.lkj(this.dataAccess));
                    }
                    break;

                case ap.PaymentTerms:
                    this.low(this.las, false);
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
            this.ldr(true);
        }

        private void OnPaymentTermsUndoEnabled(bool enabled)
        {
            this.ldr(enabled);
        }

        private void OnVatRatesUndoEnabled(bool enabled)
        {
            this.ldr(enabled);
        }

        private void OnFieldChanged(object sender, EventArgs e)
        {
            this.ldr(true);
        }

        private void OnFieldValueChanged(object sender, EventArgs e)
        {
            this.ldr(true);
        }

        private void OnOtherTypeCheckedChanged(object sender, EventArgs e)
        {
            if (this.lok(this.lbe))
            {
                this.lka(this.invoiceData1, this.dataAccess);
            }
        }

        private void OnInvoiceCheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the option being cleared as well as the one being set.
            // Returning unless this handler's own option tests true means only the newly chosen
            // type acts.
            if (!this.lok(this.lbf))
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
            this.ljd(this.lap, CInvoiceValueServer.T_ITEM_TYPE.INVOICE);
            // Every type handler except the statement one passes false to lja.
            this.lja(this.lap, false);
            if (this.lnz(this.lap))
            {
                this.loa(this.lcc, true);
            }
            else
            {
                this.loa(this.lcc, false);
            }
        }

        private void OnQuoteCheckedChanged(object sender, EventArgs e)
        {
            if (!this.lok(this.lbd))
            {
                return;
            }
            this.lka(this.invoiceData1, this.dataAccess);
            this.lpc(this.invoiceData1, false);
            this.lpd(this.invoiceData1, true);
            this.lpe(this.invoiceData1, false);
            this.ljd(this.lap, CInvoiceValueServer.T_ITEM_TYPE.QUOTE);
            this.lja(this.lap, false);
            if (this.lnz(this.lap))
            {
                this.loa(this.lcc, true);
            }
            else
            {
                this.loa(this.lcc, false);
            }
        }

        private void OnDeliveryNoteCheckedChanged(object sender, EventArgs e)
        {
            if (!this.lok(this.lcx))
            {
                return;
            }
            this.lka(this.invoiceData1, this.dataAccess);
            this.lpc(this.invoiceData1, false);
            this.lpd(this.invoiceData1, false);
            this.lpe(this.invoiceData1, true);
            this.ljd(this.lap, CInvoiceValueServer.T_ITEM_TYPE.DELIVERY_NOTE);
            this.lja(this.lap, false);
            if (this.lnz(this.lap))
            {
                this.loa(this.lcc, true);
            }
            else
            {
                this.loa(this.lcc, false);
            }
        }

        private void OnCreditNoteCheckedChanged(object sender, EventArgs e)
        {
            if (!this.lok(this.lbc))
            {
                return;
            }
            this.lka(this.invoiceData1, this.dataAccess);
            this.lpc(this.invoiceData1, true);
            this.lpd(this.invoiceData1, false);
            this.lpe(this.invoiceData1, false);
            this.ljd(this.lap, CInvoiceValueServer.T_ITEM_TYPE.CREDIT_NOTE);
            this.lja(this.lap, false);
            if (this.lnz(this.lap))
            {
                this.loa(this.lcc, true);
            }
            else
            {
                this.loa(this.lcc, false);
            }
        }

        private void OnStatementCheckedChanged(object sender, EventArgs e)
        {
            if (!this.lok(this.lbg))
            {
                return;
            }
            // The statement handler leaves invoiceData1 unchanged and only passes true to lja.
            this.lja(this.lap, true);
            if (this.lnz(this.lap))
            {
                this.loa(this.lcc, true);
            }
            else
            {
                this.loa(this.lcc, false);
            }
        }
    }
}
