using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using DalnoTra;
using PdfSharp.Pdf.IO;
using Xunit;

namespace DalnoTra.Tests
{
	public class PrintTests
	{
		// One customer, Acme (no tax: the company is not registered), owing invoice 1001 (100.00,
		// 20.00 paid, 60 days old), credit note 1002 (10.00) and invoice 1003 of eighty lines (8000.00).
		static readonly Lazy<CDataAccess> Shared = new Lazy<CDataAccess>(Company);
		static readonly string Folder = Path.Combine(Path.GetTempPath(), "dalnotra-" + Guid.NewGuid().ToString("N"));

		static CDataAccess Company()
		{
			CDataAccess company = CDataAccess.CreateDefaultDBAccessObject(Folder, "Print");
			// The standard templates, as the main window's template manager finds them.
			var templates = new CTemplateManager(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates"), Folder, null, Folder);
			templates.SetCompany(company);
			company.CompanyData.TemplateSelection.LoadConsistentTemplateSelection(templates.TemplateFiles.Templates, templates);
			var acme = new CCustomerData(company) { CompanyName = "Acme", Address = "1 Mill Lane" };
			company.CustomerDataList.AddCustomer(acme);
			company.Save(acme);
			company.ProductList.AddProduct(new ProductData(company, ProductData.T_ITEM_KIND.Product) { ItemCode = "W1" });
			Document(company, "1001", DateTime.Today.AddDays(-60), 1, 20m, false);
			Document(company, "1002", DateTime.Today, 1, 0m, true, 1m);
			Document(company, "1003", DateTime.Today, 80, 0m, false);
			return company;
		}

		static void Document(CDataAccess company, string number, DateTime date, int lines, decimal paid, bool credit, decimal quantity = 10m)
		{
			var document = new CInvoiceData(company, false) { InvoiceID = number, CustomerData = company.CustomerDataList.CustomerAtIndex(0), Date = date, IsCreditNote = credit };
			for (int i = 1; i <= lines; i++)
				document.AddItem(new CInvoiceItem(company) { ProductID = company.ProductList.GetProductByItemCode("W1").UniqueID, Description = "Widget " + i, Quantity = quantity, UnitPrice = 10m, VATRate = new CVATRate { VATRateValue = 20m } });
			if (paid != 0m)
				document.AddPayment(paid, date.AddDays(1), CPayment.T_PAYMENT_KIND.Cheque, "");
			company.InvoiceDataList.AddInvoice(document);
			document.SaveInvoice(company);
		}

		static CInvoiceData Invoice(string number)
		{
			CInvoiceDataList list = Shared.Value.InvoiceDataList;
			for (int i = 0; i < list.NumberOfInvoices; i++)
				if (list.InvoiceAtIndex(i).InvoiceID == number)
					return list.InvoiceAtIndex(i);
			return null;
		}

		static int Pages(string file)
		{
			using (var pdf = PdfReader.Open(file, PdfDocumentOpenMode.Import))
				return pdf.PageCount;
		}

		// Each kind as its PDF button writes it; the long invoice runs over three pages.
		[Theory]
		[InlineData("1001", false, false, false, 1)]
		[InlineData("1001", true, false, false, 1)]
		[InlineData("1002", false, true, false, 1)]
		[InlineData("1001", false, false, true, 1)]
		[InlineData("1003", false, false, false, 3)]
		public void EachDocumentKindIsWrittenAsPdf(string number, bool quote, bool credit, bool delivery, int pages)
		{
			string file = Path.Combine(Folder, number + quote + credit + delivery + ".pdf");
			using (var printer = new CInvoicePrinter(null))
				printer.OutputToPDF(Shared.Value, Invoice(number), false, quote, credit, delivery, file);
			Assert.Equal(pages, Pages(file));
		}

		// Print as Delivery Note prints the invoice's delivery note (no prices): the page a document
		// marked as a delivery note prints, not the invoice's.
		[Fact]
		public void AnInvoiceIsPrintedAsItsDeliveryNote()
		{
			CInvoiceData invoice = Invoice("1001");
			string asDeliveryNote = Printed(invoice, true), asInvoice = Printed(invoice, false);
			invoice.IsDeliveryNote = true;
			string marked = Printed(invoice, false);
			invoice.IsDeliveryNote = false;
			Assert.NotEqual(asInvoice, asDeliveryNote);
			Assert.Equal(marked, asDeliveryNote);
		}

		// The first page the program's printer paints for the document, as PNG.
		static string Printed(CInvoiceData invoice, bool deliveryNote)
		{
			using (var document = new OnePage())
			using (var printer = new CInvoicePrinter(document))
			{
				printer.Prepare(Shared.Value, new List<CInvoiceData> { invoice }, false, true, deliveryNote);
				return document.Paint();
			}
		}

		// A PrintDocument that needs no printer: it raises its first page on an A4 bitmap.
		class OnePage : PrintDocument
		{
			public string Paint()
			{
				using (var page = new Bitmap(827, 1169))
				using (var g = Graphics.FromImage(page))
				using (var png = new MemoryStream())
				{
					OnBeginPrint(new PrintEventArgs());
					OnPrintPage(new PrintPageEventArgs(g, new Rectangle(50, 50, 727, 1069), new Rectangle(0, 0, 827, 1169), null));
					page.Save(png, System.Drawing.Imaging.ImageFormat.Png);
					return Convert.ToBase64String(png.ToArray());
				}
			}
		}

		// The painter counts pages by drawing each page number in turn: the page number set picks
		// that page's rows, so the eighty lines take three pages.
		[Fact]
		public void PagesAreCountedByPageNumber()
		{
			CDataAccess company = Shared.Value;
			var server = new CInvoiceValueServer(null, company, Invoice("1003"), CInvoiceValueServer.T_ITEM_TYPE.INVOICE, null, true);
			var form = new TalsaRia.CDisplayForm(null, Invoice("1003").TemplateForm(company), server);
			int pages = 0;
			using (var page = new System.Drawing.Bitmap(827, 1169))
			using (var g = System.Drawing.Graphics.FromImage(page))
				do
				{
					server.ThereAreMorePages = false;
					server.SetThisPageNumber(++pages);
					form.Paint(g, false, false);
				} while (server.ThereAreMorePages && pages < 20);
			Assert.Equal(3, pages);
		}

		[Fact]
		public void TheValueServerGivesTheDocumentsValues()
		{
			CDataAccess company = Shared.Value;
			var server = new CInvoiceValueServer(null, company, Invoice("1001"), CInvoiceValueServer.T_ITEM_TYPE.INVOICE, null, true);
			Assert.Equal("Acme", server.TextValue("CustomerName"));
			Assert.Equal("1001", server.TextValue("DocumentNumber"));
			Assert.Equal("Acme\n1 Mill Lane", server.TextValue("BillTo"));
			Assert.Equal("Widget 1", server.Rows("Items")[0]["Description"]);
			Assert.Equal("W1", server.Rows("Items")[0]["Item code"]);
			Assert.Equal(100m.ToString("N2"), server.TextValue("Total"));
			Assert.Equal(80m.ToString("N2"), server.TextValue("AmountDue"));
		}

		// The statement owes 80.00 + 8000.00 less the credit note's 10.00, and prints.
		[Fact]
		public void StatementShowsTheBalanceAndIsWrittenAsPdf()
		{
			CDataAccess company = Shared.Value;
			CCustomerData acme = company.CustomerDataList.CustomerAtIndex(0);
			CCustomerStatement statement = new CCustomerStatementData(company, CCustomerStatementData.T_OWED_FILTER.ALL_CUSTOMERS).CustomerStatement(acme, DateTime.Today);
			Assert.Equal(8070m, statement.TotalBalanceOutstanding);

			string file = Path.Combine(Folder, "statement.pdf");
			using (var printer = new CStatementPrinter(null))
				printer.OutputToPDF(company, statement, acme, file);
			Assert.Equal(1, Pages(file));
		}
	}
}
