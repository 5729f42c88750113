/*
 * Keeps a data source's invoices, quotes, products and settings in memory, loaded either from
 * tables over mCon when UsingADO is set or from child elements of RootElement otherwise.
 * InvoiceDataList and QuoteDataList build their lists on first read, and for a company file they
 * call RefreshFromDatabase to attach each Payments and InvoiceItems row to its parent record by
 * UniqueParentID. Currency and tax name come back from cached fields, guarded by the flags
 * mbCachedValuesValid and mbCachedSettingsValid. PerformModelCheck and UpdateVATRates move older
 * data onto newer fields, each bracketing its edits between UpdateDatabase(true) and
 * UpdateDatabase(false).
 */
using System;
using System.Collections.Generic;

using ElneZo;

namespace DalnoTra
{
    public partial class CDataAccess:IDisposable
    {
        // periodically, we will want to reload data from the database
        // this is how we do it
        void RefreshFromDatabase()
        {
            // Only a company file has these tables. Each refresh reads the payments and items
            // afresh, so what an earlier refresh attached is dropped first.
            TableData<CInvoiceData> LoadedInvoices;
            if (!UsingADO)
                return;
            ClearItemsAndPayments(mInvoiceData);
            ClearItemsAndPayments(mInvoiceDataFile);
            // reload invoices

            if (UsingADO)
            {
                // do the invoices.
                PelviMexUtilities.CSimpleXmlElement AddTo = (PelviMexUtilities.CSimpleXmlElement)RootElement.FindChild("Invoices");
                // The Invoices table is reloaded here only when RootElement has an Invoices child;
                // when InvoiceDataList calls in from its other branch, the list it just filled is
                // kept and only payments and items are attached below.
                if (AddTo != null)
                {
                    LoadedInvoices = new TableData<CInvoiceData>(mCon, "Invoices", "");
                    mInvoiceData.LoadInvoicesFromData(LoadedInvoices.GetItems(), this);
                }
                // do the quotes
                AddTo = (PelviMexUtilities.CSimpleXmlElement)RootElement.FindChild("Quotes");
                if (AddTo != null)
                {
                    LoadedInvoices = new TableData<CInvoiceData>(mCon, "Quotes", "");
                    mInvoiceDataFile.LoadQuotesFromData(LoadedInvoices.GetItems(), this);
                }
            }
            else
            {
                LoadedInvoices = new TableData<CInvoiceData>(mCon, "Invoices", "");
                mInvoiceData.LoadInvoicesFromData(LoadedInvoices.GetItems(), this);
                LoadedInvoices = new TableData<CInvoiceData>(mCon, "Quotes", "");
                mInvoiceDataFile.LoadQuotesFromData(LoadedInvoices.GetItems(), this);
            }

            // Payments are matched against invoices only, never quotes, so a payment whose
            // UniqueParentID names no loaded invoice is not attached anywhere.
            TableData<CPayment> LoadedPayments = new TableData<CPayment>(mCon, "Payments", "");
            // update the (new version) payments table. 
            List<CPayment> PaymentList = LoadedPayments.GetItems();
            // A null list from GetItems means no payments are attached.
            if (PaymentList != null)
            {
                foreach (CPayment loaded in PaymentList)
                {
                    string invoicenumber = loaded.UniqueParentID;
                    CInvoiceData find = (CInvoiceData)mInvoiceData.InvoiceWithUniqueID(invoicenumber);
                    if (find != null)
                        find.Payments.Add(loaded);
                }
            }
            // next, the items. We need these even if we have loaded them through the CSimpleXmlElement system
            TableData<CInvoiceItem> InvoiceItems = new TableData<CInvoiceItem>(mCon, "InvoiceItems", "");
            List<CInvoiceItem> Items = InvoiceItems.GetItems();
            if (Items != null)
            {
                foreach (CInvoiceItem loaded in Items)
                {
                    string invoicenumber = (string)loaded.UniqueParentID;

                    // Each item goes to the invoice with its parent ID if there is one, and only
                    // otherwise to a quote.
                    CInvoiceData find = (CInvoiceData)mInvoiceData.InvoiceWithUniqueID(invoicenumber);
                    if (find != null)
                    {
                        find.AddItem(loaded);
                    }
                    else
                    {
                        // The null-conditional lets this run when the quote list has not been
                        // built yet, as when InvoiceDataList calls in before QuoteDataList has
                        // been read; find2 is then null and the item is skipped.
                        CInvoiceData find2 = (CInvoiceData)mInvoiceDataFile?.InvoiceWithUniqueID(invoicenumber);
                        if (find2 != null)
                            find2.AddItem(loaded);
                    }
                }
            }
        }

        public CInvoiceDataList InvoiceDataList
        {
            get
            {
                // The list is built once, on the first read, and the same object is returned after
                // that.
                if (mInvoiceData == null)
                {
                    mInvoiceData = new CInvoiceDataList();

                    if (UsingADO)
                    {
                        PelviMexUtilities.CSimpleXmlElement InvoiceElement = (PelviMexUtilities.CSimpleXmlElement)RootElement.FindChild("Invoices");
                        // With an Invoices element present, invoices are loaded here and
                        // RefreshFromDatabase reads the Invoices table again before attaching
                        // payments and items.
                        if (InvoiceElement != null)
                        {
                            Console.WriteLine("Loading Invoices using Canonical");
                            TableData<CInvoiceData> LoadedInvoices = new TableData<CInvoiceData>(mCon, "Invoices", "");
                            mInvoiceData.LoadInvoicesFromData(LoadedInvoices.GetItems(), this);
                            RefreshFromDatabase();
                        }
                        else
                        {
                            Console.WriteLine("Loading Invoices using ADO");
                            TableData<CInvoiceData> LoadedInvoices = new TableData<CInvoiceData>(mCon, "Invoices", "");
                            mInvoiceData.LoadInvoicesFromData(LoadedInvoices.GetItems(), this);
                            RefreshFromDatabase();;
                        }
                    }
                    else
                    {
                        // For an XML file the invoices come from the Invoices element, and false
                        // is passed to LoadFromData, where the quote list passes true.
                        PelviMexUtilities.CSimpleXmlElement InvoiceElement = (PelviMexUtilities.CSimpleXmlElement)RootElement.FindChild("Invoices");
                        if (InvoiceElement != null)
                            mInvoiceData.LoadFromData(InvoiceElement, this, false);
                        RefreshFromDatabase();
                    }
                }
                else if (UsingADO == false)
                    RefreshFromDatabase();

                return mInvoiceData;
            }
        }

        public CInvoiceDataList QuoteDataList
        {
            get
            {
                if (mInvoiceDataFile == null)
                {
                    // The invoices are loaded first, so that RefreshFromDatabase, called below, finds
                    // them in mInvoiceData.
                    if (mInvoiceData == null)
                    {
                        mInvoiceData = InvoiceDataList;
                    }

                    // The quote list is created before RefreshFromDatabase runs, so items whose
                    // parent is a quote can be found in mInvoiceDataFile.
                    mInvoiceDataFile = new CInvoiceDataList();
                    if (UsingADO)
                    {
                        PelviMexUtilities.CSimpleXmlElement QuoteElement = (PelviMexUtilities.CSimpleXmlElement)RootElement.FindChild("Quotes");
                        if (QuoteElement != null)
                        {
                            Console.WriteLine("Loading Quotes using Canonical");
                            TableData<CInvoiceData> LoadedQuotes = new TableData<CInvoiceData>(mCon, "Quotes", "");
                            mInvoiceDataFile.LoadQuotesFromData(LoadedQuotes.GetItems(), this);
                            RefreshFromDatabase();
                        }
                        else
                        {
                            Console.WriteLine("Loading Quotes using ADO");
                            TableData<CInvoiceData> LoadedQuotes = new TableData<CInvoiceData>(mCon, "Quotes", "");
                            mInvoiceDataFile.LoadQuotesFromData(LoadedQuotes.GetItems(), this);
                            RefreshFromDatabase();
                        }
                    }
                    else
                    {
                        PelviMexUtilities.CSimpleXmlElement QuoteElement = (PelviMexUtilities.CSimpleXmlElement)RootElement.FindChild("Quotes");
                        if (QuoteElement != null)
                            mInvoiceDataFile.LoadFromData(QuoteElement, this, true);
                        RefreshFromDatabase();
                    }
                }
                else if(UsingADO == false)
                    RefreshFromDatabase();

                return mInvoiceDataFile;
            }
        }

        #region Currency

        public string CurrencySymbol {
            get {
                // A company file keeps its symbol in its control data, which the Setup page sets.
                if (UsingADO)
                    return ControlData.CurrencySymbol;
                // The symbol is read from the XML once and then held in mCurrentCurrencySymbol;
                // "£" is the value passed to FindOrCreateChild as its default.
                if (mbCachedValuesValid == false)
                {
                    mCurrentCurrencySymbol = (string)RootElement.FindOrCreateChild("Currency", "£");
                    mbCachedValuesValid = true;
                }
                // Only the first three characters are kept, so a stored "EURO" is returned as
                // "EUR".
                if (mCurrentCurrencySymbol.Length > 3)
                    mCurrentCurrencySymbol = mCurrentCurrencySymbol.Substring(0, 3);
                return mCurrentCurrencySymbol;
            }
            // The setter only updates the cached field and marks it valid, so the getter will not
            // reread the XML afterwards; value must not be null, since its Length is read.
            set {
                mbCachedValuesValid = true;
                mCurrentCurrencySymbol = (string)value;
                // An empty string falls back to "£" before the three-character limit is applied.
                if (mCurrentCurrencySymbol.Length == 0)
                    mCurrentCurrencySymbol = "£";
                if (mCurrentCurrencySymbol.Length > 3)
                    mCurrentCurrencySymbol = mCurrentCurrencySymbol.Substring(0, 3);

            } 
        }
        #endregion

        #region ProductStuff
        public ProductDataList ProductList { 
            get
            {
                PelviMexUtilities.CSimpleXmlElement ItemCodesElement = (PelviMexUtilities.CSimpleXmlElement)RootElement.FindChild("ItemCodes");
                // An old XML file loads its products once from "ItemCodes". A company file reads
                // the "ProductsDiscounts" table on the first read; it has no "ItemCodes" section.
                if (!UsingADO)
                {
                    if (mProducts == null)
                    {
                        mProducts = new ProductDataList();
                        if (ItemCodesElement != null)
                            mProducts.LoadFromData(ItemCodesElement, false);
                    }
                }
                else
                {
                    // In a company file the table is read only on the first call; on every later
                    // call with an ItemCodes element present, that element is loaded into the same
                    // list again.
                    if (mProducts==null)
                    {
                        TableData<ProductData> NewData = new TableData<ProductData>(mCon, "ProductsDiscounts", "");
                        mProducts = new ProductDataList();
                        mProducts.LoadFromData(NewData.GetItems());
                    }
                    else if (ItemCodesElement != null)
                    {
                        mProducts.LoadFromData(ItemCodesElement, false);
                    }
                }
                return mProducts;
            }
        }
        #endregion


        #region Sales Tax Name
        public string TaxName
        {
            get
            {
                // The tax name is read from RootElement once; after that, or after a set, mTaxName
                // is used as it stands.
                if (mbCachedSettingsValid == false)
                {
                    mTaxName = (string)RootElement.FindOrCreateChild("TaxName", PelviMexStrings.DefaultTaxName());
                    mbCachedSettingsValid = true;
                }
                // An empty stored name is not replaced in mTaxName, but the default name is
                // returned for it on each read.
                if (mTaxName == "")
                    return PelviMexStrings.DefaultTaxName();
                return mTaxName;
            }
            set
            {
                // Like the currency setter, this changes only the cached value and marks it valid.
                mbCachedSettingsValid = true;
                mTaxName = (string)value;
            }
        }
        #endregion

        public CCustomerData CustomerRecord(string CompanyName)
        {
            CCustomerDataList CustDataList = CustomerDataList;
           

            // Linear search with ordinal, case-sensitive equality; the first customer whose
            // CompanyName matches exactly is returned, and null if none does.
            for (int s=0; s < CustDataList.NumberOfCustomers;s++) 
            {
                CCustomerData thecust = (CCustomerData)CustDataList.CustomerAtIndex(s);
                if (thecust.CompanyName == CompanyName)
                    return thecust;
            }
            return null;
        }    

        #region VATRatesData

        public bool Default
        {
            get
            {
                PelviMexUtilities.CSimpleXmlElement VATRatesElement = (PelviMexUtilities.CSimpleXmlElement)RootElement.FindChild("VATRates");
                // True whenever the XML has no VATRates section, whatever the company file holds.
                if (VATRatesElement == null)
                    return true;
                else
                    return false;

            }
        }


        public bool DBDefault
        {
            get
            {
                // Returns false only when VATRates has at least one entry and CompanyData has a
                // VATNumber other than the empty string (a null VATNumber also counts); every
                // other case, including null VATRates or null CompanyData, returns true.
                if (VATRates != null)
                {
                    if (VATRates.Count == 0)
                        return true;
                    if (CompanyData != null)
                    {
                        if ((string)CompanyData.VATNumber != "")
                            return false;
                    }
                }
                return true;
            }
        }
        #endregion

        #region PerformModel
        public void PerformModelCheck()
        {
            bool found = false;
            CInvoiceDataList Invoices = InvoiceDataList;
            // Any invoice whose VATRate or VatCode differs from its DefaultTaxRate or
            // DefaultTaxCode sets found, and the loop stops at the first such invoice.
            for (int i = 0; i < Invoices.NumberOfInvoices; i++)
            {
                CInvoiceData InvoiceData = (CInvoiceData)Invoices.InvoiceAtIndex(i);
                if (InvoiceData.DefaultTaxRate != InvoiceData.VATRate)
                {
                    found = true;
                    break;
                }
                if (InvoiceData.DefaultTaxCode != InvoiceData.VatCode)
                {
                    found = true;
                    break;
                }
            }
            CInvoiceDataList Quotes = QuoteDataList;
            // Quotes get the same check; this loop runs even when an invoice has already set
            // found.
            for (int x = 0; x < Quotes.NumberOfInvoices; x++)
            {
                CInvoiceData QuoteData;
                QuoteData = (CInvoiceData)Quotes.InvoiceAtIndex(x);
                if (QuoteData.DefaultTaxRate != QuoteData.VATRate)
                {
                    found = true;
                    break;
                }
                if (QuoteData.DefaultTaxCode != QuoteData.VatCode)
                {
                    found = true;
                    break;
                }
            }
            // The payment details are converted only when every invoice and quote still uses its
            // default tax rate and code.
            if (found == false)
            {
                CompanyData.UpdateDatabase(true);
                // With no old details string there is nothing to convert, and the separate fields
                // are marked as not in use.
                if (CompanyData.PaymentDetailsString == null)
                    CompanyData.UsesDetailsString = false;
                else
                {   // attempt to convert the old (2012) style payment detail string into the 2013 style (ie 4 different strings)
                    String PaymentDetails = CompanyData.PaymentDetailsString;
                    // Each '\r' and each '\n' is a separator on its own, so text with CRLF breaks
                    // gives an empty entry between lines, and the label checks below then fail on
                    // lines[1].
                    string[] lines = PaymentDetails.Split(new char[] { '\r', '\n' });

                    String AccountName = "";
                    String ACNumber = "";
                    String SortCode = "";
                    String BankName = "";
                    int beginning = 0;
                    // Split always returns at least one element, so lines[0] exists.
                    if (lines.Length >= beginning)
                    {

                        if (lines[0].Contains("Account Name:") == true)
                        {
                            String Excerpt = "Account Name:";
                            // Remove strips as many leading characters as the label has, so
                            // "Account Name: Acme" becomes " Acme" with its leading space kept;
                            // the label is only checked with Contains, not required at the start.
                            AccountName = lines[0].Remove(0, Excerpt.Length);
                            int length = lines.Length;
                            if (length > beginning + 1)
                            {
                                if (lines[1].Contains("Sort Code:") == true)
                                {
                                    String Excerpt2 = "Sort Code:";
                                    SortCode = lines[1].Remove(0, Excerpt2.Length);
                                    if (lines.Length > beginning + 2)
                                    {
                                        if (lines[2].Contains("A/c No:") == true)
                                        {
                                            String Excerpt3 = "A/c No:";
                                            ACNumber = lines[2].Remove(0, Excerpt3.Length);
                                            // Four lines are needed (Length greater than 3), and
                                            // the fourth is taken whole as the bank name with no
                                            // label.
                                            if (lines.Length > 1 + beginning + 2)
                                            {
                                                BankName = lines[3];
                                                // Only when all four lines match are the new fields
                                                // set and the old string cleared; any shorter or
                                                // differently labelled text leaves CompanyData as it
                                                // was.
                                                CompanyData.UsesDetailsString = true;
                                                CompanyData.NewAccountName = AccountName;
                                                CompanyData.NewACNumber = ACNumber;
                                                CompanyData.NewBankName = BankName;
                                                CompanyData.NewSortCode = SortCode;
                                                CompanyData.PaymentDetailsString = null;
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }


                }
                // Closes the edit that UpdateDatabase(true) opened above.
                CompanyData.UpdateDatabase(false);
            }
        }
        #endregion

        public static bool DeleteFile(CDataAccess DataAccess)
        {
            bool passed = false;
            try
            {
                // A null argument does nothing and still reports success.
                if (DataAccess != null)
                {
                    // Dispose is called before the delete; FileName is read from the object after
                    // it has been disposed.
                    DataAccess.Dispose();
                    // File.Delete raises no exception for a file that does not exist, so a missing
                    // file also returns true.
                    System.IO.File.Delete(DataAccess.FileName);
                }
                passed = true;

            }
            catch (System.Exception)
            {
                // Any exception from Dispose or the delete is swallowed and reported as false.
                passed = false;
            }
            return passed;
        }

        static void CheckAndMakeListValuesTable(object db)
        {
            // The parameter is typed object and cast, so passing anything other than a CDataAccess
            // throws InvalidCastException.
            CListValues NewListValues = new CListValues((CDataAccess)db, "ListValues", "PaymentOptions");
            List<string> InitialValues = new List<string>();

            // Five default payment options are stored, in this order.
            InitialValues.Add(PelviMexStrings.ListValueNone());
            InitialValues.Add(PelviMexStrings.ListValueBankTransfer());
            InitialValues.Add(PelviMexStrings.ListValueCreditCard());
            InitialValues.Add(PelviMexStrings.ListValueCheque());
            InitialValues.Add(PelviMexStrings.ListValuePayPal());
            NewListValues.SetValues(InitialValues);
        }


        static void UpdateVATRates(object DataAccess)
        {

            // CompareVersions returning less than zero means the stored version is older than
            // 1.0.2; once the update is done the version is raised and saved, so it runs only once
            // per file.
            if (GetVersion.CompareVersions(((CDataAccess)DataAccess).RootElement.Version, "1.0.2") < 0) // if it's older than 1.0.2
            {
                // CurrencySymbol is read through its getter, so a company file is judged by its
                // control data and an XML file by its Currency element.
                if (((CDataAccess)DataAccess).CurrencySymbol == "£")
                {
                    CInvoiceDataList Invoices = ((CDataAccess)DataAccess).InvoiceDataList;

                    for (int i = 0; i < Invoices.NumberOfInvoices; i++)
                    {
                        CInvoiceData InvoiceData = (CInvoiceData)Invoices.InvoiceAtIndex(i);
                        // Each invoice is marked as sterling at a rate of 1, with the change
                        // bracketed by UpdateDatabase(true) and UpdateDatabase(false).
                        InvoiceData.UpdateDatabase(true);
                        InvoiceData.CurExchangeRate = 1M;
                        InvoiceData.CurrencyCode = "GBP";
                        InvoiceData.UpdateDatabase(false);
                    }
                    // Reading QuoteDataList here also builds the quote list if it has not been
                    // loaded yet.
                    CInvoiceDataList Quotes = ((CDataAccess)DataAccess).QuoteDataList;

                    for (int i = 0; i < Quotes.NumberOfInvoices; i++)
                    {
                        CInvoiceData QuoteData;
                        QuoteData = (CInvoiceData)Quotes.InvoiceAtIndex(i);
                        QuoteData.UpdateDatabase(true);
                        QuoteData.CurExchangeRate = 1M;
                        QuoteData.CurrencyCode = "GBP";
                        QuoteData.UpdateDatabase(false);
                    }

                }
                else
                    SetForeignCurrencyRates(DataAccess);

                ((CDataAccess)DataAccess).RootElement.Version = "1.0.2";
                // The version is raised to 1.0.2 on both branches before the root element is
                // saved.
                SaveRootElement(DataAccess, ((CDataAccess)DataAccess).RootElement);
            }
        }


        public static void SetDefaultUKPaymentOptions(CDataAccess DBAccess)
        {
            // Writes to the same ListValues/PaymentOptions pair as CheckAndMakeListValuesTable,
            // but with seven UK-specific entries.
            CListValues NewListValues = new CListValues(DBAccess, "ListValues", "PaymentOptions");
            List<string> NewValues = new List<string>();
            NewValues.Add(PelviMexStrings.UKBacs1());
            NewValues.Add(PelviMexStrings.UKBacs2());
            NewValues.Add(PelviMexStrings.UKChqs1());
            NewValues.Add(PelviMexStrings.UKChqs2());

            NewValues.Add(PelviMexStrings.UKPayPal1());
            NewValues.Add(PelviMexStrings.UKPayPal2());
            NewValues.Add(PelviMexStrings.UKCardTransaction());

            NewListValues.SetValues(NewValues);
        }
    }
}
