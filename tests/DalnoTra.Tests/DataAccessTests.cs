using System;
using System.IO;
using System.Linq;
using DalnoTra;
using Xunit;

namespace DalnoTra.Tests
{
	public class DataAccessTests
	{
		static string NewFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), "dalnotra-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			return folder;
		}

		// Closes the company file and opens it again as OpenCompanyFile does.
		static CDataAccess Reopen(CDataAccess company)
		{
			string file = company.DataPath;
			company.Dispose();
			CDataAccess.T_DB_STATUS status;
			CDataAccess reopened = CDataAccess.PrepareDBAccess(Path.GetDirectoryName(file), Path.GetFileName(file), out status);
			Assert.Equal(CDataAccess.T_DB_STATUS.UP_TO_DATE_DB_EXISTS, status);
			return reopened;
		}

		static CInvoiceItem Item(CDataAccess company, string description, decimal quantity, decimal price, decimal rate)
		{
			var item = new CInvoiceItem(company) { Description = description, Quantity = quantity, UnitPrice = price };
			item.VATRate = new CVATRate { VATRateValue = rate };
			return item;
		}

		[Fact]
		public void ANewCompanyFileKeepsCustomersProductsAndInvoicesWithItemsAndPaymentsWhenReopened()
		{
			CDataAccess company = CDataAccess.CreateDefaultDBAccessObject(NewFolder(), "Acme");
			Assert.True(File.Exists(company.DataPath));
			company.CompanyData.VATNumber = "GB 123";
			company.SaveItemAsFirstEntry(company.CompanyData);

			var customer = new CCustomerData(company) { CompanyName = "Bravo Ltd", Address = "1 High St" };
			company.Save(customer);
			var product = new ProductData(company, ProductData.T_ITEM_KIND.Product) { ItemCode = "W1", Description = "Widget", UnitPrice = 10m };
			company.Save(product);
			var invoice = new CInvoiceData(company, false) { InvoiceID = "1001", CustomerData = customer };
			invoice.AddItem(Item(company, "Widget", 2, 10m, 20m));
			invoice.AddItem(Item(company, "Fitting", 1, 5m, 0m));
			invoice.AddPayment(10m, DateTime.Today, CPayment.T_PAYMENT_KIND.Cheque, "chq 7");
			company.InvoiceDataList.AddInvoice(invoice);
			invoice.SaveInvoice(company);

			company = Reopen(company);
			Assert.True(company.GetDBManagement().LastPackDate > DateTime.Now.AddDays(-1));
			Assert.Contains("Check", new CListValues(company, "ListValues", "PaymentOptions").Values);
			company.ReloadDB();
			Assert.Equal(0, company.QuoteDataList.NumberOfInvoices);
			Assert.Equal("GB 123", company.CompanyData.VATNumber);
			Assert.Equal(new[] { 0m, 5m, 17.5m, 20m }, new[] { 0, 1, 2, 3 }.Select(i => ((CVATRate)company.VATRates[i]).VATRateValue));
			Assert.Equal("Widget", company.ProductList.ProductRecord("w1").Description);
			CInvoiceData back = company.InvoiceDataList.InvoiceAtIndex(0);
			Assert.Equal("1001", back.InvoiceID);
			Assert.Equal("Bravo Ltd", back.CustomerData.CompanyName);
			Assert.Equal(2, back.Items.Count);
			Assert.Equal(25m, back.Total);
			Assert.Equal(29m, back.TotalIncVAT);
			Assert.Equal(19m, back.Outstanding);
			Assert.Equal("chq 7", ((CPayment)Assert.Single(back.Payments)).UniqueReference);
			company.Dispose();
		}

		[Fact]
		public void QuotesGoToTheQuoteListAndCreditNotesCountAgainstTheCustomer()
		{
			CDataAccess company = CDataAccess.CreateDefaultDBAccessObject(NewFolder(), "Quotes");
			var customer = new CCustomerData(company) { CompanyName = "Charlie" };
			company.Save(customer);
			var quote = new CInvoiceData(company, true) { InvoiceID = "Q1", CustomerData = customer, QuoteTerm = "30 days" };
			quote.AddItem(Item(company, "Survey", 1, 40m, 0m));
			quote.SaveQuote(company);
			var credit = new CInvoiceData(company, false) { InvoiceID = "C1", CustomerData = customer, IsCreditNote = true };
			credit.AddItem(Item(company, "Refund", 1, 15m, 0m));
			credit.SaveInvoice(company);

			company = Reopen(company);
			CInvoiceData backQuote = company.QuoteDataList.InvoiceAtIndex(0);
			Assert.True(backQuote.IsQuote);
			Assert.Equal("30 days", backQuote.QuoteTerm);
			Assert.Single(backQuote.Items);
			CInvoiceData backCredit = company.InvoiceDataList.InvoiceAtIndex(0);
			Assert.Equal(1, company.InvoiceDataList.NumberOfInvoices);
			Assert.True(backCredit.IsCreditNote);
			Assert.Equal(-15m, backCredit.Outstanding);
			Assert.Single(company.InvoiceDataList.UnAllocatedCreditNotesForCustomer(backCredit.CustomerData));
			company.Dispose();
		}

		[Fact]
		public void DeletingAnInvoiceRemovesItAndItsPaymentsButTheCustomerListRefusesADuplicateName()
		{
			CDataAccess company = CDataAccess.CreateDefaultDBAccessObject(NewFolder(), "Deletes");
			var customer = new CCustomerData(company) { CompanyName = "Delta" };
			Assert.Equal(CCustomerDataList.T_UPDATE_STATUS.Ok, company.CustomerDataList.AddCustomer(customer));
			Assert.Equal(CCustomerDataList.T_UPDATE_STATUS.CustomerWithSameNameExistsAlready, company.CustomerDataList.AddCustomer(new CCustomerData(company) { CompanyName = "DELTA" }));
			company.Save(customer);
			var invoice = new CInvoiceData(company, false) { InvoiceID = "7", CustomerData = customer };
			invoice.AddPayment(5m, DateTime.Today, CPayment.T_PAYMENT_KIND.Cash, "");
			company.InvoiceDataList.AddInvoice(invoice);
			invoice.SaveInvoice(company);

			company.InvoiceDataList.Delete(company, invoice);
			company.Delete(invoice);

			company = Reopen(company);
			Assert.Equal(0, company.InvoiceDataList.NumberOfInvoices);
			Assert.Equal(1, company.CustomerDataList.NumberOfCustomers);
			company.Dispose();
		}

		static CInvoiceData ThreeLineInvoice(CDataAccess company)
		{
			var invoice = new CInvoiceData(company, false) { InvoiceID = "1" };
			foreach (string line in new[] { "A", "B", "C" })
				invoice.AddItem(Item(company, line, 1, 10m, 0m));
			company.InvoiceDataList.AddInvoice(invoice);
			invoice.SaveInvoice(company);
			return invoice;
		}

		[Fact]
		public void ACopiedInvoiceIsStoredAsItsOwnDocumentLeavingTheOriginalAsItWas()
		{
			CDataAccess company = CDataAccess.CreateDefaultDBAccessObject(NewFolder(), "Copies");
			CInvoiceData original = ThreeLineInvoice(company);

			// As DalnoTraForm.CreateDuplicateInvoice does; the editor is then cancelled.
			var copy = new CInvoiceData(company, false);
			original.CopyDataTo(copy);
			copy.InvoiceID = "2";
			copy.WriteData(company);
			company.InvoiceDataList.Add(copy);

			company = Reopen(company);
			Assert.Equal(2, company.InvoiceDataList.NumberOfInvoices);
			Assert.Equal(new[] { 30m, 30m }, new[] { original, copy }.Select(i => company.InvoiceDataList.InvoiceWithUniqueID(i.UniqueID).Total));
			company.Dispose();
		}

		[Fact]
		public void ALineRemovedFromASavedInvoiceStaysRemoved()
		{
			CDataAccess company = CDataAccess.CreateDefaultDBAccessObject(NewFolder(), "Lines");
			CInvoiceData invoice = ThreeLineInvoice(company);

			invoice.Items.RemoveAt(1);
			invoice.SaveInvoice(company);

			company = Reopen(company);
			Assert.Equal(new[] { "A", "C" }, company.InvoiceDataList.InvoiceAtIndex(0).Items.Cast<CInvoiceItem>().Select(i => i.Description));
			company.Dispose();
		}

		[Fact]
		public void AVersion1XmlFileIsCopiedIntoANewCompanyFile()
		{
			string folder = NewFolder();
			File.WriteAllText(Path.Combine(folder, "old.sli"),
				"<SliQ>" +
				"<Company><Name>Old Traders</Name><VATNumber>GB 9</VATNumber></Company>" +
				"<VATRates><VATRate><VATRateValue>15.00</VATRateValue></VATRate></VATRates>" +
				"<Customers><Customer><CompanyName>Echo</CompanyName><ID>cust-1</ID><Term>14</Term></Customer></Customers>" +
				"<ItemCodes><ItemCode><ItemCode>P9</ItemCode><UniqueID>p9</UniqueID><UnitPrice>3.50</UnitPrice></ItemCode></ItemCodes>" +
				"<Invoices><Invoice><InvoiceID>55</InvoiceID><UniqueID>inv-55</UniqueID><CustomerID>cust-1</CustomerID>" +
				"<Item><Description>Old work</Description><Quantity>2</Quantity><UnitPrice>4</UnitPrice></Item>" +
				"<Payment><Amount>8</Amount><Reference>r1</Reference><Kind>2</Kind></Payment></Invoice>" +
				"<InitialNumber>54</InitialNumber></Invoices>" +
				"<Currency>$</Currency><TaxName>GST</TaxName></SliQ>");

			CDataAccess old = CDataAccess.CreateAccessObject(folder, "old.sli");
			string name = CDataAccess.GetFileNameForCompany(folder, old.CompanyData.Name);
			CDataAccess upgraded = CDataAccess.CreateDefaultDBAccessObject(Path.GetDirectoryName(name), Path.GetFileNameWithoutExtension(name));
			CDataAccess.CopyXmlIntoAccessDB(old, upgraded);

			upgraded = Reopen(upgraded);
			Assert.Equal("Old Traders", upgraded.CompanyData.Name);
			Assert.Equal("$", upgraded.ControlData.CurrencySymbol);
			Assert.Equal("GST", upgraded.ControlData.TaxName);
			Assert.Equal(14, upgraded.CustomerDataList.CustomerWithID("cust-1").PaymentTerm.Term);
			Assert.NotNull(upgraded.ProductList.ProductRecord("P9"));
			CInvoiceData invoice = upgraded.InvoiceDataList.InvoiceAtIndex(0);
			Assert.Equal("Echo", invoice.CustomerData.CompanyName);
			Assert.Equal(8m, invoice.TotalIncVAT);
			Assert.True(invoice.PaidinFull);
			upgraded.Dispose();
		}
	}
}
