/*
 * Builds the element list for a salesperson sales or quotes report once, in the constructor, and
 * hands that list to the base class's multi-element helpers for sizing and printing. The column
 * layout depends on whether the company is VAT registered and whether quotes are shown. Each
 * salesperson gets a group title, one row per invoice and a totals row.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using CDataPrinter;
using DalnoTra.Properties;

namespace DalnoTra
{
    //#########################################################################
    public class CSalesPersonSalesReportSection : CPrintSection
    {
        private Color lForeColour = Color.White;
        private bool lIsGrouped = false;
        private ArrayList lElements = new ArrayList();
        //---------------------------------------------------------------------------
        /// <summary>
        /// Per salesperson each invoice (or quote) with its customer and amounts and a subtotal,
        /// as CSalesPersonSalesExcel writes it. An empty title takes the report's own name.
        /// </summary>
        public CSalesPersonSalesReportSection(bool ForQuotes, string ReportTitle, bool Display, CDataAccess DataAccess, CInvoiceReportFilter ReportFilter, CSalesPersonReportData ReportData, Color Colour)
        {
            bool VAT = DataAccess.CompanyData.VATRegistered;
            int Row = 0;
            int First = ForQuotes ? 1 : 0;
            // Both layouts span 767 in total (95+65+95+212+3×100 or 95+65+95+312+200), so
            // switching on VAT keeps the report the same width.
            int[] Widths = VAT ? new[] { 95, 65, 95, 212, 100, 100, 100 } : new[] { 95, 65, 95, 312, 200 };
            string[] Titles = VAT
                ? new[] { Resources.REPORT_ITEM_TYPE_TITLE, Resources.REPORT_NUM_TITLE, Resources.REPORT_DATE_TITLE, Resources.REPORT_CUSTOMER_NAME_TITLE,
                          Resources.REPORT_SUBTOTAL_TITLE, DataAccess.ControlData.TaxName, Resources.REPORT_TOTAL_TITLE }
                : new[] { Resources.REPORT_ITEM_TYPE_TITLE, Resources.REPORT_NUM_TITLE, Resources.REPORT_DATE_TITLE, Resources.REPORT_CUSTOMER_NAME_TITLE,
                          Resources.REPORT_TOTAL_TITLE };
            if (ForQuotes)
            {
                // Quotes have no type column: the number column takes its width.
                Widths = Widths.Skip(1).ToArray();
                // Taking the dropped type width onto the number column keeps the total at 767,
                // e.g. VAT quotes become 160, 95, 212, 100, 100, 100.
                Widths[0] += 95;
                Titles = Titles.Skip(1).ToArray();
            }

            lForeColour = Colour;
            lIsGrouped = true;
            if (ReportTitle == "")
                ReportTitle = ForQuotes ? Resources.QUOTES_BY_SALESPERSON_REPORT : Resources.SALES_BY_SALESPERSON_REPORT;
            CReportLayout.AddTitle(lElements, DataAccess, ReportTitle, ReportFilter, !ForQuotes, ForeColor);
            // Titles.Length minus the amount column count gives the index of the first amount
            // column: 7-3=4 for VAT invoices, 6-3=3 for VAT quotes, 5-1=4 without VAT.
            CReportLayout.AddHeadings(lElements, Titles, Widths, Titles.Length - (VAT ? 3 : 1), ForeColor);

            foreach (KeyValuePair<string, List<CInvoiceData>> SalesPerson in ReportData)
            {
                // Sub collects net totals and Total collects totals including VAT, so the tax
                // column is their difference.
                decimal Sub = 0, Total = 0;
                CReportLayout.AddGroupTitle(lElements, SalesPerson.Key, ForeColor);
                foreach (CInvoiceData Invoice in SalesPerson.Value)
                {
                    // Texts always holds the type cell first, so Skip(First) drops it for quotes
                    // and the cells line up with the shortened Widths and Titles.
                    string[] Texts = VAT
                        ? new[] { CReportLayout.ItemType(Invoice), Invoice.InvoiceID.ToString(), Invoice.Date.ToShortDateString(), Invoice.CustomerData.CompanyName,
                                  CReportLayout.Amount(Invoice.Total), CReportLayout.Amount(Invoice.TotalIncVAT - Invoice.Total), CReportLayout.Amount(Invoice.TotalIncVAT) }
                        : new[] { CReportLayout.ItemType(Invoice), Invoice.InvoiceID.ToString(), Invoice.Date.ToShortDateString(), Invoice.CustomerData.CompanyName,
                                  CReportLayout.Amount(Invoice.TotalIncVAT) };
                    // Row is passed by reference and is never reset per salesperson, so it keeps
                    // counting across all groups.
                    CReportLayout.AddRow(lElements, ref Row, Texts.Skip(First).ToArray(), Widths, Titles.Length - (VAT ? 3 : 1), ForeColor, lForeColour);
                    Sub += Invoice.Total;
                    Total += Invoice.TotalIncVAT;
                }
                // The four leading blanks fill the type, number, date and customer columns, so the
                // amounts sit under their headings; for quotes Skip(First) removes one blank.
                string[] Totals = VAT
                    ? new[] { "", "", "", "", CReportLayout.Amount(Sub), CReportLayout.Amount(Total - Sub), CReportLayout.Amount(Total) }
                    : new[] { "", "", "", "", CReportLayout.Amount(Total) };
                CReportLayout.AddTotal(lElements, Totals.Skip(First).ToArray(), Widths, Titles.Length - (VAT ? 3 : 1), ForeColor);
            }
        }
        //---------------------------------------------------------------------------
        public override void SizeData(ref int Y, CDeviceContext dc, ref int PageNumber)
        {
            // Sizes the same elements that Print later walks.
            SizeDataMultipleElements(lElements, ref Y, dc, ref PageNumber);
        }
        //---------------------------------------------------------------------------
        public override void Print(ref int Y, CDeviceContext dc, ref int PageNumber, ref object ContinueAt)
        {
            PrintMultipleElements(lElements, ref Y, dc, ref PageNumber, ref ContinueAt);
        }
        //---------------------------------------------------------------------------
    }
}
