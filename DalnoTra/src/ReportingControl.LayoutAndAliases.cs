using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DalnoTra.Properties;

// Interfaces the pieces name on the class; they ask for no members.
namespace QuariLix.PriSys.Forms { }
namespace CReportBase { public interface IReportingControl { } }
namespace CComponentGlobals { public interface z { } }

namespace DalnoTra
{
    public interface IFormTemplateReportPaintControl { }
    public interface IFormSkinning { }
    public interface IReportOutputControl { }

    /// <summary>
    /// The layout of the Reports page and a few small adapters the other pieces call; the page's
    /// state is held in the fields declared in ReportingControl.cs.
    /// </summary>
    public partial class ReportingControl
    {
        #region names
        private void OnFilterSettingModified(object Sender, EventArgs e) => RefreshReport();
        private static string GetAllCustomersText() => (string)GetAnyCustomerFilterValue();
        private static Color GetDefaultReportColor() => GetWhite();
        #endregion

        /// <summary>The main window's name for LoadData when the Reports page is shown.</summary>
        public void GenerateReport(CDataAccess DataAccess) => LoadData(DataAccess);

        /// <summary>
        /// The main window drops each page's e-mail client setup when it changes page; this page
        /// keeps none (EmailReport makes its PDF anew each time).
        /// </summary>
        public void DiscardEmailClientSetup()
        {
        }

        private void OnAllInvoicesRbModify(object Sender, EventArgs e) { if (allInvoicesRB.Checked) RefreshReport(); }
        private void OnPaidInvoicesRbModify(object Sender, EventArgs e) { if (paidInvoicesRB.Checked) RefreshReport(); }
        private void OnUnPaidInvoicesRbModify(object Sender, EventArgs e) { if (unpaidInvoicesRB.Checked) RefreshReport(); }

        private void ApplyFormSkin(Control Control)
        {
            Control.BackColor = GetWhite();
        }

        private void PrepareDateFilterControls()
        {
            SetDateTimePickerFormat(invoiceFromDT, DateTimePickerFormat.Short);
            SetDateTimePickerFormat(invoiceToDT, DateTimePickerFormat.Short);
        }

        // The edition check keeps the name it was written with.
        private ref ComboBox ntx => ref reportTypeCB;

        /// <summary>The month choices set the pickers: the filter takes their dates.</summary>
        private void UpdateDateFilterControls()
        {
            invoiceFilter.FromDate = invoiceFromDT.Value;
            invoiceFilter.ToDate = invoiceToDT.Value;
        }

        /// <summary>Hooks the page's own events; the filter events are hooked by LoadData.</summary>
        private void InitializeReportLayout()
        {
            AddReportPaintEvent(paintPanel, new ReportPaintControl.PaintHandler(OnChartPaint));
            paintPanel.Resize += ReportPaintControl_Resize;
            AddComboBoxSelectedIndexChanged(reportTypeCB, new EventHandler(OnReportSelectionChanged));
            AddRadioButtonCheckedChanged(specifiedDatesRB, new EventHandler(OnCustomRangeSelected));
            AddRadioButtonCheckedChanged(allDatesRB, new EventHandler(OnAllDatesSelected));
            AddRadioButtonCheckedChanged(lastMonthRB, new EventHandler(OnLastMonthSelected));
            AddRadioButtonCheckedChanged(thisMonthRB, new EventHandler(OnThisMonthSelected));
        }

        private void InitializeComponent()
        {
            optionPanel = new TaskPanelLibrary.RoundPanel();
            selectionPanel = new TaskPanelLibrary.RoundPanel();
            paperPanel = new Panel();
            paintPanel = new ReportPaintControl();
            reportTypeCB = new ComboBox();
            customerCB = new ComboBox();
            invoiceFromDT = new DateTimePicker();
            invoiceToDT = new DateTimePicker();
            alternateLinesCheckBox = new CheckBox();
            pdfLandscapeCheckBox = new CheckBox();
            colorChangerPanelButton = new Button();
            colorChangeDialogButton = new Button();
            colorDialogBox = new ColorDialog();
            allInvoicesRB = new RadioButton();
            paidInvoicesRB = new RadioButton();
            unpaidInvoicesRB = new RadioButton();
            allDatesRB = new RadioButton();
            thisMonthRB = new RadioButton();
            lastMonthRB = new RadioButton();
            specifiedDatesRB = new RadioButton();
            invoiceTypeLabel = new Label();
            paymentCustomerLabel = new Label();
            invoiceFromLabel = new Label();
            label1 = new Label();
            SuspendLayout();

            Place(invoiceTypeLabel, optionPanel, 10, 10, 200, 16, Resources.REPORT_NAME_TITLE);
            Place(reportTypeCB, optionPanel, 10, 28, 210, 21, "");
            reportTypeCB.DropDownStyle = ComboBoxStyle.DropDownList;
            reportTypeCB.DropDownHeight = 300;
            reportTypeCB.Items.AddRange(new object[] {
                Resources.UNPAID_CUSTOMER_INVOICES_REPORT, Resources.OVERDUE_INVOICES_REPORT, Resources.SALES_BY_CUSTOMER_SUMMARY_REPORT,
                Resources.SALES_BY_CUSTOMER_REPORT, Resources.SALES_BY_INVOICE_REPORT, Resources.SALES_BY_MONTH_REPORT,
                Resources.PRODUCT_SALES_REPORT, Resources.CUSTOMER_PRODUCT_SALES_REPORT, Resources.CUSTOMER_PRODUCT_SALES_2_REPORT,
                Resources.SALES_BY_SALESPERSON_REPORT, Resources.QUOTES_BY_SALESPERSON_REPORT, Resources.PAYMENT_SUMMARY_REPORT });

            Place(selectionPanel, optionPanel, 5, 60, 220, 310, "");
            Place(paymentCustomerLabel, selectionPanel, 8, 8, 200, 16, Resources.CUSTOMER);
            Place(customerCB, selectionPanel, 8, 26, 200, 21, "");
            customerCB.DropDownStyle = ComboBoxStyle.DropDownList;
            Place(allDatesRB, selectionPanel, 8, 56, 200, 20, Resources.ALL_DATES_INCLUDED);
            Place(thisMonthRB, selectionPanel, 8, 78, 200, 20, "This month");
            Place(lastMonthRB, selectionPanel, 8, 100, 200, 20, "Last month");
            Place(specifiedDatesRB, selectionPanel, 8, 122, 200, 20, "Specified dates");
            Place(invoiceFromLabel, selectionPanel, 8, 152, 60, 16, Resources.FROM_DATE);
            Place(invoiceFromDT, selectionPanel, 70, 148, 138, 20, "");
            Place(label1, selectionPanel, 8, 178, 60, 16, Resources.TO_DATE);
            Place(invoiceToDT, selectionPanel, 70, 174, 138, 20, "");
            Place(paperPanel, selectionPanel, 8, 206, 200, 70, "");
            Place(allInvoicesRB, paperPanel, 0, 0, 200, 20, Resources.PAID_AND_UNPAID_INVOICES_INCLUDED);
            Place(paidInvoicesRB, paperPanel, 0, 22, 200, 20, Resources.PAID_INVOICES_ONLY);
            Place(unpaidInvoicesRB, paperPanel, 0, 44, 200, 20, Resources.UNPAID_INVOICES_INCLUDED);

            Place(alternateLinesCheckBox, optionPanel, 10, 380, 210, 20, "Alternate line colour");
            Place(colorChangerPanelButton, optionPanel, 10, 404, 40, 22, "");
            Place(colorChangeDialogButton, optionPanel, 56, 404, 30, 22, "...");

            optionPanel.Dock = DockStyle.Left;
            optionPanel.Width = 230;
            optionPanel.BorderColor = Color.SteelBlue;
            optionPanel.FillColor = GetAliceBlue();
            selectionPanel.BorderColor = Color.SteelBlue;
            selectionPanel.FillColor = GetWhite();
            paperPanel.BackColor = GetWhite();
            paintPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            paintPanel.SetBounds(231, 0, 569, 600);
            Name = "ReportingControl";
            Size = new Size(800, 600);
            Controls.Add(paintPanel);
            Controls.Add(optionPanel);
            ResumeLayout(false);
        }

        private static void Place(Control Control, Control Parent, int X, int Y, int Width, int Height, string Text)
        {
            Control.SetBounds(X, Y, Width, Height);
            if (Text != "")
                Control.Text = Text;
            Parent.Controls.Add(Control);
        }
    }
}
