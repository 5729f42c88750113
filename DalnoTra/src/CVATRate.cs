/*
 * Holds a VAT rate percentage and an integer ID. It converts the rate to and from simple XML
 * elements and data rows, and compares two rates by their value alone. XML uses the "VATRateValue"
 * element, while rows use the "RateValue" column, plus "ID" when reading.
 */
#pragma warning disable 1591

namespace DalnoTra
{
    /// <summary>
    /// Functions for manipulating and holding VATRates
    /// </summary>
    public partial class CVATRate : ElneZo.InterfaceData
    {
        private int id;

        public int ID { get => id; set => id = value; }
        private decimal vatRateValue;          // a percentage such as 17.5, up to 3 decimal places
        public string VATRateString => (string)j.ao.kzk(vatRateValue, 0, 3);

        /// <summary>
        /// Class constructor.
        /// </summary>
        public CVATRate()
        {
            u.bt.yvq();
            // The decimal constructor here gives zero with a scale of one (0.0). This is the same
            // value used when XML loading fails, so a new rate and an unreadable one look alike.
            vatRateValue = new decimal(0, 0, 0, false, 1);
            xya(this);
            // An ID of -1 marks a rate that has not yet been given an ID by SetID or GetFromRow.
            ID = -1;
        }

        partial void xya(CVATRate Rate);

        public decimal VATRateValue { get => vatRateValue; set => vatRateValue = value; }

        public override string ToString()
        {
            return VATRateString;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var other = obj as CVATRate;
            if (other == null)
            {
                return false;
            }

            // Only the rate is compared and the ID is ignored. Decimal equality also ignores
            // scale, so 17.5 and 17.500 count as equal.
            return VATRateValue.Equals(other.VATRateValue);
        }

        public bool Equals(CVATRate p)
        {
            if (p == null)
            {
                return false;
            }

            return VATRateValue.Equals(p.VATRateValue);
        }

        public bool LoadFromData(SliQUtilities.CSimpleXmlElement Element)
        {
            try
            {
                vatRateValue = Element.GetElementAsDecimal("VATRateValue", new decimal(0, 0, 0, false, 1));
            }
            catch (System.Exception)
            {
                // Any exception while reading leaves the rate at 0.0, and the method still returns
                // true.
                vatRateValue = new decimal(0, 0, 0, false, 1);
            }

            return true;
        }

        public bool AddToData(SliQUtilities.CSimpleXmlElement Element)
        {
            // Written in British format, so the text does not depend on the machine's culture
            // and the full precision of the value is kept.
            Element.AddChildElement("VATRateValue", vatRateValue.ToString(SliQUtilities.CNumericGlobalization.BritishFormat()));
            return true;
        }

        public bool GetFromRow(System.Data.DataRow Row)
        {
            ID = ElneZo.DataGetterSetters.GetInt32("ID", Row);
            // The row column is named "RateValue", which differs from the XML element name.
            vatRateValue = ElneZo.DataGetterSetters.GetDecimal("RateValue", Row);
            return true;
        }

        public bool AddToRow(System.Data.DataRow Row)
        {
            // Only the rate is written, and the row's ID column is left untouched.
            Row["RateValue"] = vatRateValue;
            return true;
        }

        public void SetID(int TheID)
        {
            ID = TheID;
        }

        public int GetID()
        {
            return ID;
        }
    }
}
