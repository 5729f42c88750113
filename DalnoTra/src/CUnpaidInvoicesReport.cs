/*
 * Builds a spreadsheet report of unpaid invoices and credit notes, grouped by customer, through
 * the supplied writer. The constructor does all the work. It writes a header block, then for each
 * customer a name row, one row per document and a subtotal row, and finally a grand total row.
 * Amounts are written as plain values, while every balance and total is a spreadsheet formula over
 * cells already written, so the sheet recalculates when a figure is edited. Cell positions are
 * collected in CExcelCells lists as rows are written, so each total can only be built after the
 * rows it refers to.
 */
namespace DalnoTra
{
    using System;
    using System.Collections.Generic;
    
    internal partial class CUnpaidInvoicesReport
    {
        public CUnpaidInvoicesReport(CDataAccess DataAccess,
                                     CCustomerReportData CustomerData,
                                     CExcelReportWriter Writer)
        {
            StartReport();

            Writer.SetHeader(DataAccess.CompanyData.Name);
            Writer.SetFooter();

            // Rows start at 1, and this code only writes to columns 2 to 7.
            int Row = 1;

            Writer.WriteCell(Row, 2,
                             Properties.Resources.DATE,
                             Writer.HeaderFieldTitleStyle);
            Writer.WriteCell(Row, 3,
                             DateTime.Today.ToShortDateString());
            Row++;

            Writer.WriteCell(Row, 2,
                             Properties.Resources.TITLE,
                             Writer.HeaderFieldTitleStyle);
            Writer.WriteCell(Row, 3,
                             Properties.Resources.UNPAID_INVOICES_REPORT + " " +
                             Properties.Resources.FOR + " " + DataAccess.CompanyData.Name);
            // The second increment leaves a blank row, so the column titles land on row 4 and the
            // first customer name on row 5.
            Row++;
            Row++;

            Writer.WriteCell(Row, 2,
                             Properties.Resources.REPORT_ITEM_TYPE_TITLE,
                             Writer.ColTitleStyle);
            Writer.WriteCell(Row, 3,
                             Properties.Resources.REPORT_NUM_TITLE,
                             Writer.ColTitleStyle);
            Writer.WriteCell(Row, 4,
                             Properties.Resources.REPORT_DATE_TITLE,
                             Writer.ColTitleStyle);
            Writer.WriteCell(Row, 5,
                             Properties.Resources.REPORT_TOTAL_TITLE,
                             Writer.ColTitleStyle);
            Writer.WriteCell(Row, 6,
                             Properties.Resources.REPORT_PAYMENTS_TITLE,
                             Writer.ColTitleStyle);
            Writer.WriteCell(Row, 7,
                             Properties.Resources.REPORT_BALANCE_TITLE,
                             Writer.ColTitleStyle);
            Row++;

            // Col is reset to 2 for every document row, so type, number, date, total, payments and
            // balance fall in columns 2 to 7 under the titles written above.
            int Col = 2;

            CExcelCells OverdueTotalCells = new CExcelCells();
            CExcelCells PaymentsTotalCells = new CExcelCells();

            // TotalCells and PaymentCells collect only this customer's amount cells for its
            // subtotal. OverdueTotalCells and PaymentsTotalCells collect each customer's subtotal
            // cell for the grand total.
            foreach (string Name in CustomerData.Keys)
            {
                CExcelCells TotalCells = new CExcelCells();
                CExcelCells PaymentCells = new CExcelCells();

                Writer.WriteCell(Row, 2, Name, Writer.CustomerNameTitleStyle);
                Row++;

                List<CInvoiceData> CustomerInfo;

                // Each name comes from the same object's Keys, and the lookup's return value is
                // not checked.
                CustomerData.TryGetValue(Name, out CustomerInfo);

                foreach (CInvoiceData Data in CustomerInfo)
                {
                    Col = 2;

                    // Only the type label differs here; credit note amounts are written as stored,
                    // with no sign change.
                    switch (Data.IsCreditNote)
                    {
                        case true:
                            Writer.WriteCell(Row, Col, Properties.Resources.REPORT_CREDIT_NOTE_TYPE);
                            Col++;
                            break;
                        case false:
                            Writer.WriteCell(Row, Col, Properties.Resources.REPORT_INVOICE_TYPE);
                            Col++;
                            break;
                    }

                    Writer.WriteCell(Row, Col, Data.InvoiceID);
                    Col++;
                    Writer.WriteDateCell(Row, Col, Data.Date);
                    Col++;

                    Decimal TotalOutstanding = Data.TotalIncVAT;

                    Decimal Credits = Data.SumOfPayments;
 
                    Writer.WriteNumberCell(Row, Col, TotalOutstanding);
                    TotalCells.AddCell(Row, Col);

                    // The positions are kept so the balance formula on the same row can refer to
                    // the total and payments cells.
                    CExcelCells.CCell TotalCell = new CExcelCells.CCell(Row, Col);

                    Col++;

                    Writer.WriteNumberCell(Row, Col, Credits);
                    PaymentCells.AddCell(Row, Col);

                    CExcelCells.CCell CreditsCell = new CExcelCells.CCell(Row, Col);

                    Col++;

                    // The balance is total minus payments as a formula, e.g. a total of 120.00
                    // with payments of 20.00 shows 100.00.
                    Writer.WriteCellFormula(Row, Col,
                                            "=" + TotalCell.ExcelCell + "-" + CreditsCell.ExcelCell,
                                            Writer.NumberStyle);

                    Row++;
                }

                // The subtotal row directly follows the last document. For example, with two
                // documents the name is on row 5, the documents on rows 6 and 7, the subtotal on
                // row 8, a blank row 9, and the next name on row 10.
                Writer.SetCellStyle(Row, 2, 4, Writer.TotalStyle);
                // This customer's amount cells are consecutive rows of one column, and the range
                // form is used for them. The subtotal cells summed below are separated by name,
                // document and blank rows, and use the discrete form.
                Writer.WriteCellFormula(Row, 5, "=" + TotalCells.SummedCellsRange, Writer.TotalStyle);
                OverdueTotalCells.AddCell(Row, 5);
                CExcelCells.CCell TotalSumCell = new CExcelCells.CCell(Row, 5);

                Writer.WriteCellFormula(Row, 6, "=" + PaymentCells.SummedCellsRange, Writer.TotalStyle);
                PaymentsTotalCells.AddCell(Row, 6);
                CExcelCells.CCell PaymentsSumCell = new CExcelCells.CCell(Row, 6);

                Writer.WriteCellFormula(Row, 7,
                                        "=" + TotalSumCell.ExcelCell + "-"
                                        + PaymentsSumCell.ExcelCell,
                                        Writer.TotalStyle);
                Row++;
                Row++;
            }

            // The grand total title sits on the row after the last customer's blank row, with the
            // totals one row below it.
            Writer.WriteCell(Row, 2, Properties.Resources.REPORT_OVERDUE_TOTALS, Writer.TotalTitleStyle);
            Row++;

            Writer.SetCellStyle(Row, 2, 4, Writer.TotalStyle);
            Writer.WriteCellFormula(Row, 5, "=" + OverdueTotalCells.SummedCellsDiscrete, Writer.TotalStyle);
            CExcelCells.CCell OverdueTotalCell = new CExcelCells.CCell(Row, 5);

            Writer.WriteCellFormula(Row, 6, "=" + PaymentsTotalCells.SummedCellsDiscrete, Writer.TotalStyle);
            PaymentsTotalCells.AddCell(Row, 6);
            CExcelCells.CCell PaymentsOverdueTotalCell = new CExcelCells.CCell(Row, 6);

            // The overall balance is the overall total minus overall payments, which equals the
            // sum of the customer balances.
            Writer.WriteCellFormula(Row, 7,
                                    "=" + OverdueTotalCell.ExcelCell + "-" + PaymentsOverdueTotalCell.ExcelCell,
                                    Writer.TotalStyle);
        }
    }
}
