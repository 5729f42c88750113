/*
 * Prepares the data behind a chosen report type: it records the type, calls TidyUp, then creates
 * the data object that matches the type over invoiceDataAccess. Only after a listed type is
 * handled are sections, the layout flag and the paint panel reset, so the next layout starts from
 * the new data.
 */
using System.Windows.Forms;
using t = TalsaRia;
using b = CReportBase;

namespace DalnoTra
{
	public partial class ReportingControl : UserControl, b::IReportingControl
	{
		private void Prepare(T_REPORT_TYPE	            in_ReportType)
		{
			// When Ask returns true the method leaves before any state changes, so reportType and
			// the existing data stay as they were.
			if (t::MessageBox.Ask(1508))
				return;

			reportType = in_ReportType;
			TidyUp();

			switch(reportType)
			{
				case T_REPORT_TYPE.SALES_BY_CUSTOMER :
				case T_REPORT_TYPE.SALES_BY_CUSTOMER_SUMMARY :
					// Each branch that passes invoiceFilter calls BuildReportFilter just before
					// constructing its data object.
					BuildReportFilter();
					customerData = new CCustomerReportData(invoiceDataAccess, invoiceFilter);
					break;
				case T_REPORT_TYPE.UNPAID_CUSTOMER_INVOICES:
				{
					// A fresh local filter is used instead of invoiceFilter: Default, then
					// AllDates and UnPaidOnly, so whatever invoiceFilter holds has no effect here.
					CInvoiceReportFilter unpaidFilter = new CInvoiceReportFilter();
					unpaidFilter.Default();
					unpaidFilter.DateCriterion = CInvoiceReportFilter.T_DATE_SPECIFIER.AllDates;
					unpaidFilter.PaidFilter = CInvoiceReportFilter.T_PAID_FILTER.UnPaidOnly;
					customerData = new CCustomerReportData(invoiceDataAccess, unpaidFilter);
					break;
				}
				case T_REPORT_TYPE.OVERDUE_CUSTOMER_INVOICES:
				{
					CInvoiceReportFilter overdueFilter = new CInvoiceReportFilter();
					overdueFilter.Default();
					overdueFilter.DateCriterion = CInvoiceReportFilter.T_DATE_SPECIFIER.AllDates;
					overdueFilter.PaidFilter = CInvoiceReportFilter.T_PAID_FILTER.OverdueOnly;
					customerData = new CCustomerReportData(invoiceDataAccess, overdueFilter);
					break;
				}
				case T_REPORT_TYPE.PRODUCT_SALES :
					BuildReportFilter();
					productData = new CProductReportData(invoiceDataAccess, invoiceFilter);
					break;
				case T_REPORT_TYPE.PAYMENT_SUMMARY :
					BuildReportFilter();
					paymentData = new CPaymentReportData(invoiceDataAccess, invoiceFilter);
					break;
				case T_REPORT_TYPE.SALES_BY_INVOICE :
				case T_REPORT_TYPE.SALES_BY_MONTH :
					BuildReportFilter();
					invoiceData = new CInvoiceReportData(invoiceDataAccess, invoiceFilter);
					break;
				case T_REPORT_TYPE.QUOTES_BY_SALESPERSON :
					BuildReportFilter();
					// Both salesperson reports share CSalesPersonReportData and differ only in the
					// first list, QuoteDataList here and InvoiceDataList below.
					salesPersonData = new CSalesPersonReportData(invoiceDataAccess.QuoteDataList, invoiceDataAccess, invoiceFilter);
					break;
				case T_REPORT_TYPE.SALES_BY_SALESPERSON:
					BuildReportFilter();
					salesPersonData = new CSalesPersonReportData(invoiceDataAccess.InvoiceDataList, invoiceDataAccess, invoiceFilter);
					break;
				case T_REPORT_TYPE.CUSTOMER_PRODUCT_SALES_1 :
				case T_REPORT_TYPE.CUSTOMER_PRODUCT_SALES_2 :
					BuildReportFilter();
					customerProductData = new CCustomerProductReportData(invoiceDataAccess, invoiceFilter);
					break;
				default:
					// An unlisted type returns after reportType is already set and TidyUp has run,
					// leaving sections, reportLaidOut and paintPanel unchanged.
					return;
			}

			sections.Clear();
			reportLaidOut = false;
			paintPanel.Clear();
		}
	}
}
