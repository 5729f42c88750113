using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using DalnoTra;
using Mono.Data.Sqlite;
using PelviMexUtilities;
using Xunit;

namespace DalnoTra.Tests
{
	/// <summary>The Customers and Products pages driven as a user does, read back from the company file.</summary>
	public class CustomerProductTests
	{
		static CDataAccess NewCompany()
		{
			string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(folder);
			return CDataAccess.CreateDefaultDBAccessObject(folder, "Company");
		}

		static CDataAccess Reopen(CDataAccess DataAccess)
		{
			string file = DataAccess.DataPath;
			DataAccess.Dispose();
			CDataAccess.T_DB_STATUS status;
			return CDataAccess.PrepareDBAccess(Path.GetDirectoryName(file), Path.GetFileName(file), out status);
		}

		static T Find<T>(Control Root, string Name) where T : Control
		{
			return (T)Root.Controls.Find(Name, true)[0];
		}

		// Clicks the named button of the next message box; returns how many boxes were answered.
		static int Answer(string Button, Action Job)
		{
			int answered = 0;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
					foreach (Control c in form.Controls)
						if (c is Button && c.Text == Button) { answered++; ((Button)c).PerformClick(); return; }
			};
			timer.Start();
			try { Job(); } finally { timer.Dispose(); }
			return answered;
		}

		static void Pump(Func<bool> Done)
		{
			DateTime end = DateTime.Now.AddSeconds(10);
			while (!Done() && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
		}

		[Fact]
		public void CustomersAreAddedCopiedEditedUndoneAndDeletedThroughThePage()
		{
			CDataAccess da = NewCompany();
			CustomerDetailsControl page = new CustomerDetailsControl();
			using (Form form = Host(page))
			{
				page.Populate(da, null);
				page.NewCustomer();
				CCustomerData first = page.SelectedCustomer;
				Find<TextBox>(page, "textBoxCompanyName").Text = "North Shop";
				Find<TextBox>(page, "textBoxPhoneNumber").Text = "01234 567890";
				Assert.True(page.OkToClose(false));

				page.Copy();
				Assert.Equal("North Shop (1)", page.SelectedCustomer.CompanyName);
				Find<TextBox>(page, "textBoxCompanyName").Text = "South Shop";
				page.UndoCustomerEdits();
				Assert.Equal("North Shop (1)", Find<TextBox>(page, "textBoxCompanyName").Text);

				Assert.Equal(1, Answer("Yes", page.DeleteCustomer));
			}
			da = Reopen(da);
			Assert.Equal(1, da.CustomerDataList.NumberOfCustomers);
			CCustomerData saved = da.CustomerDataList.CustomerAtIndex(0);
			Assert.Equal("North Shop", saved.CompanyName);
			Assert.Equal("01234 567890", saved.PhoneNumber);
		}

		[Fact]
		public void AnEmptyNameIsRefusedAndACustomerWithAnInvoiceIsNotDeleted()
		{
			CDataAccess da = NewCompany();
			CustomerDetailsControl page = new CustomerDetailsControl();
			using (Form form = Host(page))
			{
				page.Populate(da, null);
				page.NewCustomer();
				string name = page.SelectedCustomer.CompanyName;
				Find<TextBox>(page, "textBoxCompanyName").Text = " ";
				bool saved = true;
				Assert.Equal(1, Answer("OK", () => saved = page.OkToClose(false)));
				Assert.False(saved);
				Assert.Equal(name, Find<TextBox>(page, "textBoxCompanyName").Text);

				CInvoiceData invoice = new CInvoiceData(da, false);
				invoice.CustomerData = page.SelectedCustomer;
				invoice.SaveInvoice(da);
				da.InvoiceDataList.AddInvoice(invoice);
				Assert.Equal(1, Answer("OK", page.DeleteCustomer));
				Assert.Equal(1, da.CustomerDataList.NumberOfCustomers);
			}
		}

		[Fact]
		public void TheSearchKeepsCustomersMatchingAnyOfTheirDetails()
		{
			CDataAccess da = NewCompany();
			string[][] customers = { new[] { "Alpha Ltd", "01111", "alpha.example" }, new[] { "Beta plc", "02222", "www.beta.example" }, new[] { "Gamma", "03333", "" } };
			foreach (string[] c in customers)
			{
				CCustomerData customer = new CCustomerData(da) { CompanyName = c[0], PhoneNumber = c[1], Website = c[2] };
				da.Save(customer);
				da.CustomerDataList.AddCustomer(customer);
			}
			CustomerDetailsControl page = new CustomerDetailsControl();
			using (Form form = Host(page))
			{
				page.Populate(da, null);
				SimpleDataListView list = Find<SimpleDataListView>(page, "DataListView");
				TextBox search = Find<TextBox>(page, "textBoxSearch");
				foreach (var c in new[] { Tuple.Create("02222", 1), Tuple.Create("EXAMPLE", 2), Tuple.Create("nobody", 0), Tuple.Create("", 3) })
				{
					search.Text = c.Item1;
					Pump(() => list.Count == c.Item2);
					Assert.Equal(c.Item2, list.Count);
				}
				// A customer deleted while it is the only one listed does not stay current.
				search.Text = "02222";
				Pump(() => list.Count == 1);
				Assert.Equal(1, Answer("Yes", page.DeleteCustomer));
				Assert.Null(page.SelectedCustomer);
				// With customers left out by the search, a delete moves on to the next listed one.
				CCustomerData next = new CCustomerData(da) { CompanyName = "Gamma Two" };
				da.Save(next);
				da.CustomerDataList.AddCustomer(next);
				search.Text = "gamma";
				Pump(() => list.Count == 2 && page.SelectedCustomer != null);
				Assert.Equal(1, Answer("Yes", page.DeleteCustomer));
				Assert.Same(next, page.SelectedCustomer);
			}
		}

		[Fact]
		public void ProductsAndDiscountsAreAddedCopiedUndoneAndDeletedThroughThePage()
		{
			CDataAccess da = NewCompany();
			ProductDetailsControl page = new ProductDetailsControl();
			using (Form form = Host(page))
			{
				page.Populate(da);
				page.New();
				Find<TextBox>(page, "textBoxItemCode").Text = "WIDGET";
				Find<CNumericTextBoxWithDecimalPlaces>(page, "textBoxUnitPrice").Value = "12.345";
				Assert.True(page.OkToClose(false));
				page.Copy();
				Find<TextBox>(page, "textBoxItemCode").Text = "GADGET";
				page.Undo();
				Assert.Equal("WIDGET (1)", Find<TextBox>(page, "textBoxItemCode").Text);
				Assert.Equal(1, Answer("Yes", page.Delete));

				page.NewDiscount();
				Find<TextBox>(page, "textBoxItemCode").Text = "SALE";
				Find<RadioButton>(page, "radioButtonAmount").Checked = true;
				Find<CNumericTextBoxWithDecimalPlaces>(page, "textBoxUnitPrice").Value = "2.50";
				Assert.True(page.OkToClose(false));
			}
			da = Reopen(da);
			Assert.Equal(2, da.ProductList.NumberOfProducts);
			// New on the empty page stored no blank row for the editor's empty stand-in.
			using (SqliteConnection file = new SqliteConnection("Data Source=" + da.DataPath))
			{
				file.Open();
				Assert.Equal(2L, new SqliteCommand("SELECT COUNT(*) FROM ProductsDiscounts", file).ExecuteScalar());
			}
			ProductData widget = (ProductData)da.ProductList.ProductRecord("WIDGET");
			Assert.Equal(12.345m, widget.UnitPrice);
			ProductData discount = (ProductData)da.ProductList.ProductRecord("SALE");
			Assert.Equal(ProductData.T_ITEM_KIND.Discount, discount.ItemKind);
			Assert.Equal(ProductData.T_DISCOUNT.AMOUNT, discount.DiscountType);
			Assert.Equal(2.50m, discount.UnitPrice);
		}

		[Fact]
		public void AnUnknownCodeIsAddedThroughTheProductForm()
		{
			CDataAccess da = NewCompany();
			ProductEditForm form = new ProductEditForm("BOLT-10", da);
			form.Shown += delegate { Find<Button>(form, "buttonOK").PerformClick(); };
			Assert.Equal(DialogResult.OK, form.ShowDialog());
			Assert.Equal("BOLT-10", form.Product.ItemCode);
			Assert.NotNull(Reopen(da).ProductList.ProductRecord("BOLT-10"));
		}

		[Fact]
		public void CustomersAndProductsAreExportedToExcel()
		{
			CDataAccess da = NewCompany();
			CCustomerData customer = new CCustomerData(da) { CompanyName = "North Shop", Address = "1 High St\r\nTown", DeliveryAddress = "Dock 4", Website = "north.example" };
			da.Save(customer);
			da.CustomerDataList.AddCustomer(customer);
			ProductData discount = new ProductData(da, ProductData.T_ITEM_KIND.Discount) { ItemCode = "SALE", UnitPrice = 2.5m, Description = "Spring sale" };
			da.ProductList.AddProduct(discount);
			da.Save(discount);

			string[] files = { Path.GetTempFileName() + ".xlsx", Path.GetTempFileName() + ".xlsx" };
			CExcelReportWriter writer = new CExcelReportWriter();
			writer.NewWorkBook();
			new CCustomerDataExport1Excel(da, writer);
			writer.Save(files[0]);
			writer = new CExcelReportWriter();
			writer.NewWorkBook();
			new CProductDataExport1Excel(da, writer);
			writer.Save(files[1]);

			using (var book = new ClosedXML.Excel.XLWorkbook(files[0]))
			{
				var sheet = book.Worksheet(1);
				Assert.Equal(new[] { "North Shop", "1 High St", "Town", "Dock 4", "north.example" },
					new[] { 1, 8, 9, 10, 11 }.Select(c => sheet.Cell(2, c).GetString()));
			}
			using (var book = new ClosedXML.Excel.XLWorkbook(files[1]))
				Assert.Equal(new[] { "SALE", "Discount", "-2.50%", "Spring sale" }, new[] { 1, 2, 3, 4 }.Select(c => book.Worksheet(1).Cell(2, c).GetString()));
		}

		// The XML export and import as DalnoTraForm.ExportImport runs them (ExportAllCustomers/ImportCustomers, ExportCatalog/ImportCatalog).
		[Fact]
		public void CustomersAndProductsExportedToXmlAreMergedByTheImport()
		{
			CDataAccess from = NewCompany(), into = NewCompany();
			foreach (CDataAccess da in new[] { from, into })
			{
				CCustomerData customer = new CCustomerData(da) { CompanyName = "North Shop", EmailAddress = "sales@north.example", PhoneNumber = da == from ? "111" : "999" };
				da.Save(customer);
				da.CustomerDataList.AddCustomer(customer);
				ProductData widget = new ProductData(da, ProductData.T_ITEM_KIND.Product) { ItemCode = "Product1", UnitPrice = da == from ? 12m : 10m };
				da.ProductList.AddProduct(widget);
				widget.ItemCode = "WIDGET";	// renamed on the page after it was added
				da.Save(widget);
			}
			// South Shop shares North Shop's e-mail address (Copy keeps it): the import matches customers by name.
			CCustomerData south = new CCustomerData(from) { CompanyName = "South Shop", EmailAddress = "sales@north.example" };
			from.Save(south);
			from.CustomerDataList.AddCustomer(south);
			ProductData sale = new ProductData(from, ProductData.T_ITEM_KIND.Discount) { ItemCode = "SALE", DiscountType = ProductData.T_DISCOUNT.AMOUNT, UnitPrice = 2.5m };
			from.Save(sale);
			from.ProductList.AddProduct(sale);

			string[] files = { Path.GetTempFileName(), Path.GetTempFileName() };
			CSimpleXmlElement customerList = (CSimpleXmlElement)new CSimpleXmlElement("AllCustomers").Add("Customers");
			((CCustomerDataList)from.GetAllCustomers()).SaveToXml(customerList);
			customerList.Save(files[0], true);
			CSimpleXmlElement itemCodes = (CSimpleXmlElement)new CSimpleXmlElement("Products").Add("ItemCodes");
			((ProductDataList)from.GetAllProducts()).SaveToXml(itemCodes);
			itemCodes.Save(files[1], true);

			CCustomerDataList importedCustomers = new CCustomerDataList();
			importedCustomers.LoadFromXml((CSimpleXmlElement)((CSimpleXmlElement)CSimpleXmlElement.Load(files[0])).Get("Customers"), true);
			CCustomerDataList customersInHand = (CCustomerDataList)into.GetAllCustomers();
			List<CCustomerData> customersToBeAdded = new List<CCustomerData>();
			for (int i = 0; i < importedCustomers.Count; i++)
			{
				CCustomerData customer = (CCustomerData)importedCustomers[i];
				CCustomerData matchingCustomer = (CCustomerData)customersInHand.GetCustomerByTag(customer.GetTag().Trim());
				if (matchingCustomer == null)
				{
					customer.SetID(customersInHand.GetNextNewID());
					customersInHand.Add(customer);
					customersToBeAdded.Add(customer);
				}
				else if (!customer.Equals(matchingCustomer))
				{
					customer.Update(matchingCustomer, false, false);
					into.UpdateCustomer(matchingCustomer);
				}
			}
			into.AddCustomers(customersToBeAdded);
			customersToBeAdded.ForEach(customer => customer.Create());

			ProductDataList importedProds = new ProductDataList();
			importedProds.LoadFromXml((CSimpleXmlElement)((CSimpleXmlElement)CSimpleXmlElement.Load(files[1])).Get("ItemCodes"), true);
			ProductDataList originalProds = (ProductDataList)into.GetAllProducts();
			List<ProductData> prodsToBeAdded = new List<ProductData>();
			for (int i = 0; i < importedProds.Count; i++)
			{
				ProductData prod = (ProductData)importedProds[i];
				ProductData matchingProd = (ProductData)originalProds.GetProductByItemCode(prod.ItemCode.Trim());
				if (matchingProd != null)
				{
					prod.Update(matchingProd, false);
					into.UpdateProduct(matchingProd);
				}
				else
				{
					prod.SetID(originalProds.GetNextNewID());
					originalProds.Add(prod);
					prodsToBeAdded.Add(prod);
				}
			}
			into.AddProducts(prodsToBeAdded);
			into.Commit();
			Assert.Equal(new[] { "111", "" }, Enumerable.Range(0, into.CustomerDataList.NumberOfCustomers).Select(i => into.CustomerDataList[i].PhoneNumber));
			Assert.NotEqual("", into.CustomerDataList[1].AccountNumber);

			into = Reopen(into);
			Assert.Equal(new[] { "North Shop/111", "South Shop/" }, Enumerable.Range(0, into.CustomerDataList.NumberOfCustomers).Select(i => into.CustomerDataList[i].CompanyName + "/" + into.CustomerDataList[i].PhoneNumber));
			// Statement > PDF builds its file name from the tag, as the e-mailed statement does from the name.
			Assert.Equal(CCustomerStatementData.StatementFileName(into.CustomerDataList[1], ""), into.CustomerDataList[1].GetTag().Replace(" ", "_") + "_Statement.pdf");
			Assert.Equal(12m, into.ProductList.GetProductByItemCode("WIDGET").UnitPrice);
			ProductData discount = into.ProductList.GetProductByItemCode("SALE");
			Assert.Equal(ProductData.T_ITEM_KIND.Discount, discount.ItemKind);
			Assert.Equal(ProductData.T_DISCOUNT.AMOUNT, discount.DiscountType);
			Assert.Equal(2.5m, discount.UnitPrice);
		}

		static Form Host(Control Page)
		{
			Form form = new Form { Width = 1000, Height = 700 };
			Page.Dock = DockStyle.Fill;
			form.Controls.Add(Page);
			form.Show();
			return form;
		}
	}
}
