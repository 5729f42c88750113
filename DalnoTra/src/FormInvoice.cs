using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalnoTra
{
	/// <summary>
	/// The invoice window: InvoiceControl with Save, Print, Preview, E-mail and Cancel. Print,
	/// preview and e-mail save first and hand the document to the main window through the output
	/// events. FormQuote and FormCreditNote are this window for their documents.
	/// </summary>
	public class FormInvoice : Form, IInvoiceConfiguration
	{
		public delegate void InvoiceOutputHandler(CInvoiceData Invoice, bool DeliveryNote);
		public event InvoiceOutputHandler PrintOutput, EmailOutput, PreviewOutput;
		public event EventHandler TaxInclusiveStateChanged;

		protected enum T_OUTPUT { Print, Email, Preview }

		protected InvoiceControl Editor = new InvoiceControl { Dock = DockStyle.Fill };
		protected CDataAccess DataAccess;
		protected CInvoiceData Invoice;

		/// <summary>True once the document was saved from this window.</summary>
		public bool IsDataSaved { get; private set; }

		public FormInvoice(CDataAccess DataAccess)
		{
			this.DataAccess = DataAccess;
			FlowLayoutPanel Buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
			Button Cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			Button Save = new Button { Text = "Save" };
			Button Print = new Button { Text = "Print" };
			Button Preview = new Button { Text = "Preview" };
			Button Email = new Button { Text = "E-mail" };
			Buttons.Controls.AddRange(new Control[] { Cancel, Save, Email, Preview, Print });
			Controls.AddRange(new Control[] { Editor, Buttons });
			CancelButton = Cancel;
			Save.Click += (s, e) => { if (SaveDocument()) Close(); };
			Print.Click += (s, e) => SaveAndOutput(T_OUTPUT.Print);
			Preview.Click += (s, e) => SaveAndOutput(T_OUTPUT.Preview);
			Email.Click += (s, e) => SaveAndOutput(T_OUTPUT.Email);
			ClientSize = new Size(1110, 640);
			StartPosition = FormStartPosition.CenterParent;
			Text = Properties.Resources.INVOICE_TYPE;
		}

		/// <summary>A new document's customer when none is picked: the last one listed, as a new invoice takes.</summary>
		protected CCustomerData LastCustomer => DataAccess.CustomerDataList.NumberOfCustomers == 0 ? null : DataAccess.CustomerDataList.CustomerAtIndex(DataAccess.CustomerDataList.NumberOfCustomers - 1);

		public bool GetTaxInclusivePrices() => Invoice != null && Invoice.TaxInclusivePrices;

		/// <summary>Shows the invoice for editing until the window closes; Existing is false for a new or copied one.</summary>
		public void EditInvoice(CDataAccess DataAccess, CInvoiceData Data, bool Existing)
		{
			Edit(DataAccess, Data, Existing);
			ShowDialog();
			// The editor writes into the document as it totals, so a stored one is read back from the file as it closes: edits not saved are dropped.
			if (Editor.ExistingInvoice)
				Invoice.ReadBack();
		}

		protected void Edit(CDataAccess DataAccess, CInvoiceData Data, bool Existing)
		{
			this.DataAccess = DataAccess;
			Invoice = Data;
			Editor.ExistingInvoice = Existing;
			Editor.EditInvoice(this, DataAccess, Data);
			Text = (Data.IsQuote ? Properties.Resources.QUOTE : Data.IsCreditNote ? Properties.Resources.CREDIT_NOTE : Properties.Resources.INVOICE_TYPE) + " " + Data.InvoiceID;
		}

		/// <summary>Saves through the editor's checks; a document new to its list joins it.</summary>
		protected bool SaveDocument()
		{
			if (!Editor.SaveData())
				return false;
			CInvoiceDataList List = Invoice.IsQuote ? DataAccess.QuoteDataList : DataAccess.InvoiceDataList;
			if (!Editor.ExistingInvoice && (Invoice.IsQuote || Invoice.IsCreditNote) && List.InvoiceWithUniqueID(Invoice.UniqueID) == null)
				List.AddInvoice(Invoice);
			Editor.ExistingInvoice = true;
			IsDataSaved = true;
			return true;
		}

		private void SaveAndOutput(T_OUTPUT Output)
		{
			if (SaveDocument())
				RaiseOutput(Output);
		}

		protected virtual void RaiseOutput(T_OUTPUT Output)
		{
			InvoiceOutputHandler Handler = Output == T_OUTPUT.Print ? PrintOutput : Output == T_OUTPUT.Email ? EmailOutput : PreviewOutput;
			Handler?.Invoke(Invoice, false);
		}
	}
}
