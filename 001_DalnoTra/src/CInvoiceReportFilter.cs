using System;

namespace DalnoTra
{
    /// <summary>
    /// Filter settings for the invoice report. A new instance starts from Default(), so every field
    /// holds a usable value before any setter is called.
    /// </summary>
    public class CInvoiceReportFilter
    {
        public enum T_DATE_SPECIFIER
        {
            AllDates,
            SpecifiedDates,
            ThisMonth,
            LastMonth
        };

        public enum T_PAID_FILTER
        {
            All,
            PaidOnly,
            UnPaidOnly,
            OverdueOnly
        };

        bool xpj;
        public bool AnyCustomer
        {
            get
            {
                return xpj;
            }
        }

        public void SetAnyCustomer()
        {
            xpj = true;
        }

        string xpk;
        public string SpecificCustomer
        {
            set
            {
                // A null value throws here. Whitespace-only input trims to empty and turns the
                // filter back into "any customer".
                xpk = value.Trim();

                if (xpk == "")
                {
                    SetAnyCustomer();

                    return;
                }
                // Only a non-empty name clears the any-customer flag. SetAnyCustomer does not
                // clear the stored name, but Default() does.
                xpj = false;
            }
            get
            {
                return (xpk);
            }
        }

        string xpn;
        public string SearchString
        {
            get
            {
                return xpn;
            }
            set
            {
                // Stored lower-cased so it can be matched without regard to case, provided the
                // text being searched is lower-cased too. A null value throws.
                xpn = value.ToLower();
            }
        }


        T_DATE_SPECIFIER xpo;
        public T_DATE_SPECIFIER DateCriterion
        {
            get
            {
                return xpo;
            }
            set
            {
                xpo = value;
            }
        }


        T_PAID_FILTER xpp;
        public T_PAID_FILTER PaidFilter
        {
            get
            {
                return xpp;
            }
            set
            {
                xpp = value;
            }
        }

        DateTime xpl;
        public DateTime FromDate
        {
            get
            {
                return xpl;
            }
            set
            {
                xpl = value;
            }
        }

        DateTime xpm;
        public DateTime ToDate
        {
            get
            {
                return xpm;
            }
            set
            {
                xpm = value;
            }
        }


        


        public void Default()
        {
            xpn = "";
            xpp = (CInvoiceReportFilter.T_PAID_FILTER.All);
            xpo = (CInvoiceReportFilter.T_DATE_SPECIFIER.AllDates);
            SetAnyCustomer();
            xpk = "";
            // FromDate is only used when DateCriterion is SpecifiedDates. Default() leaves the
            // criterion at AllDates.
            xpl = new DateTime(2007, 1, 1);
            xpm = DateTime.Today;
        }


        public CInvoiceReportFilter()
        {
            Default();           
        }

    }
}
