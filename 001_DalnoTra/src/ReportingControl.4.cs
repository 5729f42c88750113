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
            e.Graphics.FillRectangle(Brushes.White, e.ClipRectangle);

            // Page geometry is set only before the first layout; after that the stored layout is
            // reused.
            if (!this.reportLaidOut)
            {
                this.m_DataPrinter.Start("");

                Rectangle BoundsRectangle = this.m_ReportPaintControl.ClientRectangle;
                // The page width stays fixed whatever the control's width, so the layout does not
                // change when the control is resized.
                BoundsRectangle.Width = 827;
                BoundsRectangle.Y = 0;
                // Half of int.MaxValue gives a page that is practically unbounded, so the layout
                // runs as one continuous page. Halving leaves room for offsets without
                // overflowing.
                BoundsRectangle.Height = int.MaxValue / 2;

                Rectangle MarginRectangle = BoundsRectangle;
                // A 30 pixel margin on each side; the top is then raised 10, giving a 20 pixel top
                // margin and 40 at the bottom.
                MarginRectangle.Inflate(-30, -30);
                MarginRectangle.Y -= 10;

                this.m_DeviceContext.MarginBounds = MarginRectangle;
                this.m_DeviceContext.PageBounds = BoundsRectangle;
                this.m_DataPrinter.Prepare(this.m_DeviceContext);
            }

            // Remains true only when this paint added or kept sections that still need layout.
            // Unknown report types never lay out.
            bool Recalculate = true;

            switch (this.m_ReportType)
            {
                case T_REPORT_TYPE.CUSTOMER_PRODUCT_SALES_1:
                    if (this.reportLaidOut)
                    {
                        Recalculate = false;
                        break;
                    }
                    // A section is created only once, and only when the filter and matching data
                    // are present. Without them nothing is added and an empty list is laid out.
                    if (this.m_Sections.Count == 0 && this.m_InvoiceReportFilter != null && this.m_CustomerProductReportData != null)
                        this.m_Sections.Add(new CCustomerProductSalesReportSection(true, this.m_DataAccess, this.m_InvoiceReportFilter, this.m_CustomerProductReportData, this.m_BackgroundColor));
                    break;

                case T_REPORT_TYPE.CUSTOMER_PRODUCT_SALES_2:
                    if (this.reportLaidOut)
                    {
                        Recalculate = false;
                        break;
                    }
                    if (this.m_Sections.Count == 0 && this.m_InvoiceReportFilter != null && this.m_CustomerProductReportData != null)
                        this.m_Sections.Add(new CCustomerProductSalesReport2Section(true, this.m_DataAccess, this.m_InvoiceReportFilter, this.m_CustomerProductReportData, this.m_BackgroundColor));
                    break;

                case T_REPORT_TYPE.PRODUCT_SALES:
                    if (this.reportLaidOut)
                    {
                        Recalculate = false;
                        break;
                    }
                    if (this.m_Sections.Count == 0 && this.m_InvoiceReportFilter != null && this.m_ProductReportData != null)
                        this.m_Sections.Add(new CProductSalesReportSection(true, this.m_DataAccess, this.m_InvoiceReportFilter, this.m_ProductReportData, this.m_BackgroundColor));
                    break;

                case T_REPORT_TYPE.SALES_BY_INVOICE:
                    if (this.reportLaidOut)
                    {
                        Recalculate = false;
                        break;
                    }
                    if (this.m_Sections.Count == 0 && this.m_InvoiceReportFilter != null && this.m_InvoiceReportData != null)
                        this.m_Sections.Add(new CInvoiceSalesReportSection(true, this.m_DataAccess, this.m_InvoiceReportFilter, this.m_InvoiceReportData, this.m_BackgroundColor));
                    break;

                case T_REPORT_TYPE.PAYMENT_SUMMARY:
                    if (this.reportLaidOut)
                    {
                        Recalculate = false;
                        break;
                    }
                    if (this.m_Sections.Count == 0 && this.m_InvoiceReportFilter != null && this.m_PaymentReportData != null)
                        this.m_Sections.Add(new CPaymentSummaryReportSection(true, this.m_DataAccess, this.m_InvoiceReportFilter, this.m_PaymentReportData, this.m_BackgroundColor));
                    break;

                case T_REPORT_TYPE.SALES_BY_MONTH:
                    if (this.reportLaidOut)
                    {
                        Recalculate = false;
                        break;
                    }
                    if (this.m_Sections.Count == 0 && this.m_InvoiceReportFilter != null && this.m_InvoiceReportData != null)
                        this.m_Sections.Add(new CInvoiceSalesMonthReportSection(true, this.m_DataAccess, this.m_InvoiceReportFilter, this.m_InvoiceReportData, this.m_BackgroundColor));
                    break;

                case T_REPORT_TYPE.SALES_BY_CUSTOMER:
                    if (this.m_Sections.Count == 0 && this.m_InvoiceReportFilter != null && this.m_CustomerReportData != null)
                        this.m_Sections.Add(new CCustomerSalesReportSection(true, this.m_DataAccess, this.m_InvoiceReportFilter, this.m_CustomerReportData, this.m_BackgroundColor));
                    break;

                case T_REPORT_TYPE.SALES_BY_SALESPERSON:
                    if (this.m_Sections.Count == 0 && this.m_InvoiceReportFilter != null && this.m_SalesPersonReportData != null)
                        this.m_Sections.Add(new CSalesPersonSalesReportSection(false, "", true, this.m_DataAccess, this.m_InvoiceReportFilter, this.m_SalesPersonReportData, this.m_BackgroundColor));
                    break;

                case T_REPORT_TYPE.QUOTES_BY_SALESPERSON:
                    if (this.m_Sections.Count == 0 && this.m_InvoiceReportFilter != null && this.m_SalesPersonReportData != null)
                        this.m_Sections.Add(new CSalesPersonSalesReportSection(true, "", true, this.m_DataAccess, this.m_InvoiceReportFilter, this.m_SalesPersonReportData, this.m_BackgroundColor));
                    break;

                case T_REPORT_TYPE.SALES_BY_CUSTOMER_SUMMARY:
                    if (this.m_Sections.Count == 0 && this.m_InvoiceReportFilter != null && this.m_CustomerReportData != null)
                        this.m_Sections.Add(new CCustomerSalesSummaryReportSection(true, this.m_DataAccess, this.m_InvoiceReportFilter, this.m_CustomerReportData, this.m_BackgroundColor));
                    break;

                case T_REPORT_TYPE.UNPAID_INVOICES:
                    if (this.m_Sections.Count == 0 && this.m_InvoiceReportFilter != null && this.m_CustomerReportData != null)
                        this.m_Sections.Add(new CUnpaidInvoicesReportSection(true, this.m_DataAccess, this.m_CustomerReportData, this.m_BackgroundColor));
                    break;

                case T_REPORT_TYPE.OVERDUE_CUSTOMER_INVOICES:
                    if (this.m_Sections.Count == 0 && this.m_InvoiceReportFilter != null && this.m_CustomerReportData != null)
                        this.m_Sections.Add(new COverdueInvoicesReportSection(true, this.m_DataAccess, this.m_CustomerReportData, this.m_BackgroundColor));
                    break;

                default:
                    Recalculate = false;
                    break;
            }

            if (Recalculate)
            {
                // The Graphics is attached only for the duration of the call and cleared
                // afterwards, because the PaintEventArgs Graphics is not valid after the event
                // returns.
                this.m_DeviceContext.g = e.Graphics;
                int ReportHeight = this.m_DataPrinter.Layout(this.m_DeviceContext, this.m_DataAccess, this.m_PrintOptions, this.m_Sections);
                this.m_DeviceContext.g = null;

                // AutoScrollMinSize is assigned only on a change, since setting it can trigger a
                // further layout and repaint.
                if (ReportHeight != this.m_ReportPaintControl.AutoScrollMinSize.Height)
                    this.m_ReportPaintControl.AutoScrollMinSize = new Size(this.m_ReportPaintControl.Width - SystemInformation.VerticalScrollBarWidth, ReportHeight);

                // Marks the layout as done so that later paints skip both layout and section
                // creation.
                this.reportLaidOut = true;
            }

            this.m_DataPrinter.Prepare(this.m_DeviceContext);

            // AutoScrollPosition.Y is zero or negative, so this shifts the drawing up by the
            // scrolled distance. Scrolled 400 pixels, content at Y 400 is drawn at screen Y 0.
            e.Graphics.TranslateTransform(0f, this.m_ReportPaintControl.AutoScrollPosition.Y);

            Rectangle ClippingRectangle = e.ClipRectangle;
            // The clip has to be moved by the opposite amount so that it lines up with the
            // translated drawing. Scrolled 400, a clip at screen Y 0 becomes report Y 400.
            ClippingRectangle.Offset(0, -this.m_ReportPaintControl.AutoScrollPosition.Y);
            e.Graphics.Clip = new Region(ClippingRectangle);

            this.m_DeviceContext.g = e.Graphics;
            this.m_DataPrinter.Render(this.m_DeviceContext);
            this.m_DeviceContext.g = null;
        }

        private void ReportPaintControl_Resize(object Sender, EventArgs e)
        {
            // Repaints the whole control, because the client area is not invalidated by default
            // when it is resized.
            this.m_ReportPaintControl.Invalidate();
        }
    }
}
