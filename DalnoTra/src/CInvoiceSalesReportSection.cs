/*
 * Builds a printable sales-by-invoice report once, in the constructor, as an ordered list of print
 * elements: a title, column headings, one row per invoice, grand totals and an end marker.
 * SizeData and Print then hand that same list to the base class helpers, so the section's content
 * is fixed when it is constructed. Whether the company is VAT registered decides the layout: seven
 * columns with net, tax and gross amounts, or five columns with only the gross amount.
 */
using System;
using System.Collections;
using CDataPrinter;
using System.Drawing;

namespace DalnoTra
{
    public class CInvoiceSalesReportSection : CPrintSection
    {
        /// <summary>
        /// Print elements in output order. The constructor fills it and both print-section methods
        /// read it.
        /// </summary>
        private ArrayList mFields;
        private Color mColour = Color.Black;

        #region Print Section Methods

        public override void SizeData(ref int Y, CDeviceContext dc, ref int PageNumber)
        {
            SizeDataMultipleElements(mFields, ref Y, dc, ref PageNumber);
        }

        public override void Print(ref int Y, CDeviceContext dc, ref int PageNumber, ref object ContinueAt)
        {
            PrintMultipleElements(mFields, ref Y, dc, ref PageNumber, ref ContinueAt);
        }

        #endregion

        #region Constructors

        public CInvoiceSalesReportSection(bool Display, CDataAccess DataAccess, CInvoiceReportFilter Filter, CInvoiceReportData ReportData, Color Colour)
        {
            bool VAT = DataAccess.CompanyData.VATRegistered;
            decimal Total = 0, TotalIncVAT = 0;
            int Row = 0;
            // Both layouts add up to 767 (95+60+95+217+100+100+100 and 95+60+95+317+200). The VAT
            // layout takes 100 from the name column for the two extra amount columns.
            int[] Widths = VAT ? new[] { 95, 60, 95, 217, 100, 100, 100 } : new[] { 95, 60, 95, 317, 200 };
            // Index 4 is the first amount column in both layouts: subtotal when VAT registered,
            // total otherwise.
            int RightFrom = 4;

            mFields = new ArrayList();

            CReportLayout.AddTitle(mFields, DataAccess, Properties.Resources.SALES_BY_INVOICE_REPORT, Filter, true, mColour);

            // Headings

            if (VAT)
            {
                CReportLayout.AddHeadings(mFields, new[] { Properties.Resources.REPORT_ITEM_TYPE_TITLE, Properties.Resources.REPORT_NUM_TITLE,
                    Properties.Resources.REPORT_DATE_TITLE, Properties.Resources.REPORT_NAME_TITLE, Properties.Resources.REPORT_SUBTOTAL_TITLE,
                    DataAccess.ControlData.TaxName, Properties.Resources.REPORT_TOTAL_TITLE }, Widths, RightFrom, mColour);
            }
            else
            {
                CReportLayout.AddHeadings(mFields, new[] { Properties.Resources.REPORT_ITEM_TYPE_TITLE, Properties.Resources.REPORT_NUM_TITLE,
                    Properties.Resources.REPORT_DATE_TITLE, Properties.Resources.REPORT_NAME_TITLE, Properties.Resources.REPORT_TOTAL_TITLE }, Widths, RightFrom, mColour);
            }

            // Now list all the invoices within the date range

            foreach (CInvoiceData lInvoiceData in ReportData)
            {
                // Invoices without customer data still get a row, with an empty name.
                string lCustomer = lInvoiceData.CustomerData != null ? lInvoiceData.CustomerData.CompanyName : "";

                if (VAT)
                {
                    // The tax column is derived as gross minus net. For example, Total 100 and
                    // TotalIncVAT 120 print 20.
                    CReportLayout.AddRow(mFields, ref Row, new[] { CReportLayout.ItemType(lInvoiceData), lInvoiceData.InvoiceID.ToString(),
                        lInvoiceData.Date.ToShortDateString(), lCustomer, CReportLayout.Amount(lInvoiceData.Total),
                        CReportLayout.Amount(lInvoiceData.TotalIncVAT - lInvoiceData.Total), CReportLayout.Amount(lInvoiceData.TotalIncVAT) }, Widths, RightFrom, mColour, Colour);
                }
                else
                {
                    CReportLayout.AddRow(mFields, ref Row, new[] { CReportLayout.ItemType(lInvoiceData), lInvoiceData.InvoiceID.ToString(),
                        lInvoiceData.Date.ToShortDateString(), lCustomer, CReportLayout.Amount(lInvoiceData.TotalIncVAT) }, Widths, RightFrom, mColour, Colour);
                }
                // Both sums are kept for every invoice whichever layout is used. The totals below
                // choose which one to show.
                Total += lInvoiceData.Total;
                TotalIncVAT += lInvoiceData.TotalIncVAT;
            }

            // Totals: the currency symbol is added in front of the formatted amount.

            int[] TotalWidths = { 567, 200 };
            // TotalWidths adds up to the same 767 as the row widths. The first total shows net
            // when VAT registered and gross otherwise, so the non-VAT report never prints a net
            // figure.
            CReportLayout.AddTotal(mFields, new[] { Properties.Resources.REPORT_TOTAL_TITLE,
                DataAccess.ControlData.CurrencySymbol + CReportLayout.Amount(VAT ? Total : TotalIncVAT) }, TotalWidths, 1, mColour);

            if (VAT)
            {
                // The VAT total line is the gross total minus the net total. It matches the sum of
                // the per-row tax column.
                CReportLayout.AddTotal(mFields, new[] { Properties.Resources.REPORT_TOTAL_VAT_TITLE,
                    DataAccess.ControlData.CurrencySymbol + CReportLayout.Amount(TotalIncVAT - Total) }, TotalWidths, 1, mColour);
            }

            // End Document

            mFields.Add(new CPrintLine(new[] { "", "* * *" }, new[] { 333, 100 }, 1, mColour, Color.White));
        }

        #endregion 
    }
}
