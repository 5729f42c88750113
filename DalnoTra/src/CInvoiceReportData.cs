/*
 * Builds the list of invoices for an invoice report by walking an invoice list once, at
 * construction, and adding each invoice that passes the filter. Both constructors pass their list
 * and filter to FilterInvoices, one taking the list from the data-access object's InvoiceDataList.
 * Void invoices are skipped first, then the customer, date and paid-status tests run in turn. Kept
 * invoices stay in the order of the source list.
 */
using System;
using System.Collections.Generic;

namespace DalnoTra
{
    public class CInvoiceReportData : List<CInvoiceData>
    {

        public CInvoiceReportData(CDataAccess DataAccess, CInvoiceReportFilter Filter)
        {
            // Called when an invoice report is to be generated

            FilterInvoices(DataAccess.InvoiceDataList, Filter);
        }

        /// <summary>
        /// Each test after the first runs only while ShowInvoice is still true, so the first
        /// failing test excludes the invoice.
        /// </summary>
        private void FilterInvoices(CInvoiceDataList InvoiceList, CInvoiceReportFilter Filter)
        {
            int Index;
            CInvoiceData Invoice = default(CInvoiceData);
            bool ShowInvoice = default(bool);

            for (Index = 0; Index < InvoiceList.NumberOfInvoices; Index++)
            {
                Invoice = InvoiceList.InvoiceAtIndex(Index);

                // Void invoices are never reported
                if (Invoice.Void) continue;

                // Without a filter every invoice is reported
                if (Filter == null)
                {
                    base.Add(Invoice);
                    continue;
                }

                ShowInvoice = true;

                if (Filter.AnyCustomer == false)
                {
                    // An invoice with no CustomerData passes this test even when a specific
                    // customer is requested.
                    if (Invoice.CustomerData != null)
                    {
                        if (Invoice.CustomerData.CompanyName != Filter.SpecificCustomer) ShowInvoice = false;
                    }
                }

                if (ShowInvoice)
                {
                    // Any criterion other than AllDates uses FromDate and ToDate, and the range is
                    // inclusive: an invoice dated exactly on either bound is kept.
                    if (Filter.DateCriterion != CInvoiceReportFilter.T_DATE_SPECIFIER.AllDates)
                    {
                        if (Invoice.Date < Filter.FromDate) ShowInvoice = false;
                        else if (Invoice.Date > Filter.ToDate) ShowInvoice = false;
                    }
                }

                if (ShowInvoice)
                {
                    // PaidFilter holds one value, so at most one of the three paid-status blocks
                    // can exclude an invoice. Any other value applies no paid-status test.
                    if (Filter.PaidFilter == CInvoiceReportFilter.T_PAID_FILTER.PaidOnly)
                    {
                        if (Invoice.PaidinFull == false) ShowInvoice = false;
                    }
                }

                if (ShowInvoice)
                {
                    if (Filter.PaidFilter == CInvoiceReportFilter.T_PAID_FILTER.OverdueOnly)
                    {
                        // For a credit note, OverdueOnly keeps it whenever anything is
                        // outstanding. For example, Outstanding of 0 drops it, while 25.00 keeps
                        // it.
                        if (Invoice.IsCreditNote)
                        {
                            if (Invoice.Outstanding == (decimal)0.0) ShowInvoice = false;
                        }
                        else
                        {
                            if (Invoice.OverDue == false) ShowInvoice = false;
                        }
                    }
                }

                if (ShowInvoice)
                {
                    if (Filter.PaidFilter == CInvoiceReportFilter.T_PAID_FILTER.UnPaidOnly)
                    {
                        if (Invoice.PaidinFull) ShowInvoice = false;
                    }
                }

                if (ShowInvoice)
                {
                    // All criteria have been met in terms of an invoice requiring
                    // to be printed
                    // Now add it to the list
                    base.Add(Invoice);
                }
            }
        }

        /// <summary>
        /// Filters a caller-supplied list instead of the data-access object's list, with the same
        /// rules.
        /// </summary>
        public CInvoiceReportData(CInvoiceDataList InvoiceDataList, CInvoiceReportFilter Filter)
        {
            // Called when an invoice report is to be generated
            FilterInvoices(InvoiceDataList, Filter);
        }

    }
}
