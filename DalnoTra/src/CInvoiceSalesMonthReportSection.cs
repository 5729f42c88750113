using System.Collections;
using System.Drawing;

namespace DalnoTra
{
    /// <summary>
    /// Print section whose elements are sized and printed as one group, so sizing and printing walk
    /// the same list in the same order.
    /// </summary>
    public class CInvoiceSalesMonthReportSection : DalnoTra.CDataPrinter.CPrintSection
    {
        //************************************************************************
        private ArrayList m_PrintElements = new ArrayList();

        //************************************************************************
        private Color m_TotalColor = Color.White;

        //************************************************************************
        /// <summary>
        /// One line per month that has sales, with a total per year, as CInvoiceSalesMonthExcel.
        /// </summary>
        public CInvoiceSalesMonthReportSection(bool Display, CDataAccess DataAccess, CInvoiceReportFilter ReportFilter, CInvoiceReportData ReportData, Color Colour)
        {
            bool VAT = DataAccess.CompanyData.VATRegistered;
            int[] Widths = VAT ? new[] { 100, 167, 167, 166, 167 } : new[] { 100, 167, 500 };
            CMonthyTotalTracker Tracker = new CMonthyTotalTracker();
            int Row = 0;

            m_TotalColor = Colour;
            foreach (CInvoiceData Invoice in ReportData)
                Tracker.SetTotals(Invoice.Date.Year, Invoice.Date.Month, Invoice.Total, Invoice.TotalIncVAT);

            CReportLayout.AddTitle(m_PrintElements, DataAccess, DalnoTra.Properties.Resources.SALES_BY_MONTH_REPORT, ReportFilter, true, ForeColor);
            CReportLayout.AddHeadings(m_PrintElements, VAT
                ? new[] { DalnoTra.Properties.Resources.REPORT_YEAR_TITLE, DalnoTra.Properties.Resources.REPORT_MONTH_TITLE,
                          DalnoTra.Properties.Resources.REPORT_SUBTOTAL_TITLE, DataAccess.ControlData.TaxName, DalnoTra.Properties.Resources.REPORT_TOTAL_TITLE }
                : new[] { DalnoTra.Properties.Resources.REPORT_YEAR_TITLE, DalnoTra.Properties.Resources.REPORT_MONTH_TITLE,
                          DalnoTra.Properties.Resources.REPORT_TOTAL_TITLE }, Widths, 2, ForeColor);

            foreach (var Year in Tracker.MonthlyTotals)
            {
                decimal SubTotal = 0, Total = 0;
                for (int Month = 0; Month < 12; Month++)
                {
                    CMonthyTotalTracker.T_TOTALS Totals = Year.Value[Month];
                    if (!Totals.Set)
                        continue;
                    string MonthName = new System.DateTime(Year.Key, Month + 1, 1).ToString("MMMM");
                    CReportLayout.AddRow(m_PrintElements, ref Row, VAT
                        ? new[] { Year.Key.ToString(), MonthName, CReportLayout.Amount(Totals.SubTotal), CReportLayout.Amount(Totals.Total - Totals.SubTotal), CReportLayout.Amount(Totals.Total) }
                        : new[] { Year.Key.ToString(), MonthName, CReportLayout.Amount(Totals.Total) }, Widths, 2, ForeColor, m_TotalColor);
                    SubTotal += Totals.SubTotal;
                    Total += Totals.Total;
                }
                CReportLayout.AddTotal(m_PrintElements, VAT
                    ? new[] { Year.Key.ToString(), "", CReportLayout.Amount(SubTotal), CReportLayout.Amount(Total - SubTotal), CReportLayout.Amount(Total) }
                    : new[] { Year.Key.ToString(), "", CReportLayout.Amount(Total) }, Widths, 2, ForeColor);
            }
        }

        //************************************************************************
        public override void SizeData(ref int Y, DalnoTra.CDataPrinter.CDeviceContext dc, ref int PageNumber)
        {
            // Sizing and printing must both use m_PrintElements, or the measured height will not
            // match what gets printed.
            SizeDataMultipleElements(m_PrintElements, ref Y, dc, ref PageNumber);
        }

        //************************************************************************
        public override void Print(ref int Y, DalnoTra.CDataPrinter.CDeviceContext dc, ref int PageNumber, ref object ContinueAt)
        {
            PrintMultipleElements(m_PrintElements, ref Y, dc, ref PageNumber, ref ContinueAt);
        }
    }
}
