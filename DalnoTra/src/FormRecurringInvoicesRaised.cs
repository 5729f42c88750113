using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DalnoTra.Properties;

namespace DalnoTra
{
	/// <summary>
	/// Lists the recurring invoices that are due, all ticked; the user unticks any not to raise and
	/// chooses whether the raised ones are printed or e-mailed.
	/// </summary>
	public class FormRecurringInvoicesRaised : Form
	{
		private CheckedListBox InvoicesList = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
		private CheckBox PrintCheckBox = new CheckBox { Text = "Print the raised invoices", AutoSize = true };
		private CheckBox EmailCheckBox = new CheckBox { Text = "E-mail the raised invoices", AutoSize = true };
		private List<CInvoiceData> DueInvoices;

		public FormRecurringInvoicesRaised(CDataAccess DataAccess, List<CInvoiceData> Invoices, bool PrintInvoices)
		{
			DueInvoices = Invoices;
			foreach (CInvoiceData Invoice in Invoices)
				InvoicesList.Items.Add(Invoice.Date.ToShortDateString() + "  " + (Invoice.CustomerData != null ? Invoice.CustomerData.CompanyName : "") + "  " + Formatting.CurrencyDecimalToString(Invoice.TotalIncVAT), true);
			PrintCheckBox.Checked = PrintInvoices;
			PrintCheckBox.CheckedChanged += (s, e) => { if (PrintCheckBox.Checked) EmailCheckBox.Checked = false; };
			EmailCheckBox.CheckedChanged += (s, e) => { if (EmailCheckBox.Checked) PrintCheckBox.Checked = false; };
			Button OK = new Button { Text = "OK", DialogResult = DialogResult.OK };
			Button Cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			FlowLayoutPanel Bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 64 };
			Bottom.Controls.AddRange(new Control[] { PrintCheckBox, EmailCheckBox, OK, Cancel });
			Controls.AddRange(new Control[] { InvoicesList, Bottom, new Label { Text = Resources.RECURRING_INVOICES_DUE_TO_BE_RAISED_TODAY, Dock = DockStyle.Top } });
			AcceptButton = OK;
			CancelButton = Cancel;
			ClientSize = new Size(460, 320);
			StartPosition = FormStartPosition.CenterParent;
			Text = Resources.MC_AUTO_INVOICES_DUE;
		}

		public DialogResult ShowInvoicesPickingDialog() => ShowDialog();

		public List<CInvoiceData> InvoicesToBeRaised
		{
			get
			{
				List<CInvoiceData> Picked = new List<CInvoiceData>();
				foreach (int Index in InvoicesList.CheckedIndices)
					Picked.Add(DueInvoices[Index]);
				return Picked;
			}
		}

		public bool PrintRaisedInvoices => PrintCheckBox.Checked;
		public bool EmailRaisedInvoices => EmailCheckBox.Checked;
	}
}
