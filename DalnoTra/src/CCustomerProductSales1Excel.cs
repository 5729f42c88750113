/*
 * Builds an Excel customer product sales report entirely inside a constructor, pushing everything
 * through the supplied writer and keeping no state afterwards. It writes the page header and
 * footer, then date and title rows, then the invoice filter. Two tables follow, sales and then
 * discounts. Each is read from a two-level dictionary whose outer key goes in column 2 and whose
 * inner product key goes in column 3, with quantity and value in columns 4 and 5. Below each table
 * a total row sums the value cells recorded while the rows were written.
 */
using System;
using System.Collections.Generic;

namespace DalnoTra
{
    public class CCustomerProductSales1Excel
    {
        public CCustomerProductSales1Excel(CDataAccess DataAccess, CInvoiceReportFilter ReportFilter,
                                          CCustomerProductReportData ReportData, CExcelReportWriter Writer)
        {
            int Row;
            Writer.SetHeader(DataAccess.CompanyData.Name);
            Writer.SetFooter();

            Row = 1;
            Writer.WriteCell(Row, 2, Properties.Resources.DATE, Writer.HeaderFieldTitleStyle);
            Writer.WriteCell(Row, 3, DateTime.Today.ToShortDateString(), Writer.HeaderFieldValueStyle);

            Row++;
            Writer.WriteCell(Row, 2, Properties.Resources.TITLE, Writer.HeaderFieldTitleStyle);
            Writer.WriteCell(Row, 3, Properties.Resources.CUSTOMER_PRODUCT_SALES_REPORT + " " +
                                     Properties.Resources.FOR + " " + DataAccess.CompanyData.Name,
                                     Writer.HeaderFieldValueStyle);

            Row++;
            // The filter block starts one row below the title, leaving a blank row. The row number
            // it returns becomes the cursor, and the += 2 below puts a gap before the sales
            // heading.
            Row = Writer.WriteReportFilter(Row + 1, 2, ReportFilter, true);

            Row += 2;

            // Records the value cell of each sales row so the total formula can sum exactly those
            // cells.
            CExcelCells SummedCells;
            SummedCells = new CExcelCells();

            Writer.WriteCell(Row, 2, Properties.Resources.SALES_FIGURES, Writer.Header2Style);

            Row++;

            Writer.WriteCell(Row, 2, Properties.Resources.REPORT_CUSTOMER_NAME_TITLE, Writer.ColTitleStyle);
            Writer.WriteCell(Row, 3, Properties.Resources.REPORT_PRODUCT_NAME_TITLE, Writer.ColTitleStyle);
            Writer.WriteCell(Row, 4, Properties.Resources.REPORT_QUANTITY_TITLE, Writer.ColTitleStyle);
            Writer.WriteCell(Row, 5, Properties.Resources.REPORT_VALUE_TITLE, Writer.ColTitleStyle);

            Row++;

            // The inner dictionary is sorted, so products appear in ascending key order within
            // each outer key.
            foreach (string StrKey in ReportData.Sales.Keys)
            {
                SortedDictionary<string, CCustomerProductReportItem> VendorReport;
                // The key comes from the dictionary's own Keys, so the lookup finds the entry
                // while nothing changes the dictionary during the loop.
                ReportData.Sales.TryGetValue(StrKey, out VendorReport);

                foreach (string StrKey2 in VendorReport.Keys)
                {
                    int j;

                    CCustomerProductReportItem item;
                    VendorReport.TryGetValue(StrKey2, out item);

                    j = 2;

                    Writer.WriteCell(Row, j, StrKey);
                    j++;

                    // An empty product key is shown as the unnamed-product text rather than a
                    // blank cell.
                    Writer.WriteCell(Row, j, (StrKey2 == "") ? Properties.Resources.UNNAMED_PRODUCT : StrKey2);
                    j++;
                    Writer.WriteNumberCell(Row, j, item.Quantity);
                    j++;
                    Writer.WriteNumberCell(Row, j, item.Value);

                    // Only the value column is recorded, so quantities get no total.
                    SummedCells.AddCell(Row, j);
                    Row++;
                }
            }

            // The total row sits directly below the last data row. If sales rows fill rows 10 to
            // 12, the total lands in row 13, styled across columns 2 to 5.
            Writer.SetCellStyle(Row, 2, 5, Writer.TotalStyle);
            Writer.WriteCellFormula(Row, 5, "=" + SummedCells.SummedCellsRange, Writer.TotalStyle);

            // Two increments leave one blank row between the sales total and the discount heading.
            Row++;
            Row++;

            // A fresh collection makes the discount total sum only discount rows, not the sales
            // cells recorded above.
            SummedCells = new CExcelCells();

            Writer.WriteCell(Row, 2, Properties.Resources.DISCOUNT_FIGURES, Writer.Header2Style);

            Row++;

            Writer.WriteCell(Row, 2, Properties.Resources.REPORT_CUSTOMER_NAME_TITLE, Writer.ColTitleStyle);
            Writer.WriteCell(Row, 3, Properties.Resources.REPORT_PRODUCT_NAME_TITLE, Writer.ColTitleStyle);
            Writer.WriteCell(Row, 4, Properties.Resources.REPORT_QUANTITY_TITLE, Writer.ColTitleStyle);
            Writer.WriteCell(Row, 5, Properties.Resources.REPORT_VALUE_TITLE, Writer.ColTitleStyle);

            Row++;

            foreach (string StrKey in ReportData.Discounts.Keys)
            {
                SortedDictionary<string, CCustomerProductReportItem> CustomerReport;
                ReportData.Discounts.TryGetValue(StrKey, out CustomerReport);

                foreach (string StrKey2 in CustomerReport.Keys)
                {
                    int Col;

                    CCustomerProductReportItem item;
                    CustomerReport.TryGetValue(StrKey2, out item);

                    Col = 2;

                    Writer.WriteCell(Row, Col, StrKey);
                    Col++;

                    Writer.WriteCell(Row, Col, (StrKey2 == "") ? Properties.Resources.UNNAMED_PRODUCT : StrKey2);
                    Col++;
                    Writer.WriteNumberCell(Row, Col, item.Quantity);

                    Col++;
                    Writer.WriteNumberCell(Row, Col, item.Value);

                    SummedCells.AddCell(Row, Col);
                    Row++;
                }
            }

            // The discount total is built the same way, directly below the last discount row.
            Writer.SetCellStyle(Row, 2, 5, Writer.TotalStyle);
            Writer.WriteCellFormula(Row, 5, "=" + SummedCells.SummedCellsRange, Writer.TotalStyle);

            // Only the two text columns are auto-sized, with a 1.05 factor. The numeric columns
            // keep their widths.
            Writer.AutoSizeColumn(2, 1.05f);
            Writer.AutoSizeColumn(3, 1.05f);
        }
    }
}
