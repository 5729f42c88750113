/*
 * Sets up the reporting user control and keeps its filter panel in step with the invoice report
 * filter. The constructor builds the printing and layout objects. LoadData then stores the data
 * access object, copies the saved line colour and the filter into the controls, picks a report
 * type and draws the report through RefreshReport. While setup code writes control values, it
 * first detaches the change handlers and reattaches them afterwards, so those writes don't trigger
 * saving or refreshing. The start-date handler reads invoiceDataAccess, which is set only in
 * LoadData.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using TaskPanelLibrary;

namespace DalnoTra
{
	public partial class ReportingControl : System.Windows.Forms.UserControl, IFormSkinning
	{
		#region Public Methods, Properties, and Events
		/// <summary>
		/// Creates the printer, print options, section list, device contexts and filter before
		/// skinning and layout run, so those steps can use them.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ReportingControl()
		{
			int i;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// This is the starting colour only. HookControlEvents replaces it with the saved
			// colour once LoadData runs and alternate lines are enabled.
			backgroundColor			= GetDefaultReportColor();
			printer			= new CDataPrinter();
			printOptions			= new CPrintOptions();
			sections			= new        ArrayList();
			deviceContext			= new CDataPrinter.CDeviceContext();
			minDeviceContext			= new CDataPrinter.CDeviceContext();
			invoiceFilter			= new CInvoiceReportFilter();

			ApplyFormSkin(this);
			InitializeReportLayout();

			// Places the report area just to the right of optionPanel and fills the rest of the width,
			// leaving a 6 pixel margin.
			paintPanel.Left	= optionPanel.Width + 1;
			paintPanel.Width	= Width - optionPanel.Width - 6;

			if(CDataAccess.TemplateEditor == false)
			{
				// Outside template-editor mode, removes up to four items from the end of ntx's
				// list. The early break stops the loop when the list empties, so a list with fewer
				// than four items does not throw.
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

		/// <summary>
		/// The data access object must be stored first, because HookControlEvents and
		/// InitializeFilters both read from it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void LoadData(CDataAccess DataAccess)
		{
			invoiceDataAccess		= DataAccess;

			HookControlEvents();
			InitializeFilters();

			// If no report is selected yet, this selects the combo box entry whose index equals
			// the enum value of reportType.
			if(reportTypeCB.SelectedIndex == -1)
			{
				reportTypeCB.SelectedIndex = (int)reportType;
			}

			SetFilterControlStates();
			RefreshReport();
		}

		/// <summary>
		/// Setting SelectedIndex to the index that is already selected raises no change event. When
		/// index 0 is already selected, the report is therefore refreshed directly.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void LoadUnpaidInvoicesReport(CDataAccess DataAccess)
		{
			LoadData(DataAccess);

			if( reportTypeCB.SelectedIndex != 0 )
			{
				reportTypeCB.SelectedIndex = 0;
			}
			else
			{
				RefreshReport();
			}
		}

		/// <summary>
		/// Always returns true, whatever the value of Shutdown.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool OkToClose(bool Shutdown)
		{
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RefreshReport()
		{
			// The combo box index is cast straight to T_REPORT_TYPE, so the order of the combo box
			// items must match the order of the enum. An index of -1 means no type is selected,
			// and Prepare is skipped.
			if(reportTypeCB.SelectedIndex != -1)
			{
				this.Prepare((T_REPORT_TYPE)reportTypeCB.SelectedIndex);
			}

			SetFilterControlStates();
		}

		#endregion

		#region Private Helper Methods

		/// <summary>
		/// Removing the handlers before adding them back keeps repeated LoadData calls from
		/// attaching duplicates. While they are detached, setting Checked does not run
		/// OnUseReportColorChanged, which would save ControlData and refresh.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void HookControlEvents()
		{
			this.alternateLinesCheckBox.CheckedChanged -=
				new System.EventHandler(this.OnUseReportColorChanged);
			this.colorChangeDialogButton.Click -=
				new System.EventHandler(this.OnSelectColour);

			alternateLinesCheckBox.Checked		= invoiceDataAccess.ControlData.AlternateReportLines;
			colorChangeDialogButton.Enabled		= invoiceDataAccess.ControlData.AlternateReportLines;
			colorChangerPanelButton.BackColor	= invoiceDataAccess.ControlData.AlternateReportLineColor;

			if(invoiceDataAccess.ControlData.AlternateReportLines == true)
			{
				backgroundColor = invoiceDataAccess.ControlData.AlternateReportLineColor;
			}
			else
			{
				backgroundColor = GetDefaultReportColor();
			}

			this.alternateLinesCheckBox.CheckedChanged +=
				new System.EventHandler(this.OnUseReportColorChanged);
			this.colorChangeDialogButton.Click +=
				new System.EventHandler(this.OnSelectColour);
		}

		/// <summary>
		/// Item 0 of customerCB is the all-customers entry, so the customer at list index f sits at
		/// combo index f + 1. For example, a match at f = 2 selects index 3. If names repeat, the
		/// last match wins.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeFilters()
		{
			int e;
			int f;
			CCustomerData g;
			CInvoiceReportFilter.T_DATE_SPECIFIER h;
			CInvoiceReportFilter.T_PAID_FILTER i;

			this.customerCB.SelectedIndexChanged -=
				new System.EventHandler(this.OnFilterSettingModified);

			customerCB.Items.Clear();
			customerCB.Items.Add(GetAllCustomersText());

			e = -1;

			for (f = 0; f < invoiceDataAccess.CustomerDataList.NumberOfCustomers; f++)
			{
				g = invoiceDataAccess.CustomerDataList.CustomerAtIndex(f);

				customerCB.Items.Add(g.CompanyName);

				if (invoiceFilter.AnyCustomer == false &&
					g.CompanyName == invoiceFilter.SpecificCustomer)
				{
					e = f;
				}
			}

			// e stays -1 when the filter allows any customer or no company name matches, and the
			// all-customers entry is then selected.
			if (e != -1)
			{
				customerCB.SelectedIndex = e + 1;
			}
			else
			{
				customerCB.SelectedIndex = 0;
			}

			this.customerCB.SelectedIndexChanged +=
				new System.EventHandler(this.OnFilterSettingModified);

			this.invoiceFromDT.ValueChanged -=
				new System.EventHandler(this.OnStartDateChanged);
			this.invoiceToDT.ValueChanged -=
				new System.EventHandler(this.OnEndDateChanged);

			// These dates are written while the date handlers are detached, so the from/to
			// ordering clamp is not applied here.
			invoiceFromDT.Value = invoiceFilter.FromDate;
			invoiceToDT.Value = invoiceFilter.ToDate;

			this.invoiceFromDT.ValueChanged +=
				new System.EventHandler(this.OnStartDateChanged);
			this.invoiceToDT.ValueChanged +=
				new System.EventHandler(this.OnEndDateChanged);

			PrepareDateFilterControls();

			h = invoiceFilter.DateCriterion;

			// For LastMonth and ThisMonth, the helpers overwrite the dates just loaded. AllDates
			// and SpecifiedDates keep the stored dates.
			switch (h)
			{
				case CInvoiceReportFilter.T_DATE_SPECIFIER.LastMonth:

					lastMonthRB.Checked = true;
					SetLastMonthDates();
					break;

				case CInvoiceReportFilter.T_DATE_SPECIFIER.ThisMonth:

					thisMonthRB.Checked = true;
					SetThisMonthDates();
					break;

				case CInvoiceReportFilter.T_DATE_SPECIFIER.AllDates:

					allDatesRB.Checked = true;
					break;

				case CInvoiceReportFilter.T_DATE_SPECIFIER.SpecifiedDates:

					specifiedDatesRB.Checked = true;
					break;
			}

			// The date pickers can be edited only when specific dates are chosen.
			invoiceFromDT.Enabled = (invoiceFilter.DateCriterion == CInvoiceReportFilter.T_DATE_SPECIFIER.SpecifiedDates);
			invoiceToDT.Enabled = (invoiceFilter.DateCriterion == CInvoiceReportFilter.T_DATE_SPECIFIER.SpecifiedDates);

			UpdateDateFilterControls();

			this.allInvoicesRB.CheckedChanged -=
				new System.EventHandler(this.OnAllInvoicesRbModify);
			this.paidInvoicesRB.CheckedChanged -=
				new System.EventHandler(this.OnPaidInvoicesRbModify);
			this.unpaidInvoicesRB.CheckedChanged -=
				new System.EventHandler(this.OnUnPaidInvoicesRbModify);

			i = invoiceFilter.PaidFilter;

			// Any paid filter other than PaidOnly or UnPaidOnly selects the all-invoices button.
			switch (i)
			{
				case CInvoiceReportFilter.T_PAID_FILTER.PaidOnly:

					paidInvoicesRB.Checked = true;
					break;

				case CInvoiceReportFilter.T_PAID_FILTER.UnPaidOnly:

					unpaidInvoicesRB.Checked = true;
					break;

				default:

					allInvoicesRB.Checked = true;
					break;
			}

			this.allInvoicesRB.CheckedChanged +=
				new System.EventHandler(this.OnAllInvoicesRbModify);
			this.paidInvoicesRB.CheckedChanged +=
				new System.EventHandler(this.OnPaidInvoicesRbModify);
			this.unpaidInvoicesRB.CheckedChanged +=
				new System.EventHandler(this.OnUnPaidInvoicesRbModify);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetFilterControlStates()
		{
			// This checks the reportType field, not the combo box index. Report types not listed
			// here disable the whole selection panel and return early, leaving the paid buttons as
			// they are.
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
					selectionPanel.Enabled = true;
					break;

				default:
					selectionPanel.Enabled = false;
					return;
			}

			// These two report types always cover all invoices, so All is checked and every
			// paid/unpaid choice is locked.
			if(reportType == ReportingControl.T_REPORT_TYPE.QUOTES_BY_SALESPERSON ||
				reportType == ReportingControl.T_REPORT_TYPE.PAYMENT_SUMMARY)
			{
				allInvoicesRB.Checked		= true;
				allInvoicesRB.Enabled		= false;
				paidInvoicesRB.Enabled		= false;
				unpaidInvoicesRB.Enabled		= false;
			}
			else
			{
				allInvoicesRB.Enabled		= true;
				paidInvoicesRB.Enabled		= true;
				unpaidInvoicesRB.Enabled		= true;
			}
		}

		/// <summary>
		/// This reverses InitializeFilters. Combo index 0 means any customer, and any other index n
		/// maps to customer n - 1.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void BuildReportFilter()
		{
			if (customerCB.SelectedIndex != 0)
			{
				invoiceFilter.SpecificCustomer = invoiceDataAccess.CustomerDataList.CustomerAtIndex(customerCB.SelectedIndex - 1).CompanyName;
			}
			else
			{
				invoiceFilter.SetAnyCustomer();
			}

			invoiceFilter.FromDate = invoiceFromDT.Value;
			invoiceFilter.ToDate = invoiceToDT.Value;

			// The buttons are checked in order. If none of the first three is checked, the filter
			// falls back to SpecifiedDates, and the paid filter below falls back to UnPaidOnly in
			// the same way.
			if (allDatesRB.Checked == true)
			{
				invoiceFilter.DateCriterion = CInvoiceReportFilter.T_DATE_SPECIFIER.AllDates;
			}
			else if (lastMonthRB.Checked == true)
			{
				invoiceFilter.DateCriterion = CInvoiceReportFilter.T_DATE_SPECIFIER.LastMonth;
			}
			else if (thisMonthRB.Checked == true)
			{
				invoiceFilter.DateCriterion = CInvoiceReportFilter.T_DATE_SPECIFIER.ThisMonth;
			}
			else
			{
				invoiceFilter.DateCriterion = CInvoiceReportFilter.T_DATE_SPECIFIER.SpecifiedDates;
			}

			if (allInvoicesRB.Checked == true)
			{
				invoiceFilter.PaidFilter = CInvoiceReportFilter.T_PAID_FILTER.All;
			}
			else if (paidInvoicesRB.Checked == true)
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
			// The panel button's colour becomes the line colour only while the box is checked.
			// Unchecking it returns to the default colour and disables both colour buttons.
			if(alternateLinesCheckBox.Checked == true)
			{
				backgroundColor				= colorChangerPanelButton.BackColor;
				colorChangeDialogButton.Enabled		= true;
				colorChangerPanelButton.Enabled		= true;
			}
			else
			{
				backgroundColor				= GetDefaultReportColor();
				colorChangeDialogButton.Enabled		= false;
				colorChangerPanelButton.Enabled		= false;
			}

			// invoiceDataAccess is only set in LoadData. Before that the colour choice changes the display, but
			// nothing is saved.
			if(invoiceDataAccess != null)
			{
				invoiceDataAccess.ControlData.AlternateReportLines = alternateLinesCheckBox.Checked;
				invoiceDataAccess.Save(invoiceDataAccess.ControlData);
			}

			RefreshReport();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnStartDateChanged(object Sender, EventArgs e)
		{
			// A start date later than the end date is pulled back to the end date. For example, a
			// start of 10 March with an end of 5 March becomes 5 March. Changing Value raises
			// ValueChanged again, and that second pass finds the dates in order.
			if (invoiceFromDT.Value > invoiceToDT.Value)
			{
				invoiceFromDT.Value = invoiceToDT.Value;
			}

			// Only the start date is written to CompanyData. The end handler does not store its
			// value.
			invoiceDataAccess.CompanyData.StartReportDate = invoiceFromDT.Value;
			RefreshReport();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnEndDateChanged(object Sender, EventArgs e)
		{
			// An end date earlier than the start date is moved up to the start date.
			if (invoiceToDT.Value < invoiceFromDT.Value)
			{
				invoiceToDT.Value = invoiceFromDT.Value;
			}

			RefreshReport();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OncbReportIncludeSalesTax_CheckedChanged(object Sender, EventArgs e)
		{
			// The tax option needs no filter change, so the report is simply redrawn.
			this.RefreshReport();
		}

		#endregion
	}
}
