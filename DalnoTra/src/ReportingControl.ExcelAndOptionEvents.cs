/*
 * Exports the current report to an Excel workbook and handles the option, filter, colour and
 * date-period events that end in RefreshReport. SaveReportAsExcel creates or loads a workbook
 * through one CExcelReportWriter, hands that writer to a report class chosen by reportType, then
 * saves it. The period radio-button handlers set the date pickers only between
 * DetachPeriodHandlers and AttachPeriodHandlers, which pass the same six handlers to the Remove
 * and Add helpers. TidyUp clears whichever report data collections exist. Each remaining static
 * member casts its object arguments to a WinForms, drawing or resource type and reads or sets one
 * property or calls one method.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing;
using System.Runtime.CompilerServices;
using ElneZo;
using b = global::CComponentGlobals;

namespace DalnoTra
{
    public partial class ReportingControl : System.Windows.Forms.UserControl, b.z
    {
        /// <summary>
        /// Builds the workbook in one writer and returns a status. It returns the load status when
        /// loading fails, and otherwise returns the result of CallSaveWorkBook.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CExcelWrapper.T_STATUS SaveReportAsExcel(string FileName, bool NewSpreadsheet)
        {
            // The same writer passes through every Call helper and the chosen report class, so it
            // carries the workbook from creation or loading through to the save.
            CExcelReportWriter writer = new CExcelReportWriter();
            // This starts as Success, and the NewSpreadsheet branch never reassigns it, so the
            // status check below cannot stop that path.
            CExcelWrapper.T_STATUS status = CExcelWrapper.T_STATUS.Success;

            if (NewSpreadsheet)
            {
                // The value returned here, if any, is not kept, so CallNewWorkBook cannot change
                // status.
                CallNewWorkBook(writer);
            }
            else
            {
                // The status from this call is checked only after CallAddSheet has run, so CallAddSheet runs even
                // when opening the existing sheet fails.
                status = CallLoadWorkBook(writer, FileName);
                CallAddSheet(writer);
            }

            // A failed status returns at once, before any report data is written or CallSaveWorkBook is called.
            if (status != CExcelWrapper.T_STATUS.Success)
            {
                return status;
            }

            // Each constructor is called only for its side effect on the writer, and the object it
            // makes is discarded. A report type with no case here writes nothing, but CallSaveWorkBook still
            // runs.
            switch (reportType)
            {
                case T_REPORT_TYPE.SALES_BY_INVOICE:
                    // SALES_BY_INVOICE and SALES_BY_MONTH both read invoiceData. Only the writer
                    // class differs.
                    new CInvoiceSalesExcel(invoiceDataAccess, invoiceFilter, invoiceData, writer);
                    break;

                case T_REPORT_TYPE.PAYMENT_SUMMARY:
                    new CPaymentReportDataExcel(invoiceDataAccess, invoiceFilter, paymentData, writer);
                    break;

                case T_REPORT_TYPE.SALES_BY_MONTH:
                    new CInvoiceSalesMonthExcel(invoiceDataAccess, invoiceFilter, invoiceData, writer);
                    break;

                case T_REPORT_TYPE.CUSTOMER_PRODUCT_SALES_1:
                    new CCustomerProductSales1Excel(invoiceDataAccess, invoiceFilter, customerProductData, writer);
                    break;

                case T_REPORT_TYPE.CUSTOMER_PRODUCT_SALES_2:
                    new CCustomerProductSales2Excel(invoiceDataAccess, invoiceFilter, customerProductData, writer);
                    break;

                case T_REPORT_TYPE.PRODUCT_SALES:
                    new CProductSalesExcel(invoiceDataAccess, invoiceFilter, productData, writer);
                    break;

                case T_REPORT_TYPE.SALES_BY_CUSTOMER:
                    new CCustomerSalesExcel(invoiceDataAccess, invoiceFilter, customerData, writer);
                    break;

                case T_REPORT_TYPE.SALES_BY_SALESPERSON:
                    // Salespeople sales and quotes share one writer class. The leading flag and
                    // the string from GetSalesBySalespersonReport or GetQuotesBySalespersonReport set which of the two it produces.
                    new CSalesPersonSalesExcel(false, (string)GetSalesBySalespersonReport(), invoiceDataAccess, invoiceFilter, salesPersonData, writer);
                    break;

                case T_REPORT_TYPE.QUOTES_BY_SALESPERSON:
                    new CSalesPersonSalesExcel(true, (string)GetQuotesBySalespersonReport(), invoiceDataAccess, invoiceFilter, salesPersonData, writer);
                    break;

                case T_REPORT_TYPE.SALES_BY_CUSTOMER_SUMMARY:
                    new CSalesByCustomerSummaryExcel(invoiceDataAccess, invoiceFilter, customerData, writer);
                    break;

                case T_REPORT_TYPE.OUTSTANDING_CUSTOMER_INVOICES:
                    // The two invoice-list reports get no invoiceFilter, so the current filter is
                    // not passed to them.
                    new CUnpaidInvoicesReport(invoiceDataAccess, customerData, writer);
                    break;

                case T_REPORT_TYPE.OVERDUE_CUSTOMER_INVOICES:
                    new COverdueInvoicesExcel(invoiceDataAccess, customerData, writer);
                    break;
            }

            // The final status is whatever CallSaveWorkBook returns for this writer and file name.
            return CallSaveWorkBook(writer, FileName);
        }

        /// <summary>
        /// OnReportOptionChanged and the three handlers below it do the same thing. Any subscribed
        /// event simply re-runs RefreshReport with the control's current state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnReportOptionChanged(object e, System.EventArgs f)
        {
            RefreshReport();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDateCheckBoxChanged(object e, System.EventArgs f)
        {
            // When GetCheckBoxChecked(pdfLandscapeCheckBox) is true both date controls are disabled. Otherwise the user can edit
            // them. The report refreshes either way.
            if (GetCheckBoxChecked(pdfLandscapeCheckBox))
            {
                SetEnabled(invoiceFromDT, false);
                SetEnabled(invoiceToDT, false);
            }
            else
            {
                SetEnabled(invoiceFromDT, true);
                SetEnabled(invoiceToDT, true);
            }

            RefreshReport();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnReportSettingChanged(object e, System.EventArgs f)
        {
            RefreshReport();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnReportSelectionChanged(object e, System.EventArgs f)
        {
            RefreshReport();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnReportValueChanged(object e, System.EventArgs f)
        {
            RefreshReport();
        }

        /// <summary>
        /// Passes the sender and PaintEventArgs through unchanged, so ReportPaintControl_Paint
        /// draws with the Graphics and clip area of this paint event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnChartPaint(object e, PaintEventArgs f)
        {
            ReportPaintControl_Paint(e, f);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnClearFilter(object e, System.EventArgs f)
        {
            // A new filter object replaces the old one before InitializeFilters runs and the report refreshes.
            invoiceFilter = new CInvoiceReportFilter();
            // InitializeFilters runs after the new filter is assigned, so any read of
            // invoiceFilter inside it sees the fresh object.
            InitializeFilters();
            RefreshReport();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSelectColour(object e, System.EventArgs f)
        {
            // The dialog opens with the current colour selected. Confirming it without a change
            // stores and applies that same value again.
            SetDialogColor(colorDialogBox, backgroundColor);
            System.Windows.Forms.DialogResult result = ShowCommonDialog(colorDialogBox);
            if (result != System.Windows.Forms.DialogResult.OK)
            {
                // Any result other than OK leaves backgroundColor, the stored control data and the
                // button colour as they were, and it skips the refresh.
                return;
            }

            // The chosen colour is stored with SetAlternateReportLineColor and SaveControlData before it is applied to colorChangerPanelButton, so the
            // refresh uses the new value.
            backgroundColor = GetDialogColor(colorDialogBox);
            SetAlternateReportLineColor(GetControlData(invoiceDataAccess), backgroundColor);
            SaveControlData(invoiceDataAccess, GetControlData(invoiceDataAccess));
            SetBackColor(colorChangerPanelButton, backgroundColor);
            RefreshReport();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetThisMonthDates()
        {
            System.DateTime startDate = GetToday();
            // Moves back Day - 1 days to the first of the month. For example, the 17th steps back
            // 16 days to the 1st, and the 1st steps back 0 days.
            startDate = startDate.AddDays(-(startDate.Day - 1));
            SetDateTimePickerValue(invoiceFromDT, startDate);
            // The end date is today, and the start keeps the time of day that GetToday returned.
            SetDateTimePickerValue(invoiceToDT, GetToday());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetLastMonthDates()
        {
            System.DateTime date = GetToday();
            // Stepping back by the day number lands on the last day of the previous month. For
            // example, 10 March minus 10 days gives 28 or 29 February. On the 1st it gives the
            // last day of the month before.
            date = date.AddDays(-date.Day);
            SetDateTimePickerValue(invoiceToDT, date);
            // The date is now that month's last day, so stepping back Day - 1 days gives its first
            // day. For example, 28 February minus 27 days gives 1 February. The end date is set
            // before the start date.
            date = date.AddDays(-(date.Day - 1));
            SetDateTimePickerValue(invoiceFromDT, date);
        }

        /// <summary>
        /// Only disables the pickers and keeps their values. Because it sets no values, it does not
        /// detach the period handlers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAllDatesSelected(object e, System.EventArgs f)
        {
            // Each period handler returns when GetRadioButtonChecked is false for its own control, so only the
            // control that became selected acts.
            if (!GetRadioButtonChecked(allDatesRB))
            {
                return;
            }

            SetEnabled(invoiceFromDT, false);
            SetEnabled(invoiceToDT, false);
            RefreshReport();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnThisMonthSelected(object e, System.EventArgs f)
        {
            if (!GetRadioButtonChecked(thisMonthRB))
            {
                return;
            }

            // The handlers are detached before the picker values change, and the two date-change
            // handlers are reattached before RefreshReport runs.
            DetachPeriodHandlers();
            SetThisMonthDates();
            AttachPeriodHandlers();
            // The pickers are disabled after reattaching, so the preset range cannot be edited
            // until the custom range option is chosen.
            SetEnabled(invoiceFromDT, false);
            SetEnabled(invoiceToDT, false);
            RefreshReport();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnLastMonthSelected(object e, System.EventArgs f)
        {
            if (!GetRadioButtonChecked(lastMonthRB))
            {
                return;
            }

            DetachPeriodHandlers();
            SetLastMonthDates();
            AttachPeriodHandlers();
            SetEnabled(invoiceFromDT, false);
            SetEnabled(invoiceToDT, false);
            RefreshReport();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCustomRangeSelected(object e, System.EventArgs f)
        {
            if (!GetRadioButtonChecked(specifiedDatesRB))
            {
                return;
            }

            DetachPeriodHandlers();
            // Only the start date is set, from GetStartReportDate on the company data. The end
            // picker keeps whatever value it already had.
            SetDateTimePickerValue(invoiceFromDT, GetStartReportDate(GetCompanyData(invoiceDataAccess)));
            SetEnabled(invoiceFromDT, true);
            SetEnabled(invoiceToDT, true);
            AttachPeriodHandlers();
            RefreshReport();
        }

        /// <summary>
        /// Passes a new delegate for each handler. Removing a handler from a standard .NET event
        /// matches delegates by target and method, not by instance. The list includes the radio
        /// buttons' own handlers as well as the two date pickers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DetachPeriodHandlers()
        {
            RemoveDateTimePickerValueChanged(invoiceFromDT, new System.EventHandler(OnStartDateChanged));
            RemoveDateTimePickerValueChanged(invoiceToDT, new System.EventHandler(OnEndDateChanged));
            RemoveRadioButtonCheckedChanged(specifiedDatesRB, new System.EventHandler(OnCustomRangeSelected));
            RemoveRadioButtonCheckedChanged(allDatesRB, new System.EventHandler(OnAllDatesSelected));
            RemoveRadioButtonCheckedChanged(lastMonthRB, new System.EventHandler(OnLastMonthSelected));
            RemoveRadioButtonCheckedChanged(thisMonthRB, new System.EventHandler(OnThisMonthSelected));
        }

        /// <summary>
        /// Must follow DetachPeriodHandlers. With standard multicast events, adding a handler that
        /// is already subscribed subscribes it twice, and it then runs twice per event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AttachPeriodHandlers()
        {
            AddDateTimePickerValueChanged(invoiceFromDT, new System.EventHandler(OnStartDateChanged));
            AddDateTimePickerValueChanged(invoiceToDT, new System.EventHandler(OnEndDateChanged));
            AddRadioButtonCheckedChanged(specifiedDatesRB, new System.EventHandler(OnCustomRangeSelected));
            AddRadioButtonCheckedChanged(allDatesRB, new System.EventHandler(OnAllDatesSelected));
            AddRadioButtonCheckedChanged(lastMonthRB, new System.EventHandler(OnLastMonthSelected));
            AddRadioButtonCheckedChanged(thisMonthRB, new System.EventHandler(OnThisMonthSelected));
        }

        /// <summary>
        /// Clears each report data collection that is not null and keeps the references themselves.
        /// For product and customer-product data, both Sales and Discounts are cleared. Customer
        /// and salesperson data both go through ClearInvoiceDictionary.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TidyUp()
        {
            if (invoiceData != null)
            {
                ClearInvoiceList(invoiceData);
            }

            if (customerData != null)
            {
                ClearInvoiceDictionary(customerData);
            }

            if (productData != null)
            {
                ClearProductReportItems(productData.Sales);
                ClearProductReportItems(productData.Discounts);
            }

            if (customerProductData != null)
            {
                ClearCustomerProductReportItems(customerProductData.Sales);
                ClearCustomerProductReportItems(customerProductData.Discounts);
            }

            if (salesPersonData != null)
            {
                ClearInvoiceDictionary(salesPersonData);
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException when e is not IDisposable, and calling Dispose
        /// through a null reference throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object e)
        {
            ((IDisposable)e).Dispose();
        }

        /// <summary>
        /// Calls the control's protected Dispose(bool) with the given flag. By the standard dispose
        /// pattern, true releases managed resources as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeContainer(object
            e, bool f)
        {
            ((ReportingControl)e).Dispose(f);
        }


        /// <summary>
        /// ReturnTrue and ReturnFalse always return their constant values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnFalse()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            return v.bu.yvt(token);
        }

        /// <summary>
        /// Wraps Type.GetTypeFromHandle, so a handle from ResolveTypeHandle can become a Type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle e)
        {
            return Type.GetTypeFromHandle(e);
        }

        /// <summary>
        /// Layout stays suspended until a matching ResumeLayout call on the same control.
        /// SuspendPanelLayout below makes the same call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object e)
        {
            ((Control)e).SuspendLayout();
        }

        /// <summary>
        /// GetPanel1 and GetPanel2 return the panel typed as object, so callers cast it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPanel1(object e)
        {
            return ((SplitContainer)e).Panel1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPanel2(object e)
        {
            return ((SplitContainer)e).Panel2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendPanelLayout(object e)
        {
            ((Control)e).SuspendLayout();
        }

        /// <summary>
        /// The name must be a string. ResourceManager.GetObject returns null when the resource
        /// manager finds no entry with that name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object
            e, object f)
        {
            return ((System.Resources.ResourceManager)e).GetObject((string)f);
        }

        /// <summary>
        /// The streamer replaces the image list's contents with the images serialized in the
        /// stream.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageStream(object e,
            object f)
        {
            ((ImageList)e).ImageStream = (ImageListStreamer)f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTransparentColor(object e, Color
            f)
        {
            ((ImageList)e).TransparentColor = f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetImages(object e)
        {
            return ((ImageList)e).Images;
        }

        /// <summary>
        /// Index f must refer to an image already in the collection. The key name g is cast to
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageKeyName(object e, int f, object g)
        {
            ((ImageList.ImageCollection)e).SetKeyName(f, (string)g);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFont(object e, object f)
        {
            ((Control)e).Font = (Font)f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object
            e, Point f)
        {
            ((Control)e).Location = f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetName(object e, object f)
        {
            ((Control)e).Name = (string)f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object
            e, Size f)
        {
            ((Control)e).Size = f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object e,
            int f)
        {
            ((Control)e).TabIndex = f;
        }

        /// <summary>
        /// Casts to TextBoxBase, so it only applies to text-box controls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderStyle(object e,
            BorderStyle f)
        {
            ((TextBoxBase)e).BorderStyle = f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetText(object e, object f)
        {
            ((Control)e).Text = (string)f;
        }

        /// <summary>
        /// Casts to Label, so only label controls are accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextAlign(object e, ContentAlignment f)
        {
            ((Label)e).TextAlign = f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object
            e, bool f)
        {
            ((Control)e).AutoSize = f;
        }

        /// <summary>
        /// Color.FromArgb(r, g, b) gives a fully opaque colour, and each part must be from 0 to 255
        /// or it throws. For example, (255, 255, 224) gives an opaque pale yellow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color ColorFromRgb(int e, int f,
            int g)
        {
            return Color.FromArgb(e, f, g);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object e,
            Color f)
        {
            ((Control)e).BackColor = f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object e)
        {
            return ((Control)e).Controls;
        }

        /// <summary>
        /// In WinForms, adding a control that already has a parent moves it to the new collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object e,
            object f)
        {
            ((Control.ControlCollection)e).Add((Control)f);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDock(object
            e, DockStyle f)
        {
            ((Control)e).Dock = f;
        }

        /// <summary>
        /// Casts to ButtonBase, so it applies to buttons, check boxes and radio buttons.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object
            e, bool f)
        {
            ((ButtonBase)e).UseVisualStyleBackColor = f;
        }

        /// <summary>
        /// Uses +=, so calling this twice with the same handler subscribes it twice and it runs
        /// twice on each CheckedChanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCheckedChangedHandler(object
            e, object f)
        {
            ((CheckBox)e).CheckedChanged += (EventHandler)f;
        }
    }
}
