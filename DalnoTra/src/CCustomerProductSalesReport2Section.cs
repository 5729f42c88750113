/*
 * Builds a printable customer-by-product sales report section. The constructor adds everything to
 * one element list in print order: the report title, then a sales block and a discounts block.
 * Each block has a group title, column headings, and per customer a name, one row per product and
 * a value total. SizeData and Print both walk that same list.
 */
using System;
using System.Collections;
using System.Drawing;

namespace DalnoTra
{
    public class CCustomerProductSalesReport2Section:CDataPrinter.CPrintSection
    {
        Color mSectionColor;
        /// <summary>
        /// Title, headings, rows and totals all share this one list, so the order they are added is
        /// the order they are measured and printed.
        /// </summary>
        ArrayList mColumnHeaderElements;

        /// <summary>
        /// Per customer a title, one line per product with quantity, value and average price and
        /// the customer's total; sales then discounts, as CCustomerProductSales2Excel.
        /// </summary>
        public CCustomerProductSalesReport2Section(bool Display, CDataAccess DataAccess, CInvoiceReportFilter ReportFilter, CCustomerProductReportData ReportData, Color Colour)
        {
            // Passed by ref through both AddBlock calls, so the row count carries on from sales
            // into discounts instead of restarting.
            int Row = 0;

            mSectionColor = Colour;
            mColumnHeaderElements = new ArrayList();
            CReportLayout.AddTitle(mColumnHeaderElements, DataAccess, Properties.Resources.CUSTOMER_PRODUCT_SALES_2_REPORT, ReportFilter, true, ForeColor);
            AddBlock(Properties.Resources.SALES_FIGURES, ReportData.Sales, ref Row);
            AddBlock(Properties.Resources.DISCOUNT_FIGURES, ReportData.Discounts, ref Row);
        }

        /// <summary>
        /// Keyed by customer, then by product, so both levels come out in sorted key order.
        /// </summary>
        private void AddBlock(string Title, System.Collections.Generic.SortedDictionary<string, System.Collections.Generic.SortedDictionary<string, CCustomerProductReportItem>> Block, ref int Row)
        {
            // The same widths go to headings, rows and totals, which keeps the four columns
            // aligned.
            int[] Widths = { 367, 130, 140, 130 };
            CReportLayout.AddGroupTitle(mColumnHeaderElements, Title, ForeColor);
            CReportLayout.AddHeadings(mColumnHeaderElements, new[] { Properties.Resources.REPORT_PRODUCT_NAME_TITLE, Properties.Resources.REPORT_QUANTITY_TITLE,
                Properties.Resources.REPORT_VALUE_TITLE, Properties.Resources.REPORT_AVERAGE_PRICE }, Widths, 1, ForeColor);
            foreach (var Customer in Block)
            {
                // Reset for each customer; only Value is summed, not Quantity.
                decimal Total = 0;
                CReportLayout.AddGroupTitle(mColumnHeaderElements, Customer.Key, ForeColor);
                foreach (var Item in Customer.Value)
                {
                    // An empty product key shows the unnamed-product text. The average is left
                    // blank when Quantity is zero, which avoids a division by zero; otherwise a
                    // value of 250 over a quantity of 4 prints 62.5.
                    CReportLayout.AddRow(mColumnHeaderElements, ref Row, new[] { Item.Key == "" ? Properties.Resources.UNNAMED_PRODUCT : Item.Key,
                        CReportLayout.Amount(Item.Value.Quantity), CReportLayout.Amount(Item.Value.Value),
                        Item.Value.Quantity == 0 ? "" : CReportLayout.Amount(Item.Value.Value / Item.Value.Quantity) }, Widths, 1, ForeColor, mSectionColor);
                    Total += Item.Value.Value;
                }
                // Only the value column gets a total; the other cells stay empty.
                CReportLayout.AddTotal(mColumnHeaderElements, new[] { "", "", CReportLayout.Amount(Total), "" }, Widths, 1, ForeColor);
            }
        }

        public override void SizeData(ref int Y, CDataPrinter.CDeviceContext dc, ref int PageNumber)
        {
            SizeDataMultipleElements(mColumnHeaderElements, ref Y, dc, ref PageNumber);
        }

        public override void Print(ref int Y, CDataPrinter.CDeviceContext dc, ref int PageNumber, ref Object ContinueAt)
        {
            
                // Headers are printed from the same list that SizeData measured. ContinueAt lets
                // printing resume on the next page.
                this.PrintMultipleElements(mColumnHeaderElements, ref Y, dc, ref PageNumber, ref ContinueAt);  
        }
    }
}
