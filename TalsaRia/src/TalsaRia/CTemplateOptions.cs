/*
 * Holds the layout settings for printed invoices and statements: which columns, page numbers,
 * watermark and address name to show, a row-spacing factor and where page numbers sit across the
 * page. The fields sit behind plain get/set properties. LoadFromData reads every setting from a
 * simple XML element, falling back to a default for each missing child, then clamps the spacing
 * factor with EnsureRangesValid; AddToData writes the same children back. Copy saves to a fresh
 * element and loads it into a new instance, so a new setting must be added to both LoadFromData
 * and AddToData or copies will drop it.
 */
using System.Windows.Forms;
using PelviMexUtilities;

namespace TalsaRia
{
    public class CTemplateOptions
    {
        /// <summary>
        /// NoName has no text of its own in AddressNameOptionToString, so it is saved as "Company
        /// Name" and reads back as CompanyName.
        /// </summary>
        public enum T_ADDRESS_NAME_OPTIONS
        {
            CompanyName,
            ContactName,
            ContactAndCompanyName,
            NoName,
            // The same options under the names the program's screens use.
            COMPANY_NAME = CompanyName,
            CONTACT_NAME = ContactName,
            BOTH = ContactAndCompanyName
        };

        #region Variables
        /// <summary>
        /// Left unset, this is CompanyName, the member with value 0, which is also the fallback
        /// LoadFromData uses.
        /// </summary>
        private T_ADDRESS_NAME_OPTIONS _AddressNameOption;


        /// <summary>
        /// Flags with no initializer start false and the ones below start true; LoadFromData's
        /// defaults of 0 and 1 match them, so a missing child gives the same value as a new
        /// instance.
        /// </summary>
        private bool _ShowItemCodeOnInvoice;
        private bool _ShowOrderNumberOnStatement;
        private bool _ShowGrossAmountInTotal;
        private bool _ShowTaxRateColumn;
        private bool _ShowTaxValueColumn = true;
        private bool _ShowPageNumbers = true;
        private bool _ProductInvoice = true;
        private bool _ShowPaidWatermark = true;
        private bool _AlwaysShowPageNumbers;
        private bool _ShowPageNumbersAtTop;

        private int _InterRowFactor = 100; // Set to 10 - 100 in multiples of 10
        /// <summary>
        /// The justification starts at Centre, set in the constructor, and LoadFromData passes
        /// Centre to LoadData as its fallback.
        /// </summary>
        private CHorizontalJustification _PageNumberHorizontalJustification  = new CHorizontalJustification(null);
        #endregion

        #region Constructors
        public CTemplateOptions()
        {
            _PageNumberHorizontalJustification.Justification = CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Centre;
        }
        #endregion

        public bool ShowPageNumbers
        {
            get { return _ShowPageNumbers; }
            set { _ShowPageNumbers = value; }
        }

        public bool ShowPageNumbersAtTop
        {
            get { return _ShowPageNumbersAtTop; }
            set { _ShowPageNumbersAtTop = value; }
        }

        /// <summary>
        /// The setter takes any int; the 10 to 100 range is only enforced by EnsureRangesValid,
        /// which LoadFromData calls after reading.
        /// </summary>
        public int InterRowFactor
        {
            get { return _InterRowFactor; }
            set { _InterRowFactor = value; }
        }

        public CHorizontalJustification PageNumberHorizontalJustification
        {
            get { return _PageNumberHorizontalJustification; }
            set { _PageNumberHorizontalJustification = value; }
        }

        #region Properties
        public bool ShowOrderNumberOnStatement
        {
            get { return _ShowOrderNumberOnStatement; }
            set { _ShowOrderNumberOnStatement = value; }
        }

        public bool ShowItemCodeOnInvoice
        {
            get { return _ShowItemCodeOnInvoice; }
            set { _ShowItemCodeOnInvoice = value; }
        }

        public bool ShowGrossAmountInTotal
        {
            get { return _ShowGrossAmountInTotal; }
            set { _ShowGrossAmountInTotal = value; }
        }

        public bool ShowTaxRateColumn
        {
            get { return _ShowTaxRateColumn; }
            set { _ShowTaxRateColumn = value; }
        }

        public bool ShowTaxValueColumn
        {
            get { return _ShowTaxValueColumn; }
            set { _ShowTaxValueColumn = value; }
        }

        public T_ADDRESS_NAME_OPTIONS AddressNameOption
        {
            get { return _AddressNameOption; }
            set { _AddressNameOption = value; }
        }

        public bool ShowPaidWatermark
        {
            get { return _ShowPaidWatermark; }
            set { _ShowPaidWatermark = value; }
        }

        public bool ProductInvoice
        {
            get { return _ProductInvoice; }
            set { _ProductInvoice = value; }
        }

        public bool AlwaysShowPageNumbers
        {
            get { return _AlwaysShowPageNumbers; }
            set { _AlwaysShowPageNumbers = value; }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Matching is exact and case-sensitive; any other text, including null or "Company Name",
        /// gives CompanyName.
        /// </summary>
        public T_ADDRESS_NAME_OPTIONS AddressNameOptionFromString(string Str)
        {
            if (Str == "Contact Name") return T_ADDRESS_NAME_OPTIONS.ContactName;
            if (Str == "Contact & Company Name") return T_ADDRESS_NAME_OPTIONS.ContactAndCompanyName;
            return T_ADDRESS_NAME_OPTIONS.CompanyName;
        }

        public string AddressNameOptionToString(T_ADDRESS_NAME_OPTIONS Option)
        {
            if (Option ==  T_ADDRESS_NAME_OPTIONS.ContactName) return "Contact Name";
            if (Option == T_ADDRESS_NAME_OPTIONS.ContactAndCompanyName) return "Contact & Company Name";
            return "Company Name";
        }


        /// <summary>
        /// The copy gets its own justification object, loaded from the saved element, rather than
        /// sharing this one.
        /// </summary>
        public CTemplateOptions Copy()
        {
            CSimpleXmlElement Element = new CSimpleXmlElement("CTemplateOptions");
            bool OK = AddToData(Element);
            CTemplateOptions s = new CTemplateOptions();
            // AddToData and LoadFromData both always return true, so OK is never used to decide
            // anything.
            OK = s.LoadFromData(Element);
            return (s);
        }

        /// <summary>
        /// Order matters: zero is tested before the lower bound, so 0 becomes 100 rather than 10.
        /// Examples: 250 gives 100, 5 gives 10, -20 gives 10, 40 stays 40, and 55 is in range but
        /// not a multiple of ten, so it becomes 100.
        /// </summary>
        public void EnsureRangesValid()
        {
            if (_InterRowFactor == 0) _InterRowFactor = 100;
            if (_InterRowFactor > 100) _InterRowFactor = 100;
            if (_InterRowFactor < 10) _InterRowFactor = 10;

            if ((_InterRowFactor % 10) != 0) _InterRowFactor = 100;
        }



        public bool LoadFromData(CSimpleXmlElement Element)
        {
            // Each flag is true only when its child reads as exactly 1, so a stored 2 loads as
            // false.
            _ShowItemCodeOnInvoice = (Element.GetElementAsInt("ShowItemCodeOnInvoice", 0) == 1);
            _ShowOrderNumberOnStatement = (Element.GetElementAsInt("ShowOrderNumberOnStatement", 0) == 1);
            _ShowPageNumbers = (Element.GetElementAsInt("ShowPageNumbers", 1) == 1);
            _ShowPageNumbersAtTop = (Element.GetElementAsInt("ShowPageNumbersAtTop", 0) == 1); 
            // The justification reads its own data from this same element, where AddToData saved
            // it first.
            _PageNumberHorizontalJustification.LoadData(Element, CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Centre);
            _ShowPaidWatermark = (Element.GetElementAsInt("ShowPaidWatermark", 1) == 1);
            _ProductInvoice = (Element.GetElementAsInt("ProductInvoice", 1) == 1);
            _AlwaysShowPageNumbers = (Element.GetElementAsInt("AlwaysShowPageNumbers", 0) == 1);
            // The option is stored as display text and mapped back with
            // AddressNameOptionFromString, so renaming those strings would make saved files load
            // as CompanyName.
            _AddressNameOption = AddressNameOptionFromString(Element.GetElement("AddressNameOption", "Company Name"));
            _ShowTaxRateColumn = (Element.GetElementAsInt("ShowTaxRateColumn", 0) == 1);
            _ShowTaxValueColumn = (Element.GetElementAsInt("ShowTaxValueColumn", 1) == 1);
            _ShowGrossAmountInTotal = (Element.GetElementAsInt("ShowGrossAmountInTotal", 0) == 1);
            // The raw stored number may be out of range here; EnsureRangesValid on the next line
            // brings it back to 10 to 100 in steps of ten.
            _InterRowFactor = Element.GetElementAsInt("InterRowFactor", 100);
            EnsureRangesValid();
            return true;
        }

        /// <summary>
        /// Each flag is written as "1" or "0", the numbers LoadFromData reads. The address option is
        /// written as its display text and the spacing factor as a decimal number. The justification
        /// is saved first, into the same element.
        /// </summary>
        public bool AddToData(CSimpleXmlElement Element)
        {
            _PageNumberHorizontalJustification.SaveData(Element);
            Element.AddChildElement("ShowItemCodeOnInvoice", _ShowItemCodeOnInvoice ? "1" : "0");
            Element.AddChildElement("ShowOrderNumberOnStatement", _ShowOrderNumberOnStatement ? "1" : "0");
            // These two use the properties rather than the fields, but the values written are the
            // same.
            Element.AddChildElement("ShowPageNumbers", ShowPageNumbers  ? "1" : "0");
            Element.AddChildElement("ShowPageNumbersAtTop", ShowPageNumbersAtTop  ? "1" : "0");
            Element.AddChildElement("ShowPaidWatermark", _ShowPaidWatermark ? "1" : "0");
            Element.AddChildElement("ProductInvoice", _ProductInvoice ? "1" : "0");
            Element.AddChildElement("AlwaysShowPageNumbers", _AlwaysShowPageNumbers ? "1" : "0");
            Element.AddChildElement("ShowTaxRateColumn", _ShowTaxRateColumn ? "1" : "0");
            Element.AddChildElement("ShowTaxValueColumn", _ShowTaxValueColumn ? "1" : "0");
            Element.AddChildElement("ShowGrossAmountInTotal", _ShowGrossAmountInTotal ? "1" : "0");
            Element.AddChildElement("AddressNameOption", AddressNameOptionToString(_AddressNameOption));
            Element.AddChildElement("InterRowFactor", _InterRowFactor.ToString());
            return true;
        }
        #endregion
    } // CTemplateOptions
}
