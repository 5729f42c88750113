/*
 * Builds a printable payment summary. The constructor turns each payment into a five-cell row and
 * keeps a running total, collecting the title, headings, rows and total as layout elements in one
 * list. Sizing and printing later walk that same list through the base class's multi-element
 * routines, so the list must be filled before either is called.
 */
using System.Drawing;

namespace DalnoTra {
	/// <summary>
	/// Summary description for CPaymentSummaryReportSection.
	/// </summary>
	public class CPaymentSummaryReportSection : CDataPrinter.CPrintSection {

		private System.Collections.ArrayList elements;

		private System.Drawing.Color backgroundColor = Color.White;

		/// <summary>
		/// One line per payment, newest first: date, method, customer, invoice and amount, then
		/// the total, as CPaymentReportDataExcel writes it.
		/// </summary>
		public CPaymentSummaryReportSection(bool Display, CDataAccess DataAccess, CInvoiceReportFilter Filter, CPaymentReportData ReportData, Color Colour) {
			// Column widths for date, method, customer, invoice number and amount; the same array
			// goes to headings, rows and total so the columns line up.
			int[] Widths = { 100, 237, 230, 80, 120 };
			// Passed by reference so AddRow can update it from one row to the next.
			int Row = 0;
			decimal Total = 0;

			backgroundColor = Colour;
			elements = new System.Collections.ArrayList();
			CReportLayout.AddTitle(elements, DataAccess, DalnoTra.Properties.Resources.PAYMENT_SUMMARY_REPORT, Filter, false, ForeColor);
			CReportLayout.AddHeadings(elements, new[] { DalnoTra.Properties.Resources.REPORT_DATE_TITLE, DalnoTra.Properties.Resources.REPORT_METHOD_TITLE,
				DalnoTra.Properties.Resources.REPORT_CUSTOMER_NAME_TITLE, DalnoTra.Properties.Resources.REPORT_NUM_TITLE, DalnoTra.Properties.Resources.REPORT_AMOUNT_TITLE }, Widths, 3, ForeColor);
			foreach (CPaymentReportData.CPaymentInvoiceDetails Details in ReportData.Payments) {
				CReportLayout.AddRow(elements, ref Row, new[] { Details.Payment.Date.ToShortDateString(),
					CPayment.PaymentNotes(Details.Payment, Details.Invoice, DataAccess),
					Details.Invoice.CustomerData != null ? Details.Invoice.CustomerData.CompanyName : "",
					Details.Invoice.InvoiceID.ToString(), CReportLayout.Amount(Details.Payment.Amount) }, Widths, 3, ForeColor, backgroundColor);
				// Sums the raw decimal amounts and formats only the final figure, so 10.50 and
				// 4.25 give 14.75.
				Total += Details.Payment.Amount;
			}
			// Four empty cells place the total under the amount column.
			CReportLayout.AddTotal(elements, new[] { "", "", "", "", CReportLayout.Amount(Total) }, Widths, 3, ForeColor);
		}

		public override void SizeData(ref int Y, CDataPrinter.CDeviceContext dc, ref int PageNumber) {
			SizeDataMultipleElements(elements,ref Y,dc,ref PageNumber);			
		}

		public override void Print(ref int Y, CDataPrinter.CDeviceContext dc, ref int PageNumber, ref object ContinueAt) {	
			PrintMultipleElements(elements,ref Y,dc,ref PageNumber,ref ContinueAt);
		}
	}
}
