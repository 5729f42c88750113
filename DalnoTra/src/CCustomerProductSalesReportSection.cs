/*
 * Builds a printable sales report that breaks sales down by customer and product. The constructor
 * fills one element list with a title, then a sales block, then a discounts block. Each block has
 * a group title, column headings, one row per customer and product pair, and a total. SizeData and
 * Print pass that same list to the base class's multi-element routines, so the whole report exists
 * before sizing or printing starts.
 */
using System;
using System.Drawing;
using CDataPrinter;
using System.Collections;
using System.Windows.Forms;

namespace DalnoTra
{
    /*
     *      CCustomerProductSalesReportSection
     *      ==================================
     *
     *      This is the section for product sales report for a customer.
     */
    public class CCustomerProductSalesReportSection : CPrintSection
    {
        /*
         *      Table of data values
         *      --------------------
         */
        Color SectionColour;
        ArrayList DataValues;

        /*
         *      CCustomerProductSalesReportSection::CCustomerProductSalesReportSection
         *      -----------------------------------------------------------------------
         *      One line per customer and product, sales then discounts, each block with
         *      its total, as CCustomerProductSales1Excel writes them.
         */
        public CCustomerProductSalesReportSection(bool Display, CDataAccess DataAccess, CInvoiceReportFilter ReportFilter, CCustomerProductReportData ReportData, Color Colour)
        {
            // Widths of the customer, product, quantity and value columns; they add up to 767.
            int[] Widths = { 250, 257, 130, 130 };
            // Passed by reference through both blocks, so row counting carries on into the
            // discounts block instead of restarting at zero.
            int Row = 0;

            SectionColour = Colour;
            DataValues = new ArrayList();
            CReportLayout.AddTitle(DataValues, DataAccess, Properties.Resources.CUSTOMER_PRODUCT_SALES_REPORT, ReportFilter, true, ForeColor);
            // The call order fixes the printed order: the sales block comes before the discounts
            // block.
            AddBlock(Properties.Resources.SALES_FIGURES, ReportData.Sales, Widths, ref Row);
            AddBlock(Properties.Resources.DISCOUNT_FIGURES, ReportData.Discounts, Widths, ref Row);
        }

        /// <summary>
        /// Block is keyed by customer, then by product, and both levels are sorted, so rows come
        /// out ordered by customer name and then by product name.
        /// </summary>
        private void AddBlock(string Title, System.Collections.Generic.SortedDictionary<string, System.Collections.Generic.SortedDictionary<string, CCustomerProductReportItem>> Block, int[] Widths, ref int Row)
        {
            decimal Total = 0;
            CReportLayout.AddGroupTitle(DataValues, Title, ForeColor);
            CReportLayout.AddHeadings(DataValues, new[] { Properties.Resources.REPORT_CUSTOMER_NAME_TITLE, Properties.Resources.REPORT_PRODUCT_NAME_TITLE,
                Properties.Resources.REPORT_QUANTITY_TITLE, Properties.Resources.REPORT_VALUE_TITLE }, Widths, 2, ForeColor);
            foreach (var Customer in Block)
                foreach (var Item in Customer.Value)
                {
                    // An empty product key is shown as the unnamed-product label rather than as a
                    // blank cell.
                    CReportLayout.AddRow(DataValues, ref Row, new[] { Customer.Key, Item.Key == "" ? Properties.Resources.UNNAMED_PRODUCT : Item.Key,
                        CReportLayout.Amount(Item.Value.Quantity), CReportLayout.Amount(Item.Value.Value) }, Widths, 2, ForeColor, SectionColour);
                    // Only values are summed, not quantities; rows worth 10.50 and 4.25 give a
                    // total of 14.75.
                    Total += Item.Value.Value;
                }
            // The total fills only the value column; an empty block still prints a total of 0.
            CReportLayout.AddTotal(DataValues, new[] { "", "", "", CReportLayout.Amount(Total) }, Widths, 2, ForeColor);
        }

        /*
         *      CCustomerProductSalesReportSection::SizeData
         *      --------------------------------------------
         */
        public override void SizeData(ref int Y, CDeviceContext dc, ref int PageNumber)
        {
            /*
             *      Pass the data values on to SizeDataMultipleElements
             */
            SizeDataMultipleElements(DataValues, ref Y, dc, ref PageNumber);
        }
        /*
         *      CCustomerProductSalesReportSection::Print
         *      -----------------------------------------
         */
        public override void Print(ref int Y, CDeviceContext dc, ref int PageNumber, ref Object ContinueAt)
        {
            /*
             *      Pass the data values on to PrintMultipleElements
             */
            PrintMultipleElements(DataValues, ref Y, dc, ref PageNumber, ref ContinueAt);
        }
   }
}
