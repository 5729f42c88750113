global using CPelviMexInvoicingOptions = DalnoTra.CSliQInvoicingOptions;
using System;
using System.Data;
using System.Drawing;
using ElneZo;

namespace DalnoTra
{
	/// <summary>
	/// The invoicing options of a company file (first row of the Options table): whether the
	/// invoice and quote lists show the sales person, and the colours of their rows.
	/// </summary>
	public class CSliQInvoicingOptions : InterfaceData
	{
		public CSliQInvoicingOptions()
		{
			ID = -1;
			CreditNoteAllocatedColor = Color.Gainsboro;
			CreditNoteUnAllocatedColor = Color.LightYellow;
			InvoicePaidColor = Color.Honeydew;
			InvoiceUnPaidColor = Color.White;
			InvoiceVoidColor = Color.LightGray;
			InvoiceOverDueColor = Color.MistyRose;
		}

		public int ID { get; set; }
		public bool ShowSalesPersonInInvoiceList { get; set; }
		public bool ShowSalesPersonInQuoteList { get; set; }
		public Color CreditNoteAllocatedColor { get; set; }
		public Color CreditNoteUnAllocatedColor { get; set; }
		public Color InvoicePaidColor { get; set; }
		public Color InvoiceUnPaidColor { get; set; }
		public Color InvoiceVoidColor { get; set; }
		public Color InvoiceOverDueColor { get; set; }

		/// <summary>Colours are stored as HTML colour text; an empty column keeps the default.</summary>
		private static Color GetColor(string Column, DataRow Row, Color Default)
		{
			string Text = DataGetterSetters.GetString(Column, Row);
			return Text == "" ? Default : ColorTranslator.FromHtml(Text);
		}

		public bool GetFromRow(DataRow Row)
		{
			ID = DataGetterSetters.GetInt32("ID", Row);
			ShowSalesPersonInQuoteList = DataGetterSetters.GetBool("SalesPersonInQuoteList", Row);
			ShowSalesPersonInInvoiceList = DataGetterSetters.GetBool("SalesPersonInInvoiceList", Row);
			CreditNoteAllocatedColor = GetColor("CreditNoteAllocatedColor", Row, CreditNoteAllocatedColor);
			CreditNoteUnAllocatedColor = GetColor("CreditNoteUnAllocatedColor", Row, CreditNoteUnAllocatedColor);
			InvoicePaidColor = GetColor("InvoicePaidColor", Row, InvoicePaidColor);
			InvoiceUnPaidColor = GetColor("InvoiceUnPaidColor", Row, InvoiceUnPaidColor);
			InvoiceVoidColor = GetColor("InvoiceVoidColor", Row, InvoiceVoidColor);
			InvoiceOverDueColor = GetColor("InvoiceOverDueColor", Row, InvoiceOverDueColor);
			return true;
		}

		public bool AddToRow(DataRow Row)
		{
			Row["SalesPersonInQuoteList"] = ShowSalesPersonInQuoteList;
			Row["SalesPersonInInvoiceList"] = ShowSalesPersonInInvoiceList;
			Row["CreditNoteAllocatedColor"] = ColorTranslator.ToHtml(CreditNoteAllocatedColor);
			Row["CreditNoteUnAllocatedColor"] = ColorTranslator.ToHtml(CreditNoteUnAllocatedColor);
			Row["InvoicePaidColor"] = ColorTranslator.ToHtml(InvoicePaidColor);
			Row["InvoiceUnPaidColor"] = ColorTranslator.ToHtml(InvoiceUnPaidColor);
			Row["InvoiceVoidColor"] = ColorTranslator.ToHtml(InvoiceVoidColor);
			Row["InvoiceOverDueColor"] = ColorTranslator.ToHtml(InvoiceOverDueColor);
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
	}
}
