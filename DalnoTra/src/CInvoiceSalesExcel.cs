/*
 * Builds a sales-by-invoice spreadsheet through the supplied writer, all inside the constructor: a
 * header and footer with the company name, date and title rows, the report filter block, then one
 * table row per invoice and a totals row. The table layout depends on whether the company is VAT
 * registered. Registered companies get subtotal, tax and total columns, with each row's total
 * computed by formula. Otherwise there is a single total column. CExcelCells collectors record
 * where each number was written so the totals row can sum those cells by formula.
 */
using System;
using DalnoTra.Properties;

namespace DalnoTra
{
    public partial class CInvoiceSalesExcel
    {
        public CInvoiceSalesExcel(CDataAccess DataAccess, CInvoiceReportFilter ReportFilter, CInvoiceReportData ReportData, CExcelReportWriter Writer)
        {
            khe(this);

            Writer.SetHeader(DataAccess.CompanyData.Name);
            Writer.SetFooter();

            // One row counter threads through every block, and columns start at 2. The two
            // increments after the title leave one blank row before the filter.
            int row = 1;
            Writer.WriteCell(row, 2, Resources.DATE, Writer.HeaderFieldTitleStyle);
            Writer.WriteCell(row, 3, DateTime.Today.ToShortDateString(), Writer.HeaderFieldValueStyle);
            row++;
            Writer.WriteCell(row, 2, Resources.TITLE, Writer.HeaderFieldTitleStyle);
            Writer.WriteCell(row, 3, string.Concat(new string[] { Resources.SALES_BY_INVOICE_REPORT, " ", Resources.FOR, " ", DataAccess.CompanyData.Name }), Writer.HeaderFieldValueStyle);
            row++;
            row++;
            // WriteReportFilter returns the row where writing should continue, so row is
            // reassigned rather than incremented.
            row = Writer.WriteReportFilter(row, 2, ReportFilter, true);
            row++;

            // These collectors fill as rows are written and are read only by the totals-row
            // formulas after the loop.
            CExcelCells subtotalCells = new CExcelCells();
            CExcelCells vatCells = new CExcelCells();
            CExcelCells totalCells = new CExcelCells();

            if (DataAccess.CompanyData.VATRegistered)
            {
                Writer.WriteCell(row, 2, Resources.REPORT_ITEM_TYPE_TITLE, Writer.ColTitleStyle);
                Writer.WriteCell(row, 3, Resources.REPORT_NUM_TITLE, Writer.ColTitleStyle);
                Writer.WriteCell(row, 4, Resources.REPORT_DATE_TITLE, Writer.ColTitleStyle);
                Writer.WriteCell(row, 5, Resources.REPORT_NAME_TITLE, Writer.ColTitleStyle);
                Writer.WriteCell(row, 6, Resources.REPORT_SUBTOTAL_TITLE, Writer.ColTitleStyle);
                // The tax column title comes from ControlData.TaxName rather than from a resource
                // string.
                Writer.WriteCell(row, 7, DataAccess.ControlData.TaxName, Writer.ColTitleStyle);
                Writer.WriteCell(row, 8, Resources.REPORT_TOTAL_TITLE, Writer.ColTitleStyle);
                row++;

                foreach (CInvoiceData invoice in ReportData)
                {
                    int col = 2;
                    if (invoice.IsCreditNote)
                        Writer.WriteCell(row, col, Resources.REPORT_CREDIT_NOTE_TYPE);
                    else
                        Writer.WriteCell(row, col, Resources.REPORT_INVOICE_TYPE);
                    col++;
                    Writer.WriteCell(row, col, invoice.InvoiceID);
                    col++;
                    Writer.WriteDateCell(row, col, invoice.Date);
                    col++;

                    // An invoice with no customer still gets a row, with an empty name cell.
                    string customerName = "";
                    if (invoice.CustomerData != null)
                        customerName = invoice.CustomerData.CompanyName;
                    Writer.WriteCell(row, col, customerName);
                    col++;

                    // Total is taken as the net amount and VAT as the difference. For example,
                    // Total 100 and TotalIncVAT 120 give a VAT cell of 20 and a total formula of
                    // 20 + 100 = 120.
                    decimal subtotal = invoice.Total;
                    decimal totalIncVAT = invoice.TotalIncVAT;

                    Writer.WriteNumberCell(row, col, subtotal);
                    // The CCell is built only to obtain the cell's address for the formula below,
                    // while AddCell records the same position for the column sum.
                    CExcelCells.CCell subtotalCell = new CExcelCells.CCell(row, col);
                    subtotalCells.AddCell(row, col);
                    col++;

                    Writer.WriteNumberCell(row, col, totalIncVAT - subtotal);
                    CExcelCells.CCell vatCell = new CExcelCells.CCell(row, col);
                    vatCells.AddCell(row, col);
                    col++;

                    // A formula is written instead of TotalIncVAT, so editing the subtotal or VAT
                    // cell in the sheet updates the row total.
                    Writer.WriteCellFormula(row, col, "=" + vatCell.ExcelCell + "+" + subtotalCell.ExcelCell, Writer.NumberStyle);
                    totalCells.AddCell(row, col);
                    col++;

                    row++;
                }

                // The totals row sits directly below the last invoice row. The leading columns get
                // the total style so the row reads as one band with the sums.
                Writer.SetCellStyle(row, 2, 5, Writer.TotalStyle);
                Writer.WriteCellFormula(row, 6, "=" + subtotalCells.SummedCellsRange, Writer.TotalStyle);
                Writer.WriteCellFormula(row, 7, "=" + vatCells.SummedCellsRange, Writer.TotalStyle);
                Writer.WriteCellFormula(row, 8, "=" + totalCells.SummedCellsRange, Writer.TotalStyle);
                // Column 5 holds customer names. It is auto-sized with a small extra factor.
                Writer.AutoSizeColumn(5, 1.05f);
            }
            else
            {
                Writer.WriteCell(row, 2, Resources.REPORT_ITEM_TYPE_TITLE, Writer.ColTitleStyle);
                Writer.WriteCell(row, 3, Resources.REPORT_NUM_TITLE, Writer.ColTitleStyle);
                Writer.WriteCell(row, 4, Resources.REPORT_DATE_TITLE, Writer.ColTitleStyle);
                Writer.WriteCell(row, 5, Resources.REPORT_NAME_TITLE, Writer.ColTitleStyle);
                Writer.WriteCell(row, 6, Resources.REPORT_TOTAL_TITLE, Writer.ColTitleStyle);
                row++;

                foreach (CInvoiceData invoice in ReportData)
                {
                    int col = 2;
                    if (invoice.IsCreditNote)
                        Writer.WriteCell(row, col, Resources.REPORT_CREDIT_NOTE_TYPE);
                    else
                        Writer.WriteCell(row, col, Resources.REPORT_INVOICE_TYPE);
                    col++;
                    Writer.WriteCell(row, col, invoice.InvoiceID);
                    col++;
                    Writer.WriteDateCell(row, col, invoice.Date);
                    col++;

                    string customerName = "";
                    if (invoice.CustomerData != null)
                        customerName = invoice.CustomerData.CompanyName;
                    Writer.WriteCell(row, col, customerName);
                    col++;

                    // Without VAT registration, only the VAT-inclusive total is shown, and no
                    // split is written.
                    decimal totalIncVAT = invoice.TotalIncVAT;
                    Writer.WriteNumberCell(row, col, totalIncVAT);
                    totalCells.AddCell(row, col);
                    col++;

                    row++;
                }

                Writer.SetCellStyle(row, 2, 5, Writer.TotalStyle);
                // Only one sum is needed here, placed under the single total column 6.
                Writer.WriteCellFormula(row, 6, "=" + totalCells.SummedCellsRange, Writer.TotalStyle);
                Writer.AutoSizeColumn(5, 1.05f);
            }
        }
    }
}
