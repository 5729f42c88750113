/*
 * Declares the state of a reporting user control that implements IFormTemplateReportPaintControl.
 * It holds the Windows Forms widgets for choosing invoice and payment filters (date ranges, number
 * ranges, paid and unpaid choices, customer) and a paper panel hosting a ReportPaintControl. It
 * also holds option panels for colour, landscape PDF output and alternating lines, plus the
 * objects that print and hold report data. Non-visual components belong to the components
 * container, and disposal releases that container before handing off to the base UserControl.
 */
namespace DalnoTra
{
    using System.Collections;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    using C1.Win.C1Ribbon;

    using QuariLix.PriSys.Forms;

    public partial class ReportingControl : UserControl, IFormTemplateReportPaintControl
    {
        #region **************************** private variables / nested classes ***********************

        /// <summary>
        /// Starts as null; Dispose releases it only when it has been assigned, so whatever it holds
        /// is freed together with the control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DateTimePicker invoiceFromDT;
        private System.Windows.Forms.Label invoiceFromLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker invoiceToDT;
        private System.Windows.Forms.TextBox invoiceNumberFromTB;
        private System.Windows.Forms.Label invoiceNumberLabel;
        private System.Windows.Forms.Label invoiceNumberLabel2;
        private System.Windows.Forms.Label label4;
        private PaymentTermSelectorControl invoicePaymentMethodCB;
        private System.Windows.Forms.Label invoicePaymentMethodLabel;
        private System.Windows.Forms.Label invoiceNumberLabel1;
        private System.Windows.Forms.Label invoiceNumberLabel3;
        private System.Windows.Forms.Label invoiceNumberLabel4;
        private System.Windows.Forms.Label invoiceNumberLabel5;
        private System.Windows.Forms.Label invoiceStageLabel;
        private System.Windows.Forms.Label invoiceTypeLabel;
        private System.Windows.Forms.DateTimePicker paymentFromDT;
        private System.Windows.Forms.TextBox paymentAnyPartNumberTB;
        private System.Windows.Forms.Label paymentAnyPartLabel;
        private System.Windows.Forms.Label paymentDateLabel;
        private System.Windows.Forms.Label paymentFromLabel;
        private PaymentTermSelectorControl paymentCustomerCB;
        private System.Windows.Forms.Label paymentCustomerLabel;
        private System.Windows.Forms.Label paymentToLabel;
        private System.Windows.Forms.Label paymentNumberLabel;
        private System.Windows.Forms.Label paymentNumberLabel2;
        private System.Windows.Forms.Label paymentNumberLabel1;
        private System.Windows.Forms.Label paymentNumberLabel4;
        private System.Windows.Forms.Label paymentNumberLabel3;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.DateTimePicker paymentToDT;
        private System.Windows.Forms.Label paymentTypeLabel;
        private System.Windows.Forms.ComboBox reportTypeCB;
        private System.Windows.Forms.RadioButton allInvoicesRB;
        private System.Windows.Forms.RadioButton paidInvoicesRB;
        private System.Windows.Forms.RadioButton unpaidInvoicesRB;
        private System.Windows.Forms.ComboBox customerCB;
        private System.Windows.Forms.Label paymentStageLabel;
        private System.Windows.Forms.Panel paperPanel;
        private ReportPaintControl paintPanel;
        private TaskPanelLibrary.RoundPanel optionPanel;
        private System.Windows.Forms.Button colorChangerPanelButton;
        private System.Windows.Forms.CheckBox pdfLandscapeCheckBox;
        private System.Windows.Forms.Label landscapeLabel;
        private System.Windows.Forms.Button colorChangeDialogButton;
        private System.Windows.Forms.ColorDialog colorDialogBox;
        private System.Windows.Forms.CheckBox alternateLinesCheckBox;
        private System.Windows.Forms.SplitContainer optionSplitContainer;
        private System.Windows.Forms.RadioButton lastMonthRB;
        private System.Windows.Forms.RadioButton specifiedDatesRB;
        private System.Windows.Forms.RadioButton thisMonthRB;
        private System.Windows.Forms.RadioButton allDatesRB;
        private TaskPanelLibrary.RoundPanel selectionPanel;

        private Color backgroundColor;

        
        private CDataPrinter printer;
        /// <summary>
        /// Defaults to false, so a newly created control starts with no layout recorded until code
        /// sets this flag.
        /// </summary>
        private bool reportLaidOut;
        private CPrintOptions printOptions;
        
        /// <summary>
        /// A non-generic list, so its items come back typed as object and must be cast when read.
        /// </summary>
        private ArrayList sections;
        #region *************************private classes ************************************
        /// <summary>
        /// The report type the page shows (T_REPORT_TYPE in ReportingControl.ReportTypeAndOutputHelpers.cs).
        /// </summary>
        private T_REPORT_TYPE reportType;
        /// <summary>
        /// Two CDataPrinter device contexts are kept side by side; both are null until assigned.
        /// </summary>
        private CDataPrinter.CDeviceContext deviceContext;
        private CDataPrinter.CDeviceContext minDeviceContext;
        #endregion

        /// <summary>
        /// One data object for each kind of report (invoice, customer, product, sales person,
        /// payment and customer-product), held alongside the data access object and the invoice
        /// filter; every one of these fields starts null.
        /// </summary>
        private CDataAccess invoiceDataAccess;
        private CInvoiceReportFilter invoiceFilter;
        private CInvoiceReportData invoiceData;
        private CCustomerReportData customerData;
        private CProductReportData productData;
        private CSalesPersonReportData salesPersonData;
        private CPaymentReportData paymentData;
        private CCustomerProductReportData customerProductData;
        #endregion

        /// <summary>
        /// The attribute stops the JIT from inlining this override; the disposal logic itself is
        /// unaffected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // disposing is false when the call comes from a finalizer, and other managed objects
            // must not be touched then, so the container is disposed only on an explicit dispose
            // and only when it exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on both paths, so the base UserControl always releases its own resources and
            // child controls.
            base.Dispose(disposing);
        }
    }
}
