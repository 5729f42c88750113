/*
 * Shows a report as a scrollable preview inside the paint panel. On a paint where reportLaidOut is
 * false, it starts the printer and gives it a fixed-width, very tall page. It adds one section
 * chosen by reportType, laid out to size the panel's scroll area. Every paint then re-prepares the
 * printer, shifts the graphics by the scroll offset and renders. The state shared across paints is
 * reportLaidOut, sections, printer and deviceContext. deviceContext.g holds the Graphics only
 * while Layout or Render runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalnoTra
{
	public partial class ReportingControl
	{
        /// <summary>
        /// Paints the report in two passes. While reportLaidOut is false it builds the
        /// section for the current report type, lays it out to get its height and sizes the scroll
        /// area. Later paints only render the laid-out report at the current scroll offset.
        /// </summary>
        private void ReportPaintControl_Paint(object Sender, PaintEventArgs e)
        {
            // Clearing only the invalidated area to white stops pixels from an earlier scroll
            // position showing through the parts the report does not draw.
            e.Graphics.FillRectangle(Brushes.White, e.ClipRectangle);

            if (!this.reportLaidOut)
            {
                this.printer.Start("");

                Rectangle BoundsRectangle = this.paintPanel.ClientRectangle;
                // The page width is fixed and does not follow the panel, so the layout is the same
                // whatever size the panel is.
                BoundsRectangle.Width = 827;
                BoundsRectangle.Y = 0;
                // The height makes the whole report lay out as one tall page. Using half of
                // int.MaxValue keeps Y plus Height well inside int range.
                BoundsRectangle.Height = int.MaxValue / 2;

                Rectangle MarginRectangle = BoundsRectangle;
                // Inflate(-30, -30) moves X and Y in by 30 and shrinks width and height by 60.
                // From X 0 that gives a content width of 767. The next line lifts the top margin
                // from 30 to 20.
                MarginRectangle.Inflate(-30, -30);
                MarginRectangle.Y -= 10;

                this.deviceContext.MarginBounds = MarginRectangle;
                this.deviceContext.PageBounds = BoundsRectangle;
                this.printer.Prepare(this.deviceContext);
            }

            // This stays true only when the switch reaches a case that may add a section and lay
            // it out.
            bool Recalculate = true;

            switch (this.reportType)
            {
                case T_REPORT_TYPE.CUSTOMER_PRODUCT_SALES_1:
                    // The first six report types skip layout once the report is laid out. The
                    // cases from SALES_BY_CUSTOMER on have no such check, so Recalculate stays
                    // true and they lay out again on every paint.
                    if (this.reportLaidOut)
                    {
                        Recalculate = false;
                        break;
                    }
                    // A section is added only when the list is empty and both the filter and the
                    // matching data are set. Otherwise layout runs on whatever sections already
                    // exist, which may be none.
                    if (this.sections.Count == 0 && this.invoiceFilter != null && this.customerProductData != null)
                        this.sections.Add(new CCustomerProductSalesReportSection(true, this.invoiceDataAccess, this.invoiceFilter, this.customerProductData, this.backgroundColor));
                    break;

                case T_REPORT_TYPE.CUSTOMER_PRODUCT_SALES_2:
                    if (this.reportLaidOut)
                    {
                        Recalculate = false;
                        break;
                    }
                    if (this.sections.Count == 0 && this.invoiceFilter != null && this.customerProductData != null)
                        this.sections.Add(new CCustomerProductSalesReport2Section(true, this.invoiceDataAccess, this.invoiceFilter, this.customerProductData, this.backgroundColor));
                    break;

                case T_REPORT_TYPE.PRODUCT_SALES:
                    if (this.reportLaidOut)
                    {
                        Recalculate = false;
                        break;
                    }
                    if (this.sections.Count == 0 && this.invoiceFilter != null && this.productData != null)
                        this.sections.Add(new CProductSalesReportSection(true, this.invoiceDataAccess, this.invoiceFilter, this.productData, this.backgroundColor));
                    break;

                case T_REPORT_TYPE.SALES_BY_INVOICE:
                    if (this.reportLaidOut)
                    {
                        Recalculate = false;
                        break;
                    }
                    if (this.sections.Count == 0 && this.invoiceFilter != null && this.invoiceData != null)
                        this.sections.Add(new CInvoiceSalesReportSection(true, this.invoiceDataAccess, this.invoiceFilter, this.invoiceData, this.backgroundColor));
                    break;

                case T_REPORT_TYPE.PAYMENT_SUMMARY:
                    if (this.reportLaidOut)
                    {
                        Recalculate = false;
                        break;
                    }
                    if (this.sections.Count == 0 && this.invoiceFilter != null && this.paymentData != null)
                        this.sections.Add(new CPaymentSummaryReportSection(true, this.invoiceDataAccess, this.invoiceFilter, this.paymentData, this.backgroundColor));
                    break;

                case T_REPORT_TYPE.SALES_BY_MONTH:
                    if (this.reportLaidOut)
                    {
                        Recalculate = false;
                        break;
                    }
                    if (this.sections.Count == 0 && this.invoiceFilter != null && this.invoiceData != null)
                        this.sections.Add(new CInvoiceSalesMonthReportSection(true, this.invoiceDataAccess, this.invoiceFilter, this.invoiceData, this.backgroundColor));
                    break;

                case T_REPORT_TYPE.SALES_BY_CUSTOMER:
                    if (this.sections.Count == 0 && this.invoiceFilter != null && this.customerData != null)
                        this.sections.Add(new CCustomerSalesReportSection(true, this.invoiceDataAccess, this.invoiceFilter, this.customerData, this.backgroundColor));
                    break;

                case T_REPORT_TYPE.SALES_BY_SALESPERSON:
                    // This case and QUOTES_BY_SALESPERSON build the same section type and differ
                    // only in the first argument.
                    if (this.sections.Count == 0 && this.invoiceFilter != null && this.salesPersonData != null)
                        this.sections.Add(new CSalesPersonSalesReportSection(false, "", true, this.invoiceDataAccess, this.invoiceFilter, this.salesPersonData, this.backgroundColor));
                    break;

                case T_REPORT_TYPE.QUOTES_BY_SALESPERSON:
                    if (this.sections.Count == 0 && this.invoiceFilter != null && this.salesPersonData != null)
                        this.sections.Add(new CSalesPersonSalesReportSection(true, "", true, this.invoiceDataAccess, this.invoiceFilter, this.salesPersonData, this.backgroundColor));
                    break;

                case T_REPORT_TYPE.SALES_BY_CUSTOMER_SUMMARY:
                    if (this.sections.Count == 0 && this.invoiceFilter != null && this.customerData != null)
                        this.sections.Add(new CCustomerSalesSummaryReportSection(true, this.invoiceDataAccess, this.invoiceFilter, this.customerData, this.backgroundColor));
                    break;

                case T_REPORT_TYPE.UNPAID_INVOICES:
                    // The filter must be set here even though it is not passed to this section.
                    if (this.sections.Count == 0 && this.invoiceFilter != null && this.customerData != null)
                        this.sections.Add(new CUnpaidInvoicesReportSection(true, this.invoiceDataAccess, this.customerData, this.backgroundColor));
                    break;

                case T_REPORT_TYPE.OVERDUE_CUSTOMER_INVOICES:
                    if (this.sections.Count == 0 && this.invoiceFilter != null && this.customerData != null)
                        this.sections.Add(new COverdueInvoicesReportSection(true, this.invoiceDataAccess, this.customerData, this.backgroundColor));
                    break;

                default:
                    // For any other type nothing is added or laid out. Rendering still runs with
                    // the printer's existing layout.
                    Recalculate = false;
                    break;
            }

            if (Recalculate)
            {
                // The Graphics is set only for the Layout call and cleared after it, so the
                // context does not keep a Graphics past this paint event.
                this.deviceContext.g = e.Graphics;
                int ReportHeight = this.printer.Layout(this.deviceContext, this.invoiceDataAccess, this.printOptions, this.sections);
                this.deviceContext.g = null;

                // The scroll size is reassigned only when the height changes. Taking off the
                // scroll bar width keeps the minimum width under the panel width.
                if (ReportHeight != this.paintPanel.AutoScrollMinSize.Height)
                    this.paintPanel.AutoScrollMinSize = new Size(this.paintPanel.Width - SystemInformation.VerticalScrollBarWidth, ReportHeight);

                this.reportLaidOut = true;
            }

            this.printer.Prepare(this.deviceContext);

            // AutoScrollPosition.Y is zero or negative. Scrolled down by 200, it is -200, and
            // report row 200 is drawn at the panel's top.
            e.Graphics.TranslateTransform(0f, this.paintPanel.AutoScrollPosition.Y);

            Rectangle ClippingRectangle = e.ClipRectangle;
            // The clip arrives in panel coordinates, so it is shifted into report coordinates. At
            // scroll -200, a clip spanning 0 to 300 becomes 200 to 500, matching the translated
            // drawing.
            ClippingRectangle.Offset(0, -this.paintPanel.AutoScrollPosition.Y);
            e.Graphics.Clip = new Region(ClippingRectangle);

            this.deviceContext.g = e.Graphics;
            this.printer.Render(this.deviceContext);
            this.deviceContext.g = null;
        }

        private void ReportPaintControl_Resize(object Sender, EventArgs e)
        {
            // Resizing only repaints and leaves reportLaidOut as it is, so the existing layout is
            // reused.
            this.paintPanel.Invalidate();
        }
    }
}
