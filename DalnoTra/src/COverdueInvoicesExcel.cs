/*
 * Builds an overdue-invoices worksheet through the supplied writer, all inside the constructor. It
 * first writes the date and title rows, then the column titles. For each customer key in the
 * report data it writes a name row, one row per invoice or credit note, and a total row whose
 * formula sums that customer's balance cells. Every customer total cell is collected so that a
 * final grand-total formula can sum them.
 */
namespace DalnoTra
{
    using System;
    using System.Collections.Generic;

    public class COverdueInvoicesExcel
    {
        // Methods
        public COverdueInvoicesExcel(CDataAccess DataAccess, CCustomerReportData ReportData, CExcelReportWriter Writer)
        {
            // Rows 1 and 2 hold the date and title, row 3 is left blank and the column titles go
            // on row 4.
            int row = 1;
            int col;
            Writer.SetHeader(DataAccess.CompanyData.Name);
            Writer.SetFooter();
            Writer.WriteCell(row, 2, DalnoTra.Properties.Resources.DATE, Writer.HeaderFieldTitleStyle);
            Writer.WriteCell(row, 3, (DateTime.Today.ToShortDateString()));
            row++;
            Writer.WriteCell(row, 2, DalnoTra.Properties.Resources.TITLE, Writer.HeaderFieldTitleStyle);
            Writer.WriteCell(row, 3, (DalnoTra.Properties.Resources.OVERDUE_INVOICES_REPORT + " " + DalnoTra.Properties.Resources.FOR + " " + DataAccess.CompanyData.Name));
            row++;
            row++;
            Writer.WriteCell(row, 2, DalnoTra.Properties.Resources.REPORT_ITEM_TYPE_TITLE, Writer.ColTitleStyle);
            Writer.WriteCell(row, 3, DalnoTra.Properties.Resources.REPORT_NUM_TITLE, Writer.ColTitleStyle);
            Writer.WriteCell(row, 4, DalnoTra.Properties.Resources.REPORT_DATE_RAISED_TITLE, Writer.ColTitleStyle);
            Writer.WriteCell(row, 5, DalnoTra.Properties.Resources.REPORT_DATE_DUE_TITLE, Writer.ColTitleStyle);
            Writer.WriteCell(row, 6, DalnoTra.Properties.Resources.REPORT_DAYS_OVERDUE_TITLE, Writer.ColTitleStyle);
            Writer.WriteCell(row, 7, DalnoTra.Properties.Resources.REPORT_BALANCE_TITLE, Writer.ColTitleStyle);
            row++;
            col = 2;
            CExcelCells excelCells = new CExcelCells();
            SortedDictionary<string, List<CInvoiceData>>.KeyCollection.Enumerator enumerator = ReportData.Keys.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    Writer.WriteCell(row, 2, enumerator.Current, Writer.CustomerNameTitleStyle);
                    row++;
                    List<CInvoiceData> current;
                    // The key comes from the dictionary's own key enumerator, so the lookup finds
                    // a list for it.
                    ReportData.TryGetValue(enumerator.Current, out current);
                    CExcelCells customerCells = new CExcelCells();
                    using (List<CInvoiceData>.Enumerator enumerator2 = current.GetEnumerator())
                    {
                        while (enumerator2.MoveNext())
                        {
                            CInvoiceData current2 = enumerator2.Current;
                            col = 2;
                            Writer.WriteCell(row, col, current2.IsCreditNote ? DalnoTra.Properties.Resources.REPORT_CREDIT_NOTE_TYPE : DalnoTra.Properties.Resources.REPORT_INVOICE_TYPE);
                            col++;
                            Writer.WriteCell(row, col, current2.InvoiceID);
                            col++;
                            Writer.WriteDateCell(row, col, current2.Date);
                            col++;
                            // The due date is the raised date plus the payment term in days, so an
                            // entry raised on 1 March with a 30-day term is due on 31 March.
                            Writer.WriteDateCell(row, col, current2.Date.AddDays((double)current2.PaymentTerm.Term));
                            col++;
                            // Credit notes show a type label in the days-overdue column instead of
                            // a day count.
                            if (current2.IsCreditNote)
                            {
                                Writer.WriteCell(row, col, DalnoTra.Properties.Resources.CREDIT_NOTE_TYPE);
                            }
                            else
                            {
                                Writer.WriteCell(row, col, current2.DaysOverdue);
                            }
                            col++;
                            // The balance is the total including VAT less payments received, so
                            // 120 with 50 paid gives 70.
                            Writer.WriteNumberCell(row, col, current2.TotalIncVAT - current2.SumOfPayments);
                            // The cell is recorded so that the customer total formula covers it.
                            customerCells.AddCell(row, col);
                            row++;
                        }
                    }
                    // After at least one entry, col is 7 here, so columns 2 to 7 of the total row
                    // are styled and the formula sits under the balance column.
                    Writer.SetCellStyle(row, 2, col, Writer.TotalStyle);
                    Writer.WriteCellFormula(row, col, "=" + customerCells.SummedCellsRange, Writer.TotalStyle);
                    // Only customer total cells are collected, so the grand total sums customer
                    // totals and never counts an individual row twice.
                    excelCells.AddCell(row, col);
                    row++;
                    // The second increment leaves a blank row before the next customer.
                    row++;
                }
            }
            finally
            {
                enumerator.Dispose();
            }
            Writer.WriteCell(row, 2, DalnoTra.Properties.Resources.REPORT_OVERDUE_TOTALS, Writer.TotalTitleStyle);
            row++;
            Writer.SetCellStyle(row, 2, 6, Writer.TotalStyle);
            // The grand total uses the discrete list because customer totals are spread over
            // non-adjacent rows.
            Writer.WriteCellFormula(row, 7, "=" + excelCells.SummedCellsDiscrete, Writer.TotalStyle);
        }
    }
}
