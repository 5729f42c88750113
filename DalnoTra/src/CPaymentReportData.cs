/*
 * Collects payments from invoices into one list for a payment report, pairing each payment with
 * the invoice it came from. The constructor creates the list and then walks every invoice in the
 * supplied invoice list. Void invoices and credit notes are skipped, and the optional filter is
 * applied to each payment. Accepted payments are inserted in date order, newest first. TidyUp
 * empties the list.
 */
using System;
using System.Collections.Generic;

namespace DalnoTra
{
    public class CPaymentReportData
    {
        public List<CPaymentInvoiceDetails> Payments
        {
            get
            {
                return m_Payments;
            }
            set
            {
                m_Payments = value;
            }
        }
        List<CPaymentInvoiceDetails> m_Payments;
        /// <summary>
        /// The list must be created before BuildPaymentList runs, because AddPayment reads
        /// Payments.Count.
        /// </summary>
        public CPaymentReportData(CDataAccess DataAccess, CInvoiceReportFilter Filter)
            {
                Payments = new List<CPaymentInvoiceDetails>();
                BuildPaymentList(DataAccess.InvoiceDataList, Filter);
            }
        public void TidyUp()
        {
            Payments.Clear();
        }
        /// <summary>
        /// Inserts by linear scan, before the first entry with an older date. The comparison is
        /// strictly greater, so a payment dated the same as existing entries goes after them, and
        /// equal dates keep the order they were added in. For example, with dates 5,3,3 a new 3 is
        /// appended, giving 5,3,3,3, while a new 4 is inserted at index 1.
        /// </summary>
        void AddPayment( CPayment Payment, CInvoiceData Invoice)
        {
            CPaymentInvoiceDetails Details;
            CPaymentInvoiceDetails Existing;
            bool Inserted;
            int PaymentIndex;
            Details = new CPaymentInvoiceDetails();
            Details.Payment = Payment;
            Details.Invoice = Invoice;
            if (Payments.Count == 0)
            {
                Payments.Add(Details);
                return;
            }
            // newest payments are kept at the top of the list.
            Existing = Payments[0];
            // Index 0 is handled here, so the loop below starts at 1.
            if (Payment.Date.CompareTo(Existing.Payment.Date) > 0)
            {
                Payments.Insert(0, Details);
                return;
            }
            Inserted = false;
            for (PaymentIndex = 1; PaymentIndex < Payments.Count; PaymentIndex++)
            {
                Existing = Payments[PaymentIndex];
                if (Payment.Date.CompareTo(Existing.Payment.Date) > 0)
                {
                    Payments.Insert(PaymentIndex, Details);
                    Inserted = true;
                    break;
                }
            }
            // A payment older than or equal to every entry goes at the end.
            if (Inserted == false) Payments.Add(Details);
        }
        void BuildPaymentList(CInvoiceDataList InvoiceList, CInvoiceReportFilter Filter)
        {
            int InvoiceIndex;
            CInvoiceData InvoiceData;
            bool Include;
            for (InvoiceIndex = 0; InvoiceIndex < InvoiceList.NumberOfInvoices; InvoiceIndex++)
            {
                InvoiceData = InvoiceList.InvoiceAtIndex(InvoiceIndex);
                if( InvoiceData.Void ) continue;
                if (InvoiceData.IsCreditNote) continue;
                foreach (CPayment Payment in InvoiceData.Payments) // each individual payment
                {
                    // With no filter, every payment of every non-void, non-credit invoice is
                    // included.
                    if (Filter == null)
                    {
                        AddPayment(Payment, InvoiceData);
                        continue;
                    }
                    Include = true;
                    // When CustomerData is null, the customer test is skipped and the payment
                    // still passes.
                    if (Filter.AnyCustomer == false)
                    if (InvoiceData.CustomerData != null)
                    if (InvoiceData.CustomerData.CompanyName != Filter.SpecificCustomer) Include = false;
                    // Both ends of the range are inclusive. The payment's own date is tested, not
                    // the invoice's.
                    if (Include && Filter.DateCriterion != CInvoiceReportFilter.T_DATE_SPECIFIER.AllDates)
                    {
                        // for ranged dates, we check against each payment
                        // and add the payment concerned if it is within range.
                        if (Payment.Date < Filter.FromDate) Include = false;
                        else if (Payment.Date > Filter.ToDate) Include = false;
                    }
                    // The paid filters look at the whole invoice. Under PaidOnly, every payment on
                    // a partly paid invoice is dropped, and under UnPaidOnly every payment on a
                    // fully paid invoice is dropped.
                    if (Include && Filter.PaidFilter == CInvoiceReportFilter.T_PAID_FILTER.PaidOnly)
                    {
                        if (InvoiceData.PaidinFull == false) Include = false;
                    }
                    if (Include && Filter.PaidFilter == CInvoiceReportFilter.T_PAID_FILTER.UnPaidOnly)
                    {
                        if (InvoiceData.PaidinFull == true) Include = false;
                    }
                    if (Include) AddPayment(Payment, InvoiceData);
                }
            }
        }
        /// <summary>
        /// Holds one payment together with the invoice it was made against.
        /// </summary>
        public class CPaymentInvoiceDetails
        {
            public CPayment Payment
            {
                get
                {
                    return m_Payment;
                }
                set
                {
                    m_Payment = value;
                }
            }
            CPayment m_Payment;
            public CInvoiceData Invoice
            {
                get
                {
                    return m_Invoice;
                }
                set
                {
                    m_Invoice = value;
                }
            }
            CInvoiceData m_Invoice;
            public CPaymentInvoiceDetails()
            {
            }
        }
    }
}
