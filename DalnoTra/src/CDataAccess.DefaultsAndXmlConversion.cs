/*
 * Sets up a new database from a template file, checks whether a VistaDB database file is worth
 * repacking, and copies all records held by one CDataAccess into another.
 * CreateDefaultDBAccessObject copies the template, opens it, then saves four tax rates, the
 * payment options, default payment terms and default company data. CopyXmlIntoAccessDB works
 * section by section: control data, invoices with payments and line items, quotes, templates and
 * company data, payment terms, tax rates, messages, products and customers. It edits the source
 * objects in place, resetting their IDs and parent links as it goes, so the source is changed
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;

using ElneZo;

namespace DalnoTra
{
    public partial class CDataAccess : IDisposable
    {
        /// <summary>
        /// Builds a CListValues bound to the "ListValues" table and the "PaymentOptions" list, then
        /// hands it six option strings in the order they are added below.
        /// </summary>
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

        /// <summary>
        /// Returns null when the template copy fails; otherwise returns an open CDataAccess already
        /// filled with default rows, so callers must check for null.
        /// </summary>
        public static CDataAccess
            CreateDefaultDBAccessObject(string ThePath, string FileName)
        {
            if (!Directory.Exists(ThePath))
            {
                // Any error creating the directory is swallowed here; if the folder still does not
                // exist, the result depends on whether the copy below succeeds.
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

            // FileName is expected without an extension, which is appended here: for example
            // ThePath "C:\Data" and FileName "Shop" give "C:\Data\Shop" followed by
            // DatabaseFileExtension.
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
            new CDataAccess(DatabaseFile);

            //
            // Add the standard tax rates
            //

            CVATRate
            DefaultRate
            =
            new CVATRate();

            // Four separate CVATRate objects are created (0, 5, 17.5 and 20), so saving one never
            // alters a rate that was already saved. Each gets ID -1 before Save, the same marker
            // put on every record passed to the Add methods in this file.
            DefaultRate.VATRateValue = (0.0m);

            new TableData<CVATRate>
                (DBAccess.Connection,
                "StandardTaxRates",
                "");

            DefaultRate.ID = -1;

            DBAccess.Save(DefaultRate);

            DefaultRate
            =
            new CVATRate();

            DefaultRate.VATRateValue = (5.0m);

            DefaultRate.ID = -1;

            DBAccess.Save(DefaultRate);

            DefaultRate
            =
            new CVATRate();

            DefaultRate.VATRateValue = (17.5m);

            DefaultRate.ID = -1;

            DBAccess.Save(DefaultRate);

            DefaultRate
            =
            new CVATRate();

            DefaultRate.VATRateValue = (20.0m);

            DefaultRate.ID = -1;

            DBAccess.Save(DefaultRate);

            //
            // Update Payment Options
            //
            CDataAccess.SetDefaultUSPaymentOptions(DBAccess);

            // Default fills the terms object in memory and AddToData writes it into the new
            // database; Default has to run first.
            CPaymentTerms
            PaymentTerms
            =
            new CPaymentTerms();

            PaymentTerms.Default();

            PaymentTerms.AddToData(DBAccess);

            //
            // Set up company data with defaults
            //
            CCompanyData
            CompanyData
            =
            new CCompanyData();

            // The defaulted company data is stored through SaveItemAsFirstEntry, the same call
            // used later to write company and control data during migration.
            CompanyData.Default();

            DBAccess.SaveItemAsFirstEntry(CompanyData);

            return DBAccess;
        }

        /// <summary>
        /// Returns true only when the file opens in exclusive read-write mode and reports at least
        /// 10 free blocks. Any exception, such as a missing file or another open connection
        /// blocking exclusive access, is swallowed and gives false.
        /// </summary>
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

                    if (Database.FreeBlocks >= 10)
                    {
                        Result = true;
                    }

                    // The database is closed and disposed inside the inner try, so the DDA engine
                    // object disposed in the finally block outlives it.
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

        /// <summary>
        /// Order matters. IDs are reset to -1 and children are re-linked through UniqueID before
        /// each Add call. Line items from invoices and quotes collect in one list and are written
        /// only after the quotes. Company data is saved only after its template names and initial
        /// numbers have been filled in.
        /// </summary>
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
            NewDB.ControlData;

            // The control data comes from NewDB, so only the currency symbol and tax name are
            // taken from OldDB; every other control field keeps NewDB's value.
            ControlData.CurrencySymbol
            =
            OldDB.CurrencySymbol;

            ControlData.TaxName
            =
            OldDB.TaxName;

            NewDB.SaveItemAsFirstEntry(ControlData);

            CInvoiceDataList
            Invoices
            =
            OldDB.InvoiceDataList;

            CInvoiceDataList
            Quotes
            =
            OldDB.QuoteDataList;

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

            // Shared by the invoice and quote loops and added to NewDB once, after AddQuotes.
            List<CInvoiceItem>
            InvoiceItems
            =
            new List<CInvoiceItem>();

            //
            // Invoices, with their payments and line items
            //
            for (int Index = 0; Index < Invoices.NumberOfInvoices; Index++)
            {
                CInvoiceData
                Invoice
                =
                (CInvoiceData)Invoices.InvoiceAtIndex(Index);

                // Only ID is reset; UniqueID stays as it was and serves as the link that payments
                // and items point to.
                Invoice.ID = -1;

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

                        // Each payment gets its parent's UniqueID, so the link still holds even
                        // though the invoice's ID was reset.
                        Payment.UniqueParentID
                        = Invoice.UniqueID;

                        Payment.ID = -1;

                        PaymentDataToAdd.Add(Payment);
                    }
                }

                ArrayList
                LineItems
                =
                Invoice.Items;

                if (LineItems != null)
                {
                    // The foreach casts every element to CInvoiceItem, so any other element type
                    // in Items throws InvalidCastException and stops the copy.
                    foreach (CInvoiceItem item in LineItems)
                    {
                        item.UniqueParentID
                        = Invoice.UniqueID;

                        item.ID = -1;

                        InvoiceItems.Add(item);
                    }
                }
            }

            // Invoices go in before their payments. The payment and invoice lists are then
            // cleared, while line items stay queued for the quote pass.
            NewDB.AddInvoices(InvoicesToAdd);

            NewDB.AddData(PaymentDataToAdd);

            InvoicesToAdd.Clear();

            PaymentDataToAdd.Clear();

            //
            // Quotes, with their line items
            //
            for (int Index = 0; Index < Quotes.NumberOfInvoices; Index++)
            {
                // Quotes follow the invoice pattern, but only line items are gathered; payments on
                // quotes are not copied.
                CInvoiceData
                Quote
                =
                (CInvoiceData)Quotes.InvoiceAtIndex(Index);

                Quote.ID = -1;

                QuotesToAdd.Add(Quote);

                ArrayList
                LineItems
                =
                Quote.Items;

                if (LineItems != null)
                {
                    foreach (CInvoiceItem I in LineItems)
                    {
                        I.UniqueParentID
                        = Quote.UniqueID;

                        I.ID = -1;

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
            OldDB.OldTemplateSelection;

            // File names come from the built-in template name plus an extension chosen by the RTF
            // flags. For example, "Classic" with UseRtfStatement true and UseRtfInvoice false
            // gives "Classic.str" and "Classic.inv", and always "Classic.quo" and "Classic.cre".
            // These values are written into OldDB.CompanyData, which is saved below.
            if (TemplateSelection != null)
            {
                string
                TemplateName
                =
                TemplateSelection.BuiltInTemplateName;

                if (TemplateSelection.UseRtfStatement)
                {
                    OldDB.CompanyData.TemplateSelection.StatementTemplateFileName
                        = TemplateName + ".str";
                }
                else
                {
                    OldDB.CompanyData.TemplateSelection.StatementTemplateFileName
                        = TemplateName + ".sta";
                }

                if (TemplateSelection.UseRtfInvoice)
                {
                    OldDB.CompanyData.TemplateSelection.TemplateFileName
                        = TemplateName + ".inr";
                }
                else
                {
                    OldDB.CompanyData.TemplateSelection.TemplateFileName
                        = TemplateName + ".inv";
                }

                OldDB.CompanyData.TemplateSelection.QuoteTemplateFileName
                    = TemplateName + ".quo";

                OldDB.CompanyData.TemplateSelection.CreditNoteTemplateFileName
                    = TemplateName + ".cre";
            }

            //
            // Company data
            //
            OldDB.CompanyData.InitialInvoiceNumber
            =
            OldDB.InvoiceDataList.InitialNumber;

            // The starting quote number, like the invoice number set just above, is copied from
            // the old lists into company data before it is saved.
            OldDB.CompanyData.InitialQuoteNumber
            =
            OldDB.QuoteDataList.InitialNumber;

            NewDB.SaveItemAsFirstEntry(OldDB.CompanyData);

            // The logo is saved only when the company data names one; an empty LogoName skips this
            // step.
            if (OldDB.CompanyData.LogoName != "")
            {
                NewDB.SaveLogo(OldDB.CompanyData.LogoName);
            }

            // NewDB is reloaded after company data is saved and again after payment terms are
            // added, before later sections read or write it.
            NewDB.ReloadDB();

            //
            // Payment terms
            //
            CPaymentTerms
            PaymentTerms
            =
            OldDB.PaymentTerms;

            List<CPaymentTerm>
            PaymentTermsToAdd
            =
            new List<CPaymentTerm>();

            // Each term is enumerated straight from the old collection, and its ID is reset before
            // the terms are added to NewDB in one batch.
            foreach (CPaymentTerm Term in PaymentTerms)
            {
                Term.ID = -1;

                PaymentTermsToAdd.Add(Term);
            }

            NewDB.AddPaymentTerms(PaymentTermsToAdd);

            NewDB.ReloadDB();

            //
            // Tax rates
            //
            CVATRates
            OldVATRates
            =
            OldDB.VATRates;

            List<CVATRate>
            VATRates
            =
            new List<CVATRate>();

            // Tax rates follow the same pattern: reset the ID, gather, then add them all in one
            // call.
            foreach (CVATRate RateData in OldVATRates)
            {
                RateData.ID = -1;

                VATRates.Add(RateData);
            }

            NewDB.AddVATRates(VATRates);

            //
            // Customer messages
            //
            CCustomerMessageList
            CustomerMessages
            =
            OldDB.CustomerMessageList;

            List<CCustomerMessage>
            MessagesToAdd
            =
            new List<CCustomerMessage>();

            for (int MessageIndex = 0; MessageIndex < CustomerMessages.NumberOfMessages; MessageIndex++)
            {
                // Messages are read by index up to NumberOfMessages; an empty list adds nothing.
                CCustomerMessage
                Message
                =
                CustomerMessages
                .
                        MessageAtIndex
                (
                MessageIndex);

                Message.ID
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
            OldDB.ProductList;

            List<ProductData>
            ProductsToAdd
            =
            new List<ProductData>();

            for (int ProductIndex = 0; ProductIndex < Products.NumberOfProducts; ProductIndex++)
            {
                // Products and customers below are cast from the values their lists return, reset
                // to ID -1, and added in one batch per section.
                ProductData
                Product
                =
                (ProductData)Products.ProductAtIndex(ProductIndex);

                Product.ID = -1;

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
            OldDB.CustomerDataList;

            List<CCustomerData>
            NewCustomers
            =
            new List<CCustomerData>();

            for (int CustomerIndex = 0; CustomerIndex < Customers.NumberOfCustomers; CustomerIndex++)
            {
                CCustomerData
                Customer
                =
                (CCustomerData)Customers.CustomerAtIndex(CustomerIndex);

                Customer.ID = -1;

                NewCustomers.Add(Customer);
            }

            NewDB.AddCustomers(NewCustomers);

            NewCustomers.Clear();
        }

        /// <summary>
        /// Treats IDColumns as an IDictionary and looks up Column. It returns true only when the
        /// entry found is a VistaDB column-attributes object. A missing key, a non-dictionary
        /// argument, a null key or any other exception all give false.
        /// </summary>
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
