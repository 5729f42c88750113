/*
 * Drives an invoice summary user control whose main entry is Populate. Populate takes the data
 * access object and an invoice, resets the report filter, copies it into the filter controls
 * through SetupForm, and then fills or refills the invoice list through CInvoiceListView. When an
 * invoice is changed, UpdateInvoice and InvoiceChanged hand it to FillReport, which stores it as
 * currentInvoice, sets totalAmount and the ID label, and rebuilds the payments list. SetupForm
 * writes reportFilter into the controls, and UpdateFilterData reads the controls back before a
 * list fill. Subscribers are told through OnSelectionChanged after each report rebuild and at the
 * end of Populate.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ElneZo;

namespace DalnoTra
{
	public partial class InvoiceSummaryControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The custom accessors keep subscribers in the selectionChangedHandler field, so code in
		/// the class can invoke that field directly.
		/// </summary>
		public event SelectionChangedHandler SelectionChanged
		{
			add
			{
				selectionChangedHandler = (SelectionChangedHandler)System.Delegate.Combine(selectionChangedHandler, value);
			}

			remove
			{
				selectionChangedHandler = (SelectionChangedHandler)System.Delegate.Remove(selectionChangedHandler, value);
			}
		}

		public event InvoiceHandler ShowInvoice
		{
			add
			{
				invoiceHandler = (InvoiceHandler)System.Delegate.Combine(invoiceHandler, value);
			}

			remove
			{
				invoiceHandler = (InvoiceHandler)System.Delegate.Remove(invoiceHandler, value);
			}
		}

		public InvoiceSummaryControl()
		{
			CFormSupport.Initialise();
			totalAmount = 0.0m;
			reportFilter = new CInvoiceReportFilter();
			CFormSupport.Register(this);
			BuildLayout();
			SetupListView();
			// The test data button is visible only when that file exists, and testData is created
			// and wired only then; Populate checks the same Visible flag before disposing and
			// recreating it.
			m_TestDataButton.Visible = File.Exists("c:\\directories.cs");
			if (m_TestDataButton.Visible)
			{
				testData = new FormTestData(dataAccess);
				testData.TestComplete += m_TestDataButton_ClickForm;
				testData.TestFailed += m_TestData_Closing;
			}
			invoicesListView.ObjectSelectionChanged += lstvwInvoices_SelectionChanged;
		}

		private void SetupForm()
		{
			int Programme;
			CCustomerData Customer;

			// Change handlers are detached while a control's value is set and reattached
			// afterwards, so loading the filter into the controls does not run those handlers.
			searchTextBox.TextChanged -= PaymentFilter_Changed;
			searchTextBox.Text = "";
			searchTextBox.TextChanged += PaymentFilter_Changed;
			customerComboBox.SelectedIndexChanged -= ReportFilter3_Changed;
			customerComboBox.Items.Clear();
			// Index 0 is the "All Customers" entry, so customer i from the list sits at combo
			// index i+1.
			customerComboBox.Items.Add("All Customers");
			for (Programme = 0; Programme <= dataAccess.CustomerDataList.NumberOfCustomers - 1; Programme++)
			{
				Customer = (CCustomerData)dataAccess.CustomerDataList.CustomerAtIndex(Programme);
				customerComboBox.Items.Add(Customer.CompanyName);
			}
			fromDatePicker.ValueChanged -= ReportFilter1_Changed;
			toDatePicker.ValueChanged -= ReportFilter2_Changed;
			fromDatePicker.Value = reportFilter.FromDate;
			toDatePicker.Value = reportFilter.ToDate;
			fromDatePicker.ValueChanged += ReportFilter1_Changed;
			toDatePicker.ValueChanged += ReportFilter2_Changed;
			allDatesRadioButton.CheckedChanged -= ReportRange_Changed;
			// The date pickers are enabled only for specified dates; with AllDates they keep their
			// values but are disabled.
			allDatesRadioButton.Checked = reportFilter.DateCriterion == CInvoiceReportFilter.T_DATE_SPECIFIER.AllDates;
			if (reportFilter.DateCriterion != CInvoiceReportFilter.T_DATE_SPECIFIER.AllDates)
			{
				fromDatePicker.Enabled = true;
				toDatePicker.Enabled = true;
			}
			else
			{
				fromDatePicker.Enabled = false;
				toDatePicker.Enabled = false;
			}
			allDatesRadioButton.CheckedChanged += ReportRange_Changed;
			optStatusAll.CheckedChanged -= InvoiceReportView_OnChanged;
			optStatusPaid.CheckedChanged -= ShowPaidButton1_Click;
			optStatusUnPaid.CheckedChanged -= ShowUnPaidButton1_Click;
			// Any paid filter other than UnPaidOnly or PaidOnly falls to the default case and
			// checks All.
			switch (reportFilter.PaidFilter)
			{
				case CInvoiceReportFilter.T_PAID_FILTER.UnPaidOnly:
					optStatusUnPaid.Checked = true;
					break;
				case CInvoiceReportFilter.T_PAID_FILTER.PaidOnly:
					optStatusPaid.Checked = true;
					break;
				default:
					optStatusAll.Checked = true;
					break;
			}
			optStatusAll.CheckedChanged += InvoiceReportView_OnChanged;
			optStatusPaid.CheckedChanged += ShowPaidButton1_Click;
			optStatusUnPaid.CheckedChanged += ShowUnPaidButton1_Click;
		}

	    private void lstvwInvoices_SelectionChanged(object sender, bool State, bool Hard)
		{
			CInvoiceData R;

			// Only CInvoiceData senders are handled. Sent is written and saved only when it
			// differs from Hard, which avoids a save when nothing changed, and then the invoice's
			// list entry and report are refreshed.
			if (sender is CInvoiceData)
			{
				R = sender as CInvoiceData;
				if (R.Sent != Hard)
				{
					R.Sent = Hard;
					dataAccess.SaveInvoice(R);
				}
				UpdateInvoice(R);
			}
		}

		private void SetupListView()
		{
			string[] Columns;
			SliQListView.GLColumn.T_SORT_COMPARE_KIND[] Kinds;

			paymentsListView.ClearColumns();
			// The fourth heading is "Sales Ref" when the current invoice has at least one payment,
			// and "Total" otherwise, including when no invoice is set.
			if (currentInvoice != null && currentInvoice.Payments.Count > 0) Columns = new string[]{"Item", "Invoice Line Text", "Units", "Sales Ref"};
			else Columns = new string[]{"Item", "Invoice Line Text", "Units", "Total"};
			// Only the first two sort kinds are assigned, so Kinds[2] and Kinds[3] keep the enum
			// type's default value.
			Kinds = new SliQListView.GLColumn.T_SORT_COMPARE_KIND[4];
			Kinds[0] = SliQListView.GLColumn.T_SORT_COMPARE_KIND.Number;
			Kinds[1] = SliQListView.GLColumn.T_SORT_COMPARE_KIND.Date;
			paymentsListView.SetColumnDescriptions(Columns, Kinds);
		}

		private void LoadSelectedInvoiceList(CInvoiceData Invoice)
		{
			// The list is disabled during the fill, and UpdateFilterData runs first so the fill
			// uses the current control values.
			invoicesListView.Enabled = false;
			UpdateFilterData();
			invoiceListView.Fill(dataAccess, Invoice, reportFilter);
			invoicesListView.Enabled = true;
		}

		private static string ValueText(object Value)
		{
			// An empty string maps to string.Empty, and any other value is cast to string, so a
			// non-string value throws InvalidCastException.
			if (Equals(Value, "")) return string.Empty;
			return (string)Value;
		}

		private void FillReportPanel()
		{
			string[] value;
			string Temp;
			int Programme;
			CPayment Payment;
			CInvoiceData MatchInvoice;

			// The columns are rebuilt first because their headings depend on currentInvoice.
			SetupListView();
			paymentsListView.ClearItems();
			if (currentInvoice != null)
			{
				paymentsListView.Visible = true;
				for (Programme = 0; Programme <= currentInvoice.Payments.Count - 1; Programme++)
				{
					Payment = currentInvoice.Payments[Programme] as CPayment;
					Temp = "";
					// Payments that are not credit notes show UniqueReference, and so do credit
					// notes with a blank reference. Other credit notes look up their reference as
					// an invoice unique ID and show that invoice's number, or an empty string when
					// nothing matches.
					if (Payment.Kind != CPayment.T_PAYMENT_KIND.CreditNote) Temp = Payment.UniqueReference;
					else if (Payment.UniqueReference.Trim() == "") Temp = Payment.UniqueReference;
					else
					{
						MatchInvoice = (CInvoiceData)dataAccess.InvoiceDataList.InvoiceWithUniqueID(Payment.UniqueReference);
						if (MatchInvoice != null) Temp = MatchInvoice.InvoiceNumber;
					}
					value = new string[]{Payment.Amount.ToString(), Payment.Date.ToShortDateString(), Payment.PaymentDescriptionOrKind(currentInvoice), Temp};
					paymentsListView.AddItem(value, null);
				}
			}
			else paymentsListView.Visible = false;
			// Subscribers are notified even when no invoice is set and the payments list has been
			// hidden.
			OnSelectionChanged();
		}

		private void UpdateFilterData()
		{
			// The search text is stored trimmed and upper-cased, so " abc " becomes "ABC"; the
			// customer criterion is reset to any customer on every call.
			reportFilter.SearchString = searchTextBox.Text.Trim().ToUpper();
			reportFilter.SetAnyCustomer();

			reportFilter.FromDate = fromDatePicker.Value;
			reportFilter.ToDate = toDatePicker.Value;

			if (allDatesRadioButton.Checked) reportFilter.DateCriterion = CInvoiceReportFilter.T_DATE_SPECIFIER.AllDates;
			else reportFilter.DateCriterion = CInvoiceReportFilter.T_DATE_SPECIFIER.SpecifiedDates;

			// When neither All nor Paid is checked, the filter falls through to UnPaidOnly.
			if (optStatusAll.Checked) reportFilter.PaidFilter = CInvoiceReportFilter.T_PAID_FILTER.All;
			else if (optStatusPaid.Checked) reportFilter.PaidFilter = CInvoiceReportFilter.T_PAID_FILTER.PaidOnly;
			else reportFilter.PaidFilter = CInvoiceReportFilter.T_PAID_FILTER.UnPaidOnly;
		}

		public void UpdateInvoice(CInvoiceData Data)
		{
			InvoiceChanged(Data);
		}

		private void InvoiceChanged(CInvoiceData data)
		{
			invoiceListView.SetInvoice(data);
			FillReport(data);
		}

		/// <summary>
		/// After TidyUp, invoiceListView is null, so the next Populate creates a new
		/// CInvoiceListView and does a full LoadSelectedInvoiceList.
		/// </summary>
		public void TidyUp()
		{
			if (invoiceListView != null)
			{
				invoiceListView.TidyUp();
				invoiceListView = null;
			}
		}

		public void Populate(CDataAccess DataAccess, CInvoiceData Invoice)
		{
			dataAccess = DataAccess;
			if (m_TestDataButton.Visible)
			{
				testData.Dispose();
				testData = new FormTestData(dataAccess);
				testData.TestComplete += m_TestDataButton_ClickForm;
				testData.TestFailed += m_TestData_Closing;
			}
			// The filter is reset to its defaults on every Populate, so earlier filter choices are
			// not carried over.
			reportFilter.Default();
			SetupForm();
			// The first call creates the list view and fills it through LoadSelectedInvoiceList.
			// Later calls Refill directly with reportFilter as set by Default and SetupForm,
			// without UpdateFilterData.
			if (invoiceListView == null)
			{
				invoiceListView = new CInvoiceListView(dataAccess, invoicesListView);
				LoadSelectedInvoiceList(Invoice);
			}
			else
			{
				invoicesListView.Enabled = false;
				invoiceListView.Refill(dataAccess, Invoice, reportFilter);
				invoicesListView.Enabled = true;
			}
			// With no invoices, the filter and tabs are hidden and the report panel is centred in
			// the client area. For example, an 800x600 client with a 200x100 panel gives location
			// (300,250). currentInvoice is also cleared.
			if (dataAccess.InvoiceDataList.NumberOfInvoices != 0)
			{
				filterPanel.Visible = true;
				tabControl.Visible = true;
				m_ReportPanel.Visible = false;
				invoicesListView.Visible = true;
			}
			else
			{
				filterPanel.Visible = false;
				tabControl.Visible = false;
				m_ReportPanel.Location = new Point((ClientSize.Width - m_ReportPanel.Width) / 2, (ClientSize.Height - m_ReportPanel.Height) / 2);
				m_ReportPanel.Visible = true;
				currentInvoice = null;
			}
			OnSelectionChanged();
		}

		public CInvoiceData InvoiceData
		{
			get
			{
				return currentInvoice;
			}
		}

		private void FillReport(CInvoiceData Data)
		{
			OkToClose(false);
			currentInvoice = Data;
			if (currentInvoice != null)
			{
				// totalAmount holds the current invoice's TotalIncVAT, or 0 when there is none.
				totalAmount = currentInvoice.TotalIncVAT;
				lblInvoiceID.Text = currentInvoice.InvoiceNumber;
			}
			else
			{
				totalAmount = 0.0m;
				lblInvoiceID.Text = "";
			}
			FillReportPanel();
		}
	}
}
