using System;
using System.Collections;
using System.Data;
using System.Linq;
using ElneZo;
using SliQUtilities;

namespace DalnoTra
{
	/// <summary>
	/// One invoice, quote or credit note (an invoice with IsCreditNote). Quotes are kept in the
	/// Quotes table, invoices and credit notes in the Invoices table; the items (InvoiceItems) and
	/// payments (Payments) point back at the document through its UniqueID.
	/// </summary>
	public class CInvoiceData : InterfaceData
	{
		private CCustomerData mCustomerData;
		private string mCustomerID = "";

		public CInvoiceData()
		{
			ID = -1;
			UniqueID = "";
			InvoiceID = "";
			Date = DateTime.Today;
			ShipDate = DateTime.Today;
			BillTo = ShipTo = CustomerMessage = Notes = RefQuote = RefOrder = RefUniqueID = "";
			SalesPerson = CustomField1 = ShipVia = QuoteTerm = "";
			PaymentTerm = new CPaymentTerm();
			Items = new ArrayList();
			Payments = new ArrayList();
		}

		public CInvoiceData(CDataAccess DataAccess, bool IsQuote) : this()
		{
			this.DataAccess = DataAccess;
			this.IsQuote = IsQuote;
			UniqueID = Guid.NewGuid().ToString();
			if (DataAccess != null)
				TaxInclusivePrices = DataAccess.CompanyData.TaxInclusivePrices;
		}

		public int ID { get; set; }
		public CDataAccess DataAccess { get; set; }
		public bool IsQuote { get; set; }
		public bool IsCreditNote { get; set; }
		/// <summary>Set while the document is printed as a delivery note; not stored.</summary>
		public bool IsDeliveryNote { get; set; }
		public string InvoiceID { get; set; }
		public string InvoiceNumber { get { return InvoiceID; } set { InvoiceID = value; } }
		public string UniqueID { get; private set; }
		public DateTime Date { get; set; }
		public DateTime InvoiceDate { get { return Date; } set { Date = value; } }
		public string BillTo { get; set; }
		public string ShipTo { get; set; }
		public bool UseDeliveryAddress { get; set; }
		public bool PrintShipTo { get; set; }
		public string CustomerMessage { get; set; }
		public string Notes { get; set; }
		public string RefQuote { get; set; }
		public string RefOrder { get; set; }
		/// <summary>The UniqueID of the document this one was raised from (e.g. a recurring invoice).</summary>
		public string RefUniqueID { get; set; }
		public string SalesPerson { get; set; }
		public string CustomField1 { get; set; }
		public string ShipVia { get; set; }
		public DateTime ShipDate { get; set; }
		public string QuoteTerm { get; set; }
		public bool Void { get; set; }
		public bool Sent { get; set; }
		public bool TaxInclusivePrices { get; set; }
		/// <summary>Set from the company when the invoice is saved; not stored.</summary>
		public bool ChargeTax { get; set; }
		public string CheckNumber { get; set; }
		public bool ProductInvoice { get; set; }
		public CPaymentTerm PaymentTerm { get; set; }
		public CRecurringDetails RecurringDetails { get; set; }
		/// <summary>The CInvoiceItem lines in document order.</summary>
		public ArrayList Items { get; private set; }
		/// <summary>The CPayment records against the document.</summary>
		public ArrayList Payments { get; private set; }

		public void SetUniqueID(string ID)
		{
			UniqueID = ID;
		}

		/// <summary>
		/// The customer is stored by its UniqueID and looked up in the customer list on first use.
		/// </summary>
		public CCustomerData CustomerData
		{
			get
			{
				if (mCustomerData == null && mCustomerID != "" && DataAccess != null)
					mCustomerData = DataAccess.CustomerDataList.CustomerWithID(mCustomerID);
				return mCustomerData;
			}
			set
			{
				mCustomerData = value;
				mCustomerID = value == null ? "" : value.UniqueID;
			}
		}

		public bool ForCustomer(CCustomerData Customer)
		{
			return Customer != null && CustomerData != null && CustomerData.UniqueID == Customer.UniqueID;
		}

		public bool IsRecurring
		{
			get { return RecurringDetails != null; }
			set { RecurringDetails = value ? (RecurringDetails ?? new CRecurringDetails(Date)) : null; }
		}

		#region Totals
		/// <summary>
		/// Runs the items in order through CInvoiceItem.Totals; subtotal lines only report. Credit
		/// notes hold positive items and give negative totals.
		/// </summary>
		private void Totals(out decimal ExcVat, out decimal IncVat)
		{
			decimal Prev = 0, Exc = 0, Vat = 0, Inc = 0, SubTotal = 0, SubTotalTax = 0;
			ExcVat = IncVat = 0;
			foreach (CInvoiceItem Item in Items)
			{
				Item.DataAccess = DataAccess;
				Item.Totals(TaxInclusivePrices, Prev, ref Exc, ref Vat, ref Inc, ref SubTotal, ref SubTotalTax);
				if (!Item.IsSubTotal)
				{
					ExcVat += Exc;
					IncVat += Inc;
				}
				Prev = Exc;
			}
			if (IsCreditNote)
			{
				ExcVat = -ExcVat;
				IncVat = -IncVat;
			}
		}

		/// <summary>Net total, before tax.</summary>
		public decimal Total { get { decimal Exc, Inc; Totals(out Exc, out Inc); return Exc; } }

		public decimal TotalIncVAT { get { decimal Exc, Inc; Totals(out Exc, out Inc); return Inc; } }

		public decimal SumOfPayments
		{
			get
			{
				decimal Sum = 0;
				foreach (CPayment Payment in Payments)
					Sum += Payment.Amount;
				return Sum;
			}
		}

		/// <summary>What is still owed; for a credit note, the (negative) credit not yet allocated.</summary>
		public decimal Outstanding
		{
			get { return IsCreditNote ? TotalIncVAT + SumOfPayments : TotalIncVAT - SumOfPayments; }
		}

		public bool PaidinFull
		{
			get { return IsCreditNote ? Outstanding >= 0 : Outstanding <= 0; }
		}

		public DateTime DueDate
		{
			get { return Date.Date.AddDays(PaymentTerm.Term); }
		}

		public bool OverDue
		{
			get { return !IsQuote && !IsCreditNote && !Void && !PaidinFull && DateTime.Today > DueDate; }
		}

		public int DaysOverdue
		{
			get { return OverDue ? (DateTime.Today - DueDate).Days : 0; }
		}
		#endregion

		#region Items and payments
		public void AddItem(CInvoiceItem Item)
		{
			Item.DataAccess = DataAccess;
			Items.Add(Item);
		}

		public void DeleteAllItems()
		{
			Items.Clear();
		}

		public void AddPayment(decimal Amount, DateTime TheDate, CPayment.T_PAYMENT_KIND Kind, string Reference)
		{
			CPayment Payment = new CPayment();
			Payment.Amount = Amount;
			Payment.Date = TheDate;
			Payment.Kind = Kind;
			Payment.UniqueReference = Reference;
			Payment.UniqueParentID = UniqueID;
			Payments.Add(Payment);
		}

		/// <summary>Removes the stored payments from the company file and from the document, each as DeletePayment does.</summary>
		public bool DeleteAllPayments(CDataAccess DataAccess)
		{
			while (Payments.Count > 0)
				DeletePayment(DataAccess, 0);
			return true;
		}

		/// <summary>Removes the payment at Index from the company file and the document; returns why not, or "".</summary>
		public string DeletePayment(CDataAccess DataAccess, int Index)
		{
			if (Index < 0 || Index >= Payments.Count)
				return Properties.Resources.ERR_PAYMENT_DEL_NOT_ALLOWED;
			CPayment Payment = (CPayment)Payments[Index];
			if (Payment.ID != -1)
				DataAccess.Delete(Payment);
			Payments.RemoveAt(Index);
			// A credit allocation is stored on both documents, each naming the other: both go.
			CInvoiceData Other = Payment.Kind == CPayment.T_PAYMENT_KIND.CreditNote ? DataAccess.InvoiceDataList.InvoiceWithUniqueID(Payment.UniqueReference) : null;
			CPayment Match = Other?.Payments.Cast<CPayment>().FirstOrDefault(P => P.Kind == Payment.Kind && P.UniqueReference == UniqueID && P.Amount == Payment.Amount);
			if (Match != null)
			{
				if (Match.ID != -1)
					DataAccess.Delete(Match);
				Other.Payments.Remove(Match);
			}
			return "";
		}

		/// <summary>The document's lines as the company file holds them.</summary>
		System.Collections.Generic.List<CInvoiceItem> StoredItems => new TableData<CInvoiceItem>(DataAccess.Connection, "InvoiceItems", "").GetItems("UniqueParentID", UniqueID);

		/// <summary>Reads the stored document and its lines back from the company file, so what was not saved is dropped.</summary>
		public void ReadBack()
		{
			if (!new TableData<CInvoiceData>(DataAccess.Connection, IsQuote ? "Quotes" : "Invoices", "").GetItem(this))
				return;
			DeleteAllItems();
			foreach (CInvoiceItem Item in StoredItems)
				AddItem(Item);
		}

		/// <summary>Stores every item and payment, tied to this document.</summary>
		public void UpdateAllItems()
		{
			// A line taken off the document is taken out of the file too.
			foreach (CInvoiceItem Stored in StoredItems)
				if (!Items.Cast<CInvoiceItem>().Any(Item => Item.ID == Stored.ID))
					DataAccess.Delete(Stored);
			foreach (CInvoiceItem Item in Items)
			{
				Item.UniqueParentID = UniqueID;
				DataAccess.Save(Item);
			}
			foreach (CPayment Payment in Payments)
			{
				Payment.UniqueParentID = UniqueID;
				DataAccess.Save(Payment);
			}
		}

		public void SaveInvoice(CDataAccess DataAccess)
		{
			this.DataAccess = DataAccess;
			IsQuote = false;
			DataAccess.SaveInvoice(this);
			UpdateAllItems();
			ChangeCount++;
		}

		public void SaveQuote(CDataAccess DataAccess)
		{
			this.DataAccess = DataAccess;
			IsQuote = true;
			DataAccess.SaveQuote(this);
			UpdateAllItems();
			ChangeCount++;
		}
		#endregion

		/// <summary>Copies everything but the payments (and the database ID).</summary>
		public void CopyInto(CInvoiceData IntoData)
		{
			CopyIntoWithPayments(IntoData);
			IntoData.Payments.Clear();
		}

		public void CopyIntoWithPayments(CInvoiceData IntoData)
		{
			CSimpleXmlElement Temp = new CSimpleXmlElement("temp");
			AddToData(Temp);
			IntoData.IsQuote = IsQuote;
			IntoData.LoadFromData(Temp, DataAccess);
		}

		public TalsaRia.CParentForm TemplateForm(CDataAccess DataAccess)
		{
			CCustomerData Customer = CustomerData ?? new CCustomerData();
			if (IsQuote)
				return Customer.QuoteForm(DataAccess);
			if (IsCreditNote)
				return Customer.CreditNoteForm(DataAccess);
			if (IsDeliveryNote)
				return Customer.DeliveryNoteForm(DataAccess);
			return Customer.InvoiceForm(DataAccess);
		}

		public string PDFFileName()
		{
			string Prefix = IsQuote ? Properties.Resources.QUOTE_FILE_NAME_PREFIX
				: IsCreditNote ? Properties.Resources.CREDIT_NOTE_FILE_NAME_PREFIX
				: IsDeliveryNote ? Properties.Resources.DELIVERY_NOTE_FILE_NAME_PREFIX
				: Properties.Resources.INVOICE_FILE_NAME_PREFIX;
			return Prefix + InvoiceID + ".pdf";
		}

		#region The names the main window's pieces (DalnoTraForm.StartupAndClosing, .Email, .InvoiceCommands, .ButtonHandlers, .ExportImport) use
		public CCustomerData Customer { get { return CustomerData; } set { CustomerData = value; } }
		public ArrayList PaymentList => Payments;
		public string InvoiceName => InvoiceNumber;
		public DateTime SupplyDate { get { return ShipDate; } set { ShipDate = value; } }
		public bool IsEmailed { get { return Sent; } set { Sent = value; } }
		public bool IsProForma => IsQuote;
		/// <summary>A void document is closed: it is viewed, not edited.</summary>
		public bool IsProcessed => Void;
		/// <summary>The company's configuration it was made under; not stored, a company file has one.</summary>
		public int ConfigID { get; set; }
		/// <summary>A document is e-mailed to its customer's address.</summary>
		public string EmailAddress { get { return CustomerData == null ? "" : CustomerData.EmailAddress; } set { } }
		// The payment details are those of the payments; setting them to "none" clears the payments.
		CPayment LastPayment => Payments.Count == 0 ? null : (CPayment)Payments[Payments.Count - 1];
		public bool IsPaid { get { return PaidinFull; } set { if (!value) Payments.Clear(); } }
		public DateTime? PaymentDate { get { return LastPayment?.Date; } set { if (value == null) Payments.Clear(); } }
		public string PaymentReference { get { return LastPayment == null ? "" : LastPayment.UniqueReference; } set { if (value == "") Payments.Clear(); } }
		/// <summary>Counts the saves, so a caller can tell whether an edit saved anything.</summary>
		public int ChangeCount { get; private set; }
		public CInvoiceData ChangeTracker => this;
		public CInvoiceData UndoMemento { get; private set; }
		public void SaveUndoMemento() { UndoMemento = new CInvoiceData(); CopyIntoWithPayments(UndoMemento); }
		/// <summary>Copies into a new document, which keeps its own UniqueID.</summary>
		public void CopyDataTo(CInvoiceData IntoData) { string OwnID = IntoData.UniqueID; CopyInto(IntoData); IntoData.SetUniqueID(OwnID); }
		public void WriteData(CDataAccess DataAccess) => SaveInvoice(DataAccess);
		public void DeleteData() => DataAccess.Delete(this);
		bool mFileNameFormat;
		public void SetFileNameFormat(bool FileName) => mFileNameFormat = FileName;
		public string DocumentTitle => mFileNameFormat ? GetDefaultFileName() : InvoiceID;
		public string GetDefaultFileName() => PDFFileName();
		#endregion

		#region Used only by CDataAccess.PerformModelCheck and UpdateVATRates; not stored
		public decimal DefaultTaxRate { get; set; }
		public decimal VATRate { get; set; }
		public string DefaultTaxCode { get; set; }
		public string VatCode { get; set; }
		public decimal CurExchangeRate { get; set; }
		public string CurrencyCode { get; set; }

		/// <summary>UpdateDatabase(true) starts a change, UpdateDatabase(false) stores it.</summary>
		public void UpdateDatabase(bool Start)
		{
			if (!Start && DataAccess != null && DataAccess.UsingADO)
			{
				if (IsQuote)
					SaveQuote(DataAccess);
				else
					SaveInvoice(DataAccess);
			}
		}
		#endregion

		#region XML (version 1 files)
		public bool LoadFromData(CSimpleXmlElement Element, CDataAccess DataAccess)
		{
			this.DataAccess = DataAccess;
			InvoiceID = Element.GetElement("InvoiceID", "");
			UniqueID = Element.GetElement("UniqueID", "");
			mCustomerData = null;
			mCustomerID = Element.GetElement("CustomerID", "");
			try
			{
				Date = Convert.ToDateTime(Element.GetElement("Date", ""), CNumericGlobalization.BritishFormat());
			}
			catch (Exception)
			{
				Date = DateTime.Today;
			}
			BillTo = Element.GetElement("BillTo", "");
			ShipTo = Element.GetElement("ShipTo", "");
			UseDeliveryAddress = Element.GetElementAsInt("UseDeliveryAddress", 0) == 1;
			PrintShipTo = Element.GetElementAsInt("PrintShipTo", 0) == 1;
			CustomerMessage = Element.GetElement("CustomerMessage", "");
			Notes = Element.GetElement("Notes", "");
			RefQuote = Element.GetElement("RefQuote", "");
			RefOrder = Element.GetElement("RefOrder", "");
			RefUniqueID = Element.GetElement("RefUniqueID", "");
			SalesPerson = Element.GetElement("SalesPerson", "");
			CustomField1 = Element.GetElement("CustomField1", "");
			ShipVia = Element.GetElement("ShipVia", "");
			QuoteTerm = Element.GetElement("QuoteTerm", "");
			IsCreditNote = Element.GetElementAsInt("CreditNote", 0) == 1;
			Void = Element.GetElementAsInt("Void", 0) == 1;
			Sent = Element.GetElementAsInt("Sent", 0) == 1;
			TaxInclusivePrices = Element.GetElementAsInt("TaxInclusivePrices", 0) == 1;
			ProductInvoice = Element.GetElementAsInt("ProductInvoice", 0) == 1;
			PaymentTerm = new CPaymentTerm();
			PaymentTerm.LoadFromData(Element);
			CSimpleXmlElement Recurring = Element.GetSimpleXmlElement("Recurring");
			RecurringDetails = null;
			if (Recurring != null)
			{
				RecurringDetails = new CRecurringDetails();
				RecurringDetails.LoadFromData(Recurring);
			}
			Items.Clear();
			for (int i = 0; i < Element.NumberOfElements("Item"); i++)
			{
				CInvoiceItem Item = new CInvoiceItem(DataAccess);
				Item.LoadFromData(Element.GetSimpleXmlElement("Item", i), DataAccess);
				Item.UniqueParentID = UniqueID;
				Items.Add(Item);
			}
			Payments.Clear();
			for (int i = 0; i < Element.NumberOfElements("Payment"); i++)
			{
				CPayment Payment = new CPayment();
				Payment.LoadFromData(Element.GetSimpleXmlElement("Payment", i));
				Payment.UniqueParentID = UniqueID;
				Payments.Add(Payment);
			}
			return true;
		}

		public bool AddToData(CSimpleXmlElement Element)
		{
			Element.AddChildElement("InvoiceID", InvoiceID);
			Element.AddChildElement("UniqueID", UniqueID);
			Element.AddChildElement("CustomerID", CustomerData != null ? CustomerData.UniqueID : mCustomerID);
			Element.AddChildElement("Date", Date.ToString(CNumericGlobalization.BritishFormat()));
			Element.AddChildElement("BillTo", BillTo);
			Element.AddChildElement("ShipTo", ShipTo);
			Element.AddChildElement("UseDeliveryAddress", UseDeliveryAddress ? "1" : "0");
			Element.AddChildElement("PrintShipTo", PrintShipTo ? "1" : "0");
			Element.AddChildElement("CustomerMessage", CustomerMessage);
			Element.AddChildElement("Notes", Notes);
			Element.AddChildElement("RefQuote", RefQuote);
			Element.AddChildElement("RefOrder", RefOrder);
			Element.AddChildElement("RefUniqueID", RefUniqueID);
			Element.AddChildElement("SalesPerson", SalesPerson);
			Element.AddChildElement("CustomField1", CustomField1);
			Element.AddChildElement("ShipVia", ShipVia);
			Element.AddChildElement("QuoteTerm", QuoteTerm);
			Element.AddChildElement("CreditNote", IsCreditNote ? "1" : "0");
			Element.AddChildElement("Void", Void ? "1" : "0");
			Element.AddChildElement("Sent", Sent ? "1" : "0");
			Element.AddChildElement("TaxInclusivePrices", TaxInclusivePrices ? "1" : "0");
			Element.AddChildElement("ProductInvoice", ProductInvoice ? "1" : "0");
			PaymentTerm.AddToData(Element);
			if (RecurringDetails != null)
				RecurringDetails.AddToData(Element.AddChildElement("Recurring"));
			foreach (CInvoiceItem Item in Items)
				Item.AddToData(Element.AddChildElement("Item"));
			foreach (CPayment Payment in Payments)
				Payment.AddToData(Element.AddChildElement("Payment"));
			return true;
		}
		#endregion

		#region Database (Invoices and Quotes tables)
		public bool GetFromRow(DataRow Row)
		{
			ID = DataGetterSetters.GetInt32("ID", Row);
			InvoiceID = DataGetterSetters.GetString("InvoiceID", Row);
			UniqueID = DataGetterSetters.GetString("UniqueID", Row);
			mCustomerData = null;
			mCustomerID = DataGetterSetters.GetString("CustomerID", Row);
			Date = DataGetterSetters.GetDateTime("InvoiceDate", Row);
			BillTo = DataGetterSetters.GetString("BillTo", Row);
			ShipTo = DataGetterSetters.GetString("ShipTo", Row);
			UseDeliveryAddress = DataGetterSetters.GetBool("UseDeliveryAddress", Row);
			PrintShipTo = DataGetterSetters.GetBool("PrintShipTo", Row);
			CustomerMessage = DataGetterSetters.GetString("CustomerMessage", Row);
			Notes = DataGetterSetters.GetString("Notes", Row);
			RefQuote = DataGetterSetters.GetString("RefQuote", Row);
			RefOrder = DataGetterSetters.GetString("RefOrder", Row);
			RefUniqueID = DataGetterSetters.GetString("RefUniqueID", Row);
			SalesPerson = DataGetterSetters.GetString("SalesPerson", Row);
			CustomField1 = DataGetterSetters.GetString("CustomField1", Row);
			ShipVia = DataGetterSetters.GetString("ShipVia", Row);
			ShipDate = DataGetterSetters.GetDateTime("ShipDate", Row);
			QuoteTerm = DataGetterSetters.GetString("QuoteTerm", Row);
			IsCreditNote = DataGetterSetters.GetBool("IsCreditNote", Row);
			Void = DataGetterSetters.GetBool("Void", Row);
			Sent = DataGetterSetters.GetBool("Sent", Row);
			TaxInclusivePrices = DataGetterSetters.GetBool("TaxInclusivePrices", Row);
			ProductInvoice = DataGetterSetters.GetBool("ProductInvoice", Row);
			PaymentTerm = new CPaymentTerm(DataGetterSetters.GetInt32("PaymentTermDays", Row), DataGetterSetters.GetString("PaymentTermMessage", Row));
			RecurringDetails = null;
			if (DataGetterSetters.GetBool("Recurring", Row))
			{
				RecurringDetails = new CRecurringDetails();
				RecurringDetails.LoadFromData(Row);
			}
			return true;
		}

		public bool AddToRow(DataRow Row)
		{
			Row["InvoiceID"] = InvoiceID;
			Row["UniqueID"] = UniqueID;
			Row["CustomerID"] = CustomerData != null ? CustomerData.UniqueID : mCustomerID;
			Row["InvoiceDate"] = Date;
			Row["BillTo"] = BillTo;
			Row["ShipTo"] = ShipTo;
			Row["UseDeliveryAddress"] = UseDeliveryAddress;
			Row["PrintShipTo"] = PrintShipTo;
			Row["CustomerMessage"] = CustomerMessage;
			Row["Notes"] = Notes;
			Row["RefQuote"] = RefQuote;
			Row["RefOrder"] = RefOrder;
			Row["RefUniqueID"] = RefUniqueID;
			Row["SalesPerson"] = SalesPerson;
			Row["CustomField1"] = CustomField1;
			Row["ShipVia"] = ShipVia;
			Row["ShipDate"] = ShipDate;
			Row["QuoteTerm"] = QuoteTerm;
			Row["IsCreditNote"] = IsCreditNote;
			Row["Void"] = Void;
			Row["Sent"] = Sent;
			Row["TaxInclusivePrices"] = TaxInclusivePrices;
			Row["ProductInvoice"] = ProductInvoice;
			Row["PaymentTermDays"] = PaymentTerm.Term;
			Row["PaymentTermMessage"] = PaymentTerm.Message ?? "";
			Row["Recurring"] = RecurringDetails != null;
			if (RecurringDetails != null)
				RecurringDetails.AddToData(Row);
			return true;
		}

		public void SetID(int TheID)
		{
			ID = TheID;
		}

		public int GetID()
		{
			return ID;
		}
		#endregion
	}
}
