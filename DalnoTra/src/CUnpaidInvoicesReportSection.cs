using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using DalnoTra.Properties;

namespace DalnoTra
{
    /// <summary>
    /// Printable unpaid invoices report: per customer each unpaid document with its total,
    /// payments and balance, a subtotal per customer and the totals at the end, as
    /// CUnpaidInvoicesReport writes it to Excel.
    /// </summary>
    public class CUnpaidInvoicesReportSection : CDataPrinter.CPrintSection
    {
        private ArrayList mElements = new ArrayList();

        public CUnpaidInvoicesReportSection(bool Display, CDataAccess DataAccess, CCustomerReportData ReportData, Color Colour)
        {
            int[] Widths = { 110, 90, 110, 150, 150, 157 };
            decimal AllTotal = 0, AllPayments = 0;
            int Row = 0;

            CReportLayout.AddTitle(mElements, DataAccess, Resources.UNPAID_INVOICES_REPORT, null, false, ForeColor);
            CReportLayout.AddHeadings(mElements, new[] { Resources.REPORT_ITEM_TYPE_TITLE, Resources.REPORT_NUM_TITLE, Resources.REPORT_DATE_TITLE,
                Resources.REPORT_TOTAL_TITLE, Resources.REPORT_PAYMENTS_TITLE, Resources.REPORT_BALANCE_TITLE }, Widths, 3, ForeColor);

            foreach (KeyValuePair<string, List<CInvoiceData>> Customer in ReportData)
            {
                decimal Total = 0, Payments = 0;
                CReportLayout.AddGroupTitle(mElements, Customer.Key, ForeColor);
                foreach (CInvoiceData Invoice in Customer.Value)
                {
                    CReportLayout.AddRow(mElements, ref Row, new[] { CReportLayout.ItemType(Invoice), Invoice.InvoiceID.ToString(),
                        Invoice.Date.ToShortDateString(), CReportLayout.Amount(Invoice.TotalIncVAT), CReportLayout.Amount(Invoice.SumOfPayments),
                        CReportLayout.Amount(Invoice.TotalIncVAT - Invoice.SumOfPayments) }, Widths, 3, ForeColor, Colour);
                    Total += Invoice.TotalIncVAT;
                    Payments += Invoice.SumOfPayments;
                }
                CReportLayout.AddTotal(mElements, new[] { "", "", "", CReportLayout.Amount(Total), CReportLayout.Amount(Payments),
                    CReportLayout.Amount(Total - Payments) }, Widths, 3, ForeColor);
                AllTotal += Total;
                AllPayments += Payments;
            }

            CReportLayout.AddTotal(mElements, new[] { Resources.REPORT_UNPAID_TOTALS, "", "", CReportLayout.Amount(AllTotal),
                CReportLayout.Amount(AllPayments), CReportLayout.Amount(AllTotal - AllPayments) }, Widths, 3, ForeColor);
        }

        public override void SizeData(ref int Y, CDataPrinter.CDeviceContext dc, ref int PageNumber)
        {
            SizeDataMultipleElements(mElements, ref Y, dc, ref PageNumber);
        }

        public override void Print(ref int Y, CDataPrinter.CDeviceContext dc, ref int PageNumber, ref object ContinueAt)
        {
            PrintMultipleElements(mElements, ref Y, dc, ref PageNumber, ref ContinueAt);
        }
    }
}
