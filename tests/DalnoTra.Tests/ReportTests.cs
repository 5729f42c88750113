using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using DalnoTra;
using Xunit;

namespace DalnoTra.Tests
{
	public class ReportTests
	{
		static readonly DateTime January = new DateTime(DateTime.Today.Year - 1, 1, 10);

		// Two customers and a product; invoice 1001 (Acme, last January, paid), 1002 (Brook, 90
		// days old, unpaid, so overdue), credit note 1003 (Acme, today) and quote 2001 (Brook).
		// One company for all the tests here: the reports only read it.
		static readonly Lazy<CDataAccess> Shared = new Lazy<CDataAccess>(Company);

		static CDataAccess Company()
		{
			string folder = Path.Combine(Path.GetTempPath(), "dalnotra-" + Guid.NewGuid().ToString("N"));
			CDataAccess company = CDataAccess.CreateDefaultDBAccessObject(folder, "Reports");
			var acme = new CCustomerData(company) { CompanyName = "Acme" };
			var brook = new CCustomerData(company) { CompanyName = "Brook" };
			company.CustomerDataList.AddCustomer(acme);
			company.CustomerDataList.AddCustomer(brook);
			company.Save(acme);
			company.Save(brook);
			var widget = new ProductData(company, ProductData.T_ITEM_KIND.Product) { ItemCode = "W1", UnitPrice = 10m };
			company.ProductList.AddProduct(widget);
			company.Save(widget);
			Document(company, "1001", acme, January, widget, 2, false, 20m);
			Document(company, "1002", brook, DateTime.Today.AddDays(-90), widget, 5, false);
			Document(company, "1003", acme, DateTime.Today, widget, 1, true);
			Document(company, "2001", brook, DateTime.Today, widget, 3, false, 0m, true);
			return company;
		}

		static void Document(CDataAccess company, string number, CCustomerData customer, DateTime date, ProductData product, decimal quantity, bool credit, decimal paid = 0m, bool quote = false)
		{
			var document = new CInvoiceData(company, quote) { InvoiceID = number, CustomerData = customer, Date = date, IsCreditNote = credit, SalesPerson = "Sam" };
			document.AddItem(new CInvoiceItem(company) { ProductID = product.UniqueID, Quantity = quantity, UnitPrice = 10m, VATRate = new CVATRate { VATRateValue = 20m } });
			if (paid != 0m)
				document.AddPayment(paid, date.AddDays(10), CPayment.T_PAYMENT_KIND.Cheque, "");
			if (quote)
			{
				company.QuoteDataList.AddInvoice(document);
				document.SaveQuote(company);
			}
			else
			{
				company.InvoiceDataList.AddInvoice(document);
				document.SaveInvoice(company);
			}
		}

		static IEnumerable<Control> All(Control control) =>
			control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

		static List<string> Cells(string file, int sheet = 1)
		{
			using (var book = new XLWorkbook(file))
				return book.Worksheet(sheet).CellsUsed().Select(c => c.HasFormula ? "=" + c.FormulaA1 : c.Value.ToString()).ToList();
		}

		// Each type as the Reports page runs it: on screen, as PDF and as a new workbook.
		[Theory]
		[InlineData(ReportingControl.T_REPORT_TYPE.UNPAID_CUSTOMER_INVOICES, "50")]
		[InlineData(ReportingControl.T_REPORT_TYPE.OVERDUE_CUSTOMER_INVOICES, "90")]
		[InlineData(ReportingControl.T_REPORT_TYPE.SALES_BY_CUSTOMER_SUMMARY, "Brook")]
		[InlineData(ReportingControl.T_REPORT_TYPE.SALES_BY_CUSTOMER, "1002")]
		[InlineData(ReportingControl.T_REPORT_TYPE.SALES_BY_INVOICE, "1003")]
		[InlineData(ReportingControl.T_REPORT_TYPE.SALES_BY_MONTH, "January")]
		[InlineData(ReportingControl.T_REPORT_TYPE.PRODUCT_SALES, "W1")]
		[InlineData(ReportingControl.T_REPORT_TYPE.CUSTOMER_PRODUCT_SALES_1, "Acme")]
		[InlineData(ReportingControl.T_REPORT_TYPE.CUSTOMER_PRODUCT_SALES_2, "W1")]
		[InlineData(ReportingControl.T_REPORT_TYPE.SALES_BY_SALESPERSON, "Sam")]
		[InlineData(ReportingControl.T_REPORT_TYPE.QUOTES_BY_SALESPERSON, "2001")]
		[InlineData(ReportingControl.T_REPORT_TYPE.PAYMENT_SUMMARY, "20")]
		public void EachReportIsShownAndSavedAsPdfAndWorkbook(ReportingControl.T_REPORT_TYPE type, string expected)
		{
			CDataAccess company = Shared.Value;
			string file = Path.Combine(Path.GetDirectoryName(company.DataPath), type.ToString());
			// The last four types are offered only in the template editor edition.
			CDataAccess.TemplateEditor = true;
			try
			{
				using (var page = new ReportingControl { Size = new Size(1100, 800) })
				{
					page.LoadData(company);
					All(page).OfType<ComboBox>().First(c => c.Items.Count == 12).SelectedIndex = (int)type;

					ReportPaintControl screen = All(page).OfType<ReportPaintControl>().Single();
					using (var bitmap = new Bitmap(screen.Width, screen.Height))
						screen.DrawToBitmap(bitmap, screen.ClientRectangle);
					Assert.True(screen.AutoScrollMinSize.Height > 150);

					Assert.True(page.SaveReportAsPDF(file + ".pdf"));
					Assert.StartsWith("%PDF", File.ReadAllText(file + ".pdf").Substring(0, 8));

					Assert.Equal(CExcelWrapper.T_STATUS.Success, page.SaveReportAsExcel(file + ".xlsx", true));
					Assert.Contains(expected, Cells(file + ".xlsx"));
					if (type == ReportingControl.T_REPORT_TYPE.PAYMENT_SUMMARY)
						using (var book = new XLWorkbook(file + ".xlsx"))
							Assert.Equal(expected, book.Worksheet(1).CellsUsed().First(c => c.Value.ToString() == "Amount").CellBelow().Value.ToString());
				}
			}
			finally
			{
				CDataAccess.TemplateEditor = false;
			}
		}

		[Fact]
		public void TheFilterChoosesInvoicesByDateCustomerAndPaidState()
		{
			CDataAccess company = Shared.Value;
			Func<Action<CInvoiceReportFilter>, string[]> numbers = set =>
			{
				var filter = new CInvoiceReportFilter();
				set(filter);
				return new CInvoiceReportData(company, filter).Select(i => i.InvoiceID).OrderBy(n => n).ToArray();
			};

			Assert.Equal(new[] { "1001", "1002", "1003" }, numbers(f => { }));
			Assert.Equal(new[] { "1001" }, numbers(f => { f.DateCriterion = CInvoiceReportFilter.T_DATE_SPECIFIER.SpecifiedDates; f.FromDate = January; f.ToDate = January.AddDays(21); }));
			Assert.Equal(new[] { "1002" }, numbers(f => f.SpecificCustomer = "Brook"));
			Assert.Equal(new[] { "1001" }, numbers(f => f.PaidFilter = CInvoiceReportFilter.T_PAID_FILTER.PaidOnly));
			Assert.Equal(new[] { "1002", "1003" }, numbers(f => f.PaidFilter = CInvoiceReportFilter.T_PAID_FILTER.UnPaidOnly));
			Assert.Equal(new[] { "1002", "1003" }, numbers(f => f.PaidFilter = CInvoiceReportFilter.T_PAID_FILTER.OverdueOnly));
		}

		[Fact]
		public void AReportGoesIntoANewSheetOfAnExistingWorkbook()
		{
			CDataAccess company = Shared.Value;
			string file = Path.Combine(Path.GetDirectoryName(company.DataPath), "book.xlsx");
			using (var page = new ReportingControl())
			{
				page.LoadUnpaidInvoicesReport(company);
				Assert.Equal(CExcelWrapper.T_STATUS.Success, page.SaveReportAsExcel(file, true));
				Assert.Equal(CExcelWrapper.T_STATUS.Success, page.SaveReportAsExcel(file, false));
				Assert.Equal(CExcelWrapper.T_STATUS.Failed, page.SaveReportAsExcel(file + ".missing", false));
			}
			using (var book = new XLWorkbook(file))
				Assert.Equal(2, book.Worksheets.Count);
			Assert.Equal(Cells(file, 1), Cells(file, 2));
		}

		[Fact]
		public void AnEmailedReportIsHandedToTheMailProgramWithItsPdf()
		{
			CDataAccess company = Shared.Value;
			string folder = Path.GetDirectoryName(company.DataPath);
			using (var page = new ReportingControl())
			{
				page.LoadUnpaidInvoicesReport(company);
				page.EmailReport(IntPtr.Zero, new System.Drawing.Printing.PrintDocument(), folder);
			}
			string handed = File.ReadAllText(Path.Combine(Path.GetTempPath(), "DefaultMailProgram.txt"));
			Assert.Contains("Attachments: " + Path.Combine(folder, "Report.pdf"), handed);
		}
	}
}
