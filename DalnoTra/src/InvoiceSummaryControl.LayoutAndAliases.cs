using System;
using System.Drawing;
using System.Windows.Forms;
using DalnoTra.Properties;

namespace SliQOptionButton { }

namespace DalnoTra
{
	/// <summary>
	/// Joins the pieces of InvoiceSummaryControl: the fields of .cs hold the state, the other names
	/// of .FiltersAndPayments and .EventHandlers point at them; BuildLayout() is the layout.
	/// </summary>
	public partial class InvoiceSummaryControl
	{
		private ref SimpleDataListView m_InvoicesListView => ref invoicesListView;
		private ref FlatTabControl m_TabControl => ref tabControl;
		private ref ComboBox cboCustomerName => ref customerComboBox;
		private ref DateTimePicker dtmpFromDate => ref fromDatePicker;
		private ref DateTimePicker m_InvoiceStartDate => ref fromDatePicker;
		private ref DateTimePicker dtmpToDate => ref toDatePicker;
		private ref DateTimePicker m_InvoiceEndDate => ref toDatePicker;
		private ref RadioButton optDateAll => ref allDatesRadioButton;
		private ref RadioButton optPeriod => ref dateRangeRadioButton;
		private ref TextBox txtSearchString => ref searchTextBox;
		/// <summary>An invoice is found through the search box of the list filter.</summary>
		public void FindInvoice() => searchTextBox.Focus();
		private ref TextBox m_Notes => ref summaryTextBox;
		private ref SimpleDataListView lvwPayments => ref paymentsListView;
		private ref SimpleDataListView m_PaymentDataListView => ref paymentsListView;
		private ref SimpleDataListView m_PaymentsListView => ref paymentsListView;
		private ref Button btnAddPayment => ref addPaymentButton;
		private ref TabPage m_RecurringTabPage => ref recurringTabPage;
		private ref TabPage poDataTabPage => ref recurringTabPage;
		private ref TabPage detailsTabPage => ref summaryTabPage;
		private ref RecurringDetailsControl m_recurringDetailsControl => ref recurringDetailsControl;
		private ref RecurringDetailsControl m_RecurringDetailsControl => ref recurringDetailsControl;
		private ref CInvoiceData oInvoiceData => ref currentInvoice;
		private ref CInvoiceData m_EditInvoice => ref currentInvoice;
		private ref CInvoiceListView m_InvoiceDataListView => ref invoiceListView;
		private ref CInvoiceListView m_InvoiceListView => ref invoiceListView;
		private ref CDataAccess m_DataAccess => ref dataAccess;
		private ref CInvoiceReportFilter m_Filter => ref reportFilter;
		private ref FormTestData m_frmTestData => ref testData;
		private ref FormTestData m_TestData => ref testData;

		// Controls and flags that only one piece names.
		private RadioButton optStatusAll, optStatusPaid, optStatusUnPaid, optStatusOverdue;
		private RadioButton optLatest, optRaised, optDue, optSentSearch, optEmailSent, optPartPayments, optSearchAll, optSearchOr;
		private ComboBox cboSentDate, cmbSpecificPeriod;
		private MaskedTextBox maskedTxtEmailDateSearch;
		private Label m_ReportPanel, lblInvoiceID, lblNoInvoicesSelected, lblFromDate, lblToDate, lblHowMany, lblTotalOutstanding, m_PendingEmailTextBox;
		private Label outstandingColonLabel, emailNotAvailableLabel, emailCaptionLabel, emailValueLabel, phoneFaxCaptionLabel, contactCaptionLabel, contactValueLabel, phoneFaxValueLabel;
		private LinkLabel m_HelpLink;
		private InvoiceHandler m_Container;
		private Button m_TestDataButton, deletePaymentButton;
		private TabPage dueDateTabPage, invDetailsTabPage;
		private CInvoiceReportFilter m_CalendarSelectorForm = new CInvoiceReportFilter();
		private bool m_bDirty, m_bTracking, m_bEnableSpecialInvoiceFilters, m_InvoiceModified;
		private static string ModuleName => SliQ.VISIBLE_APP_NAME;
		private const string SEARCH_STRING_ALL_INVOICES = "";

		public event InvoiceHandler Invoice { add { ShowInvoice += value; } remove { ShowInvoice -= value; } }

		// What the main window calls, joined to the members that do the work.
		public CInvoiceData GetInvoice() => InvoiceData;
		public CInvoiceData GetCurrentInvoice() => InvoiceData;
		public CInvoiceData GetSelectedInvoice() => InvoiceData;
		public CInvoiceData SelectedInvoice => InvoiceData;
		public CInvoiceData CurrentInvoice => InvoiceData;
		public void DisplayInvoice(CDataAccess DataAccess, CInvoiceData Invoice) => Populate(DataAccess, Invoice);
		public void DisplayInvoiceData(CDataAccess DataAccess, CInvoiceData Invoice) => Populate(DataAccess, Invoice);
		public void RefreshInvoice(CInvoiceData Invoice) => UpdateInvoice(Invoice);
		/// <summary>Refills the list, so a document saved from the invoice shown (a credit note) joins it.</summary>
		public void NotifyPanelSaved(CInvoiceData Invoice) => Populate(dataAccess, Invoice);
		public void DiscardEmailClientSetup() => m_PendingEmailTextBox.Text = "";
		public void DiscardChanges(CInvoiceData Invoice) => m_InvoiceModified = false;
		public void Save(CDataAccess DataAccess, CInvoiceData Invoice) { Invoice.SaveInvoice(DataAccess); UpdateInvoice(Invoice); }
		/// <summary>Makes a quote from the selected invoice's customer and lines.</summary>
		public void InvoiceToQuote() { if (currentInvoice != null) QuoteSummaryControl.CopyDocument(dataAccess, currentInvoice, true); }

		// Members the pieces call under other names.
		private void SaveOptions() { UpdateFilterData(); if (optStatusOverdue.Checked) reportFilter.PaidFilter = CInvoiceReportFilter.T_PAID_FILTER.OverdueOnly; }
		private void SetFilterFields() => SaveOptions();
		private void LoadOptions() => SetupForm();
		private void UpdateButtons() => OnSelectionChanged();
		private void UpdatePaymentList(CInvoiceData Invoice) => FillReport(Invoice);
		private void AddRecurringPage() => AddRecurringTab();
		private void RemoveRecurringPage() => RemoveRecurringTab();
		private void RefreshSelectedInvoice() => InvoiceChanged(currentInvoice);
		private void ResetPayments() => paymentsListView.Clear();
		private void tabControlResized(object sender, EventArgs e) => tabControl.PerformLayout();
		private void SetDuesChaserDate() => testData.TestDate = DateTime.Today;
		private void GetDuesChaserDate() => m_CalendarSelectorForm.ToDate = testData.TestDate;

		// The obfuscator's call wrappers of .3.
		private static void DetachRecurringDetailsUpdated(RecurringDetailsControl c, RecurringDetailsControl.RecurringDetailsUpdatedHandler h) => c.RecurringDetailsUpdated -= h;
		private static void AttachRecurringDetailsUpdated(RecurringDetailsControl c, RecurringDetailsControl.RecurringDetailsUpdatedHandler h) => c.RecurringDetailsUpdated += h;
		private static void SetRecurringData(RecurringDetailsControl c, CRecurringDetails d) => c.Data = d;
		private static void DetachTextChanged(Control c, EventHandler h) => c.TextChanged -= h;
		private static void AttachTextChanged(Control c, EventHandler h) => c.TextChanged += h;
		private static void SetEnabled(Control c, bool b) => c.Enabled = b;
		private static void SetVisible(Control c, bool b) => c.Visible = b;
		private static void SetText(Control c, string s) => c.Text = s;
		private static void SetLocation(Control c, Point p) => c.Location = p;
		private static void SetForeColor(Control c, Color k) => c.ForeColor = k;
		private static Point LocationOf(Control c) => c.Location;
		private static Size SizeOf(Control c) => c.Size;
		private static int WidthOf(Control c) => c.Width;
		private static int CountOf(SimpleDataListView l) => l.Count;
		private static int SelectedIndexOf(SimpleDataListView l) => l.SelectedIndex;
		private static void SetSelectedIndex(SimpleDataListView l, int i) => l.SelectedIndex = i;
		private static void Redraw(SimpleDataListView l) => l.Invalidate();
		private static TabControl.TabPageCollection TabPagesOf(TabControl t) => t.TabPages;
		private static bool ContainsPage(TabControl.TabPageCollection p, TabPage t) => p.Contains(t);
		private static void RemovePage(TabControl.TabPageCollection p, TabPage t) => p.Remove(t);
		private static void AddPage(TabControl.TabPageCollection p, TabPage t) => p.Add(t);
		private static void RaiseSelectionChanged(SelectionChangedHandler h, bool a, bool b, bool c, bool d, bool e, bool f) => h(a, b, c, d, e, f);
		private static DateTime Today() => DateTime.Today;
		private static TimeSpan Subtract(DateTime a, DateTime b) => a - b;
		private static bool AreEqual(decimal a, decimal b) => a == b;
		private static string FormatAmount(decimal a) => (string)j.ao.kzg(a);
		private static string Trim(string s) => s.Trim();
		private static Color BlackColor() => Color.Black;
		private static Color GreenColor() => Color.Green;
		private static Color RedColor() => Color.Red;
		private static bool IsVoid(CInvoiceData i) => i.Void;
		private static bool IsCreditNote(CInvoiceData i) => i.IsCreditNote;
		private static bool IsPaidInFull(CInvoiceData i) => i.PaidinFull;
		private static bool IsOverDue(CInvoiceData i) => i.OverDue;
		private static bool IsRecurring(CInvoiceData i) => i.IsRecurring;
		private static string NotesOf(CInvoiceData i) => i.Notes;
		private static decimal OutstandingOf(CInvoiceData i) => i.Outstanding;
		private static decimal TotalIncVATOf(CInvoiceData i) => i.TotalIncVAT;
		private static string InvoiceIDOf(CInvoiceData i) => i.InvoiceID;
		private static DateTime DateOf(CInvoiceData i) => i.Date;
		private static int DaysSinceRaised(CInvoiceData i) => (DateTime.Today - i.Date).Days;
		private static int DaysUntilDue(CInvoiceData i) => (i.DueDate - DateTime.Today).Days;
		private static CRecurringDetails RecurringDetailsOf(CInvoiceData i) => i.RecurringDetails;
		private static CCustomerData CustomerOf(CInvoiceData i) => i.CustomerData;
		private static System.Collections.ArrayList PaymentsOf(CInvoiceData i) => i.Payments;
		private static int CountOf(System.Collections.ArrayList l) => l.Count;
		private static object ItemAt(System.Collections.ArrayList l, int n) => l[n];
		private static DateTime DateOf(CPayment p) => p.Date;
		private static string ContactNameOf(CCustomerData c) => c.ContactName;
		private static string EmailAddressOf(CCustomerData c) => c.EmailAddress;
		private static string PhoneNumberOf(CCustomerData c) => c.PhoneNumber;
		private static string FaxNumberOf(CCustomerData c) => c.FaxNumber;
		private static string CreditAvailableText() => Resources.CREDIT_NOTE_CREDIT_AVAILABLE;
		private static string OutstandingText() => Resources.OUTSTANDING;
		private static string VoidText() => Resources.VOID;
		private static string BeforePaymentText() => Resources.BEFORE_PAYMENT;
		private static string DayText() => Resources.DAY;
		private static string DaysText() => Resources.DAYS;
		private static string SinceRaisedText() => Resources.SINCE_RAISED;
		private static string DaysOverDueText() => Resources.DAYS_OVER_DUE;
		private static string AmountDueText() => Resources.AMOUNT_DUE;
		private static string DaysUntilDueText() => Resources.DAYS_UNTIL_DUE;
		private static DialogResult MakePartPayments(PartPaymentForm f, CDataAccess d, CInvoiceData i, string id, decimal total, decimal outstanding) => f.MakePartPayments(d, i, id, total, outstanding);
		private static object UpdatedInvoicesAndCreditNotesOf(PartPaymentForm f) => f.UpdatedInvoicesAndCreditNotes;
		private static void SaveInvoice(CDataAccess d, CInvoiceData i) => d.SaveInvoice(i);
		private static void UpdateListedInvoice(CInvoiceListView l, CInvoiceData i) => l.UpdateInvoiceList(i);

		/// <summary>The layout: filters on top, the list, and the details tabs below.</summary>
		private void BuildLayout()
		{
			components = new System.ComponentModel.Container();
			invoicesListView = new SimpleDataListView { Dock = DockStyle.Fill };
			paymentsListView = new SimpleDataListView { Dock = DockStyle.Fill };
			tabControl = new FlatTabControl { Dock = DockStyle.Bottom, Height = 190 };
			summaryTabPage = new TabPage(Resources.INVOICE_TYPE);
			paymentsTabPage = new TabPage(Resources.INVOICE_PAYMENTS);
			recurringTabPage = new TabPage(Resources.RECURRING_INVOICE_TYPE);
			dueDateTabPage = new TabPage(Resources.REPORT_DATE_DUE_TITLE);
			invDetailsTabPage = new TabPage(Resources.CREDIT_NOTE);
			recurringDetailsControl = new RecurringDetailsControl { Dock = DockStyle.Fill };
			filterPanel = new TaskPanelLibrary.RoundPanel { Dock = DockStyle.Top, Height = 84 };
			FlowLayoutPanel Filters = new FlowLayoutPanel { Dock = DockStyle.Fill, BackColor = Color.Transparent };
			customerComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
			searchTextBox = new TextBox { Width = 120 };
			allDatesRadioButton = new RadioButton { Text = "All dates", AutoSize = true };
			dateRangeRadioButton = new RadioButton { Text = "From", AutoSize = true };
			fromDatePicker = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 100 };
			toDatePicker = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 100 };
			optStatusAll = new RadioButton { Text = Resources.PAID_AND_UNPAID_INVOICES_INCLUDED, AutoSize = true };
			optStatusPaid = new RadioButton { Text = Resources.PAID, AutoSize = true };
			optStatusUnPaid = new RadioButton { Text = Resources.UNPAID, AutoSize = true };
			optStatusOverdue = new RadioButton { Text = Resources.OVERDUE, AutoSize = true };
			m_TestDataButton = new Button { Text = "Test", Visible = false };
			lblHowMany = new Label { AutoSize = true };
			lblTotalOutstanding = new Label { AutoSize = true, Visible = false };
			lblFromDate = new Label { AutoSize = true, Visible = false };
			lblToDate = new Label { AutoSize = true, Visible = false };
			lblNoInvoicesSelected = new Label { AutoSize = true, Visible = false };
			cmbSpecificPeriod = new ComboBox { Visible = false };
			cmbSpecificPeriod.Items.Add(Resources.SLH_PERIOD_USER_DEFINED);
			cmbSpecificPeriod.SelectedIndex = 0;
			Panel StatusPanel = new Panel();
			Filters.Controls.AddRange(new Control[] { customerComboBox, searchTextBox, allDatesRadioButton, dateRangeRadioButton, fromDatePicker, new Label { Text = "-", AutoSize = true }, toDatePicker, StatusPanel, lblHowMany, m_TestDataButton });
			StatusPanel.Size = new Size(500, 26);
			FlowLayoutPanel Status = new FlowLayoutPanel { Dock = DockStyle.Fill };
			Status.Controls.AddRange(new Control[] { optStatusAll, optStatusPaid, optStatusUnPaid, optStatusOverdue });
			StatusPanel.Controls.Add(Status);
			filterPanel.Controls.Add(Filters);
			m_ReportPanel = new Label { Text = Resources.NO_INVOICE_SELECTED, AutoSize = true, Visible = false };

			lblInvoiceID = new Label { Location = new Point(8, 8), AutoSize = true, Font = new Font(Font, FontStyle.Bold) };
			outstandingCaptionLabel = new Label { Location = new Point(8, 32), AutoSize = true };
			outstandingColonLabel = new Label { Location = new Point(110, 32), AutoSize = true, Text = ":" };
			outstandingValueLabel = new Label { Location = new Point(120, 32), AutoSize = true };
			overdueCaptionLabel = new Label { Location = new Point(8, 54), AutoSize = true, Text = Resources.PAID + "/" + Resources.OVERDUE + ":" };
			overdueValueLabel = new Label { Location = new Point(120, 54), AutoSize = true };
			contactCaptionLabel = new Label { Location = new Point(8, 76), AutoSize = true, Text = "Contact:" };
			contactValueLabel = new Label { Location = new Point(120, 76), AutoSize = true };
			phoneFaxCaptionLabel = new Label { Location = new Point(8, 98), AutoSize = true };
			phoneFaxValueLabel = new Label { Location = new Point(120, 98), AutoSize = true };
			emailCaptionLabel = new Label { Location = new Point(8, 120), Width = 100, Text = "Email:" };
			emailValueLabel = new Label { Location = new Point(120, 120), AutoSize = true };
			emailNotAvailableLabel = new Label { Location = new Point(120, 142), AutoSize = true, Text = Resources.NOT_AVAILABLE };
			summaryTextBox = new TextBox { Multiline = true, Dock = DockStyle.Right, Width = 300, ScrollBars = ScrollBars.Vertical };
			summaryTabPage.Controls.AddRange(new Control[] { summaryTextBox, lblInvoiceID, outstandingCaptionLabel, outstandingColonLabel, outstandingValueLabel, overdueCaptionLabel, overdueValueLabel, contactCaptionLabel, contactValueLabel, phoneFaxCaptionLabel, phoneFaxValueLabel, emailCaptionLabel, emailValueLabel, emailNotAvailableLabel });
			addPaymentButton = new Button { Text = "Add payment", AutoSize = true, Dock = DockStyle.Right };
			deletePaymentButton = new Button { Text = "Delete payment", AutoSize = true, Dock = DockStyle.Right };
			paymentsTabPage.Controls.AddRange(new Control[] { paymentsListView, deletePaymentButton, addPaymentButton });
			recurringTabPage.Controls.Add(recurringDetailsControl);
			tabControl.TabPages.AddRange(new TabPage[] { summaryTabPage, paymentsTabPage, recurringTabPage });
			m_PendingEmailTextBox = new Label();
			m_HelpLink = new LinkLabel();
			Controls.AddRange(new Control[] { invoicesListView, m_ReportPanel, tabControl, filterPanel });
			Size = new Size(800, 560);

			addPaymentButton.Click += (s, e) => PartPayment();
			deletePaymentButton.Click += DeletePaymentButton_Click;
			optStatusOverdue.CheckedChanged += PaymentFilter_Changed;
			invoicesListView.RowClickedEvent += InvoicesListView_SelectedChanged;
			invoicesListView.RowDoubleClickedEvent += (s, Row, Tag) => invoiceHandler?.Invoke();
			paymentsListView.RowClickedEvent += OnSelectionChanged;
			m_TestDataButton.Click += (s, e) => ShowTestDialog();
		}
	}
}
