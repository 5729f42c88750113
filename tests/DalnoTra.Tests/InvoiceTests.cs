using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalnoTra;
using Xunit;

namespace DalnoTra.Tests
{
	/// <summary>Invoices, quotes and credit notes made through their windows, read back from the company file.</summary>
	public class InvoiceTests
	{
		static IEnumerable<Control> All(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

		// Shows the window, runs the steps once it is up, then clicks the button (Save, or Cancel); message boxes are
		// answered with Yes and counted.
		static int Run(Form form, Action show, Action<Form> steps, string button)
		{
			int boxes = 0;
			var timer = new Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open.GetType().Name == "MessageBoxForm");
				if (box != null) { boxes++; box.DialogResult = DialogResult.Yes; }
			};
			form.Shown += (s, e) => form.BeginInvoke((Action)(() =>
			{
				steps(form);
				All(form).OfType<Button>().First(b => b.Text == button).PerformClick();
				if (form.Visible) All(form).OfType<Button>().First(b => b.Text == "Cancel").PerformClick();
			}));
			timer.Start();
			show();
			timer.Dispose();
			return boxes;
		}

		// Types the lines into the invoice editor's rows: description, quantity, price (e.g. "-10%") and tax rate.
		static void Type(Form form, params object[][] lines)
		{
			var rows = All(form).OfType<InvoiceItemsEditControl>().Single();
			Func<InvoiceItemEditControl> last = () => All(rows).OfType<InvoiceItemEditControl>().Where(r => r.InUse && r.Visible).OrderBy(r => r.Top).Last();
			foreach (object[] line in lines)
			{
				if (last().Controls[1].Text != "")
					rows.AddItem();
				InvoiceItemEditControl row = last();
				row.Controls[1].Text = (string)line[0];
				((CNumericTextBoxWithDecimalPlaces)row.Controls[2]).ValueAsNumber = (decimal)line[1];
				((CNumericTextBoxWithDecimalPlaces)row.Controls[3]).Value = (string)line[2];
				((VATRateSelectorControl)row.Controls[4]).Value = new CVATRate { VATRateValue = (decimal)line[3] };
			}
		}

		static void Customer(Form form, string name) => All(All(form).OfType<CustomerNameControl>().Single()).OfType<ComboBox>().Single().Text = name;

		static CDataAccess NewCompany()
		{
			CDataAccess company = CDataAccess.CreateDefaultDBAccessObject(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()), "Invoices");
			company.CompanyData.VATNumber = "GB 123";
			company.SaveItemAsFirstEntry(company.CompanyData);
			foreach (string name in new[] { "Alpha Ltd", "Bravo Ltd" })
			{
				var customer = new CCustomerData(company) { CompanyName = name, Address = name + ", 1 High St" };
				company.CustomerDataList.AddCustomer(customer);
				company.Save(customer);
			}
			return company;
		}

		static CDataAccess Reopen(CDataAccess company)
		{
			CDataAccess.T_DB_STATUS status;
			return CDataAccess.PrepareDBAccess(Path.GetDirectoryName(company.DataPath), Path.GetFileName(company.DataPath), out status);
		}

		static string Lines(CInvoiceData document) => string.Join("; ", document.Items.Cast<CInvoiceItem>().Select(i => i.Description + " " + i.Quantity.ToString("0.##") + " x " + i.PriceAsString + " @" + i.VATRate.VATRateValue.ToString("0.##")));

		// A new invoice as the Invoices page starts one: the next number, the last customer listed.
		static CInvoiceData NewInvoice(CDataAccess company) => new CInvoiceData(company, false) { InvoiceID = company.InvoiceDataList.NextFreeID(company.InvoiceDataList.InitialNumber).ToString(), CustomerData = company.CustomerDataList.CustomerAtIndex(1) };

		static CInvoiceData EnterInvoice(CDataAccess company, string customer)
		{
			CInvoiceData invoice = NewInvoice(company);
			var form = new FormInvoice(company);
			Run(form, () => form.EditInvoice(company, invoice, false), f =>
			{
				Customer(f, customer);
				Type(f, new object[] { "Widgets", 2m, "100", 20m }, new object[] { "Books", 1m, "50", 5m }, new object[] { "Book discount", 1m, "-10%", 5m });
			}, "Save");
			Assert.True(form.IsDataSaved);
			company.InvoiceDataList.AddInvoice(invoice);
			return invoice;
		}

		[Fact]
		public void ANewInvoiceTypedIntoItsWindowIsStoredWithItsLinesAndTotalsAndWithoutACustomerItIsRefused()
		{
			CDataAccess company = NewCompany();
			var refused = new FormInvoice(company);
			Assert.Equal(1, Run(refused, () => refused.EditInvoice(company, NewInvoice(company), false), f => { Customer(f, ""); Type(f, new object[] { "Widgets", 1m, "10", 20m }); }, "Save"));
			Assert.False(refused.IsDataSaved);

			CInvoiceData invoice = EnterInvoice(company, "Bravo Ltd");
			CInvoiceData stored = Reopen(company).InvoiceDataList.InvoiceWithUniqueID(invoice.UniqueID);
			Assert.Equal(1, Reopen(company).InvoiceDataList.NumberOfInvoices);
			Assert.Equal("Bravo Ltd", stored.CustomerData.CompanyName);
			Assert.Equal("Widgets 2 x 100.00 @20; Books 1 x 50.00 @5; Book discount 1 x -10.00% @5", Lines(stored));
			// 200 at 20% and 50 at 5%, less 10% of the 50 at 5%: net 245.00, tax 40.00 + 2.50 - 0.25.
			Assert.Equal(245.00m, stored.Total);
			Assert.Equal(287.25m, stored.TotalIncVAT);
		}
	
		[Fact]
		public void ANewQuoteIsStoredAndTheQuotesPageCopiesItAndRaisesAnInvoiceWithItsLinesAndDeletesIt()
		{
			CDataAccess company = NewCompany();
			var form = new FormQuote(company);
			Run(form, () => form.ShowDialog(), f => { Customer(f, "Alpha Ltd"); Type(f, new object[] { "Survey", 1m, "300", 20m }, new object[] { "Report", 2m, "25", 0m }); }, "Save");
			CInvoiceData quote = Reopen(company).QuoteDataList.InvoiceAtIndex(0);
			Assert.Equal("Survey 1 x 300.00 @20; Report 2 x 25.00 @0", Lines(quote));

			var page = new QuoteSummaryControl();
			new Form { Controls = { page } }.Show();
			page.Populate(company, company.QuoteDataList.InvoiceAtIndex(0));
			page.CopyQuote();
			// The page selects the quote it is given, whichever row it is on.
			foreach (CInvoiceData each in new[] { company.QuoteDataList.InvoiceAtIndex(1), company.QuoteDataList.InvoiceAtIndex(0) })
			{
				page.Populate(company, each);
				Assert.Same(each, page.CurrentQuote);
			}
			page.QuoteToInvoice();
			CDataAccess stored = Reopen(company);
			Assert.Equal(2, stored.QuoteDataList.NumberOfInvoices);
			CInvoiceData invoice = stored.InvoiceDataList.InvoiceAtIndex(0);
			Assert.Equal(Lines(quote), Lines(invoice));
			Assert.Equal("Alpha Ltd", invoice.CustomerData.CompanyName);
			Assert.Equal(350m, invoice.Total);

			Run(new Form(), () => page.DeleteQuote(), f => { }, "Cancel");
			Assert.Equal(1, Reopen(company).QuoteDataList.NumberOfInvoices);
		}

		[Fact]
		public void AQuoteNumberedAsAnInvoiceIsSavedWithNoQuestionAndANewInvoiceShowsNoBlankLineInItsTotal()
		{
			CDataAccess company = NewCompany();
			EnterInvoice(company, "Alpha Ltd");
			var quote = new FormQuote(company);
			Assert.Equal(0, Run(quote, () => quote.ShowDialog(), f => { Customer(f, "Alpha Ltd"); Type(f, new object[] { "Survey", 1m, "300", 20m }); }, "Save"));
			Assert.Equal("1", Reopen(company).QuoteDataList.InvoiceAtIndex(0).InvoiceID);

			var form = new FormInvoice(company);
			decimal net = 0, tax = 0, total = 0;
			Run(form, () => form.EditInvoice(company, NewInvoice(company), false), f => All(f).OfType<InvoiceItemsEditControl>().Single().Totals(ref net, ref tax, ref total), "Cancel");
			Assert.Equal(0m, total);
		}

		[Fact]
		public void AStoredInvoiceOpenedEditedAndCancelledKeepsItsStoredLinesAndAPaymentRecordedAfterDoesNotStoreTheEdit()
		{
			CDataAccess company = NewCompany();
			CInvoiceData invoice = EnterInvoice(company, "Alpha Ltd");
			string stored = Lines(invoice);
			var form = new FormInvoice(company);
			Run(form, () => form.EditInvoice(company, invoice, true), f => ((CNumericTextBoxWithDecimalPlaces)All(f).OfType<InvoiceItemEditControl>().OrderBy(r => r.Top).First().Controls[3]).Value = "30", "Cancel");
			Assert.Equal(stored, Lines(invoice));

			PaymentTests.Pay(company, invoice, "buttonOK", f => PaymentTests.Add(f, CPayment.T_PAYMENT_KIND.Cash, 1m));
			Assert.Equal(stored, Lines(Reopen(company).InvoiceDataList.InvoiceWithUniqueID(invoice.UniqueID)));
		}

		[Fact]
		public void ACreditNoteFromAnInvoiceTakesItsCustomerAndLinesAndCreditsItsTotal()
		{
			CDataAccess company = NewCompany();
			CInvoiceData invoice = EnterInvoice(company, "Alpha Ltd");
			var form = new FormCreditNote(company);
			Run(form, () => form.EditCreditNote(company, invoice, true), f => { }, "Save");
			CInvoiceData credit = Reopen(company).InvoiceDataList.InvoiceAtIndex(1);
			Assert.True(credit.IsCreditNote);
			Assert.Equal(invoice.UniqueID, credit.RefUniqueID);
			Assert.Equal("Alpha Ltd", credit.CustomerData.CompanyName);
			Assert.Equal(Lines(invoice), Lines(credit));
			Assert.Equal(-287.25m, credit.TotalIncVAT);
		}

		// The Invoices page's "raise recurring invoices": the due ones are listed, the ticked ones raised and stored.
		static int Raise(CDataAccess company)
		{
			List<CInvoiceData> due = company.InvoiceDataList.RaiseAutoInvoices(DateTime.Today, company);
			if (due.Count == 0) return 0;
			var form = new FormRecurringInvoicesRaised(company, due, false);
			Run(form, () => form.ShowInvoicesPickingDialog(), f => { }, "OK");
			company.InvoiceDataList.AddNewInvoices(form.InvoicesToBeRaised, company, company.InvoiceDataList.InitialNumber, true);
			company.InvoiceDataList.SaveReferencedInvoices(company, due);
			return form.InvoicesToBeRaised.Count;
		}

		[Fact]
		public void ARecurringInvoiceIsRaisedOnceOnItsDateAndNotAgain()
		{
			CDataAccess company = NewCompany();
			CInvoiceData invoice = EnterInvoice(company, "Alpha Ltd");
			invoice.IsRecurring = true;
			invoice.RecurringDetails.NextDate = DateTime.Today;
			invoice.SaveInvoice(company);

			Assert.Equal(1, Raise(company));
			CDataAccess stored = Reopen(company);
			Assert.Equal(2, stored.InvoiceDataList.NumberOfInvoices);
			Assert.Equal(Lines(invoice), Lines(stored.InvoiceDataList.InvoiceAtIndex(1)));
			Assert.Equal(0, Raise(stored));
			Assert.Equal(2, Reopen(company).InvoiceDataList.NumberOfInvoices);
		}
	}
}
