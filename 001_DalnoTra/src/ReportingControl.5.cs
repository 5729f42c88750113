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
            // A new sender and section list are made on every call, so no sections carry over from
            // an earlier output.
            CReportSender reportSender = new CReportSender();
            ArrayList sectionArrayList = new ArrayList();

            switch (reportType)
            {
                case T_REPORT_TYPE.SALES_BY_INVOICE:
                    // The first constructor argument is false for every report type except quotes
                    // by salesperson.
                    addToList(sectionArrayList, new CInvoiceSalesReportSection(false, invoiceDataAccess, invoiceFilter, invoiceData, backgroundColor));
                    break;
                case T_REPORT_TYPE.PAYMENT_SUMMARY:
                    addToList(sectionArrayList, new CPaymentSummaryReportSection(false, invoiceDataAccess, invoiceFilter, paymentData, backgroundColor));
                    break;
                case T_REPORT_TYPE.SALES_BY_MONTH:
                    // Sales by month reads the same invoiceData as sales by invoice.
                    addToList(sectionArrayList, new CInvoiceSalesMonthReportSection(false, invoiceDataAccess, invoiceFilter, invoiceData, backgroundColor));
                    break;
                case T_REPORT_TYPE.CUSTOMER_PRODUCT_SALES_1:
                    // Both customer-product variants read the same customerProductData.
                    addToList(sectionArrayList, new CCustomerProductSalesReportSection(false, invoiceDataAccess, invoiceFilter, customerProductData, backgroundColor));
                    break;
                case T_REPORT_TYPE.CUSTOMER_PRODUCT_SALES_2:
                    addToList(sectionArrayList, new CCustomerProductSalesReport2Section(false, invoiceDataAccess, invoiceFilter, customerProductData, backgroundColor));
                    break;
                case T_REPORT_TYPE.PRODUCT_SALES:
                    addToList(sectionArrayList, new CProductSalesReportSection(false, invoiceDataAccess, invoiceFilter, productData, backgroundColor));
                    break;
                case T_REPORT_TYPE.SALES_BY_CUSTOMER:
                    addToList(sectionArrayList, new CCustomerSalesReportSection(false, invoiceDataAccess, invoiceFilter, customerData, backgroundColor));
                    break;
                case T_REPORT_TYPE.SALES_BY_SALESPERSON:
                    addToList(sectionArrayList, new CSalesPersonSalesReportSection(false, (string)getSalesPersonReportTitle(), false, invoiceDataAccess, invoiceFilter, salesPersonData, backgroundColor));
                    break;
                case T_REPORT_TYPE.QUOTES_BY_SALESPERSON:
                    // Sales and quotes by salesperson use the same section class and
                    // salesPersonData. They differ only in the first flag, which is true
                    // just for quotes, and in which title getter is called. The title getter's
                    // result is cast to string, so it must return a string or null.
                    addToList(sectionArrayList, new CSalesPersonSalesReportSection(true, (string)getQuotesReportTitle(), false, invoiceDataAccess, invoiceFilter, salesPersonData, backgroundColor));
                    break;
                case T_REPORT_TYPE.SALES_BY_CUSTOMER_SUMMARY:
                    // The customer summary shares customerData with sales by customer and
                    // with the unpaid and overdue sections.
                    addToList(sectionArrayList, new CCustomerSalesSummaryReportSection(false, invoiceDataAccess, invoiceFilter, customerData, backgroundColor));
                    break;
                case T_REPORT_TYPE.UNPAID_CUSTOMER_INVOICES:
                    // The unpaid and overdue sections take no invoiceFilter, so changes to
                    // the filter do not reach these two reports.
                    addToList(sectionArrayList, new CUnpaidInvoicesReportSection(false, invoiceDataAccess, customerData, backgroundColor));
                    break;
                case T_REPORT_TYPE.OVERDUE_CUSTOMER_INVOICES:
                    addToList(sectionArrayList, new COverdueInvoicesReportSection(false, invoiceDataAccess, customerData, backgroundColor));
                    break;
                default:
                    // An unmatched report type returns here, before any dialog opens, so nothing
                    // is printed.
                    return;
            }

            // Only the print path passes generateWebKey(this) on to its dialog.
            openPreviewDialogPrintOnly(reportSender, this, sectionArrayList, invoiceDataAccess, printDocument, printDialog);
        }

        /// <summary>
        /// Builds the same sections as PrintReport and shows them in the given PrintPreviewDialog.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void PrintPreviewReport(System.Drawing.Printing.PrintDocument printDocument, System.Windows.Forms.PrintPreviewDialog printPreviewDialog)
        {
            CReportSender reportSender = new CReportSender();
            ArrayList sectionArrayList = new ArrayList();

            switch (reportType)
            {
                case T_REPORT_TYPE.SALES_BY_INVOICE:
                    addToList(sectionArrayList, new CInvoiceSalesReportSection(false, invoiceDataAccess, invoiceFilter, invoiceData, backgroundColor));
                    break;
                case T_REPORT_TYPE.PAYMENT_SUMMARY:
                    addToList(sectionArrayList, new CPaymentSummaryReportSection(false, invoiceDataAccess, invoiceFilter, paymentData, backgroundColor));
                    break;
                case T_REPORT_TYPE.SALES_BY_MONTH:
                    addToList(sectionArrayList, new CInvoiceSalesMonthReportSection(false, invoiceDataAccess, invoiceFilter, invoiceData, backgroundColor));
                    break;
                case T_REPORT_TYPE.CUSTOMER_PRODUCT_SALES_1:
                    addToList(sectionArrayList, new CCustomerProductSalesReportSection(false, invoiceDataAccess, invoiceFilter, customerProductData, backgroundColor));
                    break;
                case T_REPORT_TYPE.CUSTOMER_PRODUCT_SALES_2:
                    addToList(sectionArrayList, new CCustomerProductSalesReport2Section(false, invoiceDataAccess, invoiceFilter, customerProductData, backgroundColor));
                    break;
                case T_REPORT_TYPE.PRODUCT_SALES:
                    addToList(sectionArrayList, new CProductSalesReportSection(false, invoiceDataAccess, invoiceFilter, productData, backgroundColor));
                    break;
                case T_REPORT_TYPE.SALES_BY_CUSTOMER:
                    addToList(sectionArrayList, new CCustomerSalesReportSection(false, invoiceDataAccess, invoiceFilter, customerData, backgroundColor));
                    break;
                case T_REPORT_TYPE.SALES_BY_SALESPERSON:
                    addToList(sectionArrayList, new CSalesPersonSalesReportSection(false, (string)getSalesPersonReportTitle(), false, invoiceDataAccess, invoiceFilter, salesPersonData, backgroundColor));
                    break;
                case T_REPORT_TYPE.QUOTES_BY_SALESPERSON:
                    addToList(sectionArrayList, new CSalesPersonSalesReportSection(true, (string)getQuotesReportTitle(), false, invoiceDataAccess, invoiceFilter, salesPersonData, backgroundColor));
                    break;
                case T_REPORT_TYPE.SALES_BY_CUSTOMER_SUMMARY:
                    addToList(sectionArrayList, new CCustomerSalesSummaryReportSection(false, invoiceDataAccess, invoiceFilter, customerData, backgroundColor));
                    break;
                case T_REPORT_TYPE.UNPAID_CUSTOMER_INVOICES:
                    addToList(sectionArrayList, new CUnpaidInvoicesReportSection(false, invoiceDataAccess, customerData, backgroundColor));
                    break;
                case T_REPORT_TYPE.OVERDUE_CUSTOMER_INVOICES:
                    addToList(sectionArrayList, new COverdueInvoicesReportSection(false, invoiceDataAccess, customerData, backgroundColor));
                    break;
                default:
                    // An unmatched report type returns without opening the preview.
                    return;
            }

            openPreviewDialog(reportSender, sectionArrayList, invoiceDataAccess, printDocument, printPreviewDialog);
        }

        /// <summary>
        /// Builds the same sections and hands them to the email-only preview, along with the main
        /// window handle and TempPath.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void EmailReport(System.IntPtr MainWindow, System.Drawing.Printing.PrintDocument printDocument, string TempPath)
		{
			CReportSender objSender = new CReportSender();
			ArrayList SectionArrayList = new ArrayList();

            switch (reportType)
            {
                case T_REPORT_TYPE.SALES_BY_INVOICE:
                    addToList(SectionArrayList, new CInvoiceSalesReportSection(false, invoiceDataAccess, invoiceFilter, invoiceData, backgroundColor));
                    break;
                case T_REPORT_TYPE.PAYMENT_SUMMARY:
                    addToList(SectionArrayList, new CPaymentSummaryReportSection(false, invoiceDataAccess, invoiceFilter, paymentData, backgroundColor));
                    break;
                case T_REPORT_TYPE.SALES_BY_MONTH:
                    addToList(SectionArrayList, new CInvoiceSalesMonthReportSection(false, invoiceDataAccess, invoiceFilter, invoiceData, backgroundColor));
                    break;
                case T_REPORT_TYPE.CUSTOMER_PRODUCT_SALES_1:
                    addToList(SectionArrayList, new CCustomerProductSalesReportSection(false, invoiceDataAccess, invoiceFilter, customerProductData, backgroundColor));
                    break;
                case T_REPORT_TYPE.CUSTOMER_PRODUCT_SALES_2:
                    addToList(SectionArrayList, new CCustomerProductSalesReport2Section(false, invoiceDataAccess, invoiceFilter, customerProductData, backgroundColor));
                    break;
                case T_REPORT_TYPE.PRODUCT_SALES:
                    addToList(SectionArrayList, new CProductSalesReportSection(false, invoiceDataAccess, invoiceFilter, productData, backgroundColor));
                    break;
                case T_REPORT_TYPE.SALES_BY_CUSTOMER:
                    addToList(SectionArrayList, new CCustomerSalesReportSection(false, invoiceDataAccess, invoiceFilter, customerData, backgroundColor));
                    break;
                case T_REPORT_TYPE.SALES_BY_SALESPERSON:
                    addToList(SectionArrayList, new CSalesPersonSalesReportSection(false, (string)getSalesPersonReportTitle(), false, invoiceDataAccess, invoiceFilter, salesPersonData, backgroundColor));
                    break;
                case T_REPORT_TYPE.QUOTES_BY_SALESPERSON:
                    addToList(SectionArrayList, new CSalesPersonSalesReportSection(true, (string)getQuotesReportTitle(), false, invoiceDataAccess, invoiceFilter, salesPersonData, backgroundColor));
                    break;
                case T_REPORT_TYPE.SALES_BY_CUSTOMER_SUMMARY:
                    addToList(SectionArrayList, new CCustomerSalesSummaryReportSection(false, invoiceDataAccess, invoiceFilter, customerData, backgroundColor));
                    break;
                case T_REPORT_TYPE.UNPAID_CUSTOMER_INVOICES:
                    addToList(SectionArrayList, new CUnpaidInvoicesReportSection(false, invoiceDataAccess, customerData, backgroundColor));
                    break;
                case T_REPORT_TYPE.OVERDUE_CUSTOMER_INVOICES:
                    addToList(SectionArrayList, new COverdueInvoicesReportSection(false, invoiceDataAccess, customerData, backgroundColor));
                    break;
                default:
                    // An unmatched report type returns here, so nothing is emailed.
                    return;
            }

			openPreviewDialogEmailOnly(objSender, MainWindow, SectionArrayList, invoiceDataAccess, printDocument, TempPath);
		}

        /// <summary>
        /// Builds the same sections and writes them to FileName. Returns whatever
        /// saveReportAsPdfFile reports.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool SaveReportAsPDF(string FileName)
		{
			CReportSender objSender = new CReportSender();
			ArrayList SectionArrayList = new ArrayList();

            // This switch has no default case. An unmatched report type still reaches the save
            // call, with an empty section list.
            switch (reportType)
            {
                case T_REPORT_TYPE.SALES_BY_INVOICE:
                    addToList(SectionArrayList, new CInvoiceSalesReportSection(false, invoiceDataAccess, invoiceFilter, invoiceData, backgroundColor));
                    break;
                case T_REPORT_TYPE.PAYMENT_SUMMARY:
                    addToList(SectionArrayList, new CPaymentSummaryReportSection(false, invoiceDataAccess, invoiceFilter, paymentData, backgroundColor));
                    break;
                case T_REPORT_TYPE.SALES_BY_MONTH:
                    addToList(SectionArrayList, new CInvoiceSalesMonthReportSection(false, invoiceDataAccess, invoiceFilter, invoiceData, backgroundColor));
                    break;
                case T_REPORT_TYPE.CUSTOMER_PRODUCT_SALES_1:
                    addToList(SectionArrayList, new CCustomerProductSalesReportSection(false, invoiceDataAccess, invoiceFilter, customerProductData, backgroundColor));
                    break;
                case T_REPORT_TYPE.CUSTOMER_PRODUCT_SALES_2:
                    addToList(SectionArrayList, new CCustomerProductSalesReport2Section(false, invoiceDataAccess, invoiceFilter, customerProductData, backgroundColor));
                    break;
                case T_REPORT_TYPE.PRODUCT_SALES:
                    addToList(SectionArrayList, new CProductSalesReportSection(false, invoiceDataAccess, invoiceFilter, productData, backgroundColor));
                    break;
                case T_REPORT_TYPE.SALES_BY_CUSTOMER:
                    addToList(SectionArrayList, new CCustomerSalesReportSection(false, invoiceDataAccess, invoiceFilter, customerData, backgroundColor));
                    break;
                case T_REPORT_TYPE.SALES_BY_SALESPERSON:
                    addToList(SectionArrayList, new CSalesPersonSalesReportSection(false, (string)getSalesPersonReportTitle(), false, invoiceDataAccess, invoiceFilter, salesPersonData, backgroundColor));
                    break;
                case T_REPORT_TYPE.QUOTES_BY_SALESPERSON:
                    addToList(SectionArrayList, new CSalesPersonSalesReportSection(true, (string)getQuotesReportTitle(), false, invoiceDataAccess, invoiceFilter, salesPersonData, backgroundColor));
                    break;
                case T_REPORT_TYPE.SALES_BY_CUSTOMER_SUMMARY:
                    addToList(SectionArrayList, new CCustomerSalesSummaryReportSection(false, invoiceDataAccess, invoiceFilter, customerData, backgroundColor));
                    break;
                case T_REPORT_TYPE.UNPAID_CUSTOMER_INVOICES:
                    addToList(SectionArrayList, new CUnpaidInvoicesReportSection(false, invoiceDataAccess, customerData, backgroundColor));
                    break;
                case T_REPORT_TYPE.OVERDUE_CUSTOMER_INVOICES:
                    addToList(SectionArrayList, new COverdueInvoicesReportSection(false, invoiceDataAccess, customerData, backgroundColor));
                    break;
            }

			return saveReportAsPdfFile(objSender, SectionArrayList, invoiceDataAccess, FileName);
		}
    }
}
