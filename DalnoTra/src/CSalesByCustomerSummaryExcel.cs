/*
 * Builds a spreadsheet that sums each customer's invoice totals and shows each sum as a percentage
 * of all sales. The constructor writes the header and filter rows, then one row per customer with
 * the sum in column 3. It then adds Excel formulas for the column 4 percentages and for a grand
 * total below the last customer. The percentage formulas point at the grand-total cell before it
 * is written, so that cell's row must match the customer count.
 */
using System;
using System.Collections.Generic;

namespace DalnoTra
{
    public class CSalesByCustomerSummaryExcel
    {
        public CSalesByCustomerSummaryExcel (CDataAccess DataAccess, CInvoiceReportFilter ReportFilter, CCustomerReportData ReportData, CExcelReportWriter Writer)
        {
            int Row;
            int LastRow;
            decimal Total, SaleTotal;
            int SaleStartRow;
            CExcelCells LineTotalCells;
            CExcelCells.CCell TotalCell;

            Writer.SetHeader (DataAccess.CompanyData.Name);
            Writer.SetFooter ();

            Row = 1;

            Writer.WriteCell (Row, 2, Properties.Resources.DATE, Writer.HeaderFieldTitleStyle);
            Writer.WriteCell (Row, 3, DateTime.Today.ToShortDateString ());
            Row++;

            Writer.WriteCell (Row, 2, Properties.Resources.TITLE, Writer.HeaderFieldTitleStyle);
            Writer.WriteCell (Row, 3, Properties.Resources.SALES_BY_CUSTOMER_SUMMARY_REPORT + " " + Properties.Resources.FOR + " " + DataAccess.CompanyData.Name);
            Row++;
            Row++;

            // WriteReportFilter returns the next free row, so the rows below follow whatever the
            // filter wrote.
            Row = Writer.WriteReportFilter (Row, 2, ReportFilter, true);
            Row++;

            Writer.WriteCell (Row, 2, Properties.Resources.REPORT_CUSTOMER_NAME_TITLE, Writer.ColTitleStyle);
            Writer.WriteCell (Row, 4, Properties.Resources.REPORT_PERCENT_SALES_TITLE, Writer.ColTitleStyle);
            // Only the column title depends on VAT registration; the values in column 3 come from
            // Sale.Total either way.
            if (DataAccess.CompanyData.VATRegistered)
                Writer.WriteCell (Row, 3, Properties.Resources.REPORT_NET_TOTAL_TITLE, Writer.ColTitleStyle);
            else
                Writer.WriteCell (Row, 3, Properties.Resources.REPORT_TOTAL_TITLE, Writer.ColTitleStyle);
            Row++;

            // This is the row just past the customer rows, where the grand total lands. For
            // example, a first data row of 7 with three customers fills rows 7 to 9 and puts the
            // total in row 10.
            LastRow = Row + ReportData.Keys.Count;
            SaleStartRow = Row;

            TotalCell = new CExcelCells.CCell (LastRow, 3);

            LineTotalCells = new CExcelCells ();

            foreach (string CustomerName in ReportData.Keys)
            {
                int ReportRow;
                List<CInvoiceData> CustomerData;
                
                Total = 0;

                // The key comes from Keys, so the lookup finds its list.
                ReportData.TryGetValue (CustomerName, out CustomerData);
                foreach (CInvoiceData Sale in CustomerData)
                {
                    SaleTotal = Sale.Total;
                    Total = Total + SaleTotal;
                }

                ReportRow = 2;

                Writer.WriteCell (Row, ReportRow, CustomerName);
                ReportRow++;

                Writer.WriteNumberCell(Row, ReportRow, Total);

                // The collected cells form the range that the grand-total formula sums.
                LineTotalCells.AddCell(Row, ReportRow);

                Row++;
            }

            for (int PercentRow = SaleStartRow; PercentRow < LastRow; PercentRow++)
            {
                CExcelCells.CCell SaleCell = new CExcelCells.CCell (PercentRow, 3);

                // Each share is 100 times that row's column 3 cell divided by the grand-total
                // cell.
                Writer.WriteCellFormula (PercentRow, 4, "=((100.0 *" + SaleCell.ExcelCell + ") /" + TotalCell.ExcelCell + ")", Writer.NumberStyle);
            }

            Writer.SetCellStyle (Row, 3, 4, Writer.TotalStyle);
            // After the loop Row equals LastRow, so this fills the cell the percentages divide by.
            Writer.WriteCellFormula (Row, 3, "=" + LineTotalCells.SummedCellsRange, Writer.TotalStyle);

            Writer.AutoSizeColumn (2, 1.05f);
        }
    }
}
