/*
 * Holds one company's settings: contact details, VAT number, report start date, option flags,
 * email sending settings, starting invoice and quote numbers, plus template options and a template
 * selection. The same fields are copied to and from an XML element (LoadFromData/AddToData) and to
 * and from a database row (GetFromRow/AddToRow). The two formats use different key names and do
 * not carry the same fields, so a maintainer adding a field must update each pair it belongs to.
 * CopyInto copies by writing to a temporary XML element and reading it back. The form methods open
 * the template form for the current selection and make the selection consistent when no form
 * opens.
 */
using System;
using System.Data;
using SliQUtilities;
using ElneZo;
using TalsaRia;

namespace DalnoTra
{
    /// <summary>
    /// Several template and display settings are not stored here directly but in cTemplateOptions,
    /// which loads and saves its own values in the same XML element or row.
    /// </summary>
    public class CCompanyData : ICloneable, InterfaceData
    {
        //Company name
        private string cTheCompanyName = "";
        //Address
        private string cTheAddress = "";
        //Town
        private string cTheTown = "";
        //Website
        private string cTheCompanyWebsite = "";
        //County
        private string cTheCounty = "";
        //PostCode
        private string cThePostCode = "";
        //Telephone Number
        private string cTheCompanyPhoneNumber = "";
        //Fax Number
        private string cTheCompanyFaxNumber = "";
        //Company email address
        private string cTheCompanyEmailAddress = "";
        //VAT Number
        private string cTheVATNumber = "";
        //Start date of the report/invoices
        private DateTime cTheStartReportDate = new DateTime(2007,1,1);

        /// <summary>
        /// Written to and read from both XML and the row under the key "Notes".
        /// </summary>
        private string cTheNotes = "";
        /// <summary>
        /// Saved as "MR" in XML and "RoundUp" in the row; in XML only the value 1 reads back as
        /// true.
        /// </summary>
        private bool cTheRoundUpFlag;
        /// <summary>
        /// Saved as "NMC" in XML and "NMCheckDone" in the row.
        /// </summary>
        private bool cTheNMCheckDoneFlag;
        /// <summary>
        /// Saved as "NM" in XML and "NewModel" in the row.
        /// </summary>
        private bool cTheUseNewModelFlag;

        /// <summary>
        /// Starts true, and LoadFromData also gives true when the XML has no such element, because
        /// its default there is 1.
        /// </summary>
        private bool cThePrintAutoInvoicesFlag = true;
        private bool cTheConfirmAutoInvoicesFlag = true;
        private string cTheComments = "";

        private string cTheLogoName = "";
        /// <summary>
        /// Default() sets this resource text again. GetFromRow and AddToRow do not touch it, so
        /// only the XML path carries a changed salutation.
        /// </summary>
        private string cTheSalutation = Properties.Resources.SALUTATION_EMAIL_HELLO;

        /// <summary>
        /// Like the salutation, only the XML path saves or reloads this.
        /// </summary>
        private string cTheSubject = Properties.Resources.INVOICE_FROM_SUBJECT;
        /// <summary>
        /// Backs ShowGrossAmountInTotal, the tax column flags, AddressNameOption,
        /// ShowPaidWatermark, ProductInvoice and AlwaysShowPageNumbers.
        /// </summary>
        private CDBTemplateOptions cTemplateOptions = new CDBTemplateOptions();

        private int cTheDateFormat;

        private string cTheSMTPServer = "";
        /// <summary>
        /// Port 25 is used here, as the XML default, and in place of a stored 0 in GetFromRow.
        /// </summary>
        private int cTheSMTPPort = 25;
        private string cTheSMTPFromEmailAddress = "";
        private bool cTheUseSMTPFlag;
        private bool cTheUseOutlookFlag;
        private string cTheSMTPUserName = "";
        private string cTheSMTPPassword = "";
        /// <summary>
        /// Held one lower than the number users see. InitialInvoiceNumber adds and removes the 1,
        /// and the row stores this raw value. Only the row path saves it; AddToData does not.
        /// </summary>
        private int cTheInitialInvoiceNumber;
        private int cTheInitialQuoteNumber;
        /// <summary>
        /// Holds the template file names that the form methods open. Only the row path loads and
        /// saves it, so CopyInto leaves the target's selection unchanged.
        /// </summary>
        private CTemplateSelection cTemplateSelectionData = new CTemplateSelection();

        //Database ID
        private int cTheID;
        
        /// <summary>
        /// Private and used only by the constructor; other code goes through SetID and GetID.
        /// </summary>
        private int ID
        {
            get { return cTheID; }
            set { cTheID = value; }
        }

        public CTemplateSelection TemplateSelection
        {
            get { return cTemplateSelectionData; }
            set { cTemplateSelectionData = value; }
        }

        public bool TaxInclusivePrices { get; set; }
        /// <summary>
        /// Tax is charged exactly when the VAT number is not blank after trimming.
        /// </summary>
        public bool ChargeTax => VATRegistered;

        // Used only by CDataAccess.PerformModelCheck; this program keeps no separate payment
        // details, so nothing here is stored and the caller saves the company data itself.
        public string PaymentDetailsString { get; set; }
        public bool UsesDetailsString { get; set; }
        public string NewAccountName { get; set; }
        public string NewACNumber { get; set; }
        public string NewBankName { get; set; }
        public string NewSortCode { get; set; }
        public void UpdateDatabase(bool Start) { }

        /// <summary>
        /// Tries to open the form for the current invoice template first. If that gives null,
        /// LoadConsistentTemplateSelection updates the selection against the template manager's
        /// list, and the form for the new file name is returned as it comes, which may still be
        /// null.
        /// </summary>
        public CParentForm InvoiceForm( CDataAccess DataAccess )
        {
            CParentForm OpenedForm;

            // We have an open form for this selection can we return it?
            OpenedForm = CTemplateSelection.OpenForm( cTemplateSelectionData.TemplateFileName, DataAccess.TemplateManager );
            if( OpenedForm != null )
            {
                return OpenedForm;
            }

            cTemplateSelectionData.LoadConsistentTemplateSelection( DataAccess.TemplateManager.TemplateFiles.Templates, DataAccess.TemplateManager );

            return CTemplateSelection.OpenForm( cTemplateSelectionData.TemplateFileName, DataAccess.TemplateManager );
        }

        /// <summary>
        /// Follows the same two steps as InvoiceForm, but uses the delivery note template file
        /// name.
        /// </summary>
        public CParentForm DeliveryNoteForm( CDataAccess DataAccess )
        {
            CParentForm OpenedForm;

            // We have an open form for this selection can we return it?
            OpenedForm = CTemplateSelection.OpenForm( cTemplateSelectionData.DeliveryNoteTemplateFileName, DataAccess.TemplateManager );
            if( OpenedForm != null )
            {
                return OpenedForm;
            }

            cTemplateSelectionData.LoadConsistentTemplateSelection( DataAccess.TemplateManager.TemplateFiles.Templates, DataAccess.TemplateManager );

            return CTemplateSelection.OpenForm( cTemplateSelectionData.DeliveryNoteTemplateFileName, DataAccess.TemplateManager );
        }

        /// <summary>
        /// Follows the same two steps as InvoiceForm for the credit note template.
        /// </summary>
        public CParentForm CreditNoteForm( CDataAccess DataAccess )
        {
            CParentForm OpenedForm;

            // We have an open form for this selection can we return it?
            OpenedForm = CTemplateSelection.OpenForm( cTemplateSelectionData.CreditNoteTemplateFileName, DataAccess.TemplateManager );
            if( OpenedForm != null )
            {
                return OpenedForm;
            }

            cTemplateSelectionData.LoadConsistentTemplateSelection( DataAccess.TemplateManager.TemplateFiles.Templates, DataAccess.TemplateManager );

            // The retry reads the file name from DataAccess.CompanyData rather than from this
            // instance. It names the selection just updated only when this object is the company
            // data that DataAccess holds.
            return CTemplateSelection.OpenForm( DataAccess.CompanyData.TemplateSelection.CreditNoteTemplateFileName, DataAccess.TemplateManager );
        }

        /// <summary>
        /// Follows the same two steps as CreditNoteForm for the quote template, and takes the
        /// retry's file name from DataAccess.CompanyData in the same way.
        /// </summary>
        public CParentForm QuoteForm( CDataAccess DataAccess )
        {
            CParentForm OpenedForm;

            // We have an open form for this selection can we return it?
            OpenedForm = CTemplateSelection.OpenForm( cTemplateSelectionData.QuoteTemplateFileName, DataAccess.TemplateManager );
            if( OpenedForm != null )
            {
                return OpenedForm;
            }

            cTemplateSelectionData.LoadConsistentTemplateSelection( DataAccess.TemplateManager.TemplateFiles.Templates, DataAccess.TemplateManager );

            return CTemplateSelection.OpenForm( DataAccess.CompanyData.TemplateSelection.QuoteTemplateFileName, DataAccess.TemplateManager );
        }

        /// <summary>
        /// Follows the same two steps for the statement template, and takes the retry's file name
        /// from DataAccess.CompanyData.
        /// </summary>
        public CParentForm StatementForm( CDataAccess DataAccess )
        {
            CParentForm OpenedForm;

            // We have an open form for this selection can we return it?
            OpenedForm = CTemplateSelection.OpenForm( cTemplateSelectionData.StatementTemplateFileName, DataAccess.TemplateManager );
            if( OpenedForm != null )
            {
                return OpenedForm;
            }

            cTemplateSelectionData.LoadConsistentTemplateSelection( DataAccess.TemplateManager.TemplateFiles.Templates, DataAccess.TemplateManager );

            return CTemplateSelection.OpenForm( DataAccess.CompanyData.TemplateSelection.StatementTemplateFileName, DataAccess.TemplateManager );
        }

        /// <summary>
        /// Stored as a plain integer. A missing XML element reads as 0.
        /// </summary>
        public int DateFormat
        {
            get { return cTheDateFormat; }
            set { cTheDateFormat = value; }
        }

        /// <summary>
        /// Setting 100 stores 99 in cTheInitialInvoiceNumber, and reading gives 99 + 1 = 100. A raw
        /// 0 from a row without a value therefore reads as 1.
        /// </summary>
        public int InitialInvoiceNumber
        {
            get { return cTheInitialInvoiceNumber + 1; }
            set { cTheInitialInvoiceNumber = value - 1; }
        }

        /// <summary>
        /// Uses the same one-lower storage as InitialInvoiceNumber: setting 50 stores 49, and
        /// reading returns 50.
        /// </summary>
        public int InitialQuoteNumber
        {
            get { return cTheInitialQuoteNumber + 1; }
            set { cTheInitialQuoteNumber = value - 1; }
        }

        public DateTime StartReportDate
        {
            get { return cTheStartReportDate; }
            set { cTheStartReportDate = value; }
        }

        /// <summary>
        /// This and the other cTemplateOptions pass-throughs read and write that object directly,
        /// so its LoadFromData and LoadFromRow can change them too.
        /// </summary>
        public bool ShowGrossAmountInTotal
        {
            get { return cTemplateOptions.ShowGrossAmountInTotal; }
            set { cTemplateOptions.ShowGrossAmountInTotal = value; }
        }

        public bool RoundUp
        {
            get { return cTheRoundUpFlag; }
            set { cTheRoundUpFlag = value; }
        }

        public bool NewModel
        {
            get { return cTheUseNewModelFlag; }
            set { cTheUseNewModelFlag = value; }
        }

        public bool NewModelCheckDone
        {
            get { return cTheNMCheckDoneFlag; }
            set { cTheNMCheckDoneFlag = value; }
        }

        /// <summary>
        /// Has no setter. Callers change options through the returned object or through the
        /// pass-through properties.
        /// </summary>
        public CDBTemplateOptions TemplateOptions
        {
            get { return cTemplateOptions; }
        }

        public bool ShowTaxRateColumn
        {
            get { return cTemplateOptions.ShowTaxRateColumn; }
            set { cTemplateOptions.ShowTaxRateColumn = value; }
        }

        public bool ShowTaxValueColumn
        {
            get { return cTemplateOptions.ShowTaxValueColumn; }
            set { cTemplateOptions.ShowTaxValueColumn = value; }
        }

        public bool UseSMTP
        {
            get { return cTheUseSMTPFlag; }
            set { cTheUseSMTPFlag = value; }
        }

        public bool UseOutlook
        {
            get { return cTheUseOutlookFlag; }
            set { cTheUseOutlookFlag = value; }
        }

        public string SMTPServer
        {
            get { return cTheSMTPServer; }
            set { cTheSMTPServer = value; }
        }

        public int SMTPPort
        {
            get { return cTheSMTPPort; }
            set { cTheSMTPPort = value; }
        }

        public string SMTPFromEmailAddress
        {
            get { return cTheSMTPFromEmailAddress; }
            set { cTheSMTPFromEmailAddress = value; }
        }

        public string SMTPUserName
        {
            get { return cTheSMTPUserName; }
            set { cTheSMTPUserName = value; }
        }

        public string SMTPPassword
        {
            get { return cTheSMTPPassword; }
            set { cTheSMTPPassword = value; }
        }

        public CTemplateOptions.T_ADDRESS_NAME_OPTIONS AddressNameOption
        {
            get { return cTemplateOptions.AddressNameOption; }
            set { cTemplateOptions.AddressNameOption = value; }
        }

        public bool PrintAutoInvoices
        {
            get{ return cThePrintAutoInvoicesFlag; }
            set{ cThePrintAutoInvoicesFlag = value; }
        }

        public bool ConfirmAutoInvoices
        {
            get{ return cTheConfirmAutoInvoicesFlag; }
            set{ cTheConfirmAutoInvoicesFlag = value; }
        }

        public string Comments
        {
            get { return cTheComments; }
            set { cTheComments = value; }
        }

        public string Notes
        {
            get { return cTheNotes; }
            set { cTheNotes = value; }
        }

        public string LogoName
        {
            get { return cTheLogoName; }
            set { cTheLogoName = value; }
        }

        public string Salutation
        {
            get { return cTheSalutation; }
            set { cTheSalutation = value; }
        }

        public string Subject
        {
            get { return cTheSubject; }
            set { cTheSubject = value; }
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy: value fields and references are copied, but the
        /// objects they point to are not duplicated.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        public string Name
        {
            get { return cTheCompanyName; }
            set { cTheCompanyName = value; }
        }

        /// <summary>
        /// BusinessName and CompanyName both return Name, and ConfigID returns the database ID from
        /// GetID.
        /// </summary>
        public string BusinessName => Name;
        public string CompanyName => Name;
        /// <summary>
        /// Returns the offset-corrected number, not the raw stored value.
        /// </summary>
        public int StartInvoiceNumber => InitialInvoiceNumber;
        public int ConfigID => GetID();
        /// <summary>The company name is the one detail that must be entered (CCompanyControl.FieldsOk).</summary>
        public bool IsValid => Name != null && Name.Trim() != "";

        public string Address
        {
            get { return cTheAddress; }
            set { cTheAddress = value; }
        }

        public string Town
        {
            get { return cTheTown; }
            set { cTheTown = value; }
        }

        public string Website
        {
            get { return cTheCompanyWebsite; }
            set { cTheCompanyWebsite = value; }
        }

        public string County
        {
            get { return cTheCounty; }
            set { cTheCounty = value; }
        }

        public string PostCode
        {
            get { return cThePostCode; }
            set { cThePostCode = value; }
        }

        public string PhoneNumber
        {
            get { return cTheCompanyPhoneNumber; }
            set { cTheCompanyPhoneNumber = value; }
        }

        public string FaxNumber
        {
            get { return cTheCompanyFaxNumber; }
            set { cTheCompanyFaxNumber = value; }
        }

        public string EmailAddress
        {
            get { return cTheCompanyEmailAddress; }
            set { cTheCompanyEmailAddress = value; }
        }

        /// <summary>
        /// Trims again even though the VATNumber setter trims, because LoadFromData and GetFromRow
        /// assign the field without trimming. For example, "  " gives "" and so false.
        /// </summary>
        public bool VATRegistered
        {
            get { return VATNumber.Trim() != ""; }
        }

        public string VATNumber
        {
            get { return cTheVATNumber; }
            // A null value throws NullReferenceException here, because Trim is called on it.
            set { cTheVATNumber = value.Trim(); }
        }

        public bool ShowPaidWatermark
        {
            get { return cTemplateOptions.ShowPaidWatermark; }
            set { cTemplateOptions.ShowPaidWatermark = value; }
        }

        public bool ProductInvoice
        {
            get { return cTemplateOptions.ProductInvoice; }
            set { cTemplateOptions.ProductInvoice = value; }
        }

        public bool AlwaysShowPageNumbers
        {
            get { return cTemplateOptions.AlwaysShowPageNumbers; }
            set { cTemplateOptions.AlwaysShowPageNumbers = value; }
        }

        /// <summary>
        /// These read-only getters expose the selection's file names. The statement template has no
        /// matching getter here.
        /// </summary>
        public string TheInvoiceTemplateFileName
        {
            get { return cTemplateSelectionData.TemplateFileName; }
        }

        public string TheCreditNoteTemplateFileName
        {
            get { return cTemplateSelectionData.CreditNoteTemplateFileName; }
        }

        public string TheDeliveryNoteTemplateFileName
        {
            get { return cTemplateSelectionData.DeliveryNoteTemplateFileName; }
        }

        public string TheQuoteTemplateFileName
        {
            get { return cTemplateSelectionData.QuoteTemplateFileName; }
        }

        //Load company details from xml
        public bool LoadFromData(CSimpleXmlElement Element)
        {
            // Holds the date text before conversion.
            string tmp;
            
            // These reads pass no default, so the fields get whatever GetElement returns for a
            // missing element, cast to string.
            cTheCompanyName = (string)Element.GetElement("Name");
            cTheAddress = (string)Element.GetElement("Address");
            cTheTown = (string)Element.GetElement("Town");
            cTheCompanyWebsite = (string)Element.GetElement("Website");
            cTheCounty = (string)Element.GetElement("County");
            cThePostCode = (string)Element.GetElement("PostCode");
            cTheCompanyPhoneNumber = (string)Element.GetElement("PhoneNumber");
            cTheCompanyFaxNumber = (string)Element.GetElement("FaxNumber");
            cTheCompanyEmailAddress = (string)Element.GetElement("EmailAddress");
            cTheVATNumber = (string)Element.GetElement("VATNumber");

            // A missing element gives "". Convert.ToDateTime("") then throws FormatException, so
            // the catch below sets the fallback date.
            tmp = (string)Element.GetElement("StartReportDate", "");

            try
            {
                // The text is parsed with the current culture, as AddToData's ToString formats it.
                // A file written under a different culture may fail to parse or may give another
                // date.
                cTheStartReportDate = Convert.ToDateTime(tmp);
            }
            catch
            {
                // This fallback differs from the field's initial value.
                cTheStartReportDate = new DateTime(2009,1,1);
            }
            
            // Each flag counts as true only when the stored number is exactly 1. A missing element
            // takes the default given, so these three read as false, while the two auto-invoice
            // flags read as true.
            cTheRoundUpFlag = Element.GetElementAsInt("MR", 0) == 1;
            cTheUseNewModelFlag = Element.GetElementAsInt("NM", 0) == 1;
            cTheNMCheckDoneFlag = Element.GetElementAsInt("NMC", 0) == 1;
            cThePrintAutoInvoicesFlag = Element.GetElementAsInt("PrintAutoInvoices", 1) == 1;
            cTheConfirmAutoInvoicesFlag = Element.GetElementAsInt("ConfirmAutoInvoices", 1) == 1;
            TaxInclusivePrices = Element.GetElementAsInt( "TaxInclusivePrices", 0 ) == 1;
            cTheComments = (string)Element.GetElement("Comments");
            cTheNotes = (string) Element.GetElement("Notes");

            cTheDateFormat = Element.GetElementAsInt("DateFormat", 0);
            
            cTheSMTPServer = (string)Element.GetElement("SMTPServer", "");
            // A missing port reads as 25, matching the field's initial value.
            cTheSMTPPort = Element.GetElementAsInt("SMTPPort", 25);
            cTheSMTPFromEmailAddress = (string)Element.GetElement("SMTPFromEmailAddress", "");
            cTheUseSMTPFlag = Element.GetElementAsInt("UseSMTP", 0) == 1;
            cTheUseOutlookFlag = Element.GetElementAsInt("UseOutlook", 0) == 1;
            // The key "SMTPUsername" has a lowercase n and must match the spelling in AddToData.
            cTheSMTPUserName = (string)Element.GetElement("SMTPUsername", "");
            cTheSMTPPassword = (string)Element.GetElement("SMTPPassword", "");

            cTheLogoName = (string)Element.GetElement("LogoName");
            cTheSalutation = (string)Element.GetElement("Salutation");
            cTheSubject = (string)Element.GetElement("Subject");
            
            // The template options read their own keys from the same element. Template selection,
            // initial numbers and ID are not loaded on this path.
            cTemplateOptions.LoadFromData( Element );

            // Always reports success. A bad date is replaced by the fallback rather than failing
            // the load.
            return true;
        }

        /// <summary>
        /// Writes the same keys that LoadFromData reads, with flags as "1" or "0". It does not
        /// write the ID, the initial invoice and quote numbers, or the template selection.
        /// </summary>
        public bool AddToData(CSimpleXmlElement Element)
        {
            Element.AddChildElement("Name", cTheCompanyName);
            Element.AddChildElement("Address", cTheAddress);
            Element.AddChildElement("Town", cTheTown);
            Element.AddChildElement("Website", cTheCompanyWebsite);
            Element.AddChildElement("County", cTheCounty);
            Element.AddChildElement("PostCode", cThePostCode);
            Element.AddChildElement("PhoneNumber", cTheCompanyPhoneNumber);
            Element.AddChildElement("FaxNumber", cTheCompanyFaxNumber);
            Element.AddChildElement("EmailAddress", cTheCompanyEmailAddress);
            Element.AddChildElement("VATNumber", cTheVATNumber);
            
            // The default ToString format uses the current culture and drops fractions of a
            // second.
            Element.AddChildElement("StartReportDate", cTheStartReportDate.ToString());
            Element.AddChildElement("MR", cTheRoundUpFlag ? "1" : "0");
            Element.AddChildElement("NM", cTheUseNewModelFlag ? "1" : "0");
            Element.AddChildElement("NMC", cTheNMCheckDoneFlag ? "1" : "0");
            Element.AddChildElement("PrintAutoInvoices", cThePrintAutoInvoicesFlag ? "1" : "0");
            Element.AddChildElement("ConfirmAutoInvoices", cTheConfirmAutoInvoicesFlag ? "1" : "0");
            Element.AddChildElement( "TaxInclusivePrices", TaxInclusivePrices ? "1" : "0" );
            
            Element.AddChildElement("Comments", cTheComments);
            Element.AddChildElement("Notes", cTheNotes);
            Element.AddChildElement("DateFormat", cTheDateFormat.ToString());

            Element.AddChildElement("SMTPServer", cTheSMTPServer);
            Element.AddChildElement("SMTPPort", cTheSMTPPort.ToString());
            Element.AddChildElement("SMTPFromEmailAddress", cTheSMTPFromEmailAddress);
            Element.AddChildElement("UseSMTP", cTheUseSMTPFlag ? "1" : "0");
            Element.AddChildElement("UseOutlook", cTheUseOutlookFlag ? "1" : "0");
            Element.AddChildElement("SMTPUsername", cTheSMTPUserName);
            Element.AddChildElement("SMTPPassword", cTheSMTPPassword);

            Element.AddChildElement("LogoName", cTheLogoName);
            Element.AddChildElement("Salutation", cTheSalutation);
            Element.AddChildElement("Subject", cTheSubject);

            // The template options add their own child elements to the same element.
            cTemplateOptions.AddToData( Element );

            return true;
        }

        public CCompanyData()
        {
            // The ID stays -1 until SetID or GetFromRow sets it.
            ID = -1;
        }

        /// <summary>
        /// Values pass through the XML format, so only fields AddToData writes reach IntoData. Its
        /// ID, initial numbers and template selection stay as they were, and the report date loses
        /// fractions of a second.
        /// </summary>
        public void CopyInto(CCompanyData IntoData)
        {
            CSimpleXmlElement TempElement = new CSimpleXmlElement("temp");
            
            AddToData(TempElement);
            IntoData.LoadFromData(TempElement);
        }

        /// <summary>
        /// Resets only the email salutation, the subject and the tax rate column flag; every other
        /// field keeps its value.
        /// </summary>
        public void Default()
        {
            cTheSalutation = Properties.Resources.SALUTATION_EMAIL_HELLO;
            cTheSubject = Properties.Resources.INVOICE_FROM_SUBJECT;

            ShowTaxRateColumn = true;
        }

        public bool TemplatesFilesSet
        {
            get { return cTemplateSelectionData.TemplateFilesSet; }
        }

        /// <summary>
        /// Column names differ from the XML keys; for example, Name is read from "CompanyName" and
        /// the round-up flag from "RoundUp". Town, County, PostCode, Salutation and Subject are not
        /// read from the row and keep their current values.
        /// </summary>
        public bool GetFromRow( DataRow Row )
        {
            // Unlike the XML load, this also takes the database ID from the row.
            cTheID = ElneZo.DataGetterSetters.GetInt32( "ID", Row );              
            
            //Company name
            cTheCompanyName = (string)ElneZo.DataGetterSetters.GetString("CompanyName", Row);
            //Address
            cTheAddress = (string)ElneZo.DataGetterSetters.GetString("Address", Row);
            //Telephone Number
            cTheCompanyPhoneNumber = (string)ElneZo.DataGetterSetters.GetString("PhoneNumber", Row);
            //Fax Number
            cTheCompanyFaxNumber = (string)ElneZo.DataGetterSetters.GetString("FaxNumber", Row);
            //Company email address
            cTheCompanyEmailAddress = (string)ElneZo.DataGetterSetters.GetString("EmailAddress", Row);
            //Website
            cTheCompanyWebsite = (string)ElneZo.DataGetterSetters.GetString("Website", Row);
            //VAT Number
            cTheVATNumber = (string)ElneZo.DataGetterSetters.GetString("VATNumber", Row);
            //Start date of the report/invoices
            cTheStartReportDate = ElneZo.DataGetterSetters.GetDateTime("StartReportDate", Row);

            cTheRoundUpFlag = ElneZo.DataGetterSetters.GetBool("RoundUp", Row);
            
            cTheNMCheckDoneFlag = ElneZo.DataGetterSetters.GetBool("NMCheckDone", Row);
            
            cTheUseNewModelFlag = ElneZo.DataGetterSetters.GetBool("NewModel", Row);

            cThePrintAutoInvoicesFlag = ElneZo.DataGetterSetters.GetBool("PrintAutoInvoices", Row);
            cTheConfirmAutoInvoicesFlag = ElneZo.DataGetterSetters.GetBool("ConfirmAutoInvoices", Row);

            cTheComments = (string)ElneZo.DataGetterSetters.GetString("Comments", Row);
            cTheNotes = (string) ElneZo.DataGetterSetters.GetString( "Notes", Row );
            TaxInclusivePrices = ElneZo.DataGetterSetters.GetBool( "TaxInclusivePrices", Row );

            cTheDateFormat = ElneZo.DataGetterSetters.GetInt32("DateFormat", Row);

            // Email details
            cTheSMTPServer = (string)ElneZo.DataGetterSetters.GetString("SMTPServer", Row);
            cTheSMTPPort = ElneZo.DataGetterSetters.GetInt32("SMTPPort", Row);

            // A stored port of 0 is replaced with 25, so a row that never had a port still gets
            // one.
            if (cTheSMTPPort == 0)
            {
                cTheSMTPPort = 25;
            }
            
            cTheSMTPFromEmailAddress = (string)ElneZo.DataGetterSetters.GetString("SMTPFromEmailAddress", Row);
            cTheUseSMTPFlag = ElneZo.DataGetterSetters.GetBool("UseSMTP", Row);
            // Only this read passes an explicit default of false to GetBool; the other GetBool
            // calls use the overload without one.
            cTheUseOutlookFlag = ElneZo.DataGetterSetters.GetBool("UseOutlook", Row, false);
            cTheSMTPUserName = (string)ElneZo.DataGetterSetters.GetString("SMTPUsername", Row);
            cTheSMTPPassword = (string)ElneZo.DataGetterSetters.GetString("SMTPPassword", Row);

            cTheLogoName = (string)ElneZo.DataGetterSetters.GetString("LogoName", Row);
            
            // Invoice related info
            cTemplateOptions.LoadFromRow( Row );
            // Raw values, one lower than the numbers InitialInvoiceNumber and InitialQuoteNumber
            // return.
            cTheInitialInvoiceNumber = ElneZo.DataGetterSetters.GetInt32( "InitialInvoiceNumber", Row );
            cTheInitialQuoteNumber = ElneZo.DataGetterSetters.GetInt32("InitialQuoteNumber", Row );

            // Template file names come only from the row; the XML path never loads them.
            cTemplateSelectionData.LoadFromData( Row );

            return true;
        }

        /// <summary>
        /// Writes the same columns GetFromRow reads, except ID. Each named column must exist in the
        /// row's table, since the DataRow string indexer throws ArgumentException for an unknown
        /// column. Town, County, PostCode, Salutation and Subject are not written.
        /// </summary>
        public bool AddToRow( DataRow Row )
        {
            Row["CompanyName"] = cTheCompanyName;
            Row["Address"] = cTheAddress;
            Row["Website"] = cTheCompanyWebsite;
            Row["PhoneNumber"] = cTheCompanyPhoneNumber;
            Row["FaxNumber"] = cTheCompanyFaxNumber;
            Row["EmailAddress"] = cTheCompanyEmailAddress;
            Row["VATNumber"] = cTheVATNumber;
            Row["StartReportDate"] = cTheStartReportDate;

            Row["RoundUp"] = cTheRoundUpFlag;
            Row["NMCheckDone"] = cTheNMCheckDoneFlag;
            Row["NewModel"] = cTheUseNewModelFlag;
            Row["PrintAutoInvoices"] = cThePrintAutoInvoicesFlag;
            Row["ConfirmAutoInvoices"] = cTheConfirmAutoInvoicesFlag;

            Row["DateFormat"] = cTheDateFormat;

            Row["Notes"] = cTheNotes;
            Row["Comments"] = cTheComments;
            Row["TaxInclusivePrices"] = this.TaxInclusivePrices;
            
            Row["LogoName"] = cTheLogoName;

            Row["SMTPServer"] = cTheSMTPServer;
            Row["SMTPPort"] = cTheSMTPPort;
            Row["SMTPFromEmailAddress"] = cTheSMTPFromEmailAddress;
            Row["UseSMTP"] = cTheUseSMTPFlag;
            Row["UseOutlook"] = cTheUseOutlookFlag;
            Row["SMTPUsername"] = cTheSMTPUserName;
            Row["SMTPPassword"] = cTheSMTPPassword;
            
            cTemplateOptions.AddToRow(Row);

            // Stores the raw one-lower values, so GetFromRow reads back the same numbers.
            Row["InitialInvoiceNumber"] = cTheInitialInvoiceNumber;
            Row["InitialQuoteNumber"] = cTheInitialQuoteNumber;

            // Templates
            cTemplateSelectionData.AddToData( Row );
            
            return true;
        }

        /// <summary>
        /// Lets callers set the database ID, for example after saving a new row.
        /// </summary>
        public void SetID( int TheID )
        {
            cTheID = TheID;
        }

        /// <summary>
        /// Returns the database ID, which is -1 for an instance whose ID was never set.
        /// </summary>
        public int GetID()
        {
            return cTheID;
        }
    }
}
