/*
 * Holds a discount as either a percentage or a fixed amount, with its value and a description, and
 * turns it into the amount taken off a total. Every write through the Value property is clamped
 * for the type set at that moment, so the type must be set before the value. LoadFromData and
 * AddToData read and write the same three child elements, with type codes "0" and "1". ToString
 * formats the discount for display, and CDiscountComparer orders discounts by type, then value,
 * then description.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using TalsaRia;

using SliQUtilities;


namespace DalnoTra
{
    public class CDiscount
    {
        public enum T_DISCOUNT{PERCENTAGE, AMOUNT};

        private T_DISCOUNT FDiscountType;
        private decimal FValue;
        private string FDiscountDescription;

        private CDataAccess _DataAccess;


        public CDiscount(CDataAccess DataAccess)
        {   
            // Assigned through the property, so it is clamped; FDiscountType still holds its
            // default of PERCENTAGE here.
            Value = new decimal(0.0);
            DiscountDescription = "";
            
            _DataAccess = DataAccess;
        }

        public CDiscount()
        {
            // Fields are set directly, bypassing clamping, and with no data access ToString shows
            // amounts without a currency symbol.
            FDiscountDescription = "";
            FValue = new decimal(0.0);
            _DataAccess = null;
        }








        /****************************************************************
          Check that value is a valid discount
            - % from 0 .. 100
            - AMT from 0 .. no limit
        ****************************************************************/
        public static decimal ValidDiscount(T_DISCOUNT DiscountType, decimal Value)
        {
            // Percentages are clamped to 0..100 (150 becomes 100, -5 becomes 0); amounts only lose
            // negatives. Any other enum value is returned unchanged.
            switch (DiscountType)
            {
                case T_DISCOUNT.PERCENTAGE:
                    {
                        if (Value > new decimal(100.0))
                            Value = new decimal(100.0);
                        else
                            if (Value < new decimal(0))
                            Value = new decimal(0);
                        break;
                    }
                case T_DISCOUNT.AMOUNT:
                    {
                        if (Value < new decimal(0))
                            Value = new decimal(0);
                        break;
                    }
            }

            return (Value);
        }








        // the value of the discount
        public decimal Value
        {
            get { return (FValue); }
            // Clamps against the type current at assignment; changing DiscountType afterwards does
            // not re-clamp, so an AMOUNT of 250 switched to PERCENTAGE stays 250.
            set { FValue = ValidDiscount(FDiscountType, value); }
        }

        // % or $ discount
        public T_DISCOUNT DiscountType
        {
            get { return (FDiscountType); }
            set { FDiscountType = value; }
        }




        // convenience function to create a discount of 0%
        public static CDiscount NoDiscount(CDataAccess DataAccess)
        {
            CDiscount NewDiscount = new CDiscount(DataAccess);
            NewDiscount.DiscountDescription = Properties.Resources.NO_DISCOUNT_DESCRIPTION;
            // The value is zero, which is valid for either type, so setting it before the type is
            // harmless here.
            NewDiscount.Value = new decimal(0.0);
            NewDiscount.DiscountType = T_DISCOUNT.PERCENTAGE;
            return (NewDiscount);
        }








        /****************************************************************
         Calculate the discount amount
        *****************************************************************/
        public decimal DiscountAmount(decimal FromTotal)
        {
            // Stays zero for any type outside the two cases.
            decimal DiscountAmt = new decimal(0.0);

            switch (DiscountType)
            {
                case T_DISCOUNT.PERCENTAGE:
                    // For example, 10 percent of 200 gives 200 * 10 / 100 = 20.
                    DiscountAmt = FromTotal * Value / 100.0m;
                    break;
                case T_DISCOUNT.AMOUNT:
                    DiscountAmt = Value;
                    break;
            }

            // Caps the discount at the total, so a fixed 50 off a total of 30 yields 30.
            if (DiscountAmt > FromTotal)
                DiscountAmt = FromTotal;

            return (DiscountAmt);
        }




        // description of the discount.
        public string DiscountDescription
        {
            get { return (FDiscountDescription); }
            set { FDiscountDescription = value; }
        }







        /****************************************************************
            Load discount details from the specified XML element.
        ****************************************************************/
        public bool LoadFromData(CSimpleXmlElement Element)
        {
            string DiscTypeString;

            // A missing element means no discount; the description is left as it was.
            if (Element == null)
            {
                DiscountType = T_DISCOUNT.PERCENTAGE;
                Value = new decimal(0.0);
                return (true);
            }

            // get the discount type (PERCENTAGE or AMOUNT)
            DiscTypeString = (string)Element.GetElement("DiscountType", "0");

            // Only "0" means percentage, and a missing element defaults to "0"; any other text
            // gives AMOUNT.
            if (DiscTypeString != "0")
                DiscountType = T_DISCOUNT.AMOUNT;
            else
                DiscountType = T_DISCOUNT.PERCENTAGE;

            // get the discount value
            Value = Element.GetElementAsDecimal("DiscountValue", new decimal(0.0));

            // get the discount description
            // older-version invoices won't have it
            DiscountDescription = (string)Element.GetElement("DiscountDescription");

            return (true);
        }







        /****************************************************************
            Save the discount details to the specified XML element
        ****************************************************************/
        public bool AddToData(CSimpleXmlElement Element)
        {
            // save the discount type (% or AMOUNT)
            if (DiscountType == T_DISCOUNT.PERCENTAGE)
                Element.AddChildElement("DiscountType", "0");
            else
                Element.AddChildElement("DiscountType", "1");

            // save the discount value
            Element.AddChildElement("DiscountValue", FValue.ToString(CNumericGlobalization.BritishFormat()));

            // save the discount description
            Element.AddChildElement("DiscountDescription", DiscountDescription);

            // Always reports success; a null Element is not checked here, unlike LoadFromData.
            return (true);
        }









        /****************************************************************
            Display a description of the discount
        ****************************************************************/
        public override string ToString()
        {
            string s = "";
            
            // Whole numbers print without decimals (10.00 gives "10"), others keep their digits
            // (10.32 stays "10.32"). If the integer conversion throws, s stays empty.
            try
            {
                // get rid of any left-over fractions
                decimal Temp = Decimal.Truncate(Value);

                // is it 10.00 (== 10.0) or 10.32
                if (Temp == Value)
                    s = Convert.ToInt32(Temp).ToString();
                else
                    s = Value.ToString();
            }
            catch (Exception)
            {
            }

            // Percentages get a resource suffix; amounts get a currency prefix only when data
            // access was supplied.
            if (DiscountType == T_DISCOUNT.PERCENTAGE)
                s += Properties.Resources.PERCENTAGE;
            else if (_DataAccess != null)
                s = _DataAccess.ControlData.CurrencySymbol + s;

            return (s);
        }







        public override bool Equals(object obj)
        {
            // A non-CDiscount object casts to null and the typed overload then returns false.
            CDiscount p = obj as CDiscount;
            if (obj == null)
                return false;

            return (Equals(p));
        }

        /// <summary>
        /// Equal when type, value and description all match.
        /// </summary>
        public bool Equals(CDiscount p)
        {
            if (p == null)
                return false;
            else if (DiscountType == p.DiscountType &&
                Value == p.Value &&
                DiscountDescription == p.DiscountDescription)
                return true;
            return false;
        }

    }




    public class CDiscountComparer : IComparer<CDiscount>
    {
        public CDiscountComparer()
        {
        }

        int IComparer<CDiscount>.Compare(CDiscount x, CDiscount y)
        {
            if (x == null) return -1;
            if (y == null) return -1;

            // Same type: order by value ascending, then by description.
            if (x.DiscountType == y.DiscountType)
                if (x.Value == y.Value)
                    return x.DiscountDescription.CompareTo(y.DiscountDescription);
                else
                    if (x.Value < y.Value) return -1;
                    else return 1;

            // PERCENTAGE is declared first in the enum, so percentages sort before amounts.
            if (x.DiscountType < y.DiscountType) return -1;
            return 1;
        }

    }
}
