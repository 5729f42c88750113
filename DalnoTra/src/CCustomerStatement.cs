using System;
using System.Collections.Generic;

namespace DalnoTra
{
    /// <summary>
    /// Open-item statement for one customer on a date: the invoices and credit notes not yet
    /// settled on that date, and their balances by age. Figures are fixed in the constructor, as
    /// in CCustomerStatementDateRange.
    /// </summary>
    public class CCustomerStatement
    {
        DateTime m_StatementDate;
        CCustomerData m_Customer;

        decimal m_Current;
        decimal m_0to30;
        decimal m_31to60;
        decimal m_61to90;
        decimal m_Over90;

        List<CInvoiceData> m_SortedInvoices;

        public CCustomerData Customer { get { return m_Customer; } }
        public DateTime StatementDate { get { return m_StatementDate; } }
        public decimal GetCurrentBalance { get { return m_Current; } }
        public decimal Get0to30DaysOverdue { get { return m_0to30; } }
        public decimal Get31to60daysOverdue { get { return m_31to60; } }
        public decimal Get61to90daysOverdue { get { return m_61to90; } }
        public decimal GetOver90daysOverdue { get { return m_Over90; } }

        public decimal TotalBalanceOutstanding
        {
            get { return m_Current + m_0to30 + m_31to60 + m_61to90 + m_Over90; }
        }

        public decimal AmountOverdue
        {
            get { return TotalBalanceOutstanding - GetCurrentBalance; }
        }

        /// <summary>
        /// The unsettled invoices and credit notes dated up to the statement date, oldest first.
        /// </summary>
        public List<CInvoiceData> SortedInvoices { get { return m_SortedInvoices; } }

        public CCustomerStatement(CCustomerStatus CustomerStatus, DateTime StatementDate)
        {
            m_Customer = CustomerStatus.Customer;
            m_StatementDate = StatementDate;
            m_SortedInvoices = new List<CInvoiceData>();

            foreach (CInvoiceData Invoice in CustomerStatus.Invoices)
            {
                if (Invoice.PaidinFull || Invoice.Date > StatementDate)
                    continue;

                m_SortedInvoices.Add(Invoice);

                // Banded by days past the payment term, as in CCustomerStatementDateRange;
                // credit notes are never overdue.
                int Age = Math.Max(0, StatementDate.Subtract(Invoice.Date).Days);
                int OverDueDays = Age - (Invoice.PaymentTerm == null ? 0 : Invoice.PaymentTerm.Term);

                if (Invoice.IsCreditNote || OverDueDays <= 0)
                    m_Current += Invoice.Outstanding;
                else if (OverDueDays <= 30)
                    m_0to30 += Invoice.Outstanding;
                else if (OverDueDays <= 60)
                    m_31to60 += Invoice.Outstanding;
                else if (OverDueDays <= 90)
                    m_61to90 += Invoice.Outstanding;
                else
                    m_Over90 += Invoice.Outstanding;
            }

            CInvoiceDataList.SortInvoicesByDate(m_SortedInvoices);
        }
    }
}
