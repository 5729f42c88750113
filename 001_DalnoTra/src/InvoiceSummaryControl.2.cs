using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ElneZo;

namespace DalnoTra
{
	public partial class InvoiceSummaryControl : System.Windows.Forms.UserControl
	{
		public event SelectionChangedHandler SelectionChanged
		{
			add
			{
				rui = (SelectionChangedHandler)System.Delegate.Combine(rui, value);
			}

			remove
			{
				rui = (SelectionChangedHandler)System.Delegate.Remove(rui, value);
			}
		}

		public event InvoiceHandler ShowInvoice
		{
			add
			{
				ruj = (InvoiceHandler)System.Delegate.Combine(ruj, value);
			}

			remove
			{
				ruj = (InvoiceHandler)System.Delegate.Remove(ruj, value);
			}
		}

		public InvoiceSummaryControl()
		{
			CFormSupport.Initialise();
			rum = 0.0m;
			rup = new CInvoiceReportFilter();
			CFormSupport.Register(this);
			rur();
			SetupListView();
			rug.Visible = File.Exists("c:\\directories.cs");
			if (rug.Visible)
			{
				ruq = new FormTestData(ruo);
				ruq.TestComplete += rvz;
				ruq.TestFailed += rwa;
			}
			rsl.ObjectSelectionChanged += lstvwInvoices_SelectionChanged;
		}

		private void SetupForm()
		{
			int Programme;
			CCustomerData Customer;

			// The text handler is detached while the field is cleared so resetting the form does
			// not fire a filter change; the same detach/set/reattach pattern guards every control
			// set below.
			ruf.TextChanged -= rvx;
			ruf.Text = "";
			ruf.TextChanged += rvx;
			// The handler stays detached after this method, so customer list changes are not
			// reported until it is attached elsewhere.
			rsr.SelectedIndexChanged -= rvq;
			rsr.Items.Clear();
			// Index 0 is the "All Customers" entry, so customer N in the data sits at list index
			// N+1.
			rsr.Items.Add("All Customers");
			for (Programme = 0; Programme <= ruo.CustomerDataList.NumberOfCustomers - 1; Programme++)
			{
				Customer = (CCustomerData)ruo.CustomerDataList.CustomerAtIndex(Programme);
				rsr.Items.Add(Customer.CompanyName);
			}
			rsv.ValueChanged -= rvn;
			rsz.ValueChanged -= rvo;
			rsv.Value = rup.FromDate;
			rsz.Value = rup.ToDate;
			rsv.ValueChanged += rvn;
			rsz.ValueChanged += rvo;
			rtb.CheckedChanged -= rvp;
			// The date pickers are enabled only when a specific date range is in force, matching
			// the "all dates" box.
			rtb.Checked = rup.DateCriterion == CInvoiceReportFilter.T_DATE_SPECIFIER.AllDates;
			if (rup.DateCriterion != CInvoiceReportFilter.T_DATE_SPECIFIER.AllDates)
			{
				rsv.Enabled = true;
				rsz.Enabled = true;
			}
			else
			{
				rsv.Enabled = false;
				rsz.Enabled = false;
			}
			rtb.CheckedChanged += rvp;
			rsy.CheckedChanged -= rvr;
			rsu.CheckedChanged -= rvt;
			rsw.CheckedChanged -= rvs;
			switch (rup.PaidFilter)
			{
				case CInvoiceReportFilter.T_PAID_FILTER.UnPaidOnly:
					rsw.Checked = true;
					break;
				case CInvoiceReportFilter.T_PAID_FILTER.PaidOnly:
					rsu.Checked = true;
					break;
				default:
					rsy.Checked = true;
					break;
			}
			rsy.CheckedChanged += rvr;
			rsu.CheckedChanged += rvt;
			rsw.CheckedChanged += rvs;
		}

	    private void lstvwInvoices_SelectionChanged(object sender, bool State, bool Hard)
		{
			CInvoiceData R;

			if (sender is CInvoiceData)
			{
				R = sender as CInvoiceData;
				// The list's hard selection state is stored as the invoice's Hidden flag; the
				// invoice is saved only when that flag actually changes.
				if (R.Sent != Hard)
				{
					R.Sent = Hard;
					ruo.SaveInvoice(R);
				}
				UpdateInvoice(R);
			}
		}

		private void SetupListView()
		{
			string[] Columns;
			SliQListView.GLColumn.T_SORT_COMPARE_KIND[] Kinds;

			rtd.ClearColumns();
			// The fourth column shows the sales reference when the current invoice has payments,
			// otherwise the total. Only the first two sort kinds are set; the rest keep their
			// defaults.
			if (ruk != null && ruk.Payments.Count > 0) Columns = new string[]{"Item", "Invoice Line Text", "Units", "Sales Ref"};
			else Columns = new string[]{"Item", "Invoice Line Text", "Units", "Total"};
			Kinds = new SliQListView.GLColumn.T_SORT_COMPARE_KIND[4];
			Kinds[0] = SliQListView.GLColumn.T_SORT_COMPARE_KIND.Number;
			Kinds[1] = SliQListView.GLColumn.T_SORT_COMPARE_KIND.Date;
			rtd.SetColumnDescriptions(Columns, Kinds);
		}

		private void LoadSelectedInvoiceList(CInvoiceData Invoice)
		{
			// The list is disabled while it is refilled so selection events raised during the fill
			// are not acted on.
			rsl.Enabled = false;
			UpdateFilterData();
			run.Fill(ruo, Invoice, rup);
			rsl.Enabled = true;
		}

		private static string ValueText(object Value)
		{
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

			SetupListView();
			rtd.ClearItems();
			if (ruk != null)
			{
				rtd.Visible = true;
				for (Programme = 0; Programme <= ruk.Payments.Count - 1; Programme++)
				{
					Payment = ruk.Payments[Programme] as CPayment;
					Temp = "";
					// Credit notes store the id of the matching invoice as their reference and
					// show that invoice's number; a blank reference is shown as is, and an unknown
					// id leaves the cell empty.
					if (Payment.Kind != CPayment.T_PAYMENT_KIND.CreditNote) Temp = Payment.UniqueReference;
					else if (Payment.UniqueReference.Trim() == "") Temp = Payment.UniqueReference;
					else
					{
						MatchInvoice = (CInvoiceData)ruo.InvoiceDataList.InvoiceWithUniqueID(Payment.UniqueReference);
						if (MatchInvoice != null) Temp = MatchInvoice.InvoiceNumber;
					}
					value = new string[]{Payment.Amount.ToString(), Payment.Date.ToShortDateString(), Payment.PaymentDescriptionOrKind(ruk), Temp};
					rtd.AddItem(value, null);
				}
			}
			else rtd.Visible = false;
			rvg();
		}

		private void UpdateFilterData()
		{
			// The abbreviation is matched trimmed and upper case, and any selected customer is
			// cleared so the abbreviation alone filters by customer.
			rup.SearchString = ruf.Text.Trim().ToUpper();
			rup.SetAnyCustomer();

			rup.FromDate = rsv.Value;
			rup.ToDate = rsz.Value;

			if (rtb.Checked) rup.DateCriterion = CInvoiceReportFilter.T_DATE_SPECIFIER.AllDates;
			else rup.DateCriterion = CInvoiceReportFilter.T_DATE_SPECIFIER.SpecifiedDates;

			if (rsy.Checked) rup.PaidFilter = CInvoiceReportFilter.T_PAID_FILTER.All;
			else if (rsu.Checked) rup.PaidFilter = CInvoiceReportFilter.T_PAID_FILTER.PaidOnly;
			else rup.PaidFilter = CInvoiceReportFilter.T_PAID_FILTER.UnPaidOnly;
		}

		public void UpdateInvoice(CInvoiceData Data)
		{
			InvoiceChanged(Data);
		}

		private void InvoiceChanged(CInvoiceData data)
		{
			run.SetInvoice(data);
			FillReport(data);
		}

		public void TidyUp()
		{
			if (run != null)
			{
				run.TidyUp();
				run = null;
			}
		}

		public void Populate(CDataAccess DataAccess, CInvoiceData Invoice)
		{
			ruo = DataAccess;
			if (rug.Visible)
			{
				// The test data form holds the old data access, so it is replaced whenever new
				// data is supplied.
				ruq.Dispose();
				ruq = new FormTestData(ruo);
				ruq.TestComplete += rvz;
				ruq.TestFailed += rwa;
			}
			// The filter is reset before the form is filled so the controls show its default
			// values.
			rup.Default();
			SetupForm();
			if (run == null)
			{
				run = new CInvoiceListView(ruo, rsl);
				LoadSelectedInvoiceList(Invoice);
			}
			else
			{
				rsl.Enabled = false;
				run.Refill(ruo, Invoice, rup);
				rsl.Enabled = true;
			}
			if (ruo.InvoiceDataList.NumberOfInvoices != 0)
			{
				rty.Visible = true;
				rsn.Visible = true;
				rtw.Visible = false;
				rsl.Visible = true;
			}
			else
			{
				rty.Visible = false;
				rsn.Visible = false;
				rtw.Location = new Point((ClientSize.Width - rtw.Width) / 2, (ClientSize.Height - rtw.Height) / 2);
				rtw.Visible = true;
				// With no invoices there is nothing to show, so the current invoice is dropped.
				ruk = null;
			}
			rvg();
		}

		public CInvoiceData InvoiceData
		{
			get
			{
				return ruk;
			}
		}

		private void FillReport(CInvoiceData Data)
		{
			// Closing is blocked first while the report for the new invoice is rebuilt.
			OkToClose(false);
			ruk = Data;
			if (ruk != null)
			{
				rum = ruk.TotalIncVAT;
				rtm.Text = ruk.InvoiceNumber;
			}
			else
			{
				rum = 0.0m;
				rtm.Text = "";
			}
			FillReportPanel();
		}
	}
}
