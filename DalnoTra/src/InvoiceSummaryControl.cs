/*
 * Declares the child controls and working state of a partial Windows Forms user control that also
 * implements App.Presentation.ICloseConfirmation, and overrides Dispose so the control's component
 * container is released together with the control itself.
 */
using System.Windows.Forms;
using System.Security;

namespace DalnoTra
{
    public partial class InvoiceSummaryControl : System.Windows.Forms.UserControl, App.Presentation.ICloseConfirmation
    {
        /// <summary>
        /// Container whose contents Dispose releases; it may be null, which Dispose checks before
        /// using it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private SimpleDataListView invoicesListView;
        private System.Windows.Forms.ImageList imageList;
        private FlatTabControl tabControl;
        private System.Windows.Forms.TabPage summaryTabPage;
        private System.Windows.Forms.TextBox summaryTextBox;
        private TaskPanelLibrary.RoundPanel filterPanel;
        private System.Windows.Forms.ComboBox customerComboBox;
        private System.Windows.Forms.Label customerLabel;
        private System.Windows.Forms.Label dateRangeLabel;
        private System.Windows.Forms.RadioButton allDatesRadioButton;
        private System.Windows.Forms.DateTimePicker fromDatePicker;
        private System.Windows.Forms.RadioButton dateRangeRadioButton;
        private System.Windows.Forms.Label toLabel;
        private System.Windows.Forms.RadioButton periodRadioButton;
        private System.Windows.Forms.DateTimePicker toDatePicker;
        private System.Windows.Forms.Button applyFilterButton;
        private System.Windows.Forms.CheckBox showPaidCheckBox;
        private System.Windows.Forms.TabPage paymentsTabPage;
        private SimpleDataListView paymentsListView;
        private System.Windows.Forms.Button addPaymentButton;
        private C1.Win.C1SuperTooltip.C1SuperTooltip superTooltip;
        private System.Windows.Forms.PictureBox statusPictureBox;
        private System.Windows.Forms.PictureBox infoPictureBox;
        private TaskPanelLibrary.RoundPanel totalsPanel;
        private System.Windows.Forms.Label invoicedCaptionLabel;
        private System.Windows.Forms.Label invoicedValueLabel;
        private System.Windows.Forms.Label paidCaptionLabel;
        private System.Windows.Forms.Label paidValueLabel;
        private System.Windows.Forms.Label outstandingCaptionLabel;
        private System.Windows.Forms.Label outstandingValueLabel;
        private System.Windows.Forms.Label overdueCaptionLabel;
        private System.Windows.Forms.Label overdueValueLabel;
        private System.Windows.Forms.LinkLabel detailsLinkLabel;
        private System.Windows.Forms.Label countCaptionLabel;
        private System.Windows.Forms.Label countValueLabel;
        private System.Windows.Forms.Label averageCaptionLabel;
        private System.Windows.Forms.Label averageValueLabel;
        private TaskPanelLibrary.TitledPanel2 detailsTitledPanel;
        private C1.Win.C1SuperTooltip.C1SuperLabel detailsSuperLabel;
        private System.Windows.Forms.SplitContainer mainSplitContainer;
        private System.Windows.Forms.SplitContainer listSplitContainer;
        private System.Windows.Forms.SplitContainer detailsSplitContainer;
        private System.Windows.Forms.SplitContainer totalsSplitContainer;
        private System.Windows.Forms.TabPage recurringTabPage;
        private RecurringDetailsControl recurringDetailsControl;
        private System.Windows.Forms.PictureBox searchPictureBox;
        private System.Windows.Forms.TextBox searchTextBox;
        private System.Windows.Forms.Button searchButton;
        private System.Windows.Forms.Button clearSearchButton;
        /// <summary>
        /// The fields from here on are not controls. Dispose leaves them alone, so anything they
        /// hold is released only if other code does it; Dispose itself releases only what
        /// components holds.
        /// </summary>
        private SelectionChangedHandler selectionChangedHandler;
        private InvoiceHandler invoiceHandler;
        private CInvoiceData currentInvoice;
        private bool isLoading;
        private decimal totalAmount;
        private CInvoiceListView invoiceListView;
        private CDataAccess dataAccess;
        private CInvoiceReportFilter reportFilter;
        private FormTestData testData;

        /// <summary>
        /// Marks this method as non-user code, so a debugger with Just My Code enabled steps over
        /// it instead of stopping inside.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // disposing is true on an explicit Dispose call and false when a finalizer runs. Other
            // managed objects such as the container should be touched only in the true case,
            // because during finalization they may already have been finalized.
            if (disposing) {
                // components stays null unless something assigns it, so this check keeps disposal
                // from throwing a NullReferenceException.
                if ((this.components != null))
                {
                    this.components.Dispose();
                }
            }
            // Runs whether disposing is true or false, so the base UserControl always releases its
            // own resources, including its window handle. Skipping this call would leak them.
            base.Dispose(disposing);
        }
    }
}
