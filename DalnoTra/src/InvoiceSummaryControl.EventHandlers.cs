using System;

using System.Drawing;
using System.Windows.Forms;

namespace DalnoTra
{
	public partial class InvoiceSummaryControl : UserControl
	{
		public void ChangeRecurringStatus(bool ToRecurring)
		{
			if (this.m_EditInvoice == null)
				return;
			if (this.m_EditInvoice.IsCreditNote)
				return;
			this.m_EditInvoice.IsRecurring = ToRecurring;
			this.m_InvoiceModified = true;
			this.m_InvoiceListView.UpdateInvoice(this.m_EditInvoice);
			this.m_RecurringDetailsControl.Enabled = ToRecurring;
			if (!ToRecurring)
			{
				RemoveRecurringPage();
			}
			else
			{
				AddRecurringPage();
				this.m_TabControl.SelectedTab = this.m_RecurringTabPage;
			}
		}

		private void InvoicesListView_Resized(object sender, int columnNum, object columnCaption)
		{
			if (columnCaption != null)
			{
				this.m_ReportPanel.Visible = false;
				this.m_InvoicesListView.Visible = true;
				UpdateInvoice((CInvoiceData)columnCaption);
				return;
			}
			if (this.m_DataAccess.InvoiceDataList.NumberOfInvoices != 0)
			{
				this.m_ReportPanel.Visible = false;
				this.m_InvoicesListView.Visible = true;
			}
			else
			{
				this.m_InvoicesListView.Visible = false;
				this.m_ReportPanel.Location = new Point((this.Width - this.m_ReportPanel.Width) / 2, (this.Height - this.m_ReportPanel.Height) / 2);
				this.m_ReportPanel.Visible = true;
			}
			UpdateInvoice(null);
		}

		private void InvoicesListView_SelectedChanged(object sender, int columnNum, object columnCaption)
		{
			if (columnCaption == null)
			{
				this.m_InvoicesListView.Visible = false;
				this.m_ReportPanel.Location = new Point((this.Width - this.m_ReportPanel.Width) / 2, (this.Height - this.m_ReportPanel.Height) / 2);
				this.m_ReportPanel.Visible = true;
				UpdateInvoice(null);
				UpdateButtons();
				return;
			}
			this.m_ReportPanel.Visible = false;
			this.m_InvoicesListView.Visible = true;
			UpdateInvoice((CInvoiceData)columnCaption);
			UpdateButtons();
			if (this.m_Container != null)
			{
				this.m_Container.Invoke();
			}
		}

		private void m_HelpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				CHelp phelp = new CHelp();
				phelp.Topic = this.m_HelpLink.Text;
				phelp.ShowHelp(string.Concat(System.IO.Path.GetPathRoot(this.m_DataAccess.DataPath), " ", CHelp.HelpURL), "");
			}
			catch (Exception ex)
			{
				string moduleName = InvoiceSummaryControl.ModuleName;
				MessageBox.Show(string.Concat(moduleName, "\n\n", ex.ToString()));
			}
		}

		private void Notes_TextChanged(object sender, EventArgs e)
		{
			if (this.m_EditInvoice != null)
			{
				this.m_EditInvoice.Notes = this.m_Notes.Text;
				this.m_InvoiceModified = true;
			}
		}

		private void InvoiceReportView_OnChanged(object sender, EventArgs e)
		{
			OkToClose(false);
			SaveOptions();
			this.m_InvoicesListView.Redraw = false;
			this.m_InvoiceListView.LoadInvoices(this.m_DataAccess, this.m_EditInvoice, this.m_Filter);
			this.m_InvoicesListView.Redraw = true;
		}

		private void ShowUnPaidButton1_Click(object sender, EventArgs e)
		{
			OkToClose(false);
			SaveOptions();
			this.m_InvoicesListView.Redraw = false;
			this.m_InvoiceListView.LoadInvoices(this.m_DataAccess, this.m_EditInvoice, this.m_Filter);
			this.m_InvoicesListView.Redraw = true;
		}

		private void ReportRange_Changed(object sender, EventArgs e)
		{
			OkToClose(false);
			SaveOptions();
			if (this.m_Filter.DateCriterion != 0)
			{
				this.m_InvoiceStartDate.Enabled = true;
				this.m_InvoiceEndDate.Enabled = true;
			}
			else
			{
				this.m_InvoiceStartDate.Enabled = false;
				this.m_InvoiceEndDate.Enabled = false;
			}
			this.m_InvoicesListView.Redraw = false;
			this.m_InvoiceListView.LoadInvoices(this.m_DataAccess, this.m_EditInvoice, this.m_Filter);
			this.m_InvoicesListView.Redraw = true;
		}

		private void ShowPaidButton1_Click(object sender, EventArgs e)
		{
			OkToClose(false);
			SaveOptions();
			this.m_InvoicesListView.Redraw = false;
			this.m_InvoiceListView.ReloadInvoices(this.m_DataAccess, this.m_EditInvoice, this.m_Filter);
			this.m_InvoicesListView.Redraw = true;
		}

		private void ReportFilter1_Changed(object sender, EventArgs e)
		{
			OkToClose(false);
			SaveOptions();
			this.m_InvoicesListView.Redraw = false;
			this.m_InvoiceListView.LoadInvoices(this.m_DataAccess, this.m_EditInvoice, this.m_Filter);
			this.m_InvoicesListView.Redraw = true;
		}

		private void ReportFilter2_Changed(object sender, EventArgs e)
		{
			OkToClose(false);
			SaveOptions();
			this.m_InvoicesListView.Redraw = false;
			this.m_InvoiceListView.LoadInvoices(this.m_DataAccess, this.m_EditInvoice, this.m_Filter);
			this.m_InvoicesListView.Redraw = true;
		}

		private void ReportFilter3_Changed(object sender, EventArgs e)
		{
			OkToClose(false);
			SaveOptions();
			this.m_InvoicesListView.Redraw = false;
			this.m_InvoiceListView.LoadInvoices(this.m_DataAccess, this.m_EditInvoice, this.m_Filter);
			this.m_InvoicesListView.Redraw = true;
		}

		private void ResetFilterButton_Click(object sender, EventArgs e)
		{
			OkToClose(false);
			this.m_Filter = new CInvoiceReportFilter();
			LoadOptions();
			this.m_InvoicesListView.Redraw = false;
			this.m_InvoiceListView.LoadInvoices(this.m_DataAccess, this.m_EditInvoice, this.m_Filter);
			this.m_InvoicesListView.Redraw = true;
		}

		private void DeletePaymentButton_Click(object sender, EventArgs e)
		{
			DeletePayment();
		}

		private void RecurringDetailsControl_Changed()
		{
			if (this.m_EditInvoice == null)
				return;
			this.m_EditInvoice.RecurringDetails = this.m_RecurringDetailsControl.Data;
			this.m_InvoiceModified = true;
			UpdatePaymentList(this.m_EditInvoice);
		}

		public bool OkToClose(bool Shutdown)
		{
			this.m_InvoiceListView?.StoreColumnWidths();
			if (this.m_InvoiceModified)
			{
				if (this.m_EditInvoice != null)
				{
					this.m_DataAccess.SaveInvoice(this.m_EditInvoice);
				}
			}
			this.m_InvoiceModified = false;
			return true;
		}

		private void PaymentFilter_Changed(object sender, EventArgs e)
		{
			OkToClose(false);
			this.m_InvoicesListView.Redraw = false;
			SaveOptions();
			this.m_InvoiceListView.ReloadInvoices(this.m_DataAccess, this.m_EditInvoice, this.m_Filter);
			this.m_InvoicesListView.Redraw = true;
		}

		public void ShowTestDialog()
		{
			this.m_TestData.Show();
		}

		private void m_TestDataButton_Click(object sender, EventArgs e)
		{
			this.m_TestData.Hide();
		}

		private void m_TestData_Closing()
		{
			OkToClose(false);
		}

		private void m_TestDataButton_ClickForm()
		{
			this.m_InvoicesListView.Redraw = false;
			this.m_InvoiceListView.LoadInvoices(this.m_DataAccess, this.m_EditInvoice, this.m_Filter);
			this.m_InvoicesListView.Redraw = true;
		}

		private void BodyText_TextChanged(object sender, EventArgs e)
		{
			this.m_PendingEmailTextBox.Text = "Pending Changes";
		}
	}
}
