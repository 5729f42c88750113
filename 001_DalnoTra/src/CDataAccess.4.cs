using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;

using ElneZo;

namespace DalnoTra
{
    public partial class CDataAccess : IDisposable
    {
        public static void
            SetDefaultUSPaymentOptions(
            CDataAccess
            DBAccess)
        {
            CListValues
            Values
            =
            new CListValues(
            DBAccess,
            "ListValues",
            "PaymentOptions");

            List<string>
            ListItems
            =
            new List<string>();

            ListItems.Add("Check");
            ListItems.Add("Cash");
            ListItems.Add("Electronic Fund Transfer");
            ListItems.Add("Money Order");
            ListItems.Add("Invoice");
            ListItems.Add("Direct Deposit");

            Values.SetValues(ListItems);
        }

        public static CDataAccess
            CreateDefaultDBAccessObject(string ThePath, string FileName)
        {
            if (!Directory.Exists(ThePath))
            {
                try
                {
                    Directory.CreateDirectory(ThePath);
                }
                catch (Exception)
                {
                }
            }

            string
            DatabaseFile
            =
            Path.Combine(ThePath, FileName);

            string
            DefaultDatabaseFile
            =
            GetDefaultDatabaseFile();

            DatabaseFile
            =
            DatabaseFile
            +
            DatabaseFileExtension;

            if (!FileUtilities.CopyFile(DefaultDatabaseFile, DatabaseFile))
            {
                return null;
            }

            //
            // Create DBAccess instance
            //

            CDataAccess
            DBAccess
            =
            new CDataAccess(ThePath, FileName, false);

            //
            // Add the standard tax rates
            //

            CVATRate
            DefaultRate
            =
            new CVATRate();

            DefaultRate.SetVATRateNoCheck(0.0m);

            new TableData<CVATRate>
                (DBAccess.GetCurrentConnection(),
                "StandardTaxRates",
                "");

            DefaultRate.Key = -1;

            DBAccess.AddVATRate(DefaultRate);

            DefaultRate
            =
            new CVATRate();

            DefaultRate.SetVATRateNoCheck(5.0m);

            DefaultRate.Key = -1;

            DBAccess.AddVATRate(DefaultRate);

            DefaultRate
            =
            new CVATRate();

            DefaultRate.SetVATRateNoCheck(17.5m);

            DefaultRate.Key = -1;

            DBAccess.AddVATRate(DefaultRate);

            DefaultRate
            =
            new CVATRate();

            DefaultRate.SetVATRateNoCheck(20.0m);

            DefaultRate.Key = -1;

            DBAccess.AddVATRate(DefaultRate);

            //
            // Update Payment Options
            //
            CDataAccess.SetDefaultUSPaymentOptions(DBAccess);

            CPaymentTerms
            PaymentTerms
            =
            new CPaymentTerms();

            PaymentTerms.CreateDefaults();

            PaymentTerms.Save(DBAccess);

            //
            // Set up company data with defaults
            //
            CCompanyData
            CompanyData
            =
            new CCompanyData();

            CompanyData.IsNewCompany = true;

            CompanyData.UseDefaultTemplates = true;

            CompanyData.UseDefaultSettings = true;

            DBAccess.SetCompanyData(CompanyData);

            return DBAccess;
        }

        public static bool
            RePackNeeded(string DatabaseFileName)
        {
            bool
            Result
            =
            false;

            try
            {
                VistaDB.DDA.IVistaDBDDA
                DDA
                =
                VistaDB.DDA.VistaDBEngine.Connections.OpenDDA();

                try
                {
                    VistaDB.DDA.IVistaDBDatabase
                    Database
                    =
                    DDA
                    .
                    OpenDatabase(
                    DatabaseFileName,
                    VistaDB.VistaDBDatabaseOpenMode.
                    ExclusiveReadWrite,
                    null);

                    if (Database.FreeBlocks < 10)
                    {
                        Result = true;
                    }

                    Database.Close();

                    Database.Dispose();
                }
                finally
                {
                    if (DDA != null)
                    {
                        DDA.Dispose();
                    }
                }
            }
            catch (Exception)
            {
            }

            return Result;
        }

        public static void
            CopyXmlIntoAccessDB(
            CDataAccess
            OldDB,
            CDataAccess
            NewDB)
        {
            CControlData
            ControlData
            =
            NewDB.GetControlData();

            ControlData.TotalProducts
            =
            OldDB.NumberOfProducts;

            ControlData.TotalCustomers
            =
            OldDB.NumberOfCustomers;

            ControlData.TotalInvoices
            =
            OldDB.GetControlData().TotalInvoices;

            ControlData.TotalQuotes
            =
            OldDB.GetControlData().TotalQuotes;

            NewDB.SetControlData(ControlData);

            CInvoiceDataList
            Invoices
            =
            OldDB.GetInvoices();

            CInvoiceDataList
            Quotes
            =
            OldDB.GetQuotes();

            List<CInvoiceData>
            InvoicesToAdd
            =
            new List<CInvoiceData>();

            List<CInvoiceData>
            QuotesToAdd
            =
            new List<CInvoiceData>();

            List<CPayment>
            PaymentDataToAdd
            =
            new List<CPayment>();

            List<CInvoiceItem>
            InvoiceItems
            =
            new List<CInvoiceItem>();

            //
            // Invoices, with their payments and line items
            //
            for (int Index = 0; Index < Invoices.Count; Index++)
            {
                CInvoiceData
                Invoice
                =
                (CInvoiceData)Invoices[Index];

                Invoice.Key = -1;

                InvoicesToAdd.Add(Invoice);

                ArrayList
                Payments
                =
                Invoice.Payments;

                if (Payments != null)
                {
                    for (int PayIndex = 0; PayIndex < Payments.Count; PayIndex++)
                    {
                        CPayment
                        Payment
                        =
                        Payments[PayIndex] as CPayment;

                        Payment.SetParentKey
                        (Invoice.InvoiceNumber);

                        Payment.Key = -1;

                        PaymentDataToAdd.Add(Payment);
                    }
                }

                ArrayList
                LineItems
                =
                Invoice.ChildRecords;

                if (LineItems != null)
                {
                    foreach (CInvoiceItem item in LineItems)
                    {
                        item.SetParentKey
                        (Invoice.InvoiceNumber);

                        item.Key = -1;

                        InvoiceItems.Add(item);
                    }
                }
            }

            NewDB.AddInvoices(InvoicesToAdd);

            NewDB.AddData(PaymentDataToAdd);

            InvoicesToAdd.Clear();

            PaymentDataToAdd.Clear();

            //
            // Quotes, with their line items
            //
            for (int Index = 0; Index < Quotes.Count; Index++)
            {
                CInvoiceData
                Quote
                =
                (CInvoiceData)Quotes[Index];

                Quote.Key = -1;

                QuotesToAdd.Add(Quote);

                ArrayList
                LineItems
                =
                Quote.ChildRecords;

                if (LineItems != null)
                {
                    foreach (CInvoiceItem I in LineItems)
                    {
                        I.SetParentKey
                        (Quote.InvoiceNumber);

                        I.Key = -1;

                        InvoiceItems.Add(I);
                    }
                }
            }

            NewDB.AddQuotes(QuotesToAdd);

            NewDB.AddData(InvoiceItems);

            QuotesToAdd.Clear();

            InvoiceItems.Clear();

            //
            // Document templates
            //
            CTemplateSelection
            TemplateSelection
            =
            OldDB.GetTemplateSelection();

            if (TemplateSelection != null)
            {
                string
                TemplateName
                =
                TemplateSelection.BuiltInTemplateName;

                if (TemplateSelection.UseRtfStatement)
                {
                    OldDB.CompanyData.Templates.SetStatementTemplate
                        (TemplateName + ".str");
                }
                else
                {
                    OldDB.CompanyData.Templates.SetStatementTemplate
                        (TemplateName + ".sta");
                }

                if (TemplateSelection.UseRtfInvoice)
                {
                    OldDB.CompanyData.Templates.SetInvoiceTemplate
                        (TemplateName + ".inr");
                }
                else
                {
                    OldDB.CompanyData.Templates.SetInvoiceTemplate
                        (TemplateName + ".inv");
                }

                OldDB.CompanyData.Templates.SetQuoteTemplate
                    (TemplateName + ".quo");

                OldDB.CompanyData.Templates.SetCreditNoteTemplate
                    (TemplateName + ".cre");
            }

            //
            // Company data
            //
            OldDB.CompanyData.LastInvoiceNumber
            =
            OldDB.GetInvoices().LastNumber;

            OldDB.CompanyData.LastQuoteNumber
            =
            OldDB.GetQuotes().LastNumber;

            NewDB.SetCompanyData(OldDB.CompanyData);

            if (OldDB.CompanyData.GraphicLogo != "")
            {
                NewDB.SetGraphicLogo(OldDB.CompanyData.GraphicLogo);
            }

            NewDB.UpdateCompanySettings();

            //
            // Payment terms
            //
            CPaymentTerms
            PaymentTerms
            =
            OldDB.GetPaymentTerms();

            List<CPaymentTerm>
            PaymentTermsToAdd
            =
            new List<CPaymentTerm>();

            foreach (CPaymentTerm Term in PaymentTerms)
            {
                Term.Key = -1;

                PaymentTermsToAdd.Add(Term);
            }

            NewDB.AddPaymentTerms(PaymentTermsToAdd);

            NewDB.UpdatePaymentTermsList();

            //
            // Tax rates
            //
            CVATRates
            OldVATRates
            =
            OldDB.GetVATRates();

            List<CVATRate>
            VATRates
            =
            new List<CVATRate>();

            foreach (CVATRate RateData in OldVATRates)
            {
                RateData.Key = -1;

                VATRates.Add(RateData);
            }

            NewDB.AddVATRates(VATRates);

            //
            // Customer messages
            //
            CCustomerMessageList
            CustomerMessages
            =
            OldDB.GetCustomerMessages();

            List<CCustomerMessage>
            MessagesToAdd
            =
            new List<CCustomerMessage>();

            for (int MessageIndex = 0; MessageIndex < CustomerMessages.Count; MessageIndex++)
            {
                CCustomerMessage
                Message
                =
                CustomerMessages
                .
                        GetMessage
                (
                MessageIndex);

                Message.CustomerKey
                =
                -1;

                MessagesToAdd.Add(Message);
            }

            NewDB.AddCustomerMessages(MessagesToAdd);

            MessagesToAdd.Clear();

            //
            // Products
            //
            ProductDataList
            Products
            =
            OldDB.GetProducts();

            List<ProductData>
            ProductsToAdd
            =
            new List<ProductData>();

            for (int ProductIndex = 0; ProductIndex < Products.Count; ProductIndex++)
            {
                ProductData
                Product
                =
                (ProductData)Products[ProductIndex];

                Product.Key = -1;

                ProductsToAdd.Add(Product);
            }

            NewDB.AddProducts(ProductsToAdd);

            ProductsToAdd.Clear();

            //
            // Customers
            //
            CCustomerDataList
            Customers
            =
            OldDB.GetCustomers();

            List<CCustomerData>
            NewCustomers
            =
            new List<CCustomerData>();

            for (int CustomerIndex = 0; CustomerIndex < Customers.Count; CustomerIndex++)
            {
                CCustomerData
                Customer
                =
                (CCustomerData)Customers[CustomerIndex];

                Customer.Key = -1;

                NewCustomers.Add(Customer);
            }

            NewDB.AddCustomers(NewCustomers);

            NewCustomers.Clear();
        }

        private static bool
            IsIDColumn(
            object
            IDColumns, object
            Column)
        {
            try
            {
                VistaDB.DDA.IVistaDBColumnAttributes
                IDCol
                =
                ((IDictionary)IDColumns)[Column]
                as VistaDB.DDA.IVistaDBColumnAttributes;

                return IDCol != null;
            }
            catch (Exception)
            {
            }

            return false;
        }
    }
}
