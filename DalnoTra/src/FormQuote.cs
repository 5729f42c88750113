namespace DalnoTra
{
	/// <summary>The quote window: FormInvoice for a quote; shown on its own it starts a new quote.</summary>
	public class FormQuote : FormInvoice
	{
		public new delegate void InvoiceOutputHandler(CInvoiceData Quote);
		public new event InvoiceOutputHandler PrintOutput, EmailOutput, PreviewOutput;

		public FormQuote(CDataAccess DataAccess) : base(DataAccess)
		{
		}

		public void EditQuote(CDataAccess DataAccess, CInvoiceData Quote, bool Existing) => EditInvoice(DataAccess, Quote, Existing);

		protected override void OnLoad(System.EventArgs e)
		{
			if (Invoice == null)
			{
				CInvoiceData Quote = new CInvoiceData(DataAccess, true);
				Quote.InvoiceID = DataAccess.QuoteDataList.NextFreeID(DataAccess.QuoteDataList.InitialNumber).ToString();
				Quote.CustomerData = LastCustomer;
				if (LastCustomer != null && LastCustomer.PaymentTerm != null)
					Quote.PaymentTerm = LastCustomer.PaymentTerm;
				Edit(DataAccess, Quote, false);
			}
			base.OnLoad(e);
		}

		protected override void RaiseOutput(T_OUTPUT Output)
		{
			InvoiceOutputHandler Handler = Output == T_OUTPUT.Print ? PrintOutput : Output == T_OUTPUT.Email ? EmailOutput : PreviewOutput;
			Handler?.Invoke(Invoice);
		}
	}
}
