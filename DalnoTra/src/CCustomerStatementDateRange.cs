/*
 * Builds a customer statement for one date range from a customer status. Every invoice becomes a
 * statement item, and for non-credit-note invoices so do their payments dated on or before the end
 * date, except credit-note payments. Unpaid invoices dated on or before the statement date add
 * their outstanding amount to a current bucket or one of four overdue age bands. The items are
 * then sorted by date, those before the start date are folded into a balance forward and removed,
 * and those after the end date are dropped. All work happens in the constructor, and the
 * properties only read its results.
 */
using System;
using System.Collections.Generic;

namespace DalnoTra
{
    public class CCustomerStatementDateRange
    {
        DateTime xqc;
        DateTime xqd;
        DateTime xqe;
        CCustomerData xqf;

        decimal xqg;
        decimal xqh;
        decimal xqi;
        decimal xqj;
        decimal xqk;
        decimal xql;

        List<CStatementItem> xqm;
        public CCustomerData Customer
        {
            get 
            {
                return xqf;
            }
        }
        public decimal GetCurrentBalance
        {
            get { return xqh; }
        }

        public decimal BalanceForward
        {
            get { return xqg; }
        }
        public decimal Get0to30DaysOverdue
        {
            get { return xqi; }
        }
        public decimal Get31to60daysOverdue
        {
            get { return xqj; }
        } 
        public decimal Get61to90daysOverdue
        {
            get { return xqk; }
        }
        public decimal GetOver90daysOverdue
        {
            get { return xql; }
        }

        public decimal TotalBalanceOutstanding
        {
            get
            {
                // Balance forward is not included, so this covers only unpaid invoices dated on or
                // before the statement date.
                return xqh + xqi + xqj + xqk + xql;
            }
        }

        public decimal AmountOverdue
        {
            get
            {
                // Adding current and then subtracting it again leaves the sum of the four overdue
                // bands.
                return TotalBalanceOutstanding - GetCurrentBalance;
            }
        }

        public List<CStatementItem> StatementItems
        {
            get
            {
                return xqm;
            }
        }

        public DateTime StatementDate
        {
            get
            {
                return xqc;
            }
        }

        public DateTime StartDate
        {
            get
            {
                return xqd;
            }
        }

        public DateTime EndDate
        {
            get
            {
                return xqe;
            }
        }

        /// <summary>
        /// ToDate is the date invoices are aged against, while StartDate and EndDate only decide
        /// which items stay listed. CustomerStatus.Invoices must be non-null, since its Count is
        /// read.
        /// </summary>
        public CCustomerStatementDateRange(CCustomerStatus CustomerStatus, DateTime ToDate, DateTime StartDate, DateTime EndDate)
        {
            xqm = new List<CStatementItem>();
            xqg = 0; 
            xqh = 0; 
            xqi = 0; 
            xqj = 0; 
            xqk = 0; 
            xql = 0;

            xqf = CustomerStatus.Customer;
            xqc = ToDate;
            xqd = StartDate;
            xqe = EndDate;

            CStatementItem tmp;

            for (int i = 0; i < CustomerStatus.Invoices.Count; i++)
            {
                CInvoiceData e = CustomerStatus.Invoices[i];

                CStatementItem item = new CStatementItem(e);

                xqm.Add(item);

                if (
                    e.PaidinFull == false &&
                    e.Date <= ToDate
                    )
                {
                    //this invoice increases the bal outstanding.
                    DateTime InvoiceDate = e.Date;

                    // Days truncates partial days, so 10 days and 5 hours gives an age of 10.
                    System.TimeSpan diff = ToDate.Subtract(InvoiceDate);       //"diff" now has the number of days, hours, and minutes between ToDate and InvoiceDate.

                    //determine age
                    int Age = diff.Days;
                    if (Age < 0)
                        Age = 0;

                    // Credit notes always count as current. An invoice whose age equals its term
                    // is still current. For example, with a 30-day term and an age of 75,
                    // OverDueDays is 45, which falls in the 31 to 60 band.
                    if (e.IsCreditNote == false && Age > e.PaymentTerm.Term)
                    {
                        //invoice is overdue - 
                        int OverDueDays = Age - e.PaymentTerm.Term;
                        // Band limits are inclusive. 30 overdue days lands in 0 to 30, and 31
                        // lands in 31 to 60.
                        if (OverDueDays <= 30)
                        {
                            //0 to 30 days overdue
                            xqi = xqi + e.Outstanding;
                        }
                        else if (OverDueDays <= 60)
                        {
                            //31-60
                            xqj = xqj + e.Outstanding;
                        }
                        else if (OverDueDays <= 90)
                        {
                            //61-90                                                   
                            xqk = xqk + e.Outstanding;
                        }
                        else
                        {
                            //91+
                            xql = xql + e.Outstanding;
                        }
                    }
                    else
                    {
                        //invoice still current
                        xqh = xqh + e.Outstanding;
                    }

                }
                if (e.IsCreditNote == false)
                {
                    foreach (CPayment p in e.Payments)
                    {
                        item = new CStatementItem(p);

                        // Payments are checked against the end date, not the statement date.
                        // Payments dated before the start date are kept here so they can reduce
                        // the balance forward.
                        if (p.Date <= xqe)
                        {
                            if (p.Kind == CPayment.T_PAYMENT_KIND.CreditNote)
                            {
                                continue;
                            }

                            xqm.Add(item);
                        }
                    }

                }
            }

            // Sorting is required because both trimming loops below stop at the first item past
            // their boundary and remove a single contiguous range.
            PelviMexUtilities.CSortRoutines.InsertionSort<CStatementItem>(xqm,
                (e, f) => e.Date.CompareTo(f.Date)
            );


            //everything before the start date goes into the balance forward
            xqg = 0;
            // Starting at Count means that if every item predates the start date, the whole list
            // is folded into the balance forward and removed.
            int removeEnd = xqm.Count;
            for (int i = 0; i < xqm.Count; i++)
            {
                CStatementItem e = (CStatementItem)xqm[i];

                if (e.Date < StartDate)
                {
                    // An item with a Payment is a payment. Otherwise its invoice's full total
                    // including VAT is charged. For example, a 100 invoice and a 40 payment both
                    // before the start date give a balance forward of 60.
                    if (e.Payment != null)
                    {
                        //payments decrease balance forward
                        xqg = xqg - e.Payment.Amount;
                    }
                    else
                    {
                        //charges increase balance forward
                        xqg = xqg + e.Data.TotalIncVAT;
                    }
                }
                else
                {
                    //record position to remove everything before this.
                    removeEnd = i;
                    break;
                }
            }

            //remove anything before the start date
            xqm.RemoveRange(0, removeEnd);

            //remove anything after the end date
            int removeStart = -1;
            // The comparison is strict, so items dated exactly on the end date stay in the
            // statement.
            for (int i = 0; i < xqm.Count; i++)
            {
                tmp = xqm[i];

                if (tmp.Date > EndDate)
                {
                    removeStart = i;
                    break;
                }
            }

            // A value of -1 means no item is later than the end date.
            if (removeStart != -1)
            {
                xqm.RemoveRange(removeStart, xqm.Count-removeStart);
            }
        }
    }
}
