/*
 * Builds a printable overdue-invoices report from customer-grouped invoice data. The constructor
 * does all the work: it fills one list of layout elements with a title, column headings, a group
 * of rows per customer, a subtotal per customer and a grand total. SizeData and Print pass that
 * same list to the base class helpers. The static members are small wrappers over resources,
 * colours, invoice fields and decimal arithmetic that the constructor calls while building the
 * rows.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace DalnoTra
{
    public class COverdueInvoicesReportSection : CDataPrinter.CPrintSection
    {
        /// <summary>
        /// Colour given to the constructor; it is passed only to the data rows, not to the title,
        /// headings or totals.
        /// </summary>
        private Color sectionColor;
        /// <summary>
        /// Filled once in the constructor, then only read by SizeData and Print.
        /// </summary>
        private ArrayList printElements;

        /// <summary>
        /// Per customer each overdue document with its dates, days overdue and balance, a subtotal
        /// per customer and the total owed at the end, as COverdueInvoicesExcel writes it.
        /// </summary>
        public COverdueInvoicesReportSection(bool Display, CDataAccess DataAccess, CCustomerReportData ReportData, Color Colour)
        {
            // The six column widths add up to 767, which is the same width as the grand total row
            // further down.
            int[] Widths = { 110, 90, 120, 120, 150, 177 };
            // Passed by reference to every AddRow call and never reset, so it carries on from one
            // customer's rows into the next.
            int Row = 0;
            decimal AllBalance = 0;
            // Read once up front; the symbol is prefixed only to the grand total, not to row
            // amounts or subtotals.
            object Currency = GetCurrencySymbol(GetControlData(DataAccess));

            sectionColor = Colour;
            printElements = new ArrayList();
            // Must come before the layout calls, because each of them receives ForeColor as it
            // stands at that moment.
            SetForeColor(this, GetBlack());
            CReportLayout.AddTitle(printElements, DataAccess, (string)GetReportTitle(), null, false, ForeColor);
            CReportLayout.AddHeadings(printElements, new[] { (string)GetItemTypeTitle(), (string)GetNumberTitle(), (string)GetDateRaisedTitle(),
                (string)GetDateDueTitle(), (string)GetDaysOverdueTitle(), (string)GetBalanceTitle() }, Widths, 4, ForeColor);

            // Each key becomes a group title. A customer with an empty list still gets a subtotal
            // row showing zero, and empty report data leaves only the title, the headings and a
            // zero grand total.
            foreach (KeyValuePair<string, List<CInvoiceData>> Customer in ReportData)
            {
                decimal Balance = 0;
                CReportLayout.AddGroupTitle(printElements, Customer.Key, GetDarkBlue());
                foreach (CInvoiceData Invoice in Customer.Value)
                {
                    // The balance is the VAT-inclusive total minus payments received, for example
                    // 120.00 - 50.00 = 70.00.
                    decimal Owed = Subtract(GetTotalIncVat(Invoice), GetSumOfPayments(Invoice));
                    // The due date is the raised date plus the term's days, so a 30-day term puts
                    // it 30 days later. For credit notes, the days-overdue cell shows the credit
                    // note type text instead of a count.
                    CReportLayout.AddRow(printElements, ref Row, new[] {
                        (string)(IsCreditNote(Invoice) ? GetCreditNoteTypeText() : GetInvoiceTypeText()),
                        GetInvoiceId(Invoice).ToString(),
                        GetInvoiceDate(Invoice).ToShortDateString(),
                        GetInvoiceDate(Invoice).AddDays(GetTermDays(GetPaymentTerm(Invoice))).ToShortDateString(),
                        IsCreditNote(Invoice) ? (string)GetCreditNoteType() : GetDaysOverdue(Invoice).ToString(),
                        (string)FormatAmount(Owed) }, Widths, 4, ForeColor, sectionColor);
                    Balance = Add(Balance, Owed);
                }
                // Five empty cells push the customer subtotal under the balance column.
                CReportLayout.AddTotal(printElements, new[] { "", "", "", "", "", (string)FormatAmount(Balance) }, Widths, 4, ForeColor);
                // The customer subtotal is added into the grand total only after all of that
                // customer's rows are summed.
                AllBalance = Add(AllBalance, Balance);
            }

            // 590 is the sum of the first five widths (110+90+120+120+150), so the label spans
            // those columns and the amount sits under the 177-wide balance column.
            CReportLayout.AddTotal(printElements, new[] { (string)GetTotalsTitle(),
                (string)Concat(Currency, FormatAmount(AllBalance)) }, new[] { 590, 177 }, 1, ForeColor);
        }
    
        public override void SizeData(ref int Y, CDataPrinter.CDeviceContext dc, ref int PageNumber)
        {
            // Works on the same list that Print uses, so sizing reflects exactly what will be
            // printed.
            SizeDataMultipleElements(printElements, ref Y, dc, ref PageNumber);
        }

        public override void Print(ref int Y, CDataPrinter.CDeviceContext dc, ref int PageNumber, ref object ContinueAt)
        {
            PrintMultipleElements(printElements, ref Y, dc, ref PageNumber, ref ContinueAt);
        }

        internal static bool GetTrue()
        {
            return true;
        }

        internal static bool GetFalse()
        {
            return false;
        }

        internal static void InvokeHelper()
        {
            u.bt.yvq();
        }

        internal static Color GetWhite()
        {
            return Color.White;
        }

        /// <summary>
        /// Returns the zero-based index at which ArrayList.Add stored the item.
        /// </summary>
        internal static int AddToList(object e, object f)
        {
            return ((ArrayList)e).Add(f);
        }

        internal static object GetReportTitle()
        {
            return DalnoTra.Properties.Resources.OVERDUE_INVOICES_REPORT;
        }

        internal static void InitializeArray(object e, System.RuntimeFieldHandle f)
        {
            RuntimeHelpers.InitializeArray((Array)e, f);
        }

        internal static object GetItemTypeTitle()
        {
            return DalnoTra.Properties.Resources.REPORT_ITEM_TYPE_TITLE;
        }

        internal static object GetNumberTitle()
        {
            return DalnoTra.Properties.Resources.REPORT_NUM_TITLE;
        }

        internal static object GetDateRaisedTitle()
        {
            return DalnoTra.Properties.Resources.REPORT_DATE_RAISED_TITLE;
        }

        internal static object GetDateDueTitle()
        {
            return DalnoTra.Properties.Resources.REPORT_DATE_DUE_TITLE;
        }

        internal static object GetDaysOverdueTitle()
        {
            return DalnoTra.Properties.Resources.REPORT_DAYS_OVERDUE_TITLE;
        }

        internal static object GetBalanceTitle()
        {
            return DalnoTra.Properties.Resources.REPORT_BALANCE_TITLE;
        }

        internal static Color GetDarkBlue()
        {
            return Color.DarkBlue;
        }

        internal static void SetForeColor(object e, Color value)
        {
            ((CDataPrinter.CPrintSection)e).ForeColor = value;
        }

        internal static bool IsCreditNote(object e)
        {
            return ((CInvoiceData)e).IsCreditNote;
        }

        internal static object GetCreditNoteTypeText()
        {
            return DalnoTra.Properties.Resources.REPORT_CREDIT_NOTE_TYPE;
        }

        internal static object GetInvoiceTypeText()
        {
            return DalnoTra.Properties.Resources.REPORT_INVOICE_TYPE;
        }

        internal static object GetInvoiceId(object e)
        {
            return ((CInvoiceData)e).InvoiceID;
        }

        internal static DateTime GetInvoiceDate(object e)
        {
            return ((CInvoiceData)e).Date;
        }

        internal static object GetPaymentTerm(object e)
        {
            return ((CInvoiceData)e).PaymentTerm;
        }

        /// <summary>
        /// If the invoice has no payment term, the cast yields null and reading Term throws
        /// NullReferenceException.
        /// </summary>
        internal static int GetTermDays(object e)
        {
            return ((CPaymentTerm)e).Term;
        }

        internal static object GetCreditNoteType()
        {
            return DalnoTra.Properties.Resources.CREDIT_NOTE_TYPE;
        }

        internal static int GetDaysOverdue(object e)
        {
            return ((CInvoiceData)e).DaysOverdue;
        }

        internal static decimal GetTotalIncVat(object e)
        {
            return ((CInvoiceData)e).TotalIncVAT;
        }

        internal static decimal GetSumOfPayments(object e)
        {
            return ((CInvoiceData)e).SumOfPayments;
        }

        internal static bool IsPaidInFull(object e)
        {
            return ((CInvoiceData)e).PaidinFull;
        }

        /// <summary>
        /// Decimal arithmetic is checked, so a result outside the decimal range throws
        /// OverflowException; the same holds for Add.
        /// </summary>
        internal static decimal Subtract(decimal e, decimal f)
        {
            return e - f;
        }

        internal static decimal Add(decimal e, decimal f)
        {
            return e + f;
        }

        internal static object FormatAmount(decimal e)
        {
            return j.ao.kzg(e);
        }

        internal static object GetControlData(object e)
        {
            return ((CDataAccess)e).ControlData;
        }

        internal static object GetCurrencySymbol(object e)
        {
            return ((CControlData)e).CurrencySymbol;
        }

        internal static object Concat(object e, object f)
        {
            // String.Concat treats a null argument as empty, so a missing currency symbol leaves
            // just the amount.
            return String.Concat((string)e, (string)f);
        }

        internal static Color GetBlack()
        {
            return Color.Black;
        }

        internal static object GetTotalsTitle()
        {
            return DalnoTra.Properties.Resources.REPORT_OVERDUE_TOTALS;
        }
    }
}
