/*
 * Holds the criteria for an invoice report: which customer, a search string, a date specifier with
 * from and to dates, and a paid-status filter. The constructor calls Default, which resets
 * everything to all customers, all dates, all paid states and an empty search.
 */
using System;

namespace DalnoTra
{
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

        /// <summary>
        /// When true, specificCustomer is not meant to narrow the report. The SpecificCustomer
        /// setter keeps the two in step.
        /// </summary>
        bool anyCustomer;
        public bool AnyCustomer
        {
            get
            {
                return anyCustomer;
            }
        }

        public void SetAnyCustomer()
        {
            anyCustomer = true;
        }

        string specificCustomer;
        public string SpecificCustomer
        {
            set
            {
                // A null value throws here because Trim is called on it. A whitespace-only name
                // such as "  " trims to empty and switches back to any customer.
                specificCustomer = value.Trim();

                if (specificCustomer == "")
                {
                    SetAnyCustomer();

                    return;
                }
                anyCustomer = false;
            }
            get
            {
                return (specificCustomer);
            }
        }

        string searchString;
        public string SearchString
        {
            get
            {
                return searchString;
            }
            set
            {
                // The text is stored in lowercase, and a null value throws.
                searchString = value.ToLower();
            }
        }


        T_DATE_SPECIFIER dateCriterion;
        public T_DATE_SPECIFIER DateCriterion
        {
            get
            {
                return dateCriterion;
            }
            set
            {
                dateCriterion = value;
            }
        }


        T_PAID_FILTER paidFilter;
        public T_PAID_FILTER PaidFilter
        {
            get
            {
                return paidFilter;
            }
            set
            {
                paidFilter = value;
            }
        }

        DateTime fromDate;
        public DateTime FromDate
        {
            get
            {
                return fromDate;
            }
            set
            {
                fromDate = value;
            }
        }

        DateTime toDate;
        public DateTime ToDate
        {
            get
            {
                return toDate;
            }
            set
            {
                toDate = value;
            }
        }


        


        /// <summary>
        /// Default writes the fields directly rather than going through the setters, so the
        /// customer name is cleared without any trimming. The from date is reset to a fixed date
        /// and the to date to today.
        /// </summary>
        public void Default()
        {
            searchString = "";
            paidFilter = (CInvoiceReportFilter.T_PAID_FILTER.All);
            dateCriterion = (CInvoiceReportFilter.T_DATE_SPECIFIER.AllDates);
            SetAnyCustomer();
            specificCustomer = "";
            fromDate = new DateTime(2007, 1, 1);
            toDate = DateTime.Today;
        }


        public CInvoiceReportFilter()
        {
            Default();           
        }

    }
}
