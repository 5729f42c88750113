using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalnoTra;
using Xunit;

namespace DalnoTra.Tests
{
	/// <summary>Payments recorded through the part-payment dialog, read back from the company file.</summary>
	public class PaymentTests
	{
		static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

		// Clicks the button; a message box it raises is answered with OK. Returns whether one was.
		static bool Click(Form form, string button)
		{
			bool answered = false;
			var timer = new Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open.GetType().Name == "MessageBoxForm");
				if (box != null) { answered = true; box.DialogResult = DialogResult.OK; }
			};
			timer.Start();
			Find<Button>(form, button).PerformClick();
			timer.Dispose();
			return answered;
		}

		// Opens the dialog on the invoice as the Invoices page does, runs the steps once it shows, then closes it with the button.
		internal static DialogResult Pay(CDataAccess company, CInvoiceData invoice, string close, Action<Form> steps)
		{
			using (var form = new PartPaymentForm())
			{
				form.Shown += (s, e) => form.BeginInvoke((Action)(() => { steps(form); Click(form, close); }));
				return form.MakePartPayments(company, invoice, invoice.InvoiceID, invoice.TotalIncVAT, invoice.Outstanding);
			}
		}

		internal static void Add(Form form, CPayment.T_PAYMENT_KIND kind, decimal amount, bool tooMuch = false)
		{
			Find<ComboBox>(form, "comboBoxKind").SelectedIndex = (int)kind;
			Find<DateTimePicker>(form, "dateTimePickerDate").Value = new DateTime(2024, 3, 1);
			Find<CNumericTextBoxWithDecimalPlaces>(form, "textBoxPayment").ValueAsNumber = amount;
			Assert.Equal(tooMuch, Click(form, "buttonAddPayment"));
		}

		static CInvoiceData Document(CDataAccess company, CCustomerData customer, string number, decimal amount, bool credit)
		{
			var document = new CInvoiceData(company, false) { InvoiceID = number, CustomerData = customer, IsCreditNote = credit };
			document.AddItem(new CInvoiceItem(company) { Description = "Work", Quantity = 1, UnitPrice = amount, VATRate = new CVATRate() });
			company.InvoiceDataList.AddInvoice(document);
			document.SaveInvoice(company);
			return document;
		}

		static CInvoiceData Stored(CDataAccess company, CInvoiceData document)
		{
			CDataAccess.T_DB_STATUS status;
			using (CDataAccess reopened = CDataAccess.PrepareDBAccess(Path.GetDirectoryName(company.DataPath), Path.GetFileName(company.DataPath), out status))
				return reopened.InvoiceDataList.InvoiceWithUniqueID(document.UniqueID);
		}

		static CDataAccess NewCompany(out CCustomerData customer)
		{
			CDataAccess company = CDataAccess.CreateDefaultDBAccessObject(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()), "Payments");
			customer = new CCustomerData(company) { CompanyName = "Bravo Ltd" };
			company.Save(customer);
			return company;
		}

		[Fact]
		public void PartPaymentsAreStoredOnOkAndAPaymentOverTheOutstandingAmountIsCutToItLeavingTheInvoicePaid()
		{
			CCustomerData customer;
			CDataAccess company = NewCompany(out customer);
			CInvoiceData invoice = Document(company, customer, "1001", 100m, false);

			Assert.Equal(DialogResult.Cancel, Pay(company, invoice, "buttonCancel", f => Add(f, CPayment.T_PAYMENT_KIND.Cash, 10m)));
			Assert.Empty(invoice.Payments);

			Assert.Equal(DialogResult.OK, Pay(company, invoice, "buttonOK", f => Add(f, CPayment.T_PAYMENT_KIND.Cheque, 30m)));
			CInvoiceData stored = Stored(company, invoice);
			Assert.Equal(70m, stored.Outstanding);
			Assert.False(stored.PaidinFull);
			CPayment cheque = (CPayment)Assert.Single(stored.Payments);
			Assert.Equal(CPayment.T_PAYMENT_KIND.Cheque, cheque.Kind);
			Assert.Equal(new DateTime(2024, 3, 1), cheque.Date);

			Assert.Equal(DialogResult.OK, Pay(company, invoice, "buttonOK", f => Add(f, CPayment.T_PAYMENT_KIND.BACS, 90m, true)));
			stored = Stored(company, invoice);
			Assert.Equal(new[] { 30m, 70m }, stored.Payments.Cast<CPayment>().Select(p => p.Amount));
			Assert.Equal(0m, stored.Outstanding);
			Assert.True(stored.PaidinFull);
		}

		// Allocates the customer's credit to the invoice through the part-payment dialog and its credit note dialog.
		static void Allocate(CDataAccess company, CInvoiceData invoice)
		{
			EventHandler allocate = null;
			allocate = (s, e) =>
			{
				Form open = Application.OpenForms.OfType<CreditNoteAllocationForm>().FirstOrDefault(f => f.Visible);
				if (open == null) return;
				Application.Idle -= allocate;
				Click(open, "buttonAddCredit");
				Click(open, "buttonOK");
			};
			Application.Idle += allocate;
			Assert.Equal(DialogResult.OK, Pay(company, invoice, "buttonOK", f => Add(f, CPayment.T_PAYMENT_KIND.CreditNote, 0m)));
		}

		[Fact]
		public void ACreditNotePaymentAllocatesTheCustomersCreditToTheInvoiceAndDeletingItOrTheInvoiceFreesTheCredit()
		{
			CCustomerData customer;
			CDataAccess company = NewCompany(out customer);
			CInvoiceData invoice = Document(company, customer, "1001", 100m, false);
			CInvoiceData credit = Document(company, customer, "C1", 40m, true);
			Allocate(company, invoice);

			CInvoiceData storedInvoice = Stored(company, invoice), storedCredit = Stored(company, credit);
			Assert.Equal(60m, storedInvoice.Outstanding);
			Assert.Equal(0m, storedCredit.Outstanding);
			Assert.Equal(credit.UniqueID, ((CPayment)Assert.Single(storedInvoice.Payments)).UniqueReference);
			Assert.Equal(invoice.UniqueID, ((CPayment)Assert.Single(storedCredit.Payments)).UniqueReference);

			// Deleting the allocation from the invoice's payments, as the Invoices page does, frees the credit again.
			Assert.Equal("", invoice.DeletePayment(company, 0));
			company.SaveInvoice(invoice);
			Assert.Equal(100m, Stored(company, invoice).Outstanding);
			Assert.Equal(-40m, Stored(company, credit).Outstanding);

			// So does deleting the invoice from the list, as the Invoices page's Delete does.
			Allocate(company, invoice);
			Assert.Equal(0m, Stored(company, credit).Outstanding);
			invoice.DeleteData();
			company.InvoiceList.RemoveInvoice(company, invoice);
			Assert.Equal(-40m, Stored(company, credit).Outstanding);
		}
	}
}
