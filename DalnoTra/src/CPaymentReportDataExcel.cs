/*
 * Builds a whole payment summary worksheet from its constructor and sends every cell through the
 * supplied Excel report writer. A date row and a title row come first. The filter block follows,
 * and the writer reports the row where that block ends. Column titles come next, then one row for
 * each entry in PaymentData.Payments across columns 2 to 6.
 */
using System;

using SliQUtilities;

namespace DalnoTra
{
    /// <summary>
    /// The purpose of this class is to encapsulate the writing of a 
    /// Payment Excel file.
    /// </summary>
    class CPaymentReportDataExcel
    {
        public CPaymentReportDataExcel(
            CDataAccess DataAccess,
            CInvoiceReportFilter Filter,
            CPaymentReportData PaymentData,
            CExcelReportWriter Writer)
        {
            Int32 Row;
            Int32 Col;
            Writer.SetHeader(DataAccess.CompanyData.Name);
            Writer.SetFooter();
            Row = 1;
            Writer.WriteCell(Row, 2, Properties.Resources.DATE, Writer.HeaderFieldTitleStyle);
            Writer.WriteCell(Row, 3, DateTime.Today.ToShortDateString(), Writer.HeaderFieldValueStyle);
            Row++;
            Writer.WriteCell(Row, 2, Properties.Resources.TITLE, Writer.HeaderFieldTitleStyle);
            Writer.WriteCell(Row, 3,
                Properties.Resources.PAYMENT_SUMMARY_REPORT + " " + Properties.Resources.FOR + " " + DataAccess.CompanyData.Name,
                Writer.HeaderFieldValueStyle);
            Row++;
            Row++;
            // The two increments move Row from 2 to 4, which leaves row 3 blank. WriteReportFilter
            // returns the row to continue from, so everything below moves down by however many
            // rows the filter uses.
            Row = Writer.WriteReportFilter(Row, 2, Filter, false);
            Row++;
            // These five titles must keep the same column order as the cells written for each
            // payment below.
            Writer.WriteCell(Row, 2, Properties.Resources.REPORT_DATE_TITLE, Writer.ColTitleStyle);
            Writer.WriteCell(Row, 3, Properties.Resources.REPORT_METHOD_TITLE, Writer.ColTitleStyle);
            Writer.WriteCell(Row, 4, Properties.Resources.REPORT_CUSTOMER_NAME_TITLE, Writer.ColTitleStyle);
            Writer.WriteCell(Row, 5, Properties.Resources.REPORT_NUM_TITLE, Writer.ColTitleStyle);
            Writer.WriteCell(Row, 6, Properties.Resources.REPORT_AMOUNT_TITLE, Writer.ColTitleStyle);
            //Main Section
            Row++;
            foreach (CPaymentReportData.CPaymentInvoiceDetails Details in PaymentData.Payments)
            {
                Col = 2;
                Writer.WriteDateCell(Row, Col, Details.Payment.Date);
                Col++;
                Writer.WriteCell(Row, Col, CPayment.PaymentNotes(Details.Payment, Details.Invoice, DataAccess));
                Col++;
                // An invoice with no customer data still gets its row, with an empty customer cell
                // rather than reading CompanyName from null.
                String CompanyName = "";
                if (Details.Invoice.CustomerData != null)
                {
                    CompanyName = Details.Invoice.CustomerData.CompanyName;
                }
                Writer.WriteCell(Row, Col, CompanyName);
                Col++;
                Writer.WriteCell(Row, Col, Details.Invoice.InvoiceID);
                Col++;
                // The date and the amount go through the typed date and number writers, while the
                // notes, customer and invoice cells are written with plain WriteCell.
                Writer.WriteNumberCell(Row, Col, Details.Payment.Amount);
                Row++;
            }
        }
    }
}
