using System;
using System.Windows.Forms;
using TaskPanelLibrary;

namespace DalnoTra
{
    /// <summary>
    /// The other names the pieces of this control use, each pointing at its one holder: the
    /// layout's handler names at the bodies in .Pages and .DialogsAndLayoutHelpers, the obfuscator's per-call wrappers at the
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

        // The control's own methods under other names.
        private void ldl() { }
        private void RefreshCompanyDetails(CCompanyControl Control) => RefreshCompanyDetails();

        // The obfuscator's per-call wrappers.
        private void SetText(Control Control, string Text) => Control.Text = Text;
        private void SetPanelTitle(TitledPanel2 Panel, string Title) => Panel.Title = Title;
        private void SetRadioButtonChecked(RadioButton Button, bool Checked) => Button.Checked = Checked;
        private void SetAsStatement(InvoicePreviewControl Preview, bool AsStatement) => Preview.AsStatement = AsStatement;
        private void SetInterRowSpacingFactor(InvoicePreviewControl Preview, float Factor) => Preview.InterRowSpacingFactor = Factor;
        private void SetItemType(InvoicePreviewControl Preview, CInvoiceValueServer.T_ITEM_TYPE ItemType) => Preview.ItemType = ItemType;
        private void DeleteAllPayments(CInvoiceData Invoice, CDataAccess DataAccess) => Invoice.DeleteAllPayments(DataAccess);
        private CCompanyData CompanyDataOf(CDataAccess DataAccess) => DataAccess.CompanyData;
        private void SetProductInvoice(CInvoiceData Invoice, bool ProductInvoice) => Invoice.ProductInvoice = ProductInvoice;
        private DateTime Today() => DateTime.Today;
        private void AddPayment(CInvoiceData Invoice, decimal Amount, DateTime Date, CPayment.T_PAYMENT_KIND Kind, string Reference) => Invoice.AddPayment(Amount, Date, Kind, Reference);
        private CControlData ControlDataOf(CDataAccess DataAccess) => DataAccess.ControlData;
        private string TaxNameOf(CControlData ControlData) => ControlData.TaxName;
        private string TaxRatesTabTitle() => Properties.Resources.TAX_RATES_TAB_TITLE;
        private string Concat(string First, string Second, string Third) => string.Concat(First, Second, Third);
        private string TextOf(Control Control) => Control.Text;
        private CCompanyData CompanyDataOf(CCompanyControl Control) => Control.CompanyData;
        private bool IsDataOk(CurrencyControl Control) => Control.DataOK;
        private bool FieldsOk(CCompanyControl Control) => Control.FieldsOk();
        private string CommentsOf(CCompanyData Company) => Company.Comments;
        private void SetComments(CCompanyData Company, string Comments) => Company.Comments = Comments;
        private void Redraw(Control Control) => Control.Invalidate();
        private string lmz() => Application.ProductName;
        private void lna(string Text, string Caption, MessageBoxButtons Buttons, MessageBoxIcon Icon) => MessageBox.Show(Text, Caption, Buttons, Icon);
        private CTemplateSelection TemplateSelectionOf(CCompanyData Company) => Company.TemplateSelection;
        private TabPage SelectedTabOf(TabControl Tabs) => Tabs.SelectedTab;
        private void DetachDataChanged(CCompanyControl Control, CCompanyControl.DataChangedHandler Handler) => Control.DataChanged -= Handler;
        private void DetachCheckedChanged(CheckBox Box, EventHandler Handler) => Box.CheckedChanged -= Handler;
        private bool TaxInclusivePricesOf(CCompanyData Company) => Company.TaxInclusivePrices;
        private void SetCheckBoxChecked(CheckBox Box, bool Checked) => Box.Checked = Checked;
        private string TaxInclusivePricesLabelNameOf(CControlData ControlData) => ControlData.TaxInclusivePricesLabelName;
        private void LoadCompanyData(CCompanyControl Control, CCompanyData Company) => Control.LoadData(Company);
        private void DetachCurrencyChanged(CurrencyControl Control, CurrencyControl.CurrencyChangedHandler Handler) => Control.CurrencyChanged -= Handler;
        private void SetCurrencyData(CurrencyControl Control, CDataAccess DataAccess) => Control.SetData(DataAccess);
        private void AttachCurrencyChanged(CurrencyControl Control, CurrencyControl.CurrencyChangedHandler Handler) => Control.CurrencyChanged += Handler;
        private void AttachCheckedChanged(CheckBox Box, EventHandler Handler) => Box.CheckedChanged += Handler;
        private void DetachDataUpdated(TemplateOptionsControl Control, TemplateOptionsControl.DataUpdatedHandler Handler) => Control.DataUpdated -= Handler;
        private void DetachDataUpdated(AllTemplateOptionsControl Control, AllTemplateOptionsControl.DataUpdatedHandler Handler) => Control.DataUpdated -= Handler;
        private CDBTemplateOptions TemplateOptionsOf(CCompanyData Company) => Company.TemplateOptions;
        private void LoadTemplateOptions(AllTemplateOptionsControl Control, CDataAccess DataAccess, CDBTemplateOptions Options) => Control.LoadTemplateOptions(DataAccess, Options);
        private void LoadTemplateOptions(TemplateOptionsControl Control, CDataAccess DataAccess, CDBTemplateOptions Options) => Control.LoadTemplateOptions(DataAccess, Options);
        private void AttachDataUpdated(AllTemplateOptionsControl Control, AllTemplateOptionsControl.DataUpdatedHandler Handler) => Control.DataUpdated += Handler;
        private void AttachDataUpdated(TemplateOptionsControl Control, TemplateOptionsControl.DataUpdatedHandler Handler) => Control.DataUpdated += Handler;
        private void AttachSelectedTemplateChanged(QuickTemplateSelectorControl Control, QuickTemplateSelectorControl.SelectedTemplateChangedHandler Handler) => Control.SelectedTemplateChanged += Handler;
        private bool IsStandardTemplate(InvoicePreviewControl Preview) => Preview.IsStandardTemplate;
        private void SetEnabled(Control Control, bool Enabled) => Control.Enabled = Enabled;
        private void AttachDataChanged(CCompanyControl Control, CCompanyControl.DataChangedHandler Handler) => Control.DataChanged += Handler;
        private void AttachUndoEnabled(PaymentTermsControl Control, PaymentTermsControl.UndoEnabledHandler Handler) => Control.UndoEnabled += Handler;
        private void AttachUndoEnabled(VATRatesControl Control, VATRatesControl.UndoEnabledHandler Handler) => Control.UndoEnabled += Handler;
        private void DetachUndoEnabled(PaymentTermsControl Control, PaymentTermsControl.UndoEnabledHandler Handler) => Control.UndoEnabled -= Handler;
        private void LoadPaymentTerms(PaymentTermsControl Control, CDataAccess DataAccess) => Control.LoadPaymentTerms(DataAccess);
        private void DetachUndoEnabled(VATRatesControl Control, VATRatesControl.UndoEnabledHandler Handler) => Control.UndoEnabled -= Handler;
        private void LoadVATRates(VATRatesControl Control, CDataAccess DataAccess) => Control.LoadVATRates(DataAccess);
        private bool IsVATRegistered(CCompanyData Company) => Company.VATRegistered;
        private CVATRates VATRatesOf(CDataAccess DataAccess) => (CVATRates)DataAccess.VATRates;
        private int CountOf(CVATRates Rates) => Rates.Count;
        private void RaiseBusinessDetailsUpdated(BusinessDetailsUpdatedHandler Handler) => Handler();
        private void UpdatePreview(InvoicePreviewControl Preview) => Preview.UpdatePreview(dataAccess);
        private bool IsChecked(RadioButton Button) => Button.Checked;
        private void RefreshForms(CTemplateSelection Selection) => Selection.RefreshForms();
        private void SaveCompanyData(CDataAccess DataAccess, CCompanyData Company) => DataAccess.Save(Company);
        private void SaveCurrency(CurrencyControl Control) => Control.SaveData();
        private string Trim(string Text) => Text.Trim();
        private void SetTaxName(CControlData ControlData, string TaxName) => ControlData.TaxName = TaxName;
        private bool IsChecked(CheckBox Box) => Box.Checked;
        private void SetTaxInclusivePrices(CCompanyData Company, bool TaxInclusive) => Company.TaxInclusivePrices = TaxInclusive;
        private void SaveControlData(CDataAccess DataAccess, CControlData ControlData) => DataAccess.Save(ControlData);
        private void DetachSelectedTemplateChanged(QuickTemplateSelectorControl Control, QuickTemplateSelectorControl.SelectedTemplateChangedHandler Handler) => Control.SelectedTemplateChanged -= Handler;
        private bool PaymentTermsOkToClose(PaymentTermsControl Control, bool ShutDown) => Control.OkToClose(ShutDown);
        private void SaveVATRates(VATRatesControl Control) => Control.Save();
        private decimal TotalIncVATOf(CInvoiceData Invoice) => Invoice.TotalIncVAT;
        private decimal Divide(decimal Amount, decimal Divisor) => Amount / Divisor;
        private decimal RoundToTwoPlaces(decimal Amount) => Math.Round(Amount, 2);
        private void SetIsCreditNote(CInvoiceData Invoice, bool Value) => Invoice.IsCreditNote = Value;
        private void SetIsQuote(CInvoiceData Invoice, bool Value) => Invoice.IsQuote = Value;
        private void SetIsDeliveryNote(CInvoiceData Invoice, bool Value) => Invoice.IsDeliveryNote = Value;
        private void SetPaidInFull(InvoicePreviewControl Preview, bool PaidInFull) => Preview.PaidInFull = PaidInFull;
        private bool ProductInvoiceOf(CDBTemplateOptions Options) => Options.ProductInvoice;
        private void SetCancel(TabControlCancelEventArgs e, bool Cancel) => e.Cancel = Cancel;
        private void RaisePrintPreviewClicked(PrintPreviewClickedHandler Handler, bool AsDeliveryNote) => Handler(AsDeliveryNote);
        private float InterRowFactorOf(CDBTemplateOptions Options) => Options.InterRowFactor;
        private void PerformModelCheck(CDataAccess DataAccess) => DataAccess.PerformModelCheck();
        private DialogResult ShowDialog(Form Dialog) => Dialog.ShowDialog();
        // The edition checks keep the names they were written with.
        private ref CDataAccess ldf => ref dataAccess;
        private DialogResult lpl(Form Dialog) => ShowDialog(Dialog);
        private void RaiseVerifyCompanyFile(VerifyCompanyFileHandler Handler) => Handler();
        private string lpn() => Properties.Resources.EMAIL_TEMPLATES_ONLY_IN_PLUS;
        private string lpo() => Properties.Resources.EMAIL_SENDING_OPTIONS_ONLY_IN_PLUS;
    }
}
