using System.Collections.Generic;

namespace DalnoTra
{
    public partial class CDataAccess
    {
        #region Database Modification Methods
        public void AddData(List<CInvoiceItem> Data)
        {
            ElneZo.TableData<CInvoiceItem> table =
                new ElneZo.TableData<CInvoiceItem>(
                    mCon, "InvoiceItems", "");
            table.AddItems(Data);
        }

        public void Save(CCustomerData Data)
        {
            ElneZo.TableData<CCustomerData> table =
                new ElneZo.TableData<CCustomerData>(
                    mCon, "Customers", "");
            table.SaveItem(Data);
        }

        /// <summary>
        /// Every customer operation uses "Customers". This one hands that table to DeleteAll.
        /// </summary>
        public void DeleteAllCustomers()
        {
            ElneZo.TableData<CCustomerData> table =
                new ElneZo.TableData<CCustomerData>(
                    mCon, "Customers", "");
            DeleteAll(table);
        }

        public void AddCustomers(List<CCustomerData> Data)
        {
            ElneZo.TableData<CCustomerData> table =
                new ElneZo.TableData<CCustomerData>(
                    mCon, "Customers", "");
            table.AddItems(Data);
        }

        public void Save(CCustomerMessage Data)
        {
            ElneZo.TableData<CCustomerMessage> table =
                new ElneZo.TableData<CCustomerMessage>(
                    mCon, "CustomerMessages", "");
            table.SaveItem(Data);
        }

        public void AddCustomerMessages(List<CCustomerMessage> Data)
        {
            ElneZo.TableData<CCustomerMessage> table =
                new ElneZo.TableData<CCustomerMessage>(
                    mCon, "CustomerMessages", "");
            table.AddItems(Data);
        }

        /// <summary>
        /// IsQuote decides whether the record is stored in "Quotes" or "Invoices". When that flag
        /// changes, the row already stored in the other table is left in place.
        /// </summary>
        public void SaveInvoice(CInvoiceData Data)
        {
            if (IsQuote(Data))
            {
                ElneZo.TableData<CInvoiceData> quotesTable =
                    new ElneZo.TableData<CInvoiceData>(
                        mCon, "Quotes", "");
                quotesTable.SaveItem(Data);
            }
            else
            {
                ElneZo.TableData<CInvoiceData> invoicesTable =
                    new ElneZo.TableData<CInvoiceData>(
                        mCon, "Invoices", "");
                invoicesTable.SaveItem(Data);
            }
        }

        public void AddInvoices(List<CInvoiceData> Data)
        {
            ElneZo.TableData<CInvoiceData> table =
                new ElneZo.TableData<CInvoiceData>(
                    mCon, "Invoices", "");
            table.AddItems(Data);
        }

        public void AddQuotes(List<CInvoiceData> Data)
        {
            ElneZo.TableData<CInvoiceData> table =
                new ElneZo.TableData<CInvoiceData>(
                    mCon, "Quotes", "");
            table.AddItems(Data);
        }

        /// <summary>
        /// This routes through IsQuote exactly as SaveInvoice does, so a record whose IsQuote is false is
        /// written to "Invoices" even when this method is the one called.
        /// </summary>
        public void SaveQuote(CInvoiceData Data)
        {
            if (IsQuote(Data))
            {
                ElneZo.TableData<CInvoiceData> quotesTable =
                    new ElneZo.TableData<CInvoiceData>(
                        mCon, "Quotes", "");
                quotesTable.SaveItem(Data);
            }
            else
            {
                ElneZo.TableData<CInvoiceData> invoicesTable =
                    new ElneZo.TableData<CInvoiceData>(
                        mCon, "Invoices", "");
                invoicesTable.SaveItem(Data);
            }
        }

        public void Reload(CInvoiceItem Data)
        {
            ElneZo.TableData<CInvoiceItem> table =
                new ElneZo.TableData<CInvoiceItem>(
                    mCon, "InvoiceItems", "");
            table.GetItem(Data);
        }

        /// <summary>
        /// This always reads from "Invoices". A record whose IsQuote is true, and so is saved in
        /// "Quotes", is not reloaded by this method.
        /// </summary>
        public void ReloadInvoice(CInvoiceData Data)
        {
            ElneZo.TableData<CInvoiceData> table =
                new ElneZo.TableData<CInvoiceData>(
                    mCon, "Invoices", "");
            table.GetItem(Data);
        }

        public void Delete(CInvoiceItem Data)
        {
            ElneZo.TableData<CInvoiceItem> table =
                new ElneZo.TableData<CInvoiceItem>(
                    mCon, "InvoiceItems", "");
            table.DeleteItem(Data);
        }

        public void Delete(CCustomerMessage Data)
        {
            ElneZo.TableData<CCustomerMessage> table =
                new ElneZo.TableData<CCustomerMessage>(
                    mCon, "CustomerMessages", "");
            table.DeleteItem(Data);
        }

        /// <summary>
        /// The table is chosen by IsQuote, as in SaveInvoice. The check therefore has to give the same
        /// result it gave when the record was saved, or the delete targets the other table.
        /// </summary>
        public void Delete(CInvoiceData Data)
        {
            if (IsQuote(Data))
            {
                ElneZo.TableData<CInvoiceData> quotesTable =
                    new ElneZo.TableData<CInvoiceData>(
                        mCon, "Quotes", "");
                quotesTable.DeleteItem(Data);
            }
            else
            {
                ElneZo.TableData<CInvoiceData> invoicesTable =
                    new ElneZo.TableData<CInvoiceData>(
                        mCon, "Invoices", "");
                invoicesTable.DeleteItem(Data);
            }
        }

        public void Delete(CCustomerData Data)
        {
            ElneZo.TableData<CCustomerData> table =
                new ElneZo.TableData<CCustomerData>(
                    mCon, "Customers", "");
            table.DeleteItem(Data);
        }

        public void Save(CCompanyData Data)
        {
            ElneZo.TableData<CCompanyData> table =
                new ElneZo.TableData<CCompanyData>(
                    mCon, "Company", "");
            table.SaveItem(Data);
        }

        /// <summary>
        /// The record is written through SaveItemAsFirstEntry on "Company", which the getters read
        /// back as items[0].
        /// </summary>
        public void SaveItemAsFirstEntry(CCompanyData Data)
        {
            ElneZo.TableData<CCompanyData> table =
                new ElneZo.TableData<CCompanyData>(
                    mCon, "Company", "");
            table.SaveItemAsFirstEntry(Data);
        }

        public void SaveItemAsFirstEntry(CControlData Data)
        {
            ElneZo.TableData<CControlData> table =
                new ElneZo.TableData<CControlData>(
                    mCon, "ControlData", "");
            table.SaveItemAsFirstEntry(Data);
        }

        /// <summary>
        /// TableName is passed straight through. The same name must be given to GetFirstEntry to
        /// read the template back.
        /// </summary>
        public void SaveItemAsFirstEntry(CSliQEmailTemplate Data,
            string TableName)
        {
            ElneZo.TableData<CSliQEmailTemplate> table =
                new ElneZo.TableData<CSliQEmailTemplate>(
                    mCon, TableName, "");
            table.SaveItemAsFirstEntry(Data);
        }

        public void GetFirstEntry(CSliQEmailTemplate Data, string TableName)
        {
            ElneZo.TableData<CSliQEmailTemplate> table =
                new ElneZo.TableData<CSliQEmailTemplate>(
                    mCon, TableName, "");
            table.GetFirstItem(Data);
        }

        public void Save(CControlData Data)
        {
            ElneZo.TableData<CControlData> table =
                new ElneZo.TableData<CControlData>(
                    mCon, "ControlData", "");
            table.SaveItem(Data);
        }
        #endregion Database Modification Methods

        #region Data Access Properties
        /// <summary>
        /// Created on first read and cached in mCompanyOptions; later reads return the same instance without
        /// touching the "Options" table again. When the table has no rows, or ADO is not in use, a
        /// new default options object is kept instead.
        /// </summary>
        public CSliQInvoicingOptions SliQInvoicingOptions
        {
            get
            {
                if (mCompanyOptions == null)
                {
                    mCompanyOptions = new CSliQInvoicingOptions();
                    if (UsingADO)
                    {
                        ElneZo.TableData<
                            CSliQInvoicingOptions> table =
                            new ElneZo.TableData<
                                CSliQInvoicingOptions>(mCon, "Options", "");
                        List<CSliQInvoicingOptions> items = table.GetItems();
                        if (CountOf(items) >= 1)
                        {
                            mCompanyOptions = items[0];
                        }
                    }
                }

                return mCompanyOptions;
            }
        }

        public CCompanyData CompanyData
        {
            get
            {
                // When t.bl.ysr(1020) holds, this branch runs on every read, even when mCompany is
                // already set. It calls SetNewModel, SetNewModelCheckDone and iwj on mCompany, and mCompany may still be null at this
                // point.
                if (t.bl.ysr(1020))
                {
                    SetNewModel(mCompany, true);
                    SetNewModelCheckDone(mCompany, true);
                    iwj();
                }
                else if (mCompany == null)
                {
                    // A default company object is built and passed through SetDefaults and SetNewModel before
                    // anything is loaded. That default stays cached when the "Company" table has
                    // no rows.
                    mCompany = new CCompanyData();
                    SetDefaults(mCompany);
                    SetNewModel(mCompany, true);
                    if (UsingADO)
                    {
                        ElneZo.TableData<CCompanyData> table =
                            new ElneZo.TableData<CCompanyData>(
                                mCon, "Company", "");
                        List<CCompanyData> items = table.GetItems();
                        if (CountOf(items) >= 1)
                        {
                            // The first stored row replaces the default object entirely, so
                            // whatever SetDefaults and SetNewModel set on the default does not carry over to it.
                            mCompany = items[0];
                        }
                    }
                    else
                    {
                        SliQUtilities.CSimpleXmlElement element =
                            (SliQUtilities.CSimpleXmlElement)
                                FindElementNoCase(RootElement, "Company");
                        // No "Company" element in the XML file: the default is passed through SetNewModel
                        // and SetNewModelCheckDone and then iwj is called, as in the first branch.
                        if (element == null)
                        {
                            SetNewModel(mCompany, true);
                            SetNewModelCheckDone(mCompany, true);
                            iwj();
                        }
                        else
                        {
                            LoadCompany(mCompany, element);
                            // LoadCompany has filled mCompany from the XML element. IsNewModelCheckDone then decides whether
                            // iwj or iwk follows.
                            if (IsNewModelCheckDone(mCompany))
                            {
                                iwj();
                            }
                            else
                            {
                                iwk();
                            }
                        }
                    }
                }

                return mCompany;
            }
            set
            {
                // The value is assigned directly with no save, so only this instance sees it until
                // Save is called.
                mCompany = value;
            }
        }

        /// <summary>
        /// Loaded once and cached in mVATItems. With no "VATRates" XML element, the cached list is left
        /// as constructed.
        /// </summary>
        public CVATRates VATRates
        {
            get
            {
                if (mVATItems == null)
                {
                    mVATItems = new CVATRates();
                    if (UsingADO)
                    {
                        ElneZo.TableData<CVATRate> table =
                            new ElneZo.TableData<CVATRate>(
                                mCon, "StandardTaxRates", "");
                        mVATItems.LoadFromData(table.GetItems());
                    }
                    else
                    {
                        SliQUtilities.CSimpleXmlElement element =
                            (SliQUtilities.CSimpleXmlElement)
                                FindElementNoCase(RootElement, "VATRates");
                        if (element != null)
                        {
                            LoadVATRates(mVATItems, element);
                        }
                    }
                }

                return mVATItems;
            }
        }

        /// <summary>
        /// This always reads from the XML root element, even when UsingADO is set. A missing
        /// "AppConfig" element leaves a default configuration cached.
        /// </summary>
        public CAppConfiguration AppConfiguration
        {
            get
            {
                if (mAppConfig == null)
                {
                    mAppConfig = new CAppConfiguration();
                    SliQUtilities.CSimpleXmlElement element =
                        (SliQUtilities.CSimpleXmlElement)
                            FindElementNoCase(RootElement, "AppConfig");
                    if (element != null)
                    {
                        LoadAppConfiguration(mAppConfig, element);
                    }
                }
                return mAppConfig;
            }
        }

        /// <summary>
        /// Not cached: every read queries the "Management" table and builds a new object. A null or
        /// empty result gives a fresh default, so callers never get null back.
        /// </summary>
        public CManagement ManagementData
        {
            get
            {
                CManagement management = new CManagement();
                ElneZo.TableData<CManagement> table =
                    new ElneZo.TableData<CManagement>(
                        mCon, "Management", "");
                List<CManagement> items = table.GetItems();
                if ((items != null) && (CountOf(items) > 0))
                {
                    management = items[0];
                }

                return management;
            }
        }

        /// <summary>
        /// This reads the "ControlData" table whether or not UsingADO is set. The first row is
        /// cached in CurrentControlData; a null or empty result caches a default instead.
        /// </summary>
        public CControlData ControlData
        {
            get
            {
                if (CurrentControlData == null)
                {
                    CurrentControlData = new CControlData();
                    ElneZo.TableData<CControlData> table =
                        new ElneZo.TableData<CControlData>(
                            mCon, "ControlData", "");
                    List<CControlData> items = table.GetItems();
                    if ((items != null) && (CountOf(items) > 0))
                    {
                        CurrentControlData = items[0];
                    }
                }

                return CurrentControlData;
            }
        }

        /// <summary>
        /// Loaded once and cached in mPaymentTerms. With no "PaymentTerms" XML element, the list is left as
        /// constructed.
        /// </summary>
        public CPaymentTerms PaymentTerms
        {
            get
            {
                if (mPaymentTerms == null)
                {
                    mPaymentTerms = new CPaymentTerms();
                    if (UsingADO)
                    {
                        ElneZo.TableData<CPaymentTerm>
                            table = new ElneZo.TableData<
                                CPaymentTerm>(
                                    mCon, "StandardPaymentTerms", "");
                        mPaymentTerms.LoadFromData(table.GetItems());
                    }
                    else
                    {
                        SliQUtilities.CSimpleXmlElement element =
                            (SliQUtilities.CSimpleXmlElement)
                                FindElementNoCase(RootElement, "PaymentTerms");
                        if (element != null)
                        {
                            LoadPaymentTerms(mPaymentTerms, element);
                        }
                    }
                }

                return mPaymentTerms;
            }
            // ReloadDB and Reload drop the cached terms through this.
            set { mPaymentTerms = value; }
        }

        /// <summary>
        /// Loaded once and cached in mCustomers. With no "Customers" XML element, the list stays as
        /// constructed.
        /// </summary>
        public CCustomerDataList CustomerDataList
        {
            get
            {
                if (mCustomers == null)
                {
                    mCustomers = new CCustomerDataList();
                    if (UsingADO)
                    {
                        ElneZo.TableData<CCustomerData> table =
                            new ElneZo.TableData<
                                CCustomerData>(mCon, "Customers", "");
                        mCustomers.LoadFromData(table.GetItems());
                    }
                    else
                    {
                        SliQUtilities.CSimpleXmlElement element =
                            (SliQUtilities.CSimpleXmlElement)
                                FindElementNoCase(RootElement, "Customers");
                        if (element != null)
                        {
                            LoadCustomers(mCustomers, element, false);
                        }
                    }
                }

                return mCustomers;
            }
        }

        /// <summary>
        /// The list is reloaded only when t.bl.ysr(1024) is false and nothing is cached yet. When
        /// the check is true, loading is skipped and the existing mCustomerMessages is used as it stands.
        /// </summary>
        public CCustomerMessageList CustomerMessageList
        {
            get
            {
                ElneZo.TableData<CCustomerMessage> table = null;
                SliQUtilities.CSimpleXmlElement element = null;
                CCustomerMessage message = null;

                if (!t.bl.ysr(1024))
                {
                    if (mCustomerMessages != null)
                    {
                        return mCustomerMessages;
                    }

                    mCustomerMessages = new CCustomerMessageList();
                    if (UsingADO)
                    {
                        table = new ElneZo.TableData<
                            CCustomerMessage>(mCon, "CustomerMessages", "");
                        mCustomerMessages.LoadFromData(table.GetItems());
                    }
                    else
                    {
                        element = (SliQUtilities.CSimpleXmlElement)
                            FindElementNoCase(RootElement, "Messages");
                        if (element != null)
                        {
                            LoadCustomerMessages(mCustomerMessages, element);
                        }
                    }
                }

                // This check runs on every read, including reads that return a list loaded
                // earlier. An empty list gets one default message, so callers always see at least
                // one entry.
                if (MessageCount(mCustomerMessages) == 0)
                {
                    message = new CCustomerMessage();
                    SetMessageText(message, BasicCustomerMessage());
                    // With ADO the default message is written to "CustomerMessages" before it is
                    // added to the list. Without ADO it exists only in memory.
                    if (UsingADO)
                    {
                        Save(message);
                    }
                    AddMessage(mCustomerMessages, message);
                }

                return mCustomerMessages;
            }
        }
        #endregion Data Access Properties
    }
}
