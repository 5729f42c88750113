using System;
using System.Collections;
using System.Windows.Forms;
using TaskPanelLibrary;

namespace DalnoTra
{
	public partial class ReportingControl : System.Windows.Forms.UserControl, IFormSkinning
	{
		#region Public Methods, Properties, and Events
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ReportingControl()
		{
			int i;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			backgroundColor			= GetInitialReportColor();
			printer			= new CDataPrinter();
			printOptions			= new CPrintOptions();
			bitmaps			= new        ArrayList();
			deviceContext			= new CDataPrinter.CDeviceContext();
			minDeviceContext			= new CDataPrinter.CDeviceContext();
			invoiceFilter			= new CInvoiceReportFilter();

			ApplyFormSkin(this);
			InitializeReportLayout();

			// Places the report area just to the right of ntz and fills the rest of the width,
			// leaving a 6 pixel margin.
			nua.Left	= ntz.Width + 1;
			nua.Width	= Width - ntz.Width - 6;

			if(CDataAccess.TemplateEditor == false)
			{
				// Unless the template editor is on, up to the last four report types are removed
				// from the list. The loop stops early if the list runs out.
				for(i = 0; i < 4; i ++)
				{
					if(ntx.Items.Count == 0)
					{
						break;
					}

					ntx.Items.RemoveAt(ntx.Items.Count - 1);
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void LoadData(CDataAccess DataAccess)
		{
			invoiceDataAccess		= DataAccess;

			HookControlEvents();
			InitializeFilters();

			// The report type is stored as an enum and its numeric value is used directly as the
			// list index.
			if(ntx.SelectedIndex == -1)
			{
				ntx.SelectedIndex = (int)reportType;
			}

			SetFilterControlStates();
			RefreshReport();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void LoadUnpaidInvoicesReport(CDataAccess DataAccess)
		{
			LoadData(DataAccess);

			// If the index is already 0, assigning 0 raises no change event, so the report is
			// refreshed here instead.
			if( ntx.SelectedIndex != 0 )
			{
				ntx.SelectedIndex = 0;
			}
			else
			{
				RefreshReport();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool OkToClose(bool Shutdown)
		{
			// The control never blocks closing, including at shutdown.
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RefreshReport()
		{
			// With no report type selected, nothing is drawn, but the filter controls are still
			// updated.
			if(ntx.SelectedIndex != -1)
			{
				this.InitializeTheReport((T_REPORT_TYPE)ntx.SelectedIndex);
			}

			SetFilterControlStates();
		}

		#endregion

		#region Private Helper Methods

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void HookControlEvents()
		{
			// Handlers come off before the checkbox is set from the settings, so loading does not
			// save the settings again or refresh the report. Removing them first also keeps a
			// second LoadData call from adding them twice.
			this.nud.CheckedChanged -=
				new System.EventHandler(this.OnUseReportColorChanged);
			this.nuf.Click -=
				new System.EventHandler(this.OnSelectReportColor);

			nud.Checked		= invoiceDataAccess.ControlData.AlternateReportLines;
			nuf.Enabled		= invoiceDataAccess.ControlData.AlternateReportLines;
			nue.BackColor	= invoiceDataAccess.ControlData.AlternateReportLineColor;

			// The stored colour is used only when the custom colour option is on. Otherwise the
			// default colour is used, but the stored colour is still shown in the swatch.
			if(invoiceDataAccess.ControlData.AlternateReportLines == true)
			{
				backgroundColor = invoiceDataAccess.ControlData.AlternateReportLineColor;
			}
			else
			{
				backgroundColor = GetDefaultReportColor();
			}

			this.nud.CheckedChanged +=
				new System.EventHandler(this.OnUseReportColorChanged);
			this.nuf.Click +=
				new System.EventHandler(this.OnSelectReportColor);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeFilters()
		{
			int e;
			int f;
			CCustomerData g;
			CInvoiceReportFilter.T_DATE_SPECIFIER h;
			CInvoiceReportFilter.T_PAID_FILTER i;

			// The handler is detached while the items are rebuilt and a selection is set, so these
			// changes in code do not count as a user edit of the filter.
			this.ntt.SelectedIndexChanged -=
				new System.EventHandler(this.OnFilterSettingModified);

			ntt.Items.Clear();
			ntt.Items.Add(GetAllCustomersText());

			e = -1;

			for (f = 0; f < invoiceDataAccess.CustomerDataList.NumberOfCustomers; f++)
			{
				g = invoiceDataAccess.CustomerDataList.CustomerAtIndex(f);

				ntt.Items.Add(g.CompanyName);

				if (invoiceFilter.AnyCustomer == false &&
					g.CompanyName == invoiceFilter.SpecificCustomer)
				{
					e = f;
				}
			}

			if (e != -1)
			{
				// Item 0 of the customer list box is the "all customers" entry, so list index e
				// shows at box index e + 1. For example, the customer at list index 2 appears at
				// box index 3.
				ntt.SelectedIndex = e + 1;
			}
			else
			{
				ntt.SelectedIndex = 0;
			}

			this.ntt.SelectedIndexChanged +=
				new System.EventHandler(this.OnFilterSettingModified);

			// The date pickers are loaded from the filter with their handlers detached, so the
			// clamping handlers do not run while both values are being set.
			this.nsl.ValueChanged -=
				new System.EventHandler(this.OnStartDateChanged);
			this.ntr.ValueChanged -=
				new System.EventHandler(this.OnEndDateChanged);

			nsl.Value = invoiceFilter.FromDate;
			ntr.Value = invoiceFilter.ToDate;

			this.nsl.ValueChanged +=
				new System.EventHandler(this.OnStartDateChanged);
			this.ntr.ValueChanged +=
				new System.EventHandler(this.OnEndDateChanged);

			PrepareDateFilterControls();

			h = invoiceFilter.DateCriterion;

			switch (h)
			{
				case CInvoiceReportFilter.T_DATE_SPECIFIER.LastMonth:

					nuj.Checked = true;
					SetLastMonthDates();
					break;

				case CInvoiceReportFilter.T_DATE_SPECIFIER.ThisMonth:

					nuk.Checked = true;
					SetThisMonthDates();
					break;

				case CInvoiceReportFilter.T_DATE_SPECIFIER.AllDates:

					nul.Checked = true;
					break;

				case CInvoiceReportFilter.T_DATE_SPECIFIER.SpecifiedDates:

					num.Checked = true;
					break;
			}

			// The date pickers can be edited only for a custom date range. The other choices set
			// their dates themselves or use no dates.
			nsl.Enabled = (invoiceFilter.DateCriterion == CInvoiceReportFilter.T_DATE_SPECIFIER.SpecifiedDates);
			ntr.Enabled = (invoiceFilter.DateCriterion == CInvoiceReportFilter.T_DATE_SPECIFIER.SpecifiedDates);

			UpdateDateFilterControls();

			this.ntw.CheckedChanged -=
				new System.EventHandler(this.OnAllInvoicesRbModify);
			this.ntu.CheckedChanged -=
				new System.EventHandler(this.OnPaidInvoicesRbModify);
			this.ntv.CheckedChanged -=
				new System.EventHandler(this.OnUnPaidInvoicesRbModify);

			i = invoiceFilter.PaidFilter;

			switch (i)
			{
				case CInvoiceReportFilter.T_PAID_FILTER.PaidOnly:

					ntu.Checked = true;
					break;

				case CInvoiceReportFilter.T_PAID_FILTER.UnPaidOnly:

					ntv.Checked = true;
					break;

				default:

					ntw.Checked = true;
					break;
			}

			this.ntw.CheckedChanged +=
				new System.EventHandler(this.OnAllInvoicesRbModify);
			this.ntu.CheckedChanged +=
				new System.EventHandler(this.OnPaidInvoicesRbModify);
			this.ntv.CheckedChanged +=
				new System.EventHandler(this.OnUnPaidInvoicesRbModify);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetFilterControlStates()
		{
			switch(reportType)
			{
				case ReportingControl.T_REPORT_TYPE.SALES_BY_CUSTOMER:
				case ReportingControl.T_REPORT_TYPE.SALES_BY_SALESPERSON:
				case ReportingControl.T_REPORT_TYPE.QUOTES_BY_SALESPERSON:
				case ReportingControl.T_REPORT_TYPE.SALES_BY_CUSTOMER_SUMMARY:
				case ReportingControl.T_REPORT_TYPE.SALES_BY_INVOICE:
				case ReportingControl.T_REPORT_TYPE.SALES_BY_MONTH:
				case ReportingControl.T_REPORT_TYPE.PAYMENT_SUMMARY:
				case ReportingControl.T_REPORT_TYPE.PRODUCT_SALES:
				case ReportingControl.T_REPORT_TYPE.CUSTOMER_PRODUCT_SALES_1:
				case ReportingControl.T_REPORT_TYPE.CUSTOMER_PRODUCT_SALES_2:
					nub.Enabled = true;
					break;

				// Report types not listed here turn off the whole filter group and return early,
				// so the paid status buttons are left as they were.
				default:
					nub.Enabled = false;
					return;
			}

			// These two report types always use every invoice. "All" is checked and all three paid
			// status buttons are locked.
			if(reportType == ReportingControl.T_REPORT_TYPE.QUOTES_BY_SALESPERSON ||
				reportType == ReportingControl.T_REPORT_TYPE.PAYMENT_SUMMARY)
			{
				ntw.Checked		= true;
				ntw.Enabled		= false;
				ntu.Enabled		= false;
				ntv.Enabled		= false;
			}
			else
			{
				ntw.Enabled		= true;
				ntu.Enabled		= true;
				ntv.Enabled		= true;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void UpdateTheOurFilterObject()
		{
			if (ntt.SelectedIndex != 0)
			{
				// Reverses the offset used when filling the box: box index 3 maps back to customer
				// list index 2, because item 0 means all customers.
				invoiceFilter.SpecificCustomer = invoiceDataAccess.CustomerDataList.CustomerAtIndex(ntt.SelectedIndex - 1).CompanyName;
			}
			else
			{
				invoiceFilter.SetAnyCustomer();
			}

			invoiceFilter.FromDate = nsl.Value;
			invoiceFilter.ToDate = ntr.Value;

			// If none of the first three buttons is checked, the range counts as custom dates.
			if (nul.Checked == true)
			{
				invoiceFilter.DateCriterion = CInvoiceReportFilter.T_DATE_SPECIFIER.AllDates;
			}
			else if (nuj.Checked == true)
			{
				invoiceFilter.DateCriterion = CInvoiceReportFilter.T_DATE_SPECIFIER.LastMonth;
			}
			else if (nuk.Checked == true)
			{
				invoiceFilter.DateCriterion = CInvoiceReportFilter.T_DATE_SPECIFIER.ThisMonth;
			}
			else
			{
				invoiceFilter.DateCriterion = CInvoiceReportFilter.T_DATE_SPECIFIER.SpecifiedDates;
			}

			// When neither "all" nor "paid" is checked, the filter becomes unpaid only.
			if (ntw.Checked == true)
			{
				invoiceFilter.PaidFilter = CInvoiceReportFilter.T_PAID_FILTER.All;
			}
			else if (ntu.Checked == true)
			{
				invoiceFilter.PaidFilter = CInvoiceReportFilter.T_PAID_FILTER.PaidOnly;
			}
			else
			{
				invoiceFilter.PaidFilter = CInvoiceReportFilter.T_PAID_FILTER.UnPaidOnly;
			}
		}

		#endregion

		#region Private Event Handlers

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnUseReportColorChanged(object Sender, EventArgs e)
		{
			if(nud.Checked == true)
			{
				backgroundColor				= nue.BackColor;
				nuf.Enabled		= true;
				nue.Enabled		= true;
			}
			else
			{
				backgroundColor				= GetDefaultReportColor();
				nuf.Enabled		= false;
				nue.Enabled		= false;
			}

			// invoiceDataAccess is only set in LoadData. Before that the colour choice changes the display, but
			// nothing is saved.
			if(invoiceDataAccess != null)
			{
				invoiceDataAccess.ControlData.AlternateReportLines = nud.Checked;
				invoiceDataAccess.Save(invoiceDataAccess.ControlData);
			}

			RefreshReport();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnStartDateChanged(object Sender, EventArgs e)
		{
			// Keeps the start date no later than the end date. Assigning Value raises ValueChanged
			// again, and that second call passes the check because the two dates are now equal.
			if (nsl.Value > ntr.Value)
			{
				nsl.Value = ntr.Value;
			}

			invoiceDataAccess.CompanyData.StartReportDate = nsl.Value;
			RefreshReport();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnEndDateChanged(object Sender, EventArgs e)
		{
			// Same clamp from the other side: the end date never falls before the start date.
			if (ntr.Value < nsl.Value)
			{
				ntr.Value = nsl.Value;
			}

			RefreshReport();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OncbReportIncludeSalesTax_CheckedChanged(object Sender, EventArgs e)
		{
			this.RefreshReport();
		}

		#endregion
	}
}
