using System;
using System.Windows.Forms;
using System.Data;

using SliQUtilities;
using ElneZo;

namespace DalnoTra
{
	/// <summary>
	/// Data type use for internal storage of customer data.
    /// Derives from InterfaceData.
	/// </summary>
	public partial class CCustomerData : InterfaceData
    {
		private string mAccountNumber;
		private string mCompanyName;
		private string mFirstName;
		private string mTitle;
		private string mLastName;
		private string mAddress;
		private string mDeliveryAddress;
		private string mPhoneNumber;
		private string mFaxNumber;
		private string mEmailAddress;
		private string mWebsite;
		private string mNotes;
		private string mTaxNumber;
		private CPaymentTerm mPaymentTerm;
		private string mUniqueID;
        private DateTime mStatementDate;
		private CTemplateSelection mTemplateSelection;
		private int mID;
		/// <summary>
		/// ID as stored in database.
		/// </summary>
        public int ID
        {
            get { return mID; }
            set { mID = value; }
        }
        partial void OnCreated(CCustomerData Customer);
        #region Constructors
		/// <summary>
		/// Default constructor
		/// </summary>
		public CCustomerData()
		{
			mCompanyName = "";
			mFirstName = "";
			mTitle = "";
			mLastName = "";
			mAddress = "";
			mDeliveryAddress = "";
			mPhoneNumber = "";
			mFaxNumber = "";
			mEmailAddress = "";
			mWebsite = "";
			mNotes = "";
			mTaxNumber = "";
			mPaymentTerm = new CPaymentTerm();
			mUniqueID = "";
			// default to today
			mStatementDate = DateTime.Today;
			ID = 0;
			mAccountNumber = "";
			mTemplateSelection = new CTemplateSelection();
			// OnCreated runs after all fields have defaults, so it never sees null strings.
			OnCreated(this);
			return;
		}
		/// <summary>
		/// Constructor using data from database.
		/// </summary>
		/// <param name="DataAccess">Data access object.</param>
        public CCustomerData(CDataAccess DataAccess)
        {
			mCompanyName = "";
			mFirstName = "";
			mTitle = "";
			mLastName = "";
			mAddress = "";
			mDeliveryAddress = "";
			mPhoneNumber = "";
			mFaxNumber = "";
			mEmailAddress = "";
			mWebsite = "";
			mNotes = "";
			mTaxNumber = "";
			mPaymentTerm = new CPaymentTerm();
			mUniqueID = "";
			// default to today
			mStatementDate = DateTime.Today;
			ID = 0;
			mAccountNumber = "";
			mTemplateSelection = new CTemplateSelection();
			// OnCreated runs before the unique ID is assigned, so it sees an empty UniqueID.
			OnCreated(this);
			// A null data access leaves UniqueID empty. Otherwise a new unique ID is drawn from
			// the customer list.
			if (DataAccess != null)
				mUniqueID = (string)DataAccess.CustomerDataList.UniqueCustomerID();
			return;
		}
		#endregion
        #region Interface
        /// <summary>
        /// Gets the template options of the company.
        /// </summary>
        /// <param name="DataAccess">Database access.</param>
        /// <returns>The template options.</returns>
        public TalsaRia.CTemplateOptions GetTemplateOptions(CDataAccess DataAccess)
        {
            // Template options always come from the company, never from the customer.
            return DataAccess.CompanyData.TemplateOptions;
        }
        /// <summary>
        /// Gets and sets the account number.
        /// </summary>
        public string AccountNumber
        {
            set { mAccountNumber = value; }
            get { return mAccountNumber; }
        }
		/// <summary>
		/// Gets and sets the statement template filename.
		/// </summary>
        public string StatementTemplateFileName
        {
            // The statement template name survives a save and load only when it is not empty. See
            // AddToData and LoadFromData.
            set { mTemplateSelection.StatementTemplateFileName = value; }
            get { return mTemplateSelection.StatementTemplateFileName; }
        }
		/// <summary>
		/// Gets and sets the invoice template filename.
		/// </summary>
        public string InvoiceTemplateFileName
        {
            // The invoice template is stored in the selection's general TemplateFileName.
            set { mTemplateSelection.TemplateFileName = value; }
            get { return mTemplateSelection.TemplateFileName; }
        }
		/// <summary>
		/// Gets and sets the credit note template filename.
		/// </summary>
        public string CreditNoteTemplateFileName
        {
            set { mTemplateSelection.CreditNoteTemplateFileName = value; }
            get { return mTemplateSelection.CreditNoteTemplateFileName; }
        }
		/// <summary>
		/// Gets and sets the delivery note template filename.
		/// </summary>
        public string DeliveryNoteTemplateFileName
        {
            set{ mTemplateSelection.DeliveryNoteTemplateFileName = value; }
            get{ return mTemplateSelection.DeliveryNoteTemplateFileName; }
        }
		/// <summary>
		/// Gets and sets the quote template filename.
		/// </summary>
        public string QuoteTemplateFileName
        {
		    set{ mTemplateSelection.QuoteTemplateFileName = value; }
		    get{ return mTemplateSelection.QuoteTemplateFileName; }
        }
		/// <summary>
		/// Gets the invoice form
		/// </summary>
		/// <param name="DataAccess">Database access.</param>
		/// <returns>The parent form. Null if not exist.</returns>
        public TalsaRia.CParentForm InvoiceForm(CDataAccess DataAccess)
        {
            string TemplateFileName = InvoiceTemplateFileName;

			// there is a specific file name 
            if (TemplateFileName != "")
            {
                TalsaRia.CParentForm InvoiceForm = (TalsaRia.CParentForm)CTemplateSelection.OpenForm(TemplateFileName, DataAccess.TemplateManager);

                // A customer template that cannot be opened also falls back to the company
                // template.
                if (InvoiceForm != null)
                    return InvoiceForm;
            }
            
            // still not there? use the company template
            return DataAccess.CompanyData.InvoiceForm(DataAccess);
        }
		/// <summary>
		/// Gets the delivery note form.
		/// </summary>
		/// <param name="DataAccess">Database access.</param>
		/// <returns>Parent form.</returns>
		public TalsaRia.CParentForm DeliveryNoteForm(CDataAccess DataAccess)
		{
			string TemplateFileName = DeliveryNoteTemplateFileName;

			// there is a specific file name 
			if (TemplateFileName != "")
			{
				TalsaRia.CParentForm InvoiceForm = (TalsaRia.CParentForm)CTemplateSelection.OpenForm(TemplateFileName, DataAccess.TemplateManager);

				if (InvoiceForm != null)
					return InvoiceForm;
			}
			
			// still not there? use the company template
            return DataAccess.CompanyData.DeliveryNoteForm(DataAccess);
        }
		/// <summary>
		/// Gets the credit note form.
		/// </summary>
		/// <param name="DataAccess">Database access.</param>
		/// <returns>Parent form.</returns>
        public TalsaRia.CParentForm CreditNoteForm(CDataAccess DataAccess)
        {
            string TemplateFileName = CreditNoteTemplateFileName;

            // there is a specific file name 
            if (TemplateFileName != "")
            {
                TalsaRia.CParentForm CreditNoteForm = (TalsaRia.CParentForm)CTemplateSelection.OpenForm(TemplateFileName, DataAccess.TemplateManager);

				if (CreditNoteForm != null)
                    return CreditNoteForm;
            }
            
            // still not there? use the company template
            return DataAccess.CompanyData.CreditNoteForm(DataAccess);
        }
		/// <summary>
		/// Gets the quote form.
		/// </summary>
		/// <param name="DataAccess">Data access.</param>
		/// <returns>Parent form.</returns>
        public TalsaRia.CParentForm QuoteForm(CDataAccess DataAccess)
        {
            string TemplateFileName = QuoteTemplateFileName;

            // there is a specific file name 
            if (TemplateFileName != "")
            {
                TalsaRia.CParentForm QuoteForm = (TalsaRia.CParentForm)CTemplateSelection.OpenForm(TemplateFileName, DataAccess.TemplateManager);

				if (QuoteForm != null)
                    return QuoteForm;
            }
            
            // still not there? use the company template
            return DataAccess.CompanyData.QuoteForm(DataAccess);
        }
		/// <summary>
		/// Gets the statement form.
		/// </summary>
		/// <param name="DataAccess">Data access.</param>
		/// <returns>Parent form.</returns>
        public TalsaRia.CParentForm StatementForm(CDataAccess DataAccess)
        {
            string TemplateFileName = StatementTemplateFileName;

            // there is a specific file name 
            if (TemplateFileName != "")
            {
                TalsaRia.CParentForm StatementForm = (TalsaRia.CParentForm)CTemplateSelection.OpenForm(TemplateFileName, DataAccess.TemplateManager);

				if (StatementForm != null)
                    return StatementForm;
            }
            
            // still not there? use the company template
            return DataAccess.CompanyData.StatementForm(DataAccess);
        }
		/// <summary>
		/// Gets and sets the statement date.
		/// </summary>
        public DateTime StatementDate
        {
            set { mStatementDate = value; }
            get { return mStatementDate; }
        }
		/// <summary>
		/// Gets the unique ID.
		/// </summary>
        public string UniqueID
        {
            get { return mUniqueID; }
        }
        /// <summary>
        /// Routine to set the Unique ID.
        /// </summary>
        /// <param name="ID">The ID string.</param>
        public void SetUniqueID(string ID)
        {
            mUniqueID = ID;
        }
		/// <summary>
		/// Equals as an object.
		/// </summary>
		/// <param name="obj">Object to compare against.</param>
		/// <returns>True if equal.</returns>
        public override bool Equals(object obj)
		{
            CCustomerData Compare;

            Compare = obj as CCustomerData;

            if (Compare == null)
                return false;

            // Equality on object compares UniqueID first, so records with different IDs never
            // match even when every other field is the same.
            if (mUniqueID != Compare.mUniqueID)
                return false;

			if (mWebsite != Compare.mWebsite)
				return false;
			// The contact name is compared in its combined form, so "Mr" + "" and "" + "Mr" in
			// title and first name count as equal.
			if (ContactName != Compare.ContactName)
				return false;
			if (mCompanyName != Compare.mCompanyName)
				return false;
			if (mDeliveryAddress != Compare.mDeliveryAddress)
				return false;
			if (mPhoneNumber != Compare.mPhoneNumber)
				return false;
			if (mFaxNumber != Compare.mFaxNumber)
				return false;
			if (mEmailAddress != Compare.mEmailAddress)
				return false;
			if (!mPaymentTerm.Equals(Compare.mPaymentTerm))
				return false;
            if (mAddress != Compare.mAddress)
                return false;
            if (mNotes != Compare.mNotes)
                return false;

            return true;
		}
		/// <summary>
		/// Routine to equate two CCustomerData classes.
		/// </summary>
		/// <param name="p">One of the CCustomerData to compare.</param>
		/// <returns>True if they are equal.</returns>
		public bool Equals(CCustomerData p)
		{
			if (p == null)
				return false;
			if (mWebsite != p.mWebsite)
				return false;
			if (ContactName != p.ContactName)
				return false;
			if (mCompanyName != p.mCompanyName)
				return false;
			if (mDeliveryAddress != p.mDeliveryAddress)
				return false;
			if (mPhoneNumber != p.mPhoneNumber)
				return false;
			if (mFaxNumber != p.mFaxNumber)
				return false;
			if (mEmailAddress != p.mEmailAddress)
				return false;
			if (!mPaymentTerm.Equals(p.mPaymentTerm))
				return false;
			if (mAddress != p.mAddress)
				return false;
			if (mUniqueID != p.mUniqueID)
				return false;
			if (mTaxNumber != p.TaxNumber)
				return false;
			if (mNotes != p.mNotes)
				return false;

			return true;
		}
		/// <summary>
		/// Matches another CCustomerData ignoring UniqueID. Used for checking duplicates.
		/// </summary>
		/// <param name="p">CCustomerData to compare with.</param>
		/// <returns>True if all fields except UniqueID match.</returns>
		public bool MatchIgnoreUniqueID(CCustomerData p)
		{
			if (p == null)
				return false;
			if (mWebsite != p.mWebsite)
				return false;
			if (ContactName != p.ContactName)
				return false;
			if (mCompanyName != p.mCompanyName)
				return false;
			if (mDeliveryAddress != p.mDeliveryAddress)
				return false;
			if (mPhoneNumber != p.mPhoneNumber)
				return false;
			if (mFaxNumber != p.mFaxNumber)
				return false;
			if (mEmailAddress != p.mEmailAddress)
				return false;
			if (!mPaymentTerm.Equals(p.mPaymentTerm))
				return false;
			if (mAddress != p.mAddress)
				return false;
			if (mTaxNumber != p.mTaxNumber)
				return false;
			if (mNotes != p.mNotes)
				return false;

			return true;
		}
		/// <summary>
		/// Override of ToString() to display CompanyName.
		/// </summary>
		/// <returns>CompanyName</returns>
        public override string ToString()
        {
            // Lists and combo boxes show the company name, which may be empty.
            return CompanyName;
        }
        /// <summary>
        /// Clone method.
        /// Just does a simple object clone.
        /// </summary>
        /// <returns>The cloned object.</returns>
        public object Clone()
        {
            // This is a shallow copy. The clone shares the same CPaymentTerm and
            // CTemplateSelection instances, so changing a template file name or term on one
            // changes the other. Use CopyInto for an independent copy.
            CCustomerData RetVal = (CCustomerData)MemberwiseClone();
            return RetVal;
        }
        /// <summary>
        /// Gets the concatenation of the contact name. Strictly, Title FirstName LastName.
        /// </summary>
        public string ContactName
        {
            // Joins only the non-empty parts with single spaces, e.g. "Dr", "", "Smith" gives "Dr
            // Smith". Returns "" when all three are empty.
            get
            {
                string ret = "";
                if (mTitle != "")
                    ret = mTitle;

                if (mFirstName != "")
                {
                    if (ret != "")
                        ret = ret + " ";
                            
                    ret = ret + mFirstName;
                }

                if (mLastName != "")
                {
                    if (ret != "")
                        ret = ret + " ";
    
                    ret = ret + mLastName;
                }
            
                return ret;
            }
        }
        /// <summary>
        /// Gets and sets the company name.
        /// </summary>
        public string CompanyName
        {
            get { return mCompanyName; }
            set { mCompanyName = value; }
        }

        /// <summary>
        /// Gets and sets the first name.
        /// </summary>
        public string FirstName
        {
            get { return mFirstName; }
            set { mFirstName = value; }
        }
        /// <summary>
        /// Gets and sets the last name.
        /// </summary>
        public string LastName
        {
            get { return mLastName; }
            set { mLastName = value; }
        }

        /// <summary>
        /// Gets and sets the title.
        /// </summary>
        public string Title
        {
            get { return mTitle; }
            set { mTitle = value; }
        }
        /// <summary>
        /// Gets and sets the tax number.
        /// </summary>
        public string TaxNumber
        {
            get { return mTaxNumber; }
            set { mTaxNumber = value; }
        }
        /// <summary>
        /// Gets and sets the company address.
        /// </summary>
        public string Address
        {
            set { mAddress = value; }
            get { return mAddress; }
        }
        /// <summary>
        /// Gets and sets the delivery address.
        /// </summary>
        public string DeliveryAddress
        {
            set { mDeliveryAddress = value; }
            get { return mDeliveryAddress; }
        }
        /// <summary>
        /// Gets and sets the phone number.
        /// </summary>
        public string PhoneNumber
        {
            set { mPhoneNumber = value; }
            get { return mPhoneNumber; }
        }
        /// <summary>
        /// Gets and sets the fax number.
        /// </summary>
        public string FaxNumber
        {
            set { mFaxNumber = value; }
            get { return mFaxNumber; }
        }
        /// <summary>
        /// Gets and sets the CPaymentTerm object.
        /// </summary>
        public CPaymentTerm PaymentTerm
        {
            // A null payment term is not rejected here, but Equals, AddToData and AddToRow
            // dereference it.
            set { mPaymentTerm = value; }
            get { return mPaymentTerm; }
        }
        /// <summary>
        /// Gets and sets the email address.
        /// </summary>
        public string EmailAddress
        {
            set { mEmailAddress = value; }
            get { return mEmailAddress; }
        }
        /// <summary>
        /// Gets and sets the website URL.
        /// </summary>
        public string Website
        {
            set { mWebsite = value; }
            get { return mWebsite; }
        }
        /// <summary>
        /// Gets and sets the notes.
        /// </summary>
        public string Notes
        {
            set { mNotes = value; }
            get { return mNotes; }
        }

		/// <summary>
		/// Load the data into a CCustomerData object.
		/// </summary>
		/// <param name="Element">The simple xml element to load from.</param>
		/// <returns>True if successful.</returns>
		public bool LoadFromData(CSimpleXmlElement Element)
		{
			mCompanyName = Element.GetElement("CompanyName").Trim();

			// unique ID
			mUniqueID = Element.GetElement("ID").Trim();

			mAddress = Element.GetElement("Address");
			// Multi-line address fields are trimmed with the shared helper instead of Trim(), so
			// each line is handled rather than only the ends of the whole text.
			CDataAccess.TrimMultiLineString(ref mAddress);

			mDeliveryAddress = Element.GetElement("DeliveryAddress");
			CDataAccess.TrimMultiLineString(ref mDeliveryAddress);

			mPhoneNumber = Element.GetElement("PhoneNumber").Trim();

			mFaxNumber = Element.GetElement("FaxNumber").Trim();

			// Unlike most fields, the e-mail address, account number, title and last name are
			// stored without trimming.
			mEmailAddress = Element.GetElement("EmailAddress");

			mWebsite = Element.GetElement("Website").Trim();

			// notes
			mNotes = Element.GetElement("Notes").Trim();

			mTaxNumber = Element.GetElement("TaxNumber").Trim();

			mTitle = Element.GetElement("Title", "");

			mFirstName = Element.GetElement("FirstName").Trim();

			mLastName = Element.GetElement("LastName", "");

			string OldContactName = Element.GetElement("ContactName", "");

			mAccountNumber = Element.GetElement("AccountNumber");

			// older data holds only a single contact name
			if (mTitle == "" && mFirstName == "" && mLastName == "" && OldContactName != "")
				mLastName = OldContactName;

			// Only the value 1 counts as set. A missing element defaults to 0.
			bool FlagCustomer = (Element.GetElementAsInt("CustomerSpecificTemplates", 0) == 1) ? true : false;

			// The selection is replaced before loading, so when the Templates element is absent
			// every template name starts from a fresh CTemplateSelection.
			mTemplateSelection = new CTemplateSelection();
			CSimpleXmlElement Templates = Element.GetSimpleXmlElement("Templates");
			if (Templates != null)
				mTemplateSelection.LoadFromData(Templates);
			// Without the CustomerSpecificTemplates flag, the statement template is cleared even
			// if the Templates element had one. The other template names are kept.
			if (!FlagCustomer)
				mTemplateSelection.StatementTemplateFileName = "";

            // The payment term reads from the same element as the customer fields, not from a
            // child element.
            if (mPaymentTerm.LoadFromData(Element) == false)
				return false;

			return true;
		}
		/// <summary>
		/// Routine to add this data item to the XML.
		/// </summary>
		/// <param name="Element">The XML element to add to.</param>
		/// <returns>True if successful.</returns>
		public bool AddToData(CSimpleXmlElement Element)
		{
			Element.AddChildElement("CompanyName", mCompanyName);

			// unique ID
			Element.AddChildElement("ID", mUniqueID);

			Element.AddChildElement("Address", mAddress);
            Element.AddChildElement("DeliveryAddress", mDeliveryAddress);

			Element.AddChildElement("PhoneNumber", mPhoneNumber);

			Element.AddChildElement("FaxNumber", mFaxNumber);

			Element.AddChildElement("EmailAddress", mEmailAddress);

			Element.AddChildElement("Website", mWebsite);

			// notes
			Element.AddChildElement("Notes", mNotes);

			Element.AddChildElement("TaxNumber", mTaxNumber);

			Element.AddChildElement("Title", mTitle);

			Element.AddChildElement("FirstName", mFirstName);

			Element.AddChildElement("LastName", mLastName);

			// The combined name is also written so that readers expecting only ContactName still
			// get a value.
			Element.AddChildElement("ContactName", ContactName);

			Element.AddChildElement("AccountNumber", mAccountNumber);

			if (mTemplateSelection != null)
			{
				// A Templates element is added for every customer, even when all template names
				// are empty.
				CSimpleXmlElement Templates = Element.AddChildElement("Templates");
				mTemplateSelection.AddToData(Templates);

				// The flag is written only when a statement template is present. LoadFromData
				// keeps the statement template only when this flag reads back as 1.
				if (mTemplateSelection.StatementTemplateFileName != "")
					Element.AddChildElement("CustomerSpecificTemplates", "1");
			}

			// Payment term fields are added directly under Element, next to the customer fields.
			if (mPaymentTerm.AddToData(Element) == false)
				return false;

			return true;
		}
		/// <summary>
		/// Copies the data from this into another.
		/// </summary>
		/// <param name="IntoData"></param>
		public void CopyInto(CCustomerData IntoData)
		{
			CSimpleXmlElement Backup;

			Backup = new CSimpleXmlElement("temp");

			// Copying goes through an XML round trip, so the destination gets new payment term and
			// template objects and shares no references with this one. Trimming and template flag
			// rules on load apply to the copy too.
			AddToData(Backup);
			// The bool result is ignored. If the payment term fails to load, the destination keeps
			// whatever fields were already read.
			IntoData.LoadFromData(Backup);
		}
		/// <summary>
		/// Copies the data from this into another, optionally leaving the account number and UniqueID alone in the destination.
		/// </summary>
		/// <param name="IntoData"></param>
		public void CopyInto(CCustomerData IntoData, bool CopyUniqueID, bool CopyCustomerID)
		{
			CSimpleXmlElement Backup;
			Backup = new CSimpleXmlElement("temp");

			// Read before LoadFromData runs, because the load replaces mUniqueID in the destination.
			string	UniqueID = IntoData.UniqueID;

			AddToData(Backup);

			string	AccountNumber = "";
			if (CopyCustomerID == false)
				AccountNumber = IntoData.AccountNumber;

			// The destination's own account number and UniqueID were saved before this load,
			// because LoadFromData overwrites both from the backup.
			IntoData.LoadFromData(Backup);

			// This puts back the destination's account number. Without it, the account number
			// would come from this object.
			if (CopyCustomerID == false)
				IntoData.AccountNumber = AccountNumber;
			// This puts back the destination's UniqueID, so the copied record keeps its own
			// identity.
			if (CopyUniqueID == false)
				IntoData.SetUniqueID(UniqueID);
		}
		/// <summary>
		/// Guarantees that this object has an account number.
		/// </summary>
		public void RefreshAccountNumber()
		{
			// ID defaults to 0, so an unsaved record with no account number gets "0".
			if (mAccountNumber == "")
				mAccountNumber = ID.ToString();
		}
		// The names the XML import (DalnoTraForm.ExportImport) uses: the tag that matches customers is the
		// customer's name, and a customer is created once the stored batch has given it its ID.
		public string GetTag() => CompanyName;
		public void SetTag(string Tag) => CompanyName = Tag;
		public void Update(CCustomerData IntoData, bool CopyUniqueID, bool CopyCustomerID) => CopyInto(IntoData, CopyUniqueID, CopyCustomerID);
		public void Create() => RefreshAccountNumber();
		/// <summary>
		/// Loads this from a database row.
		/// </summary>
		/// <param name="Row">Row to get the customer data from.</param>
		/// <returns>True on success.</returns>
        public bool GetFromRow(DataRow Row)
        {            
            ID = DataGetterSetters.GetInt32("ID", Row);
            mCompanyName = DataGetterSetters.GetString("CompanyName", Row);
            mAddress = DataGetterSetters.GetString("Address", Row);
            mDeliveryAddress = DataGetterSetters.GetString("DeliveryAddress", Row);
            mPhoneNumber = DataGetterSetters.GetString("PhoneNumber", Row);
            mFaxNumber = DataGetterSetters.GetString("FaxNumber", Row);
            mEmailAddress = DataGetterSetters.GetString("EmailAddress", Row);
            mWebsite = DataGetterSetters.GetString("Website", Row);
			mNotes = DataGetterSetters.GetString("Notes", Row);
            mPaymentTerm.Term = DataGetterSetters.GetInt32("PaymentTermDays", Row);
            mPaymentTerm.Message = DataGetterSetters.GetString("PaymentTermMessage", Row);
            mUniqueID = DataGetterSetters.GetString("UniqueID", Row);
            mTaxNumber = DataGetterSetters.GetString("TaxNumber", Row);
            mTitle = DataGetterSetters.GetString("Title", Row);
            mFirstName = DataGetterSetters.GetString("FirstName", Row);
            // The last name is stored in the ContactName column. AddToRow writes it back to the
            // same column.
            mLastName = DataGetterSetters.GetString("ContactName", Row);
            mAccountNumber = DataGetterSetters.GetString("AccountNumber", Row);

            // if no account number, must have been created as customer only
            if (mAccountNumber == "")
				mAccountNumber = ID.ToString();

			mTemplateSelection = new CTemplateSelection();
			// Template names come from the same row as the customer fields.
			mTemplateSelection.LoadFromData(Row);

			// Always true. Whatever DataGetterSetters returns for missing or null columns is
			// stored as it is.
			return true;
		}
		/// <summary>
		/// Saves this into the customer data row.
		/// </summary>
		/// <param name="Row">Row to save data into.</param>
		/// <returns>True on success.</returns>
		public bool AddToRow(DataRow Row)
		{
			Row["CompanyName"] = mCompanyName;
			Row["FirstName"] = mFirstName;
			Row["Address"] = mAddress;
			Row["DeliveryAddress"] = mDeliveryAddress;
			Row["PhoneNumber"] = mPhoneNumber;
			Row["FaxNumber"] = mFaxNumber;
			Row["EmailAddress"] = mEmailAddress;
			Row["Website"] = mWebsite;
			Row["Notes"] = mNotes;
            Row["PaymentTermDays"] = mPaymentTerm.Term;
			Row["PaymentTermMessage"] = mPaymentTerm.Message;
			Row["UniqueID"] = mUniqueID;
			Row["TaxNumber"] = mTaxNumber;
			Row["Title"] = mTitle;
			Row["ContactName"] = mLastName;
			Row["AccountNumber"] = mAccountNumber;
            // Template names are written to the same row. The ID column is never written here.
            if (mTemplateSelection != null)
				mTemplateSelection.AddToData(Row);

			return true;
		}
        /// <summary>
        /// Sets the ID
        /// </summary>
        /// <param name="TheID">The ID.</param>
        public void SetID(int TheID)
        {
            ID = TheID;
        }
        /// <summary>
        /// Gets the ID
        /// </summary>
        /// <returns>The ID.</returns>
        public int GetID()
        {
            return ID;
        }
        #endregion
    }
}
