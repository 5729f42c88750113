/*
 * Sends the control's current report to one of four outputs: the printer, print preview, email or
 * a PDF file. Each public method switches on reportType and builds one section object from the
 * control's shared fields: invoiceDataAccess, invoiceFilter, one data set and backgroundColor. It
 * passes that section to AddToArrayList, then hands the list and a new CReportSender to the Sender
 * or Call helper for its output. These fields are read when the method runs, so each output uses
 * the data and filter the control holds at that moment. The sender and the list are locals, so
 * nothing carries over from one call to the next.
 */
using System;
using System.Collections;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DalnoTra
{
    public partial class ReportingControl : System.Windows.Forms.UserControl, IReportOutputControl
	{
        /// <summary>
        /// All four public outputs build the same section list from reportType with matching
        /// switches. A report type added or changed in one switch must be mirrored in the other
        /// three, or that output will not produce it. NoInlining stops the JIT from inlining these
        /// methods, so each keeps its own stack frame. This method sends the sections to the
        /// printer through the given PrintDialog.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void PrintReport(System.Drawing.Printing.PrintDocument printDocument, System.Windows.Forms.PrintDialog printDialog)
        {
            // A new sender is made on every call and dropped when the method returns, so printing
            // leaves no sender state behind for later calls.
            CReportSender reportSender = new CReportSender();
            // This is a non-generic ArrayList, so it is not type-checked. Any object could go in,
            // and the helpers receiving it must cast the items back to sections.
            ArrayList sectionArrayList = new ArrayList();

            // reportType is the only input that picks the section. The printer and dialog
            // arguments play no part in the choice.
            switch (reportType)
            {
                case T_REPORT_TYPE.SALES_BY_INVOICE:
                    // Every constructor call in these switches takes the same backgroundColor
                    // field, so all outputs of one report share a single background.
                    AddToArrayList(sectionArrayList, new CInvoiceSalesReportSection(false, invoiceDataAccess, invoiceFilter, invoiceData, backgroundColor));
                    break;
                case T_REPORT_TYPE.PAYMENT_SUMMARY:
                    AddToArrayList(sectionArrayList, new CPaymentSummaryReportSection(false, invoiceDataAccess, invoiceFilter, paymentData, backgroundColor));
                    break;
                case T_REPORT_TYPE.SALES_BY_MONTH:
                    // Sales by month reads the same invoiceData as sales by invoice.
                    AddToArrayList(sectionArrayList, new CInvoiceSalesMonthReportSection(false, invoiceDataAccess, invoiceFilter, invoiceData, backgroundColor));
                    break;
                case T_REPORT_TYPE.CUSTOMER_PRODUCT_SALES_1:
                    // Both customer-product variants read the same customerProductData.
                    AddToArrayList(sectionArrayList, new CCustomerProductSalesReportSection(false, invoiceDataAccess, invoiceFilter, customerProductData, backgroundColor));
                    break;
                case T_REPORT_TYPE.CUSTOMER_PRODUCT_SALES_2:
                    AddToArrayList(sectionArrayList, new CCustomerProductSalesReport2Section(false, invoiceDataAccess, invoiceFilter, customerProductData, backgroundColor));
                    break;
                case T_REPORT_TYPE.PRODUCT_SALES:
                    // Product sales is the only case built on productData, and payment summary is
                    // the only one built on paymentData.
                    AddToArrayList(sectionArrayList, new CProductSalesReportSection(false, invoiceDataAccess, invoiceFilter, productData, backgroundColor));
                    break;
                case T_REPORT_TYPE.SALES_BY_CUSTOMER:
                    AddToArrayList(sectionArrayList, new CCustomerSalesReportSection(false, invoiceDataAccess, invoiceFilter, customerData, backgroundColor));
                    break;
                case T_REPORT_TYPE.SALES_BY_SALESPERSON:
                    // The title string comes from GetSalesBySalespersonReport at the moment of
                    // output, so it follows any change made before the call. The third argument is
                    // false here and in the quotes case.
                    AddToArrayList(sectionArrayList, new CSalesPersonSalesReportSection(false, (string)GetSalesBySalespersonReport(), false, invoiceDataAccess, invoiceFilter, salesPersonData, backgroundColor));
                    break;
                case T_REPORT_TYPE.QUOTES_BY_SALESPERSON:
                    // Sales and quotes by salesperson use the same section class and
                    // salesPersonData. They differ only in the first flag, which is true
                    // just for quotes, and in which title getter is called. The title getter's
                    // result is cast to string, so it must return a string or null.
                    AddToArrayList(sectionArrayList, new CSalesPersonSalesReportSection(true, (string)GetQuotesBySalespersonReport(), false, invoiceDataAccess, invoiceFilter, salesPersonData, backgroundColor));
                    break;
                case T_REPORT_TYPE.SALES_BY_CUSTOMER_SUMMARY:
                    // The customer summary shares customerData with sales by customer and
                    // with the unpaid and overdue sections.
                    AddToArrayList(sectionArrayList, new CCustomerSalesSummaryReportSection(false, invoiceDataAccess, invoiceFilter, customerData, backgroundColor));
                    break;
                case T_REPORT_TYPE.UNPAID_CUSTOMER_INVOICES:
                    // The unpaid and overdue sections take no invoiceFilter, so changes to
                    // the filter do not reach these two reports.
                    AddToArrayList(sectionArrayList, new CUnpaidInvoicesReportSection(false, invoiceDataAccess, customerData, backgroundColor));
                    break;
                case T_REPORT_TYPE.OVERDUE_CUSTOMER_INVOICES:
                    // Overdue takes the same arguments in the same order as unpaid. Which invoices
                    // count as overdue is decided inside COverdueInvoicesReportSection, not here.
                    AddToArrayList(sectionArrayList, new COverdueInvoicesReportSection(false, invoiceDataAccess, customerData, backgroundColor));
                    break;
                default:
                    // An unmatched reportType leaves without reaching SenderPrintReport. Nothing
                    // is printed, the print dialog is not passed on, and the void return gives the
                    // caller no sign that nothing happened.
                    return;
            }

            // Of the four outputs, only the print path passes the control itself (this) to its
            // helper.
            SenderPrintReport(reportSender, this, sectionArrayList, invoiceDataAccess, printDocument, printDialog);
        }

        /// <summary>
        /// Builds the same section as PrintReport for each report type, then hands it to a print
        /// preview dialog instead of a print dialog. Unlike PrintReport, it does not pass the
        /// control to the helper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void PrintPreviewReport(System.Drawing.Printing.PrintDocument printDocument, System.Windows.Forms.PrintPreviewDialog printPreviewDialog)
        {
            // The sender and list are locals here too, so a preview and a later print each build
            // their own sections from the fields as they are at that time.
            CReportSender reportSender = new CReportSender();
            ArrayList sectionArrayList = new ArrayList();

            // These cases match PrintReport's line for line, including the flags and the data set
            // each section reads.
            switch (reportType)
            {
                case T_REPORT_TYPE.SALES_BY_INVOICE:
                    AddToArrayList(sectionArrayList, new CInvoiceSalesReportSection(false, invoiceDataAccess, invoiceFilter, invoiceData, backgroundColor));
                    break;
                case T_REPORT_TYPE.PAYMENT_SUMMARY:
                    AddToArrayList(sectionArrayList, new CPaymentSummaryReportSection(false, invoiceDataAccess, invoiceFilter, paymentData, backgroundColor));
                    break;
                case T_REPORT_TYPE.SALES_BY_MONTH:
                    AddToArrayList(sectionArrayList, new CInvoiceSalesMonthReportSection(false, invoiceDataAccess, invoiceFilter, invoiceData, backgroundColor));
                    break;
                case T_REPORT_TYPE.CUSTOMER_PRODUCT_SALES_1:
                    AddToArrayList(sectionArrayList, new CCustomerProductSalesReportSection(false, invoiceDataAccess, invoiceFilter, customerProductData, backgroundColor));
                    break;
                case T_REPORT_TYPE.CUSTOMER_PRODUCT_SALES_2:
                    AddToArrayList(sectionArrayList, new CCustomerProductSalesReport2Section(false, invoiceDataAccess, invoiceFilter, customerProductData, backgroundColor));
                    break;
                case T_REPORT_TYPE.PRODUCT_SALES:
                    AddToArrayList(sectionArrayList, new CProductSalesReportSection(false, invoiceDataAccess, invoiceFilter, productData, backgroundColor));
                    break;
                case T_REPORT_TYPE.SALES_BY_CUSTOMER:
                    AddToArrayList(sectionArrayList, new CCustomerSalesReportSection(false, invoiceDataAccess, invoiceFilter, customerData, backgroundColor));
                    break;
                case T_REPORT_TYPE.SALES_BY_SALESPERSON:
                    // GetSalesBySalespersonReport is called again here rather than shared with
                    // PrintReport. A preview and a print made at different times can therefore
                    // show different titles if the getter's result has changed in between.
                    AddToArrayList(sectionArrayList, new CSalesPersonSalesReportSection(false, (string)GetSalesBySalespersonReport(), false, invoiceDataAccess, invoiceFilter, salesPersonData, backgroundColor));
                    break;
                case T_REPORT_TYPE.QUOTES_BY_SALESPERSON:
                    AddToArrayList(sectionArrayList, new CSalesPersonSalesReportSection(true, (string)GetQuotesBySalespersonReport(), false, invoiceDataAccess, invoiceFilter, salesPersonData, backgroundColor));
                    break;
                case T_REPORT_TYPE.SALES_BY_CUSTOMER_SUMMARY:
                    AddToArrayList(sectionArrayList, new CCustomerSalesSummaryReportSection(false, invoiceDataAccess, invoiceFilter, customerData, backgroundColor));
                    break;
                case T_REPORT_TYPE.UNPAID_CUSTOMER_INVOICES:
                    AddToArrayList(sectionArrayList, new CUnpaidInvoicesReportSection(false, invoiceDataAccess, customerData, backgroundColor));
                    break;
                case T_REPORT_TYPE.OVERDUE_CUSTOMER_INVOICES:
                    AddToArrayList(sectionArrayList, new COverdueInvoicesReportSection(false, invoiceDataAccess, customerData, backgroundColor));
                    break;
                default:
                    // As in PrintReport, an unmatched type returns at once, so the preview dialog
                    // never receives a document.
                    return;
            }

            // The preview helper takes the printDocument and the preview dialog but not the
            // control.
            SenderPrintPreviewReport(reportSender, sectionArrayList, invoiceDataAccess, printDocument, printPreviewDialog);
        }

        /// <summary>
        /// Builds the report sections and passes them to SenderEmailReport. The MainWindow handle
        /// and TempPath go to it unchanged, and this method does not check either value first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void EmailReport(System.IntPtr MainWindow, System.Drawing.Printing.PrintDocument printDocument, string TempPath)
		{
			// objSender and SectionArrayList play the same roles as reportSender and
			// sectionArrayList in the two print methods. Only the names differ.
			CReportSender objSender = new CReportSender();
			ArrayList SectionArrayList = new ArrayList();

            // Same switch as the print methods. A report type missing here can still print but
            // cannot be emailed.
            switch (reportType)
            {
                case T_REPORT_TYPE.SALES_BY_INVOICE:
                    AddToArrayList(SectionArrayList, new CInvoiceSalesReportSection(false, invoiceDataAccess, invoiceFilter, invoiceData, backgroundColor));
                    break;
                case T_REPORT_TYPE.PAYMENT_SUMMARY:
                    AddToArrayList(SectionArrayList, new CPaymentSummaryReportSection(false, invoiceDataAccess, invoiceFilter, paymentData, backgroundColor));
                    break;
                case T_REPORT_TYPE.SALES_BY_MONTH:
                    AddToArrayList(SectionArrayList, new CInvoiceSalesMonthReportSection(false, invoiceDataAccess, invoiceFilter, invoiceData, backgroundColor));
                    break;
                case T_REPORT_TYPE.CUSTOMER_PRODUCT_SALES_1:
                    AddToArrayList(SectionArrayList, new CCustomerProductSalesReportSection(false, invoiceDataAccess, invoiceFilter, customerProductData, backgroundColor));
                    break;
                case T_REPORT_TYPE.CUSTOMER_PRODUCT_SALES_2:
                    AddToArrayList(SectionArrayList, new CCustomerProductSalesReport2Section(false, invoiceDataAccess, invoiceFilter, customerProductData, backgroundColor));
                    break;
                case T_REPORT_TYPE.PRODUCT_SALES:
                    AddToArrayList(SectionArrayList, new CProductSalesReportSection(false, invoiceDataAccess, invoiceFilter, productData, backgroundColor));
                    break;
                case T_REPORT_TYPE.SALES_BY_CUSTOMER:
                    AddToArrayList(SectionArrayList, new CCustomerSalesReportSection(false, invoiceDataAccess, invoiceFilter, customerData, backgroundColor));
                    break;
                case T_REPORT_TYPE.SALES_BY_SALESPERSON:
                    AddToArrayList(SectionArrayList, new CSalesPersonSalesReportSection(false, (string)GetSalesBySalespersonReport(), false, invoiceDataAccess, invoiceFilter, salesPersonData, backgroundColor));
                    break;
                case T_REPORT_TYPE.QUOTES_BY_SALESPERSON:
                    // Quotes by salesperson differs from sales only in the first flag and in which
                    // title getter is called. The data, the filter and the third argument are the
                    // same.
                    AddToArrayList(SectionArrayList, new CSalesPersonSalesReportSection(true, (string)GetQuotesBySalespersonReport(), false, invoiceDataAccess, invoiceFilter, salesPersonData, backgroundColor));
                    break;
                case T_REPORT_TYPE.SALES_BY_CUSTOMER_SUMMARY:
                    AddToArrayList(SectionArrayList, new CCustomerSalesSummaryReportSection(false, invoiceDataAccess, invoiceFilter, customerData, backgroundColor));
                    break;
                case T_REPORT_TYPE.UNPAID_CUSTOMER_INVOICES:
                    AddToArrayList(SectionArrayList, new CUnpaidInvoicesReportSection(false, invoiceDataAccess, customerData, backgroundColor));
                    break;
                case T_REPORT_TYPE.OVERDUE_CUSTOMER_INVOICES:
                    AddToArrayList(SectionArrayList, new COverdueInvoicesReportSection(false, invoiceDataAccess, customerData, backgroundColor));
                    break;
                default:
                    // An unmatched reportType returns before SenderEmailReport, so nothing is sent
                    // and TempPath is never handed on.
                    return;
            }

			// The email helper gets the printDocument along with the sections, as the print and
			// preview helpers do.
			SenderEmailReport(objSender, MainWindow, SectionArrayList, invoiceDataAccess, printDocument, TempPath);
		}

        /// <summary>
        /// Builds the same sections and writes them to FileName. Returns whatever
        /// CallSaveReportAsPdf reports.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool SaveReportAsPDF(string FileName)
		{
			// The sender is again created per call. Its result reaches the caller only through
			// CallSaveReportAsPdf's return value.
			CReportSender objSender = new CReportSender();
			ArrayList SectionArrayList = new ArrayList();

            // This switch has no default case. An unmatched reportType falls through with
            // SectionArrayList still empty, instead of returning as the other three methods do.
            switch (reportType)
            {
                case T_REPORT_TYPE.SALES_BY_INVOICE:
                    AddToArrayList(SectionArrayList, new CInvoiceSalesReportSection(false, invoiceDataAccess, invoiceFilter, invoiceData, backgroundColor));
                    break;
                case T_REPORT_TYPE.PAYMENT_SUMMARY:
                    AddToArrayList(SectionArrayList, new CPaymentSummaryReportSection(false, invoiceDataAccess, invoiceFilter, paymentData, backgroundColor));
                    break;
                case T_REPORT_TYPE.SALES_BY_MONTH:
                    AddToArrayList(SectionArrayList, new CInvoiceSalesMonthReportSection(false, invoiceDataAccess, invoiceFilter, invoiceData, backgroundColor));
                    break;
                case T_REPORT_TYPE.CUSTOMER_PRODUCT_SALES_1:
                    AddToArrayList(SectionArrayList, new CCustomerProductSalesReportSection(false, invoiceDataAccess, invoiceFilter, customerProductData, backgroundColor));
                    break;
                case T_REPORT_TYPE.CUSTOMER_PRODUCT_SALES_2:
                    AddToArrayList(SectionArrayList, new CCustomerProductSalesReport2Section(false, invoiceDataAccess, invoiceFilter, customerProductData, backgroundColor));
                    break;
                case T_REPORT_TYPE.PRODUCT_SALES:
                    AddToArrayList(SectionArrayList, new CProductSalesReportSection(false, invoiceDataAccess, invoiceFilter, productData, backgroundColor));
                    break;
                case T_REPORT_TYPE.SALES_BY_CUSTOMER:
                    AddToArrayList(SectionArrayList, new CCustomerSalesReportSection(false, invoiceDataAccess, invoiceFilter, customerData, backgroundColor));
                    break;
                case T_REPORT_TYPE.SALES_BY_SALESPERSON:
                    AddToArrayList(SectionArrayList, new CSalesPersonSalesReportSection(false, (string)GetSalesBySalespersonReport(), false, invoiceDataAccess, invoiceFilter, salesPersonData, backgroundColor));
                    break;
                case T_REPORT_TYPE.QUOTES_BY_SALESPERSON:
                    // The title cast to string runs before the section is built, so a non-string
                    // title fails here, before anything is written to FileName.
                    AddToArrayList(SectionArrayList, new CSalesPersonSalesReportSection(true, (string)GetQuotesBySalespersonReport(), false, invoiceDataAccess, invoiceFilter, salesPersonData, backgroundColor));
                    break;
                case T_REPORT_TYPE.SALES_BY_CUSTOMER_SUMMARY:
                    AddToArrayList(SectionArrayList, new CCustomerSalesSummaryReportSection(false, invoiceDataAccess, invoiceFilter, customerData, backgroundColor));
                    break;
                case T_REPORT_TYPE.UNPAID_CUSTOMER_INVOICES:
                    AddToArrayList(SectionArrayList, new CUnpaidInvoicesReportSection(false, invoiceDataAccess, customerData, backgroundColor));
                    break;
                case T_REPORT_TYPE.OVERDUE_CUSTOMER_INVOICES:
                    // The unpaid and overdue cases are the last two in each of the four switches.
                    // Both are built without invoiceFilter.
                    AddToArrayList(SectionArrayList, new COverdueInvoicesReportSection(false, invoiceDataAccess, customerData, backgroundColor));
                    break;
            }

			// When reportType matched no case, the empty list is still passed to
			// CallSaveReportAsPdf along with FileName. The bool returned then depends on how that
			// helper handles an empty list.
			return CallSaveReportAsPdf(objSender, SectionArrayList, invoiceDataAccess, FileName);
		}
    }
}
