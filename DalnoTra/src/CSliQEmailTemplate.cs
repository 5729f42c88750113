/*
 * Fills e-mail templates for invoices, quotes, credit notes and customer statements. Each static
 * Template method copies a default template into a new object tied to a table name. LoadData then
 * hands the object to DataAccess to fill from that table's first entry. ReplaceFields swaps the
 * {TOKEN} placeholders in subject, body, CC and BCC for values from the document, the customer and
 * the company settings. The *TemplateFields methods list the placeholders each kind of document
 * offers, and that list also limits which tokens get replaced. The global alias lets the class
 * also be written as CPelviMexEmailTemplate.
 */
global using CPelviMexEmailTemplate = DalnoTra.CSliQEmailTemplate;
using System;
using System.Data;
using ElneZo;
using SliQEmailTemplateEditor;
using SliQUtilities;
using DalnoTra.Properties;

namespace DalnoTra
{
    /// <summary>
    /// Holds one template's CC, BCC, subject, body and attachment, plus the ID and table name used
    /// when it is loaded or saved through DataAccess.
    /// </summary>
    public class CSliQEmailTemplate : IEmailTemplate, InterfaceData
    {
        /// <summary>
        /// Set only by the copying constructor; the shown code reads it only there, to copy the
        /// default's fields.
        /// </summary>
        private IEmailTemplate m_DefaultEmailTemplate;
        /// <summary>
        /// The string fields start as empty strings, so a template that is never filled or loaded
        /// still gives "" rather than null.
        /// </summary>
        private string m_CC = "";
        private string m_BCC = "";
        private string m_Subject = "";
        private string m_Body = "";
        /// <summary>
        /// Passed to DataAccess by SaveData and LoadData to pick the table; empty unless the
        /// copying constructor set it.
        /// </summary>
        private string m_TableName = "";
        private string m_Attachment = "";
        /// <summary>
        /// The 4-argument constructor sets this to 0, and the other two constructors set it to -1.
        /// GetFromRow and SetID can overwrite it.
        /// </summary>
        private int m_ID;

        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        /// <summary>
        /// Walks every entry in Fields and matches on the value (the token, such as
        /// "{CUSTOMERNAME}"), not on the key, which is only a display label. Only tokens that are
        /// both listed in Fields and handled by a case are replaced; any other {…} text stays as
        /// written. This overload serves invoices, quotes and credit notes alike, so the Fields
        /// list passed in decides which of its cases can fire.
        /// </summary>
        private string ReplaceFields(string Converted, CInvoiceData Data, CDataAccess DataAccess, EmailFields Fields)
        {
            foreach (string Key in Fields.Keys)
            {
                // The try is per token, so one failing lookup (for example a null CustomerData)
                // leaves that token in the text and the loop goes on with the next one.
                try
                {
                    switch (Fields[Key])
                    {
                        case "{CUSTOMERNAME}":
                        {
                            // Every occurrence is replaced, not just the first: "Dear
                            // {CUSTOMERNAME}, {CUSTOMERNAME} account" gets both replaced.
                            Converted = Converted.Replace(Fields[Key], Data.CustomerData.CompanyName);

                            break;
                        }
                        case "{CUSTOMERCONTACT}":
                        {
                            Converted = Converted.Replace(Fields[Key], Data.CustomerData.ContactName);

                            break;
                        }
                        case "{CONTACTTITLE}":
                        {
                            Converted = Converted.Replace(Fields[Key], Data.CustomerData.Title);

                            break;
                        }
                        case "{CONTACTFIRSTNAME}":
                        {
                            Converted = Converted.Replace(Fields[Key], Data.CustomerData.FirstName);

                            break;
                        }
                        case "{CONTACTLASTNAME}":
                        {
                            Converted = Converted.Replace(Fields[Key], Data.CustomerData.LastName);

                            break;
                        }
                        case "{CUSTOMERADDRESS}":
                        {
                            Converted = Converted.Replace(Fields[Key], Data.CustomerData.Address);

                            break;
                        }
                        case "{BUSINESSNAME}":
                        {
                            Converted = Converted.Replace(Fields[Key], DataAccess.CompanyData.Name);

                            break;
                        }
                        // The three date tokens all read Data.Date, and the three number tokens
                        // further down all read Data.InvoiceID. They differ only in which token
                        // text the Fields list offers.
                        case "{INVOICEDATE}":
                        {
                            // The date is rendered with the company's configured DateFormat
                            // through CDateFormatter, so templates follow the company setting
                            // rather than the machine's.
                            Converted = Converted.Replace(Fields[Key],
                                CDateFormatter.DateToString(DataAccess.CompanyData.DateFormat, Data.Date));

                            break;
                        }
                        case "{QUOTEDATE}":
                        {
                            Converted = Converted.Replace(Fields[Key],
                                CDateFormatter.DateToString(DataAccess.CompanyData.DateFormat, Data.Date));

                            break;
                        }
                        case "{CREDITNOTEDATE}":
                        {
                            Converted = Converted.Replace(Fields[Key],
                                CDateFormatter.DateToString(DataAccess.CompanyData.DateFormat, Data.Date));

                            break;
                        }
                        case "{INVOICENUMBER}":
                        {
                            Converted = Converted.Replace(Fields[Key], Data.InvoiceID);

                            break;
                        }
                        case "{CREDITNOTENUMBER}":
                        {
                            Converted = Converted.Replace(Fields[Key], Data.InvoiceID);

                            break;
                        }
                        case "{QUOTENUMBER}":
                        {
                            Converted = Converted.Replace(Fields[Key], Data.InvoiceID);

                            break;
                        }
                        case "{BUSINESSADDRESS}":
                        {
                            Converted = Converted.Replace(Fields[Key], DataAccess.CompanyData.Address);

                            break;
                        }
                        case "{WEBSITEADDRESS}":
                        {
                            Converted = Converted.Replace(Fields[Key], DataAccess.CompanyData.Website);

                            break;
                        }
                        case "{EMAILADDRESS}":
                        {
                            Converted = Converted.Replace(Fields[Key], DataAccess.CompanyData.EmailAddress);

                            break;
                        }
                        case "{PHONENUMBER}":
                        {
                            Converted = Converted.Replace(Fields[Key], DataAccess.CompanyData.PhoneNumber);

                            break;
                        }
                        case "{FAXNUMBER}":
                        {
                            Converted = Converted.Replace(Fields[Key], DataAccess.CompanyData.FaxNumber);

                            break;
                        }
                        // The total is printed with decimal.ToString(), which uses the current
                        // culture and keeps the value's stored scale. For example, with symbol
                        // "$": 12.50m gives "$12.50", 12.5m gives "$12.5", and a comma-decimal
                        // culture gives "$12,50". The symbol is always placed in front.
                        case "{GROSSTOTAL}":
                        {
                            string CurrencySymbol = DataAccess.ControlData.CurrencySymbol;
                            decimal TotalIncVAT = Data.TotalIncVAT;
                            string NumberAsCurrencyIncVAT = TotalIncVAT.ToString();

                            Converted = Converted.Replace(Fields[Key], CurrencySymbol + NumberAsCurrencyIncVAT);

                            break;
                        }
                        case "{NETTOTAL}":
                        {
                            string CurrencySymbol = DataAccess.ControlData.CurrencySymbol;
                            decimal Total = Data.Total;
                            string NumberAsCurrency = Total.ToString();

                            Converted = Converted.Replace(Fields[Key], CurrencySymbol + NumberAsCurrency);

                            break;
                        }
                        // Quotes take their term text from QuoteTerm. Everything else gets
                        // PaymentTerm converted to a string, so the same token yields different
                        // wording for quotes and invoices.
                        case "{TERMS}":
                        {
                            if (Data.IsQuote)
                            {
                                Converted = Converted.Replace(Fields[Key], Data.QuoteTerm);
                            }
                            else
                            {
                                Converted = Converted.Replace(Fields[Key], Convert.ToString(Data.PaymentTerm));
                            }

                            break;
                        }
                        // DueDate is formatted like the other dates, with the company DateFormat.
                        case "{DUEDATE}":
                        {
                            Converted = Converted.Replace(Fields[Key], CDateFormatter.DateToString(DataAccess.CompanyData.DateFormat, Data.DueDate));

                            break;
                        }
                    }
                }
                catch (Exception e)
                {
                    // We are removing these so if they cant be done, just leave what was there
                }
            }

            return Converted;
        }

        /// <summary>
        /// Statement version: customer details come from the separate Customer argument rather than
        /// from Data. The only value taken from Data is StatementDate. It has no total, terms or
        /// due-date cases, so those tokens stay literal in a statement.
        /// </summary>
        private string ReplaceFields(string Converted, CCustomerStatement Data, CCustomerData Customer, CDataAccess DataAccess, EmailFields Fields)
        {
            foreach (string Key in Fields.Keys)
            {
                try
                {
                    switch (Fields[Key])
                    {
                        case "{CUSTOMERNAME}":
                        {
                            Converted = Converted.Replace(Fields[Key], Customer.CompanyName);

                            break;
                        }
                        case "{CUSTOMERCONTACT}":
                        {
                            Converted = Converted.Replace(Fields[Key], Customer.ContactName);

                            break;
                        }
                        case "{CONTACTTITLE}":
                        {
                            Converted = Converted.Replace(Fields[Key], Customer.Title);

                            break;
                        }
                        case "{CONTACTFIRSTNAME}":
                        {
                            Converted = Converted.Replace(Fields[Key], Customer.FirstName);

                            break;
                        }
                        case "{CONTACTLASTNAME}":
                        {
                            Converted = Converted.Replace(Fields[Key], Customer.LastName);

                            break;
                        }
                        case "{CUSTOMERADDRESS}":
                        {
                            Converted = Converted.Replace(Fields[Key], Customer.Address);

                            break;
                        }
                        case "{BUSINESSNAME}":
                        {
                            Converted = Converted.Replace(Fields[Key], DataAccess.CompanyData.Name);

                            break;
                        }

                        // The statement date uses the same company DateFormat as the invoice
                        // dates.
                        case "{STATEMENTDATE}":
                        {
                            Converted = Converted.Replace(Fields[Key], CDateFormatter.DateToString(DataAccess.CompanyData.DateFormat, Data.StatementDate));

                            break;
                        }

                        case "{BUSINESSADDRESS}":
                        {
                            Converted = Converted.Replace(Fields[Key], DataAccess.CompanyData.Address);

                            break;
                        }
                        case "{WEBSITEADDRESS}":
                        {
                            Converted = Converted.Replace(Fields[Key], DataAccess.CompanyData.Website);

                            break;
                        }
                        case "{EMAILADDRESS}":
                        {
                            Converted = Converted.Replace(Fields[Key], DataAccess.CompanyData.EmailAddress);

                            break;
                        }
                        case "{PHONENUMBER}":
                        {
                            Converted = Converted.Replace(Fields[Key], DataAccess.CompanyData.PhoneNumber);

                            break;
                        }
                        case "{FAXNUMBER}":
                        {
                            Converted = Converted.Replace(Fields[Key], DataAccess.CompanyData.FaxNumber);

                            break;
                        }
                    }
                }
                catch (Exception e)
                {
                    // We are removing these so if they cant be done, just leave what was there
                }
            }

            return Converted;
        }

        /// <summary>
        /// Same as the CCustomerStatement overload, case for case, but takes StatementDate from a
        /// CCustomerStatementDateRange.
        /// </summary>
        private string ReplaceFields(string Converted, CCustomerStatementDateRange Data, CCustomerData Customer, CDataAccess DataAccess, EmailFields Fields)
        {
            foreach (string Key in Fields.Keys)
            {
                try
                {
                    switch (Fields[Key])
                    {
                        case "{CUSTOMERNAME}":
                        {
                            Converted = Converted.Replace(Fields[Key], Customer.CompanyName);

                            break;
                        }
                        case "{CUSTOMERCONTACT}":
                        {
                            Converted = Converted.Replace(Fields[Key], Customer.ContactName);

                            break;
                        }
                        case "{CONTACTTITLE}":
                        {
                            Converted = Converted.Replace(Fields[Key], Customer.Title);

                            break;
                        }
                        case "{CONTACTFIRSTNAME}":
                        {
                            Converted = Converted.Replace(Fields[Key], Customer.FirstName);

                            break;
                        }
                        case "{CONTACTLASTNAME}":
                        {
                            Converted = Converted.Replace(Fields[Key], Customer.LastName);

                            break;
                        }
                        case "{CUSTOMERADDRESS}":
                        {
                            Converted = Converted.Replace(Fields[Key], Customer.Address);

                            break;
                        }
                        case "{BUSINESSNAME}":
                        {
                            Converted = Converted.Replace(Fields[Key], DataAccess.CompanyData.Name);

                            break;
                        }

                        case "{STATEMENTDATE}":
                        {
                            Converted = Converted.Replace(Fields[Key], CDateFormatter.DateToString(DataAccess.CompanyData.DateFormat, Data.StatementDate));

                            break;
                        }

                        case "{BUSINESSADDRESS}":
                        {
                            Converted = Converted.Replace(Fields[Key], DataAccess.CompanyData.Address);

                            break;
                        }
                        case "{WEBSITEADDRESS}":
                        {
                            Converted = Converted.Replace(Fields[Key], DataAccess.CompanyData.Website);

                            break;
                        }
                        case "{EMAILADDRESS}":
                        {
                            Converted = Converted.Replace(Fields[Key], DataAccess.CompanyData.EmailAddress);

                            break;
                        }
                        case "{PHONENUMBER}":
                        {
                            Converted = Converted.Replace(Fields[Key], DataAccess.CompanyData.PhoneNumber);

                            break;
                        }
                        case "{FAXNUMBER}":
                        {
                            Converted = Converted.Replace(Fields[Key], DataAccess.CompanyData.FaxNumber);

                            break;
                        }
                    }
                }
                catch (Exception e)
                {
                    // We are removing these so if they cant be done, just leave what was there
                }
            }

            return Converted;
        }

        /// <summary>
        /// The four Default*Template factories use the 4-argument constructor with empty CC and
        /// BCC, so their ID is 0, not the -1 of the other constructors. Subject and body come from
        /// the project resources.
        /// </summary>
        public static CSliQEmailTemplate DefaultInvoiceTemplate()
        {
            return new CSliQEmailTemplate("", "", Resources.DEFAULT_INVOICE_EMAIL_SUBJECT, Resources.DEFAULT_INVOICE_EMAIL_BODY);
        }

        public static CSliQEmailTemplate DefaultQuoteTemplate()
        {
            return new CSliQEmailTemplate("", "", Resources.DEFAULT_QUOTE_EMAIL_SUBJECT, Resources.DEFAULT_QUOTE_EMAIL_BODY);
        }

        public static CSliQEmailTemplate DefaultCreditNoteTemplate()
        {
            return new CSliQEmailTemplate("", "", Resources.DEFAULT_CREDIT_NOTE_EMAIL_SUBJECT, Resources.DEFAULT_CREDIT_NOTE_EMAIL_BODY);
        }

        public static CSliQEmailTemplate DefaultStatementTemplate()
        {
            return new CSliQEmailTemplate("", "", Resources.DEFAULT_STATEMENT_EMAIL_SUBJECT, Resources.DEFAULT_STATEMENT_EMAIL_BODY);
        }

        /// <summary>
        /// Order matters. First the default's fields are copied in. LoadData then passes the object
        /// to DataAccess for the table's first entry, so stored values can take the place of those
        /// defaults. Placeholders are replaced last so they are filled from whichever text ended up
        /// in the object. The replacement changes only this object; nothing here saves it.
        /// </summary>
        public static CSliQEmailTemplate Template(CInvoiceData Data, CDataAccess DataAccess, CSliQEmailTemplate DefaultTemplate, EmailFields Fields, string Table)
        {
            CSliQEmailTemplate Template;

            Template = new CSliQEmailTemplate(DefaultTemplate, Table);
            Template.LoadData(DataAccess);

            Template.ReplaceFields(Data, DataAccess, Fields);

            return Template;
        }

        /// <summary>
        /// Same sequence as the invoice Template method, but uses the statement overload of
        /// ReplaceFields with the separate customer record.
        /// </summary>
        public static CSliQEmailTemplate Template(CCustomerStatement Data, CCustomerData Customer, CDataAccess DataAccess, CSliQEmailTemplate DefaultTemplate, EmailFields Fields, string Table)
        {
            CSliQEmailTemplate Template;

            Template = new CSliQEmailTemplate(DefaultTemplate, Table);
            Template.LoadData(DataAccess);

            Template.ReplaceFields(Data, Customer, DataAccess, Fields);

            return Template;
        }

        /// <summary>
        /// Same sequence as the other Template methods, for statements built over a date range.
        /// </summary>
        public static CSliQEmailTemplate Template(CCustomerStatementDateRange Data, CCustomerData Customer, CDataAccess DataAccess, CSliQEmailTemplate DefaultTemplate, EmailFields Fields, string Table)
        {
            CSliQEmailTemplate Template;

            Template = new CSliQEmailTemplate(DefaultTemplate, Table);
            Template.LoadData(DataAccess);

            Template.ReplaceFields(Data, Customer, DataAccess, Fields);

            return Template;
        }

        /// <summary>
        /// Runs the token pass over all four text fields. CC and BCC are included, so addresses can
        /// also come from placeholders such as {EMAILADDRESS}. Each field is handled on its own, so
        /// the order of the four calls does not change the result.
        /// </summary>
        public void ReplaceFields(CInvoiceData Data, CDataAccess DataAccess, EmailFields Fields)
        {
            m_Subject = ReplaceFields(m_Subject, Data, DataAccess, Fields);
            m_Body = ReplaceFields(m_Body, Data, DataAccess, Fields);

            m_CC = ReplaceFields(m_CC, Data, DataAccess, Fields);
            m_BCC = ReplaceFields(m_BCC, Data, DataAccess, Fields);
        }

        /// <summary>
        /// Statement counterpart of the public ReplaceFields. CC and BCC are done first here, but
        /// as the fields are independent the result is the same as in any other order.
        /// </summary>
        public void ReplaceFields(CCustomerStatement Data, CCustomerData Customer, CDataAccess DataAccess, EmailFields Fields)
        {
            m_CC = ReplaceFields(m_CC, Data, Customer, DataAccess, Fields);
            m_BCC = ReplaceFields(m_BCC, Data, Customer, DataAccess, Fields);

            m_Subject = ReplaceFields(m_Subject, Data, Customer, DataAccess, Fields);
            m_Body = ReplaceFields(m_Body, Data, Customer, DataAccess, Fields);
        }

        public void ReplaceFields(CCustomerStatementDateRange Data, CCustomerData Customer, CDataAccess DataAccess, EmailFields Fields)
        {
            m_CC = ReplaceFields(m_CC, Data, Customer, DataAccess, Fields);
            m_BCC = ReplaceFields(m_BCC, Data, Customer, DataAccess, Fields);

            m_Subject = ReplaceFields(m_Subject, Data, Customer, DataAccess, Fields);
            m_Body = ReplaceFields(m_Body, Data, Customer, DataAccess, Fields);
        }

        /// <summary>
        /// Keys are the labels shown to the user and values are the tokens searched for in the
        /// text. Invoices offer due date and terms on top of the shared customer, business and
        /// total fields.
        /// </summary>
        public static EmailFields InvoiceTemplateFields()
        {
            return new EmailFields
                   {
                       {"Customer Business Name", "{CUSTOMERNAME}"},
                       {"Customer Contact", "{CUSTOMERCONTACT}"},
                       {"Customer Contact Title", "{CONTACTTITLE}"},
                       {"Customer Contact First Name", "{CONTACTFIRSTNAME}"},
                       {"Customer Contact Last Name", "{CONTACTLASTNAME}"},
                       {"Customer Address", "{CUSTOMERADDRESS}"},
                       {"Business Name", "{BUSINESSNAME}"},
                       {"Invoice Date", "{INVOICEDATE}"},
                       {"Invoice Number", "{INVOICENUMBER}"},
                       {"Business Address", "{BUSINESSADDRESS}"},
                       {"Website Address", "{WEBSITEADDRESS}"},
                       {"Email Address", "{EMAILADDRESS}"},
                       {"Phone Number", "{PHONENUMBER}"},
                       {"Fax Number", "{FAXNUMBER}"},
                       {"Gross Total", "{GROSSTOTAL}"},
                       {"Net Total", "{NETTOTAL}"},
                       {"Terms", "{TERMS}"},
                       {"Due Date", "{DUEDATE}"}
                   };
        }

        /// <summary>
        /// Credit notes offer the shared fields plus their own date and number tokens, but no terms
        /// or due date, so those tokens would stay literal in a credit-note template.
        /// </summary>
        public static EmailFields CreditNoteTemplateFields()
        {
            return new EmailFields
            {
                { "Customer Business Name", "{CUSTOMERNAME}"},
                { "Customer Contact", "{CUSTOMERCONTACT}"},
                { "Customer Contact Title", "{CONTACTTITLE}"},
                { "Customer Contact First Name", "{CONTACTFIRSTNAME}"},
                { "Customer Contact Last Name", "{CONTACTLASTNAME}"},
                { "Customer Address", "{CUSTOMERADDRESS}"},
                { "Business Name", "{BUSINESSNAME}"},
                { "Credit Note Date", "{CREDITNOTEDATE}"},
                { "Credit Note Number", "{CREDITNOTENUMBER}"},
                { "Business Address", "{BUSINESSADDRESS}"},
                { "Website Address", "{WEBSITEADDRESS}"},
                { "Email Address", "{EMAILADDRESS}"},
                { "Phone Number", "{PHONENUMBER}"},
                { "Fax Number", "{FAXNUMBER}"},
                { "Gross Total", "{GROSSTOTAL}"},
                { "Net Total", "{NETTOTAL}"},
            };
        }

        /// <summary>
        /// Quotes offer terms but no due date. With IsQuote set, {TERMS} is filled from QuoteTerm.
        /// </summary>
        public static EmailFields QuoteTemplateFields()
        {
            return new EmailFields
            {
                { "Customer Business Name", "{CUSTOMERNAME}"},
                { "Customer Contact", "{CUSTOMERCONTACT}"},
                { "Customer Contact Title", "{CONTACTTITLE}"},
                { "Customer Contact First Name", "{CONTACTFIRSTNAME}"},
                { "Customer Contact Last Name", "{CONTACTLASTNAME}"},
                { "Customer Address", "{CUSTOMERADDRESS}"},
                { "Business Name", "{BUSINESSNAME}"},
                { "Quote Date", "{QUOTEDATE}"},
                { "Quote Number", "{QUOTENUMBER}"},
                { "Business Address", "{BUSINESSADDRESS}"},
                { "Website Address", "{WEBSITEADDRESS}"},
                { "Email Address", "{EMAILADDRESS}"},
                { "Phone Number", "{PHONENUMBER}"},
                { "Fax Number", "{FAXNUMBER}"},
                { "Gross Total", "{GROSSTOTAL}"},
                { "Net Total", "{NETTOTAL}"},
                { "Terms", "{TERMS}"},
            };
        }

        /// <summary>
        /// Statements offer only customer, business and statement-date tokens; no totals or
        /// document number.
        /// </summary>
        public static EmailFields StatementTemplateFields()
        {
            return new EmailFields
            {
                { "Customer Business Name", "{CUSTOMERNAME}"}, 
                { "Customer Contact", "{CUSTOMERCONTACT}"},
                { "Customer Contact Title", "{CONTACTTITLE}"},
                { "Customer Contact First Name", "{CONTACTFIRSTNAME}"},
                { "Customer Contact Last Name", "{CONTACTLASTNAME}"},
                { "Customer Address", "{CUSTOMERADDRESS}"},
                { "Business Name", "{BUSINESSNAME}"},
                { "Statement Date", "{STATEMENTDATE}"},
                { "Business Address", "{BUSINESSADDRESS}"},
                { "Website Address", "{WEBSITEADDRESS}"},
                { "Email Address", "{EMAILADDRESS}"},
                { "Phone Number", "{PHONENUMBER}"},
                { "Fax Number", "{FAXNUMBER}"}
            };
        }

        /// <summary>
        /// Builds a template straight from the given strings, with no default to copy and no table
        /// name, so SaveData and LoadData would use an empty table name until one is set elsewhere.
        /// </summary>
        public CSliQEmailTemplate(string CC, string BCC, string Subject, string Body)
        {
            m_CC = CC;
            m_BCC = BCC;
            m_Subject = Subject;
            m_Body = Body;

            m_DefaultEmailTemplate = null;
            m_ID = 0;
            m_TableName = "";
            m_Attachment = "";
        }

        /// <summary>
        /// Blank template with every text field empty and ID -1. GetFromRow can later fill it from
        /// a row.
        /// </summary>
        public CSliQEmailTemplate()
        {
            m_CC = "";
            m_BCC = "";
            m_Subject = "";
            m_Body = "";

            m_DefaultEmailTemplate = null;
            m_ID = -1;
            m_TableName = "";
            m_Attachment = "";
        }

        /// <summary>
        /// Copies CC, BCC, body, subject and attachment from DefaultEmailTemplate when it is
        /// non-null. m_Subject is not reset here and keeps its "" initializer when there is no
        /// default. CC and BCC are copied through GetCC and GetBCC, so they arrive already
        /// normalized. The attachment is read from the field directly.
        /// </summary>
        public CSliQEmailTemplate(CSliQEmailTemplate DefaultEmailTemplate, string TableName)
        {
            m_CC = string.Empty;
            m_DefaultEmailTemplate = DefaultEmailTemplate;
            m_ID = -1;
            m_BCC = string.Empty;
            m_Attachment = "";
            m_Body = string.Empty;

            if (DefaultEmailTemplate != null)
            {
                m_CC = m_DefaultEmailTemplate.GetCC();
                m_BCC = m_DefaultEmailTemplate.GetBCC();
                m_Body = m_DefaultEmailTemplate.GetBody();
                m_Subject = m_DefaultEmailTemplate.GetSubject();
                m_Attachment = DefaultEmailTemplate.m_Attachment;
            }

            // We are going to need this for the save and load functions
            m_TableName = TableName;
        }

        /// <summary>
        /// Hands the whole object and its table name to DataAccess, which stores it as that table's
        /// first entry.
        /// </summary>
        public void SaveData(CDataAccess DataAccess)
        {
            DataAccess.SaveItemAsFirstEntry(this, m_TableName);
        }

        /// <summary>
        /// Hands this object to DataAccess to be filled from the first entry of m_TableName. The
        /// copying constructor must have set the table name before this is called.
        /// </summary>
        public void LoadData(CDataAccess DataAccess)
        {
            DataAccess.GetFirstEntry(this, m_TableName);
        }

        /// <summary>
        /// Normalizes separators so each ";" is followed by exactly one space. Trim is called on
        /// m_CC directly, so it must not be null here. Example: "a@x;b@y;;  c@z" first becomes
        /// "a@x; b@y; ;   c@z". The loop then shrinks the run of spaces until the result is "a@x;
        /// b@y; ; c@z". Empty entries are kept.
        /// </summary>
        public string GetCC()
        {
            string TrimmedCC = Convert.ToString(m_CC.Trim());

            // Go through and make sure everything has a single space after it
            TrimmedCC = TrimmedCC.Replace(";", "; ");

            // A single Replace pass can leave a double space when three or more spaces followed a
            // ";", so the loop repeats until no ";" has two spaces after it.
            while (TrimmedCC.Contains(";  "))
            {
                TrimmedCC = TrimmedCC.Replace(";  ", "; ");
            }

            return TrimmedCC;
        }

        public void SetCC(string Val)
        {
            m_CC = Val;
        }

        /// <summary>
        /// Same normalization as GetCC, applied to the BCC list.
        /// </summary>
        public string GetBCC()
        {
            string ModifiedBCC = Convert.ToString(m_BCC.Trim());

            ModifiedBCC = ModifiedBCC.Replace(";", "; ");

            // Repeats until no ";" is followed by two spaces, for the same reason as in GetCC.
            while (ModifiedBCC.Contains(";  "))
            {
                ModifiedBCC = ModifiedBCC.Replace(";  ", "; ");
            }

            return ModifiedBCC;
        }

        public void SetBCC(string Val)
        {
            m_BCC = Val;
        }

        public string GetSubject()
        {
            return m_Subject;
        }

        public void SetSubject(string Val)
        {
            m_Subject = Val;
        }

        public string GetBody()
        {
            return m_Body;
        }

        public void SetBody(string Val)
        {
            m_Body = Val;
        }

        public string GetAttachment()
        {
            return m_Attachment;
        }

        public void SetAttachment(string Val)
        {
            m_Attachment = Val;
        }

        /// <summary>
        /// Reads the ID and all five text columns by name through DataGetterSetters, replacing
        /// whatever the object held. It always returns true.
        /// </summary>
        public bool GetFromRow(DataRow Row)
        {
            m_ID = DataGetterSetters.GetInt32("ID", Row);
            m_CC = DataGetterSetters.GetString("cc", Row);
            m_BCC = DataGetterSetters.GetString("bcc", Row);
            m_Subject = DataGetterSetters.GetString("subject", Row);
            m_Body = DataGetterSetters.GetString("body", Row);
            m_Attachment = DataGetterSetters.GetString("attachment", Row);

            return true;
        }

        /// <summary>
        /// Writes the five text columns but no ID column. CC and BCC go through GetCC and GetBCC,
        /// so the row gets the trimmed, "; "-spaced form rather than the raw text. It always
        /// returns true.
        /// </summary>
        public bool AddToRow(DataRow Row)
        {
            Row["cc"] = GetCC();
            Row["bcc"] = GetBCC();
            Row["subject"] = GetSubject();
            Row["body"] = GetBody();
            Row["attachment"] = GetAttachment();

            return true;
        }

        /// <summary>
        /// Along with GetFromRow, this is how the ID changes after construction, since AddToRow
        /// never writes it back.
        /// </summary>
        public void SetID(int TheID)
        {
            m_ID = TheID;
        }

        public int GetID()
        {
            return m_ID;
        }
    }
}

// The e-mail template editor's namespace under both of its names, named in using lines; its
// classes are in DalnoTra.
namespace SliQEmailTemplateEditor { }
namespace PelviMexEmailTemplateEditor { }
