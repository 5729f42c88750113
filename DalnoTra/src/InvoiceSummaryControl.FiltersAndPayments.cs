/*
 * Drives the invoice summary's filter options, its payments list and the swapping of detail tab
 * pages. Nearly every filter change handler ends in ReFillInvoiceList. That method returns at once
 * while m_bPopulatingFilterFields is true, so controls can be set in code without a refill each
 * time. When it does run, it updates the filter fields and then calls FillInvoiceList, which
 * rebuilds the list and its labels from m_Filter and clears m_bDirty. Payment actions change the
 * selected invoice (oInvoiceData), save it where needed and refill the list afterwards.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

using C1.Win.C1Ribbon;

using SliQOptionButton;
using SliQListView;
using SliQUtilities;

namespace DalnoTra
{
	public partial class InvoiceSummaryControl : UserControl
	{
        /// <summary>
        /// Sets the options back to "all" and builds a new filter for any customer from the current
        /// date pickers and options. It refills the list with that filter directly, then stores it
        /// in m_Filter. The populating flag is raised before the combo and status resets below so
        /// their handlers return early. It is lowered only at the very end, together with m_bDirty.
        /// </summary>
        private void ClearFilter()
        {
            optDateAll.Checked = true;
            optStatusAll.Checked = true;

            CInvoiceReportFilter tmpFilter = new CInvoiceReportFilter();
            tmpFilter.SetAnyCustomer();
            tmpFilter.FromDate = dtmpFromDate.Value;
            tmpFilter.ToDate = dtmpToDate.Value;
            // AllDates applies only when optLatest is checked; every other case gives
            // SpecifiedDates.
            tmpFilter.DateCriterion = (optLatest.Checked) ? CInvoiceReportFilter.T_DATE_SPECIFIER.AllDates :
                                      (optRaised.Checked) ? CInvoiceReportFilter.T_DATE_SPECIFIER.SpecifiedDates
                                      : CInvoiceReportFilter.T_DATE_SPECIFIER.SpecifiedDates;
            // Unpaid is tested before paid; when neither is checked, the filter accepts all
            // invoices.
            tmpFilter.PaidFilter = (optStatusUnPaid.Checked) ? CInvoiceReportFilter.T_PAID_FILTER.UnPaidOnly :
                                   (optStatusPaid.Checked) ? CInvoiceReportFilter.T_PAID_FILTER.PaidOnly
                                   : CInvoiceReportFilter.T_PAID_FILTER.All;
            // The search box shows SEARCH_STRING_ALL_INVOICES while the search-all option is
            // checked, otherwise the new filter's own search string.
            txtSearchString.Text = (optSearchAll.Checked) ? SEARCH_STRING_ALL_INVOICES : tmpFilter.SearchString;

            // The data is flagged as changed and the test-data form renews its data access before
            // the list is refilled.
            m_bDirty = true;
            m_DataAccess.DataChanged = true;
            m_frmTestData.ReNewDataAccess();

            m_bPopulatingFilterFields = true;

            cboCustomerName.SelectedIndex = 0;
            optStatusAll.Checked = true;

            m_InvoiceDataListView.ReFillInvoiceList(m_DataAccess, oInvoiceData, tmpFilter);

            m_Filter = tmpFilter;

            m_bEnableSpecialInvoiceFilters = true;
            m_bDirty = false;
            m_bPopulatingFilterFields = false;
        }

        /// <summary>
        /// Rebuilds the payment list columns with change tracking switched off, and turns it back
        /// on only once the layout is final. sArray and CK_ARRAY are parallel: the title at index i
        /// sorts with kind i, so the amount column sorts as currency and the date column as a date.
        /// </summary>
        private void PopulatePayments()
        {
            ResetPayments();

            m_bTracking = false;

            string[] sArray = { Properties.Resources.AMOUNT_COLUMN_TITLE, Properties.Resources.PAYMENT_DATE_COLUMN_TITLE,
                                Properties.Resources.PAYMENT_TYPE_COLUMN_TITLE, Properties.Resources.PAYMENT_INFO_COLUMN,
                                Properties.Resources.INVOICE_PAYMENT_COLUMN };

            SliQListView.GLColumn.T_SORT_COMPARE_KIND[] CK_ARRAY = { SliQListView.GLColumn.T_SORT_COMPARE_KIND.COMPARE_CURRENCY,
                                                                     SliQListView.GLColumn.T_SORT_COMPARE_KIND.COMPARE_DATE,
                                                                     SliQListView.GLColumn.T_SORT_COMPARE_KIND.COMPARE_STRING,
                                                                     SliQListView.GLColumn.T_SORT_COMPARE_KIND.COMPARE_INTEGER,
                                                                     SliQListView.GLColumn.T_SORT_COMPARE_KIND.COMPARE_STRING };

            m_PaymentDataListView.AddColumns(sArray, CK_ARRAY);

            foreach (SliQListView.GLColumn glc in m_PaymentDataListView.Columns)
            {
                // Every column is centred first; the two lookups by title below then override
                // single columns.
                glc.SetCellFormat(SliQListView.GLCellFormat.CENTRE_ALIGN, false);
            }

            m_PaymentDataListView.GetColumnWithTitle(Properties.Resources.PAYMENT_INFO_COLUMN).SetCellFormat(GLCellFormat.LEFT_ALIGN, false);
            m_PaymentDataListView.GetColumnWithTitle(Properties.Resources.INVOICE_PAYMENT_COLUMN).IsColumnHidden = true;

            m_PaymentDataListView.TrackItemChanges = true;

            m_bTracking = true;
        }

        private void NoInvoicePayments()
        {
            // Invalidate makes the control repaint with the new label text.
            lblNoInvoicesSelected.Text = Properties.Resources.NOT_AVAILABLE;
            Invalidate();
        }

        /// <summary>
        /// The two date labels show the filter's dates in the date format set in the options. The
        /// heading joins three parts: the invoice count for the last report type, the search string
        /// and the report title.
        /// </summary>
        public void FillInvoiceList()
        {
            m_InvoiceDataListView.FillInvoiceList(m_DataAccess, oInvoiceData, m_Filter);
            lblNoInvoicesSelected.Text = Properties.Resources.NO_INVOICE_SELECTED;
            lblInvoiceID.Text = "";
            lblFromDate.Text = CFieldCodingUtilities.DecodeDateFromField(m_Filter.FromDate, GlobalInstances.SliQOptions.DateFormat);
            lblToDate.Text = CFieldCodingUtilities.DecodeDateFromField(m_Filter.ToDate, GlobalInstances.SliQOptions.DateFormat);
            lblHowMany.Text = Reports.NumberOfInvoices(LastUsed.sg_LastInvoiceReportType) +
                              Reports.SearchString(m_Filter) +
                              Reports.InvoiceReportTitle(m_Filter);
            // The outstanding-total label shows what the listed invoices still owe.
            decimal TotalOutstanding = 0.0m;
            // Each row's tag is cast to CInvoiceData. Rows owing 100.00 and 25.50 give 125.50, and
            // an empty list gives 0.
            for (int I = 0; I < m_InvoicesListView.Count; I++)
                TotalOutstanding += ((CInvoiceData)m_InvoicesListView.TagforIndex(I)).Outstanding;
            lblTotalOutstanding.Text = FormatAmount(TotalOutstanding);
            m_bDirty = false;
        }

		/// <summary>
		/// Updates the selected invoice's row in place rather than refilling the whole list.
		/// </summary>
		public void UpdateInvoiceList()
		{
			m_InvoiceDataListView.UpdateInvoiceList(oInvoiceData);
			m_bDirty = false;
		}

        public event InvoiceHandler EmailInvoice;

        /// <summary>
        /// Raises EmailInvoice; the subscribed handlers do the work.
        /// </summary>
        public void DoEmailInvoice()
        {
            EmailInvoice();
        }

        /// <summary>
        /// Hides the add-payment button and leaves the invoice details page as the visible page.
        /// The Contains check stops it from being added twice. Calling the resize handler with null
        /// arguments lays out the remaining pages again.
        /// </summary>
        public void RecordCreditNote()
        {
            btnAddPayment.Visible = false;

            tabControl.TabPages.Remove(detailsTabPage);
            tabControl.TabPages.Remove(poDataTabPage);
            tabControl.TabPages.Remove(dueDateTabPage);
            tabControl.TabPages.Remove(paymentsTabPage);

            if (!tabControl.TabPages.Contains(invDetailsTabPage))
                tabControl.TabPages.Add(invDetailsTabPage);

            tabControlResized(null, null);
        }

        /// <summary>
        /// Does nothing when no invoice is selected. If the invoice has no payments yet, it opens
        /// the part-payment dialog with the invoice's total and outstanding amounts and returns
        /// whether or not the user clicks OK.
        /// </summary>
        public void RecordPayment()
        {
            if (oInvoiceData != null)
            {
                if (oInvoiceData.SumOfPayments == 0)
                {
                    PartPaymentForm frmPartPayment = new PartPaymentForm();
                    if (frmPartPayment.MakePartPayments(m_DataAccess, oInvoiceData, oInvoiceData.InvoiceID, oInvoiceData.TotalIncVAT, oInvoiceData.Outstanding) == DialogResult.OK)
                    {
                        // The list is refilled before the lookups below so that the indexes match
                        // the new rows.
                        ReFillInvoiceList();
                        m_InvoiceDataListView.VisibleInvoice = oInvoiceData;

                        foreach (CInvoiceData data in frmPartPayment.UpdatedInvoicesAndCreditNotes)
                        {
                            int index = m_InvoiceDataListView.GetObjectIndex(data);
                            // An index of -1 means the updated invoice or credit note is not in
                            // the filtered list, so there is no row to refresh.
                            if (index != -1)
                                m_InvoiceDataListView.RefreshObject(index);
                        }
                    }
                    return;
                }

                // An invoice that already has payments gets the details, PO data and due date
                // pages instead of the payment pages.
                lvwPayments.DeselectAll();

                tabControl.TabPages.Remove(paymentsTabPage);
                tabControl.TabPages.Remove(invDetailsTabPage);

                if (!tabControl.TabPages.Contains(detailsTabPage))
                    tabControl.TabPages.Add(detailsTabPage);

                if (!tabControl.TabPages.Contains(poDataTabPage))
                    tabControl.TabPages.Add(poDataTabPage);

                if (!tabControl.TabPages.Contains(dueDateTabPage))
                    tabControl.TabPages.Add(dueDateTabPage);

                tabControlResized(null, null);

                m_recurringDetailsControl.Data = oInvoiceData.RecurringDetails;
            }
        }

        /// <summary>
        /// Assumes the list has a selected object; it is flagged as recurring, and the PO data page
        /// is shown with the recurring details loaded.
        /// </summary>
        public void MakeRecurring()
		{
            m_InvoiceDataListView.SelectedObject.IsRecurring = true;

            tabControl.SelectedTab = poDataTabPage;

            m_recurringDetailsControl.Data = oInvoiceData.RecurringDetails;
        }

		/// <summary>
		/// Outside desktop mode it only shows a message and changes nothing. Otherwise it removes
		/// the payment at the selected row and saves the invoice before refilling, so the list and
		/// the refreshed selection read the saved state.
		/// </summary>
		public void DeletePayment()
		{
			if (!m_DataAccess.DesktopMode)
			{
                MessageBox.Show(Properties.Resources.ERR_PAYMENT_DEL_NOT_ALLOWED);
				return;
			}

			RemovePaymentFromInvoice(lvwPayments.SelectedIndex);

			m_DataAccess.SaveInvoice(oInvoiceData);

			FillInvoiceList();

			RefreshSelectedInvoice();
		}

		private void RemovePaymentFromInvoice(int Index)
		{
			// Debug.Assert calls, including their argument expressions, run only in DEBUG builds.
			// An empty message from DeletePayment is what the second assert expects.
			Debug.Assert(m_DataAccess.ReadOnlyWarning());
			string sMessage = oInvoiceData.DeletePayment(m_DataAccess, Index);
			Debug.Assert(sMessage.Length == 0, sMessage);
		}

        /// <summary>
        /// While true, ReFillInvoiceList and most of the filter handlers return without refilling.
        /// </summary>
        bool m_bPopulatingFilterFields = false;

        public bool PopulatingFilterFields()
        {
            return m_bPopulatingFilterFields;
        }

        /// <summary>
        /// SetFilterFields runs before FillInvoiceList, which reads m_Filter.
        /// </summary>
        public void ReFillInvoiceList()
		{
            if (m_bPopulatingFilterFields)
                return;

            SetFilterFields();

            FillInvoiceList();
           
            m_InvoiceDataListView.Invalidate();
        }

        private void OptSentStatusChanged(object sender, EventArgs e)
        {
            ReFillInvoiceList();
        }

        private void OptEmailSatusChanged(object sender, EventArgs e)
        {
            // The search box takes focus even when the guard below returns early.
            txtSearchString.Focus();

            if (m_bPopulatingFilterFields)
                return;

            if (!optSentSearch.Checked)
                maskedTxtEmailDateSearch.Enabled = false;
            else
                maskedTxtEmailDateSearch.Enabled = true;

            // Choosing "sent" moves the sent-date combo back to its first entry.
            if (optEmailSent.Checked && cboSentDate.SelectedIndex != 0)
                cboSentDate.SelectedIndex = 0;

            ReFillInvoiceList();
        }

        /// <summary>
        /// Picking any entry but the first checks the sent-search option. Passing this as the
        /// sender sets that option without a refill.
        /// </summary>
        private void CboEmailDateSearchSelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboSentDate.SelectedIndex != 0)
            {
                optSentSearch.Checked = true;
                if (sender != this)
                    ReFillInvoiceList();
            }
        }

        private void IsVoidCheckedChanged(object sender, EventArgs e)
		{
            if (!m_bPopulatingFilterFields)
                ReFillInvoiceList();
		}

		private void OverDueCheckedChanged(object sender, EventArgs e)
		{
            if (!m_bPopulatingFilterFields)
                ReFillInvoiceList();
		}

		private void DateRangeUpdated()
		{
            // Only a user-defined period refills from these pickers.
            if (cmbSpecificPeriod.SelectedItem.ToString() == Properties.Resources.SLH_PERIOD_USER_DEFINED)
            {
                m_DataAccess.DataChanged = true;
                ReFillInvoiceList();
            }
		}

		private void OptDateAllCheckedChanged(object sender, EventArgs e)
        {
            txtSearchString.Focus();

            // Unchecking "all dates" falls back to the period option.
            if (!optDateAll.Checked)
                optPeriod.Checked = true;

            // For a predefined period, the calendar selector's dates are copied into the pickers
            // and the handler returns without refilling here.
            if (cmbSpecificPeriod.SelectedItem.ToString() != Properties.Resources.SLH_PERIOD_USER_DEFINED)
            {
                GetDateRange();
                return;
            }

            ReFillInvoiceList();
        }

        /// <summary>
        /// Copies the calendar selector's range into the pickers and checks the period option.
        /// </summary>
        private void GetDateRange()
		{
            dtmpFromDate.Value = m_CalendarSelectorForm.FromDate;
			dtmpToDate.Value = m_CalendarSelectorForm.ToDate;
            optPeriod.Checked = true;
        }

		private void RadioButtonDateTypeCheckedChanged(object sender, EventArgs e)
		{
            if (m_bPopulatingFilterFields)
                return;

            // The sender's option is checked again explicitly, and the same period rule as in
            // OptDateAllCheckedChanged follows.
            if (sender == optLatest)
                optLatest.Checked = true;

            else if (sender == optRaised)
                optRaised.Checked = true;

            else if (sender == optDue)
                optDue.Checked = true;

            if (cmbSpecificPeriod.SelectedItem.ToString() != Properties.Resources.SLH_PERIOD_USER_DEFINED)
            {
                GetDateRange();
                return;
            }

            ReFillInvoiceList();
		}

        private void InvoiceStatusCheckedChanged(object sender, EventArgs e)
        {
            if (m_bPopulatingFilterFields)
                return;

            txtSearchString.Focus();
            
            // Choosing part payments moves the sent-date combo back to its first entry.
            if (optPartPayments.Checked && cboSentDate.SelectedIndex != 0)
                cboSentDate.SelectedIndex = 0;

            ReFillInvoiceList();
        }

        private void SearchAllInvoicesCheckedChanged(object sender, EventArgs e)
        {
            // Selecting the text lets the next keystroke replace the "all invoices" text.
            if (optSearchAll.Checked)
                txtSearchString.SelectAll();

            ReFillInvoiceList();
        }

        private void CutSelectionToClipboard(object sender, EventArgs e)
        {
            ClipboardUtilities.CutSelectionToClipboard(sender);
        }

        private void CopySelectionToClipboard(object sender, EventArgs e)
        {
            ClipboardUtilities.CopySelectionToClipboard(sender);
        }

        private void PasteClipboardToSelection(object sender, EventArgs e)
        {
            if (ClipboardUtilities.PasteClipboardToSelection(sender))
            {
                // After a successful paste, the OR search option is checked if neither it nor
                // search-all is checked. Otherwise the list is refilled directly.
                if (!optSearchOr.Checked && !optSearchAll.Checked)
                    optSearchOr.Checked = true;
                else
                    ReFillInvoiceList();
            }
        }

        private void DeleteSelection(object sender, EventArgs e)
        {
            ClipboardUtilities.DeleteSelection(sender);
        }

        private void SelectAll(object sender, EventArgs e)
        {
            ClipboardUtilities.SelectAll(sender);
        }

        private void SearchTermChanged(object sender, EventArgs e)
        {
            if (m_bPopulatingFilterFields)
                return;

            // Changes made in code while the box lacks focus do not refill the list.
            if (txtSearchString.Focused)
                ReFillInvoiceList();
        }

        /// <summary>
        /// The date handlers are attached before ShowDialog, so they are in place when the modal
        /// form starts.
        /// </summary>
        private void DoDuesChaser(object sender, EventArgs e)
        {
            FormTestData frmDuesChaser = new FormTestData();

            frmDuesChaser.BeforeTest += SetDuesChaserDate;
            frmDuesChaser.AfterTest += GetDuesChaserDate;

            frmDuesChaser.Text = SliQ.VISIBLE_APP_NAME + " - " + Properties.Resources.DUES_CHASER_TITLE;
            frmDuesChaser.lblDescription.Text = Properties.Resources.DUES_CHASER_DESCRIPTION;
            frmDuesChaser.ShowDialog();
        }
    }
}
