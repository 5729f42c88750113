using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DalnoTra.Tests
{
	// The Setup page as the main window shows it: ConfigurationDetailsControl over an open company.
	public class SetupTests
	{
		static CDataAccess NewCompany()
		{
			string folder = Path.Combine(Path.GetTempPath(), "dalnotra-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			CDataAccess company = CDataAccess.CreateDefaultDBAccessObject(folder, "Setup");
			company.CompanyData.Name = "Setup Ltd";
			company.Save(company.CompanyData);
			new CTemplateManager(Path.Combine(Path.GetDirectoryName(typeof(CDataAccess).Assembly.Location), "Templates"), Path.Combine(folder, "Custom"), null, folder).SetCompany(company);
			return company;
		}

		// Closes the company file and opens it again, as the main window does.
		static CDataAccess Reopen(CDataAccess company)
		{
			string file = company.DataPath;
			CTemplateManager templates = company.TemplateManager;
			company.Dispose();
			CDataAccess.T_DB_STATUS status;
			CDataAccess reopened = CDataAccess.PrepareDBAccess(Path.GetDirectoryName(file), Path.GetFileName(file), out status);
			templates.SetCompany(reopened);
			return reopened;
		}

		static ConfigurationDetailsControl Page(CDataAccess company)
		{
			var page = new ConfigurationDetailsControl();
			new Form { Controls = { page } }.Show();
			page.LoadData(company.DataPath, company);
			return page;
		}

		static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).First(c => c is T);

		static void ShowTab(ConfigurationDetailsControl page, string tab)
		{
			var tabs = Find<TabControl>(page, "tabControlConfiguration");
			tabs.SelectedTab = Find<TabPage>(page, tab);
		}

		[Fact]
		public void CompanyDetailsCommentsTaxNameAndCurrencyAreSavedAndUndoReloadsTheStoredOnes()
		{
			CDataAccess company = NewCompany();
			var page = Page(company);
			Find<TextBox>(page, "textBoxCompanyName").Text = "Acme Trading";
			Find<TextBox>(page, "textBoxVATNumber").Text = "GB 99";
			Find<MultiLineTextEditControl>(page, "textBoxComments").Text = "Bank: 12-34-56";
			Find<TextBox>(page, "textBoxTaxName").Text = " GST ";
			Find<CheckBox>(page, "checkBoxTaxInclusive").Checked = true;
			Find<RadioButton>(page, "radioButtonOther").Checked = true;
			Find<TextBox>(page, "textBoxOtherCurrency").Text = "CHF";
			page.Save();

			Find<TextBox>(page, "textBoxCompanyName").Text = "Not kept";
			page.Cancel();
			Assert.Equal("Acme Trading", Find<TextBox>(page, "textBoxCompanyName").Text);

			company = Reopen(company);
			Assert.Equal("Acme Trading", company.CompanyData.Name);
			Assert.Equal("GB 99", company.CompanyData.VATNumber);
			Assert.Equal("Bank: 12-34-56", company.CompanyData.Comments);
			Assert.True(company.CompanyData.TaxInclusivePrices);
			Assert.Equal("GST", company.ControlData.TaxName);
			Assert.Equal("CHF", company.ControlData.CurrencySymbol);
			Assert.Equal("CHF", Find<TextBox>(Page(company), "textBoxOtherCurrency").Text);
			company.Dispose();
		}

		[Fact]
		public void TheLogoReachesTheDocumentsUntilTheSetupPageRemovesIt()
		{
			CDataAccess company = NewCompany();
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
			using (var logo = new Bitmap(40, 20))
				logo.Save(file);
			Assert.True(CCompanyControl.ValidImageLogoExists(file));
			Assert.False(CCompanyControl.ValidImageLogoExists(Path.Combine(Path.GetTempPath(), "none.png")));
			Assert.True(company.SaveLogo(file));

			company = Reopen(company);
			Assert.Equal(new Size(40, 20), ((Image)CInvoiceValueServer.GetLogoFilename(company)).Size);
			Page(company).RemoveLogo();
			company = Reopen(company);
			Assert.Null(company.Logo());
			company.Dispose();
		}

		[Fact]
		public void TaxRatesAreSavedFromTheirPageAndTheWizardChangesARateOnTheProductsThatCarryIt()
		{
			CDataAccess company = NewCompany();
			company.CompanyData.VATNumber = "GB 1";
			company.Save(company.CompanyData);
			var product = new ProductData(company, ProductData.T_ITEM_KIND.Product) { ItemCode = "W1", Description = "Widget", VATRate = new CVATRate { VATRateValue = 20m } };
			company.Save(product);

			var page = Page(company);
			ShowTab(page, "tabPageVATRates");
			var rates = Find<VATRatesControl>(page, "VatRates");
			var rate3 = Find<CNumericTextBoxWithDecimalPlaces>(Find<VATRateControl>(rates, "VATRate3"), "textBoxVATRate");
			rate3.Value = "12.5";
			Find<CheckBox>(rates, "checkBoxEnableVATRate4").Checked = true;
			Find<CheckBox>(rates, "checkBoxEnableVATRate5").Checked = false;
			page.Save();
			company = Reopen(company);
			Assert.Equal(new[] { 0m, 5m, 12.5m, 20m }, ((CVATRates)company.VATRates).Cast<CVATRate>().Select(r => r.VATRateValue));

			// The rate box is unsigned: a minus sign typed into it is refused, digits are taken.
			TextBox box = Find<CNumericTextBoxWithDecimalPlaces>(Find<VATRateControl>(Find<VATRatesControl>(Page(company), "VatRates"), "VATRate3"), "textBoxVATRate").Controls.OfType<TextBox>().Single();
			Func<char, bool> refused = c => { var key = new KeyPressEventArgs(c); typeof(TextBox).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(box, new object[] { key }); return key.Handled; };
			Assert.True(refused('-'));
			Assert.False(refused('7'));

			// The wizard runs from the rates page, whose next save keeps the wizard's rate.
			page = Page(company);
			ShowTab(page, "tabPageVATRates");
			WithDialog<FormTaxRateWizard>(wizard =>
			{
				var rate = wizard.Controls.OfType<ComboBox>().Single();
				rate.SelectedItem = rate.Items.Cast<CVATRate>().First(r => r.VATRateValue == 20m);
				wizard.Controls.OfType<NumericUpDown>().Single().Value = 21m;
				((Button)wizard.AcceptButton).PerformClick();
			}, Find<Button>(page, "buttonTaxWizard").PerformClick);
			page.Save();
			company = Reopen(company);
			Assert.Equal(new[] { 0m, 5m, 12.5m, 21m }, ((CVATRates)company.VATRates).Cast<CVATRate>().Select(r => r.VATRateValue));
			Assert.Equal(21m, company.ProductList.ProductRecord("w1").VATRate.VATRateValue);
			company.Dispose();
		}

		[Fact]
		public void PaymentTermsAreSavedFromTheirPage()
		{
			CDataAccess company = NewCompany();
			var page = Page(company);
			ShowTab(page, "tabPagePaymentTerms");
			var terms = Find<PaymentTermsControl>(page, "PaymentTerms");
			var days = terms.Controls.OfType<GroupBox>().Select(g => g.Controls.OfType<NumericUpDown>().Single()).ToArray();
			days[1].Value = 45;
			terms.Controls.OfType<GroupBox>().ElementAt(1).Controls.OfType<TextBox>().Single().Text = "Net 45";
			page.Save();

			company = Reopen(company);
			CPaymentTerm term = (CPaymentTerm)company.PaymentTerms[1];
			Assert.Equal(45, term.Term);
			Assert.Equal("Net 45", term.Message);
			company.Dispose();
		}

		// A second invoice template of the company's own, beside the standard one.
		static void AddOwnInvoiceTemplate(CDataAccess company)
		{
			string custom = Path.Combine(Path.GetDirectoryName(company.DataPath), "Custom");
			Directory.CreateDirectory(custom);
			File.Copy(company.TemplateManager.FullPathOfTemplate("Standard.inv"), Path.Combine(custom, "Tailored.inv"));
			company.TemplateManager.ReloadTemplateFiles();
		}

		static void Pick(SingleTemplateSelectorControl selector, string name)
		{
			var combo = Find<ComboBox>(selector, "comboBoxTemplateName");
			combo.SelectedItem = combo.Items.Cast<CFormName>().First(f => Path.GetFileName(f.FileName).Equals(name, StringComparison.OrdinalIgnoreCase));
		}

		// Runs the job while a timer hands each modal form of type T to the user's steps.
		static void WithDialog<T>(Action<T> steps, Action job) where T : Form
		{
			var timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) => { T form = Application.OpenForms.OfType<T>().FirstOrDefault(); if (form != null && form.Visible) { timer.Stop(); steps(form); } };
			timer.Start();
			try { job(); } finally { timer.Dispose(); }
		}

		[Fact]
		public void TheChosenTemplateAndTheTemplateOptionsAreKeptAcrossReopening()
		{
			CDataAccess company = NewCompany();
			AddOwnInvoiceTemplate(company);
			var page = Page(company);
			// A new company has no stored template names: the tab fills them from the templates there are.
			ShowTab(page, "tabPageInvoiceSetup");
			Assert.NotNull(page.PreviewInvoice);
			Pick(Find<SingleTemplateSelectorControl>(Find<QuickTemplateSelectorControl>(page, "quickTemplateSelectorControl"), "singleTemplateSelectorInvoice"), "Tailored.inv");
			ShowTab(page, "Options");
			Find<CheckBox>(page, "checkBoxPaidWatermark").Checked = true;
			Find<RadioButton>(page, "radioButtonContactName").Checked = true;
			Find<NumericUpDown>(page, "numericUpDownInterRowSpacing").Value = 40;
			page.Save();

			company = Reopen(company);
			Assert.Equal("tailored.inv", company.CompanyData.TemplateSelection.TemplateFileName);
			Assert.Equal("Tailored.inv", new CCustomerData().InvoiceForm(company).FileName, true);
			Assert.Equal("Standard.sta", new CCustomerData().StatementForm(company).FileName, true);
			Assert.True(company.CompanyData.TemplateOptions.ShowPaidWatermark);
			Assert.Equal(TalsaRia.CTemplateOptions.T_ADDRESS_NAME_OPTIONS.CONTACT_NAME, company.CompanyData.AddressNameOption);
			Assert.Equal(40, company.CompanyData.TemplateOptions.InterRowFactor);
			company.Dispose();
		}

		[Fact]
		public void ACustomerGivenItsOwnTemplatePrintsWithItAfterReopening()
		{
			CDataAccess company = NewCompany();
			AddOwnInvoiceTemplate(company);
			var customers = new CustomerDetailsControl();
			new Form { Controls = { customers } }.Show();
			customers.Populate(company, null);
			customers.NewCustomer();
			Find<TextBox>(customers, "textBoxCompanyName").Text = "North Shop";
			WithDialog<FormCustomerSpecificTemplates>(form =>
			{
				Find<CheckBox>(form, "checkBoxInvoice").Checked = true;
				Pick(Find<SingleTemplateSelectorControl>(form, "singleTemplateSelectorInvoice"), "Tailored.inv");
				Find<Button>(form, "buttonOK").PerformClick();
			}, customers.EditCustomerTemplates);

			company = Reopen(company);
			CCustomerData customer = company.CustomerDataList.CustomerAtIndex(0);
			Assert.Equal("tailored.inv", customer.InvoiceTemplateFileName);
			Assert.Equal("", customer.QuoteTemplateFileName);
			Assert.Equal("Tailored.inv", customer.InvoiceForm(company).FileName, true);
			company.Dispose();
		}

		[Fact]
		public void ListValuesAreAddedAndRemovedInTheListEditor()
		{
			CDataAccess company = NewCompany();
			var payment = new CListValues(company, "ListValues", "PaymentOptions").Values;
			using (var editor = new FormListEditor(company))
			{
				editor.Show();
				var list = editor.Controls.OfType<ListBox>().Single();
				foreach (string title in new[] { "Prof", "Mr", "Mr" })
				{
					Find<ComboBox>(editor, "comboBox").Text = title;
					editor.Controls.OfType<Button>().First(b => b.Text == "Add").PerformClick();
				}
				list.SelectedItem = "Mr";
				editor.Controls.OfType<Button>().First(b => b.Text == "Remove").PerformClick();
			}
			company = Reopen(company);
			Assert.Equal(new[] { "Prof" }, company.TitleValuesList.Values);
			Assert.Equal(payment, new CListValues(company, "ListValues", "PaymentOptions").Values);
			company.Dispose();
		}

		[Fact]
		public void ACustomerMessageAddedAndWrittenIsKeptAndAnEmptiedOneIsDropped()
		{
			CDataAccess company = NewCompany();
			int before = company.CustomerMessageList.NumberOfMessages;
			var form = new FormCustomerMessages();
			Func<string, Button> ribbon = text => Controls(form).OfType<Button>().First(b => b.Text.StartsWith(text));
			WithDialog<FormCustomerMessages>(f =>
			{
				var box = Find<TextBox>(f, "textBoxCustomerMessage");
				ribbon("Add").PerformClick();
				box.Text = "Payment within 14 days, please.";
				ribbon("Add").PerformClick();
				box.Text = "";
				ribbon("Close").PerformClick();
			}, () => Assert.Equal(DialogResult.OK, form.EditMessages(company)));

			company = Reopen(company);
			Assert.Equal(before + 1, company.CustomerMessageList.NumberOfMessages);
			Assert.Equal("Payment within 14 days, please.", ((CCustomerMessage)company.CustomerMessageList.MessageAtIndex(before)).Message);
			company.Dispose();
		}

		static System.Collections.Generic.IEnumerable<Control> Controls(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
	}
}
