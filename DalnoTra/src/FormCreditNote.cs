using System;

namespace DalnoTra
{
	/// <summary>
	/// The credit note window: FormInvoice for a credit note. Given a credit note it edits it; given
	/// an invoice it starts a credit note for that invoice's customer and lines; given none, a blank one.
	/// </summary>
	public class FormCreditNote : FormInvoice
	{
		public new delegate void InvoiceOutputHandler(CInvoiceData CreditNote);
		public new event InvoiceOutputHandler PrintOutput, EmailOutput, PreviewOutput;

		public FormCreditNote(CDataAccess DataAccess) : base(DataAccess)
		{
		}

		public void EditCreditNote(CDataAccess DataAccess, CInvoiceData Data, bool FromInvoice)
		{
			if (Data != null && Data.IsCreditNote)
			{
				EditInvoice(DataAccess, Data, true);
				return;
			}
			CInvoiceData CreditNote = new CInvoiceData(DataAccess, false);
			if (Data != null && FromInvoice)
			{
				string UniqueID = CreditNote.UniqueID;
				Data.CopyInto(CreditNote);
				CreditNote.SetUniqueID(UniqueID);
				CreditNote.RefUniqueID = Data.UniqueID;
				CreditNote.Date = DateTime.Today;
				CreditNote.Sent = false;
				CreditNote.IsRecurring = false;
			}
			else
				CreditNote.CustomerData = LastCustomer;
			CreditNote.IsCreditNote = true;
			CreditNote.InvoiceID = DataAccess.InvoiceDataList.NextFreeID(DataAccess.InvoiceDataList.InitialNumber).ToString();
			EditInvoice(DataAccess, CreditNote, false);
		}

		protected override void RaiseOutput(T_OUTPUT Output)
		{
			InvoiceOutputHandler Handler = Output == T_OUTPUT.Print ? PrintOutput : Output == T_OUTPUT.Email ? EmailOutput : PreviewOutput;
			Handler?.Invoke(Invoice);
		}
	}
}
