using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ElneZo;
using SliQUtilities;
namespace DalnoTra
{
    public partial class CDataAccess : IDisposable
    {
        /// <summary>      
        /// Save the data to the specified location     
        /// </summary>     
        /// <param name="Path"></param>     
        /// <returns></returns>      
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SaveTo(string Path)
        {
            bool Result = false;
            // In read-only mode nothing is written, yet the method still reports success, so
            // callers cannot tell a skipped save from a real one.
            if (ReadOnly)
            {
                Utilities.TraceEvent("DataAccess", "SaveTo: RO");
                Result = true;
            }
            else
            {
                Utilities.TraceEvent("DataAccess", "SaveTo: RW");
                try
                {
                    if (mTemplateSelection != null)
                    {
                        // This runs before any section below is rebuilt. An exception here skips
                        // every section and the file write, and the method returns false.
                        mTemplateSelection.Save(this);
                    }
                    CAppConfiguration appConfiguration = AppConfiguration;
                    // FindElementNoCase ignores case, so an existing section spelled with
                    // different casing is still found and replaced. Removing it before adding
                    // keeps exactly one "AppConfig" section, however many times SaveTo runs.
                    CSimpleXmlElement appConfigSection = RootElement.FindElementNoCase("AppConfig");
                    if (appConfigSection != null)
                    {
                        RootElement.RemoveElement(appConfigSection);
                    }
                    appConfigSection = RootElement.AddElement("AppConfig");
                    appConfiguration.AddToData(appConfigSection);
                    CVATRates vATRates = VATRates;
                    // Each section below follows the same remove-then-add rule, so repeated saves
                    // never duplicate a section.
                    CSimpleXmlElement VATRatesCurrSection = RootElement.FindElementNoCase("VATRates");
                    if (VATRatesCurrSection != null)
                    {
                        RootElement.RemoveElement(VATRatesCurrSection);
                    }
                    VATRatesCurrSection = RootElement.AddElement("VATRates");
                    vATRates.AddToData(VATRatesCurrSection);
                    CPaymentTerms paymentTerms = PaymentTerms;
                    CSimpleXmlElement paymentTermsSection = RootElement.FindElementNoCase("PaymentTerms");
                    if (paymentTermsSection != null)
                    {
                        RootElement.RemoveElement(paymentTermsSection);
                    }
                    paymentTermsSection = RootElement.AddElement("PaymentTerms");
                    paymentTerms.AddToData(paymentTermsSection);
                    CCompanyData companyData = CompanyData;
                    CSimpleXmlElement companySection = RootElement.FindElementNoCase("Company");
                    if (companySection != null)
                    {
                        RootElement.RemoveElement(companySection);
                    }
                    companySection = RootElement.AddElement("Company");
                    companyData.AddToData(companySection);
                    CCustomerDataList customerDataList = CustomerDataList;
                    CSimpleXmlElement customersSection = RootElement.FindElementNoCase("Customers");
                    if (customersSection != null)
                    {
                        RootElement.RemoveElement(customersSection);
                    }
                    customersSection = RootElement.AddElement("Customers");
                    customerDataList.AddToData(customersSection);
                    CCustomerMessageList customerMessageList = CustomerMessageList;
                    CSimpleXmlElement messagesSection = RootElement.FindElementNoCase("Messages");
                    if (messagesSection != null)
                    {
                        RootElement.RemoveElement(messagesSection);
                    }
                    messagesSection = RootElement.AddElement("Messages");
                    customerMessageList.AddToData(messagesSection);
                    CInvoiceDataList invoiceDataList = InvoiceDataList;
                    CSimpleXmlElement invoicesSection = RootElement.FindElementNoCase("Invoices");
                    if (invoicesSection != null)
                    {
                        RootElement.RemoveElement(invoicesSection);
                    }
                    invoicesSection = RootElement.AddElement("Invoices");
                    invoiceDataList.AddToData(invoicesSection);
                    CInvoiceDataList quoteDataList = QuoteDataList;
                    CSimpleXmlElement quotesSection = RootElement.FindElementNoCase("Quotes");
                    if (quotesSection != null)
                    {
                        RootElement.RemoveElement(quotesSection);
                    }
                    quotesSection = RootElement.AddElement("Quotes");
                    quoteDataList.AddToData(quotesSection);
                    ProductDataList productList = ProductList;
                    CSimpleXmlElement itemCodesSection = RootElement.FindElementNoCase("ItemCodes");
                    if (itemCodesSection != null)
                    {
                        RootElement.RemoveElement(itemCodesSection);
                    }
                    itemCodesSection = RootElement.AddElement("ItemCodes");
                    productList.AddToData(itemCodesSection);
                    string currencySymbol = CurrencySymbol;
                    // Currency and TaxName are written as plain text elements rather than built by
                    // a SaveToXML call. They follow the same remove-then-add rule.
                    CSimpleXmlElement currencySection = RootElement.FindElementNoCase("Currency");
                    if (currencySection != null)
                    {
                        RootElement.RemoveElement(currencySection);
                    }
                    RootElement.AddTextElement("Currency", currencySymbol);
                    string taxName = TaxName;
                    CSimpleXmlElement taxNameSection = RootElement.FindElementNoCase("TaxName");
                    if (taxNameSection != null)
                    {
                        RootElement.RemoveElement(taxNameSection);
                    }
                    RootElement.AddTextElement("TaxName", taxName);
                    // Only this call decides a true result. If any earlier step throws, the
                    // sections already replaced stay replaced in memory, but nothing reaches the
                    // file and the method returns false.
                    Result = RootElement.SaveXMLToFile(Path, true);
                }
                catch (Exception ex)
                {
                    // Errors are shown to the user and not rethrown, so callers see only the false
                    // return value.
                    Utilities.ShowErrorMessage("DataAccess", ex);
                }
            }
            // This is traced on both the read-only and read-write paths, with the final result.
            Utilities.TraceEvent("DataAccess: end of SaveTo", Result.ToString());
            return Result;
        }
        /// <summary>      
        /// Close and reopen the DB connection      
        /// </summary>      
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReopenDBConnection()
        {
            // If there is no connection, nothing happens. With one, it is closed and opened again,
            // in that order.
            if (mCon != null)
            {
                mCon.Close();
                mCon.Open();
            }
        }
        /// <summary>      
        /// Save to where it was last loaded from     
        /// </summary>     
        /// <returns>     
        /// </returns>      
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Save()
        {
            // This writes to the location held in mDataPath. The result is whatever SaveTo returns for
            // that path.
            Utilities.TraceEvent("DataAccess", Utilities.FormatText("Save:", mDataPath));
            return SaveTo(mDataPath);
        }
        /// <summary>     
        /// Tạo đối tượng truy cập database SliQ     
        /// </summary>     
        /// <param name="ThePath"></param>     
        /// <param name="FileName"></param>     
        /// <param name="CheckForExistingData"></param>     
        /// <returns></returns>      
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CDataAccess CreateDBAccessObject(string ThePath, string FileName, bool CheckForExistingData)
        {
            bool Usable = true;
            bool UpdateVATRates = false;
            // The engine load check runs only when the VistaDB files are absent at ThePath. If
            // that check fails, the method returns null without touching the file.
            if (!SQLHelper.DoVistaDBFilesExist(ThePath))
            {
                try
                {
                    SQLHelper.CheckVistaDBLoads(ThePath);
                }
                catch (Exception)
                {
                    Usable = false;
                }
            }
            if (!Usable)
            {
                return null;
            }
            // The full path is built without a separator argument, unlike CreateAccessObject,
            // which passes "\\".
            string FullPath = Utilities.GetFullPath(ThePath, FileName);
            try
            {
                CSliQConnection conn = new CSliQConnection(FullPath);
                conn.Open();
                TableData<CVATRate> tableData = new TableData<CVATRate>(conn, "StandardTaxRates", "");
                // Existing data counts as present only when StandardTaxRates returns at least one
                // row and those rows load into a CVATRates without throwing. Any read or load
                // failure is treated as no data.
                if (CheckForExistingData)
                {
                    try
                    {
                        List<CVATRate> items = tableData.GetItems();
                        UpdateVATRates = items != null && items.Count != 0;
                        CVATRates cVATRates = new CVATRates();
                        // The loaded rates are not kept. The call matters only in that an
                        // exception here clears UpdateVATRates.
                        cVATRates.LoadFromData(items);
                    }
                    catch (Exception)
                    {
                        UpdateVATRates = false;
                    }
                }
                // The probe connection is closed here, before a CDataAccess is created for the
                // same file.
                conn.Close();
            }
            catch (Exception)
            {
                // A failure to open the file or build the table wrapper returns null, the same as
                // a failed engine check.
                Usable = false;
            }
            if (!Usable)
            {
                return null;
            }
            // When CheckForExistingData is set, an empty or unreadable StandardTaxRates table
            // makes the method return null even though the file opened.
            if (CheckForExistingData && !UpdateVATRates)
            {
                return null;
            }
            try
            {
                // Construction and LoadData failures also return null, so a null result does not
                // tell the caller which step failed.
                CDataAccess cDataAccess = new CDataAccess(FullPath);
                cDataAccess.LoadData();
                return cDataAccess;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>     
        /// Create and return a Data Access to the given file.If the file is corrupt,     
        /// a null value will be returned.     
        /// </summary>     
        /// <param name="Path"></param>     
        /// <param name="FileName"></param>     
        /// <returns></returns>      
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CDataAccess CreateAccessObject(string Path, string FileName)
        {
            bool EngineLoads = true;
            // As in CreateDBAccessObject, the engine load check runs only when the VistaDB files
            // are absent, and a failure returns null.
            if (!SQLHelper.DoVistaDBFilesExist(Path))
            {
                try
                {
                    SQLHelper.CheckVistaDBLoads(Path);
                }
                catch (Exception)
                {
                    EngineLoads = false;
                }
            }
            if (!EngineLoads)
            {
                return null;
            }
            // The XML file is parsed first. A null parse result, such as for a corrupt file,
            // returns null rather than an object.
            CSimpleXmlElement Root = CSimpleXmlParser.ParseXMLFile(Utilities.GetFullPath(Path, "\\", FileName));
            if (Root != null)
            {
                // The same full path is passed on, so a later Save() writes back to the file that
                // was read.
                return new CDataAccess(Root, Utilities.GetFullPath(Path, "\\", FileName), false);
            }
            return null;
        }
        /// <summary>      
        /// Retrieve the Old Template Selection return null if the     
        /// control does not exist.     
        /// </summary>      
        public CTemplateSelection OldTemplateSelection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The old template exists only in the XML root. When UsingADO is set, the result
                // is always null.
                if (!UsingADO)
                {
                    // A missing "Template" element also gives null, so callers must check for null
                    // in both cases.
                    CSimpleXmlElement TemplateElement = RootElement.FindElementNoCase("Template");
                    if (TemplateElement != null)
                    {
                        CTemplateSelection cTemplateSelection = new CTemplateSelection();
                        cTemplateSelection.LoadData(TemplateElement);
                        return cTemplateSelection;
                    }
                    return null;
                }
                return null;
            }
        }
        /// <summary>     
        /// Save the customer payment details in the database     
        /// </summary>     
        /// <param name="Data">     
        /// The data to be saved     
        /// </param>     
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Save(CPayment Data)
        {
            // Each call builds a new TableData over the shared mCon connection, so this class keeps
            // no table state between calls. The same holds for the methods below.
            TableData<CPayment> tableData = new TableData<CPayment>(mCon, "Payments", "");
            tableData.SaveItem(Data);
        }
        /// <summary>     
        /// Adds a collection of payments to the database     
        /// </summary>     
        /// <param name="Data"></param>     
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddData(List<CPayment> Data)
        {
            TableData<CPayment> tableData = new TableData<CPayment>(mCon, "Payments", "");
            // This adds every item in the list. It does not replace existing rows in Payments.
            tableData.AddItems(Data);
        }
        /// <summary>     
        /// Save the data to disk     
        /// </summary>     
        /// <param name="Data"></param>     
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Save(CVATRate Data)
        {
            TableData<CVATRate> tableData = new TableData<CVATRate>(mCon, "StandardTaxRates", "");
            tableData.SaveItem(Data);
        }
        /// <summary>     
        /// Adds a set of VATRates items to the database     
        /// </summary>     
        /// <param name="Data"></param>     
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddVATRates(List<CVATRate> Data)
        {
            TableData<CVATRate> tableData = new TableData<CVATRate>(mCon, "StandardTaxRates", "");
            // This adds to StandardTaxRates without clearing it. To replace the full set, call
            // DeleteAllVATRates first.
            tableData.AddItems(Data);
        }
        /// <summary>     
        /// Delete all the VAT rates info in the database     
        /// </summary>     
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteAllVATRates()
        {
            TableData<CVATRate> tableData = new TableData<CVATRate>(mCon, "StandardTaxRates", "");
            // This removes every row in StandardTaxRates, not one rate.
            tableData.DeleteAll();
        }
        /// <summary>     
        /// Stores a Logo in database     
        /// </summary>     
        /// <param name="Data"></param>     
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Save(LogosData Data)
        {
            TableData<LogosData> tableData = new TableData<LogosData>(mCon, "Logos", "");
            // This does the same thing as SaveItemAsFirstEntry(LogosData). Both store the logo as
            // the first row of Logos.
            tableData.SaveItemAsFirstEntry(Data);
        }
        /// <summary>     
        /// Delete a logo to the database     
        /// </summary>     
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteLogos()
        {
            // This removes every row in Logos. DeleteLogo does the same but returns false instead
            // of throwing when it fails.
            TableData<LogosData> tableData = new TableData<LogosData>(mCon, "Logos", "");
            tableData.DeleteAll();
        }
        /// <summary>     
        /// Delete all the Payment Terms stored in the database     
        /// </summary>     
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteAllPaymentTerms()
        {
            TableData<CPaymentTerm> tableData = new TableData<CPaymentTerm>(mCon, "StandardPaymentTerms", "");
            // This removes every row in StandardPaymentTerms. Pair it with AddPaymentTerms to
            // replace the whole set.
            tableData.DeleteAll();
        }
        /// <summary>     
        /// Save the Payment Term to the database     
        /// </summary>     
        /// <param name="Term"></param>     
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Save(CPaymentTerm Term)
        {
            TableData<CPaymentTerm> tableData = new TableData<CPaymentTerm>(mCon, "StandardPaymentTerms", "");
            tableData.SaveItem(Term);
        }
        /// <summary>     
        /// Adds a set of payment terms to the database     
        /// </summary>     
        /// <param name="Data"></param>     
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddPaymentTerms(List<CPaymentTerm> Data)
        {
            TableData<CPaymentTerm> tableData = new TableData<CPaymentTerm>(mCon, "StandardPaymentTerms", "");
            // This adds to the existing terms and does not clear them first.
            tableData.AddItems(Data);
        }
        /// <summary>     
        /// Save the Logo Data at the top of       
        /// the table     
        /// </summary>     
        /// <param name="Data"></param>     
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveItemAsFirstEntry(LogosData Data)
        {
            TableData<LogosData> tableData = new TableData<LogosData>(mCon, "Logos", "");
            tableData.SaveItemAsFirstEntry(Data);
        }
        /// <summary>     
        /// Save the management information at the top of     
        /// the table.     
        /// </summary>     
        /// <param name="Data"></param>     
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveItemAsFirstEntry(CManagement Data)
        {
            TableData<CManagement> tableData = new TableData<CManagement>(mCon, "Management", "");
            // Management data is kept as the first entry of its table.
            tableData.SaveItemAsFirstEntry(Data);
        }
        /// <summary>     
        /// Saves the current invoicing options to the database.     
        /// </summary>     
        /// <param name="Data"></param>     
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveItemAsFirstEntry(CSliQInvoicingOptions Data)
        {
            TableData<CSliQInvoicingOptions> tableData = new TableData<CSliQInvoicingOptions>(mCon, "Options", "");
            // Invoicing options are kept as the first entry of the Options table.
            tableData.SaveItemAsFirstEntry(Data);
        }
        /// <summary>     
        /// Returns the Image stored as the Logo if it exists     
        /// </summary>     
        /// <returns></returns>     
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Image Logo()
        {
            TableData<LogosData> tableData = new TableData<LogosData>(mCon, "Logos", "");
            List<LogosData> list = tableData.GetItems();
            // If GetItems returns null or an empty list, the result is null, so callers must
            // handle a missing logo.
            if (list == null || list.Count == 0)
            {
                return null;
            }
            // Only the first row is used, which matches the logo being saved as the first entry.
            return (Image)list[0].TheImage;
        }
        /// <summary>     
        /// Stores the Logo in a file given by the file name     
        /// </summary>     
        /// <param name="FileName"></param>     
        /// <returns></returns>      
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SaveLogo(string FileName)
        {
            try
            {
                // Constructing LogosData from the file name is inside the try block, so a failure
                // to read the file returns false rather than throwing.
                LogosData data = new LogosData(FileName);
                // The property is set before the save, so the stored row carries it.
                Utilities.SetProperty(data, "Logo");
                Save(data);
            }
            catch (Exception)
            {
                // Any failure while building or saving the logo gives false. The exception itself
                // is discarded.
                return false;
            }
            return true;
        }
        /// <summary>     
        /// Deletes the logo stored in the table     
        /// </summary>     
        /// <returns></returns>      
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DeleteLogo()
        {
            try
            {
                TableData<LogosData> tableData = new TableData<LogosData>(mCon, "Logos", "");
                // This removes every row in Logos, not only the first entry that Logo() reads.
                tableData.DeleteAll();
            }
            catch (Exception)
            {
                // A delete failure is reported only as false.
                return false;
            }
            return true;
        }
        /// <summary>     
        /// Save the sales item details in the database     
        /// </summary>     
        /// <param name="Data">     
        /// The data to be saved     
        /// </param>     
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Save(ProductData Data)
        {
            TableData<ProductData> tableData = new TableData<ProductData>(mCon, "ProductsDiscounts", "");
            // Products are stored in the ProductsDiscounts table.
            tableData.SaveItem(Data);
        }
        /// <summary>     
        /// Adds a set of products to the database     
        /// </summary>     
        /// <param name="Data"></param>     
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddProducts(List<ProductData> Data)
        {
            TableData<ProductData> tableData = new TableData<ProductData>(mCon, "ProductsDiscounts", "");
            // Items are added without removing any existing rows.
            tableData.AddItems(Data);
        }
        /// <summary>     
        /// Delete the product from the database     
        /// </summary>     
        /// <param name="Data"></param>     
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Delete(ProductData Data)
        {
            TableData<ProductData> tableData = new TableData<ProductData>(mCon, "ProductsDiscounts", "");
            // Only the given product's row is removed.
            tableData.DeleteItem(Data);
        }
        /// <summary>     
        /// Reload the payment record from the database     
        /// </summary>     
        /// <param name="Data"></param>     
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reload(CPayment Data)
        {
            TableData<CPayment> tableData = new TableData<CPayment>(mCon, "Payments", "");
            // The row is read back into the given object. No new object is returned.
            tableData.GetItem(Data);
        }
        /// <summary>     
        /// Remove the customer payment from the database     
        /// </summary>     
        /// <param name="Data">     
        /// The item to be deleted     
        /// </param>     
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Delete(CPayment Data)
        {
            TableData<CPayment> tableData = new TableData<CPayment>(mCon, "Payments", "");
            // Only the given payment's row is removed.
            tableData.DeleteItem(Data);
        }
        /// <summary>     
        /// Save the invoice item to the table.     
        /// </summary>     
        /// <param name="Data"></param>     
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Save(CInvoiceItem Data)
        {
            TableData<CInvoiceItem> tableData = new TableData<CInvoiceItem>(mCon, "InvoiceItems", "");
            // Invoice items are saved one at a time to InvoiceItems.
            tableData.SaveItem(Data);
        }
    }
}
