using System;
using System.Windows.Forms;
using TaskPanelLibrary;

namespace DalnoTra
{
    /// <summary>
    /// The other names the pieces of this control use, each pointing at its one holder: the
    /// obfuscated field names (.cs, .2, .3) at the fields of Designer.cs and .2.Designer.cs, the
    /// layout's handler names at the bodies in .2 and .3, the obfuscator's per-call wrappers at the
    /// members they call, and the members the main window calls at the methods that do the work.
    /// </summary>
    public partial class ConfigurationDetailsControl
    {
        /// <summary>The pages of the control, in the order of its tabs.</summary>
        private enum SetupPage { CompanyDetails, Templates, PaymentTerms, VatRates, Options, Advanced }

        /// <summary>The page shown, which Apply saves.</summary>
        private SetupPage shownPage;

        // The layout's handlers.
        private void _tabControlConfiguration_Selecting(object sender, TabControlCancelEventArgs e) => TabControlSelecting(sender, e);
        private void _tabControlConfiguration_SelectedIndexChanged(object sender, EventArgs e) => OnApplyClick(sender, e);
        private void _textBoxComments_Validating(object sender, System.ComponentModel.CancelEventArgs e) => ValidateMoreInfo(sender, e);
        private void _radioButtonDeliveryNote_CheckedChanged(object sender, EventArgs e) => OnDeliveryNoteCheckedChanged(sender, e);
        private void _buttonPrintPreview_Click(object sender, EventArgs e) => OnPrintPreviewClicked(sender, e);
        private void _radioButtonQuote_CheckedChanged(object sender, EventArgs e) => OnQuoteCheckedChanged(sender, e);
        private void _radioButtonFullyPaid_CheckedChanged(object sender, EventArgs e) => SwitchRadioBtn(sender, e);
        private void _radioButtonStatement_CheckedChanged(object sender, EventArgs e) => OnStatementCheckedChanged(sender, e);
        private void _radioButtonCreditNote_CheckedChanged(object sender, EventArgs e) => OnCreditNoteCheckedChanged(sender, e);
        private void _radioButtonReminder_CheckedChanged(object sender, EventArgs e) => OnOtherTypeCheckedChanged(sender, e);
        private void _buttonTaxWizard_Click(object sender, EventArgs e) => OpenTaxRateWizard(sender, e);
        private void _buttonEmailOptions_Click(object sender, EventArgs e) => OnEmailOptionsFormClicked(sender, e);
        private void _buttonEmailTemplates_Click(object sender, EventArgs e) => OnOpenEmailTemplatesClicked(sender, e);
        private void _buttonEditLists_Click(object sender, EventArgs e) => OpenManageListFile(sender, e);
        private void _buttonVerify_Click(object sender, EventArgs e) => VerifyCompanyFileClicked(sender, e);

        // Called by the main window.
        public CCompanyData CompanyDetails => dataAccess == null ? null : CompanyData;
        public object PreviewInvoice => InvoiceSetupValue;
        public object PreviewStatement => StatementSetupalue;
        public object PreviewCustomer => CustomerSetupValue;
        public void Save() => OnApplyClick(this, EventArgs.Empty);
        public void SaveConfigurationData() => Save();
        public void Cancel() => Undo();

        // The control's own methods under the names the obfuscated pieces call.
        private void ldl() { }
        private void RefreshCompanyDetails(CCompanyControl Control) => RefreshCompanyDetails();

        // The obfuscator's per-call wrappers.
        private void lga(Control Control, string Text) => Control.Text = Text;
        private void lhu(TitledPanel2 Panel, string Title) => Panel.Title = Title;
        private void lit(RadioButton Button, bool Checked) => Button.Checked = Checked;
        private void lja(InvoicePreviewControl Preview, bool AsStatement) => Preview.AsStatement = AsStatement;
        private void ljb(InvoicePreviewControl Preview, float Factor) => Preview.InterRowSpacingFactor = Factor;
        private void ljd(InvoicePreviewControl Preview, CInvoiceValueServer.T_ITEM_TYPE ItemType) => Preview.ItemType = ItemType;
        private void lka(CInvoiceData Invoice, CDataAccess DataAccess) => Invoice.DeleteAllPayments(DataAccess);
        private CCompanyData lkj(CDataAccess DataAccess) => DataAccess.CompanyData;
        private void lkl(CInvoiceData Invoice, bool ProductInvoice) => Invoice.ProductInvoice = ProductInvoice;
        private DateTime lln() => DateTime.Today;
        private void llo(CInvoiceData Invoice, decimal Amount, DateTime Date, CPayment.T_PAYMENT_KIND Kind, string Reference) => Invoice.AddPayment(Amount, Date, Kind, Reference);
        private CControlData llt(CDataAccess DataAccess) => DataAccess.ControlData;
        private string llu(CControlData ControlData) => ControlData.TaxName;
        private string llv() => Properties.Resources.TAX_RATES_TAB_TITLE;
        private string llw(string First, string Second, string Third) => string.Concat(First, Second, Third);
        private string llx(Control Control) => Control.Text;
        private CCompanyData lly(CCompanyControl Control) => Control.CompanyData;
        private bool llz(CurrencyControl Control) => Control.DataOK;
        private bool lma(CCompanyControl Control) => Control.FieldsOk();
        private string lmb(CCompanyData Company) => Company.Comments;
        private void lmd(CCompanyData Company, string Comments) => Company.Comments = Comments;
        private void lmi(Control Control) => Control.Invalidate();
        private string lmz() => Application.ProductName;
        private void lna(string Text, string Caption, MessageBoxButtons Buttons, MessageBoxIcon Icon) => MessageBox.Show(Text, Caption, Buttons, Icon);
        private CTemplateSelection lne(CCompanyData Company) => Company.TemplateSelection;
        private TabPage lng(TabControl Tabs) => Tabs.SelectedTab;
        private void lnh(CCompanyControl Control, CCompanyControl.DataChangedHandler Handler) => Control.DataChanged -= Handler;
        private void lni(CheckBox Box, EventHandler Handler) => Box.CheckedChanged -= Handler;
        private bool lnj(CCompanyData Company) => Company.TaxInclusivePrices;
        private void lnk(CheckBox Box, bool Checked) => Box.Checked = Checked;
        private string lnl(CControlData ControlData) => ControlData.TaxInclusivePricesLabelName;
        private void lnm(CCompanyControl Control, CCompanyData Company) => Control.LoadData(Company);
        private void lnn(CurrencyControl Control, CurrencyControl.CurrencyChangedHandler Handler) => Control.CurrencyChanged -= Handler;
        private void lno(CurrencyControl Control, CDataAccess DataAccess) => Control.SetData(DataAccess);
        private void lnp(CurrencyControl Control, CurrencyControl.CurrencyChangedHandler Handler) => Control.CurrencyChanged += Handler;
        private void lnq(CheckBox Box, EventHandler Handler) => Box.CheckedChanged += Handler;
        private void lnr(TemplateOptionsControl Control, TemplateOptionsControl.DataUpdatedHandler Handler) => Control.DataUpdated -= Handler;
        private void lns(AllTemplateOptionsControl Control, AllTemplateOptionsControl.DataUpdatedHandler Handler) => Control.DataUpdated -= Handler;
        private CDBTemplateOptions lnt(CCompanyData Company) => Company.TemplateOptions;
        private void lnu(AllTemplateOptionsControl Control, CDataAccess DataAccess, CDBTemplateOptions Options) => Control.LoadTemplateOptions(DataAccess, Options);
        private void lnv(TemplateOptionsControl Control, CDataAccess DataAccess, CDBTemplateOptions Options) => Control.LoadTemplateOptions(DataAccess, Options);
        private void lnw(AllTemplateOptionsControl Control, AllTemplateOptionsControl.DataUpdatedHandler Handler) => Control.DataUpdated += Handler;
        private void lnx(TemplateOptionsControl Control, TemplateOptionsControl.DataUpdatedHandler Handler) => Control.DataUpdated += Handler;
        private void lny(QuickTemplateSelectorControl Control, QuickTemplateSelectorControl.SelectedTemplateChangedHandler Handler) => Control.SelectedTemplateChanged += Handler;
        private bool lnz(InvoicePreviewControl Preview) => Preview.IsStandardTemplate;
        private void loa(Control Control, bool Enabled) => Control.Enabled = Enabled;
        private void lij(CCompanyControl Control, CCompanyControl.DataChangedHandler Handler) => Control.DataChanged += Handler;
        private void ljf(PaymentTermsControl Control, PaymentTermsControl.UndoEnabledHandler Handler) => Control.UndoEnabled += Handler;
        private void ljj(VATRatesControl Control, VATRatesControl.UndoEnabledHandler Handler) => Control.UndoEnabled += Handler;
        private void lob(PaymentTermsControl Control, PaymentTermsControl.UndoEnabledHandler Handler) => Control.UndoEnabled -= Handler;
        private void loc(PaymentTermsControl Control, CDataAccess DataAccess) => Control.LoadPaymentTerms(DataAccess);
        private void lod(VATRatesControl Control, VATRatesControl.UndoEnabledHandler Handler) => Control.UndoEnabled -= Handler;
        private void loe(VATRatesControl Control, CDataAccess DataAccess) => Control.LoadVATRates(DataAccess);
        private bool lof(CCompanyData Company) => Company.VATRegistered;
        private CVATRates log(CDataAccess DataAccess) => (CVATRates)DataAccess.VATRates;
        private int loh(CVATRates Rates) => Rates.Count;
        private void loi(BusinessDetailsUpdatedHandler Handler) => Handler();
        private void loj(InvoicePreviewControl Preview) => Preview.UpdatePreview(dataAccess);
        private bool lok(RadioButton Button) => Button.Checked;
        private void lol(CTemplateSelection Selection) => Selection.RefreshForms();
        private void lom(CDataAccess DataAccess, CCompanyData Company) => DataAccess.Save(Company);
        private void loo(CurrencyControl Control) => Control.SaveData();
        private string lop(string Text) => Text.Trim();
        private void loq(CControlData ControlData, string TaxName) => ControlData.TaxName = TaxName;
        private bool lor(CheckBox Box) => Box.Checked;
        private void los(CCompanyData Company, bool TaxInclusive) => Company.TaxInclusivePrices = TaxInclusive;
        private void lot(CDataAccess DataAccess, CControlData ControlData) => DataAccess.Save(ControlData);
        private void lou(CDataAccess DataAccess, CCompanyData Company) => DataAccess.Save(Company);
        private void lov(QuickTemplateSelectorControl Control, QuickTemplateSelectorControl.SelectedTemplateChangedHandler Handler) => Control.SelectedTemplateChanged -= Handler;
        private bool low(PaymentTermsControl Control, bool ShutDown) => Control.OkToClose(ShutDown);
        private void lox(VATRatesControl Control) => Control.Save();
        private decimal loy(CInvoiceData Invoice) => Invoice.TotalIncVAT;
        private decimal loz(decimal Amount, decimal Divisor) => Amount / Divisor;
        private decimal lpa(decimal Amount) => Math.Round(Amount, 2);
        private decimal lpb(decimal Amount) => Amount;
        private void lpc(CInvoiceData Invoice, bool Value) => Invoice.IsCreditNote = Value;
        private void lpd(CInvoiceData Invoice, bool Value) => Invoice.IsQuote = Value;
        private void lpe(CInvoiceData Invoice, bool Value) => Invoice.IsDeliveryNote = Value;
        private void lpf(InvoicePreviewControl Preview, bool PaidInFull) => Preview.PaidInFull = PaidInFull;
        private bool lpg(CDBTemplateOptions Options) => Options.ProductInvoice;
        private void lph(TabControlCancelEventArgs e, bool Cancel) => e.Cancel = Cancel;
        private void lpi(PrintPreviewClickedHandler Handler, bool AsDeliveryNote) => Handler(AsDeliveryNote);
        private float lpj(CDBTemplateOptions Options) => Options.InterRowFactor;
        private void lpk(CDataAccess DataAccess) => DataAccess.PerformModelCheck();
        private DialogResult lpl(Form Dialog) => Dialog.ShowDialog();
        private void lpm(VerifyCompanyFileHandler Handler) => Handler();
        private string lpn() => Properties.Resources.EMAIL_TEMPLATES_ONLY_IN_PLUS;
        private string lpo() => Properties.Resources.EMAIL_SENDING_OPTIONS_ONLY_IN_PLUS;
    }
}
