using System;
using System.Drawing;
using System.Windows.Forms;
using DalnoTra.Properties;

namespace DalnoTra
{
	/// <summary>
	/// The Quotes page: the quote list (CQuoteListView over a SimpleDataListView) with a search box;
	/// a click selects a quote, a double click opens it. Copy, convert to an invoice and delete act
	/// on the selected quote.
	/// </summary>
	public class QuoteSummaryControl : UserControl, App.Presentation.ICloseConfirmation
	{
		public delegate void QuoteHandler();
		public delegate void SelectionChangedHandler(bool QuoteSelected, bool PaymentSelected, bool PaidInFull, bool Recurring, bool CanRecur, bool IsVoid);
		public event QuoteHandler Quote;
		public event SelectionChangedHandler SelectionChanged;

		private SimpleDataListView quotesListView = new SimpleDataListView { Dock = DockStyle.Fill };
		private TextBox searchTextBox = new TextBox { Dock = DockStyle.Top };
		private Label detailsLabel = new Label { Dock = DockStyle.Bottom, Height = 40 };
		private CQuoteListView quoteListView;
		private CDataAccess dataAccess;
		private CInvoiceReportFilter filter = new CInvoiceReportFilter();

		public QuoteSummaryControl()
		{
			Controls.AddRange(new Control[] { quotesListView, searchTextBox, detailsLabel });
			Size = new Size(800, 560);
			searchTextBox.TextChanged += (s, e) => { filter.SearchString = searchTextBox.Text.Trim(); RefillList(CurrentQuote); };
			quotesListView.RowClickedEvent += (s, Row, Tag) => OnSelectionChanged();
			quotesListView.RowDoubleClickedEvent += (s, Row, Tag) => Quote?.Invoke();
		}

		public void Populate(CDataAccess DataAccess, CInvoiceData SelectQuote)
		{
			dataAccess = DataAccess;
			if (quoteListView == null)
				quoteListView = new CQuoteListView(DataAccess, quotesListView);
			RefillList(SelectQuote);
		}

		private void RefillList(CInvoiceData SelectQuote)
		{
			if (quoteListView == null)
				return;
			quoteListView.ReFillInvoiceList(dataAccess, SelectQuote, filter);
			OnSelectionChanged();
		}

		public CInvoiceData CurrentQuote => quotesListView.SelectedTag as CInvoiceData;
		public CInvoiceData GetSelectedQuote() => CurrentQuote;

		public void UpdateQuote(CInvoiceData Quote)
		{
			if (quoteListView != null && Quote != null && quotesListView.SelectItemWithTag(Quote))
				quoteListView.UpdateInvoiceList(Quote);
			else
				RefillList(Quote);
			OnSelectionChanged();
		}

		public void RefreshQuote(CInvoiceData Quote) => UpdateQuote(Quote);

		public void Save(CInvoiceData Quote)
		{
			Quote.SaveQuote(dataAccess);
			UpdateQuote(Quote);
		}

		/// <summary>This page keeps no e-mail client setup between jobs.</summary>
		public void DiscardEmailClientSetup()
		{
		}

		public bool OkToClose(bool Shutdown) => true;

		public void CopyQuote()
		{
			if (CurrentQuote != null)
				RefillList(CopyDocument(dataAccess, CurrentQuote, true));
		}

		/// <summary>Raises an invoice with the quote's customer and lines; the quote stays.</summary>
		public void QuoteToInvoice()
		{
			if (CurrentQuote == null)
				return;
			CInvoiceData Invoice = CopyDocument(dataAccess, CurrentQuote, false);
			Invoice.RefQuote = CurrentQuote.InvoiceID;
			Invoice.SaveInvoice(dataAccess);
		}

		public void DeleteQuote()
		{
			CInvoiceData Quote = CurrentQuote;
			if (Quote == null || MessageBox.Show(Resources.QUOTE_DELETE_CONFIRM, Resources.QUOTE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			dataAccess.Delete(Quote);
			RefillList(dataAccess.QuoteDataList.Delete(dataAccess, Quote));
		}

		/// <summary>
		/// A copy of a quote or invoice as a new quote or invoice: the next number of its list,
		/// today's date, no payments, not sent, stored.
		/// </summary>
		internal static CInvoiceData CopyDocument(CDataAccess DataAccess, CInvoiceData Source, bool AsQuote)
		{
			CInvoiceDataList List = AsQuote ? DataAccess.QuoteDataList : DataAccess.InvoiceDataList;
			CInvoiceData Copy = new CInvoiceData(DataAccess, AsQuote);
			string UniqueID = Copy.UniqueID;
			Source.CopyInto(Copy);
			Copy.SetUniqueID(UniqueID);
			Copy.Date = DateTime.Today;
			Copy.Sent = false;
			List.AddNewInvoices(new System.Collections.Generic.List<CInvoiceData> { Copy }, DataAccess, List.InitialNumber, !AsQuote);
			return Copy;
		}

		private void OnSelectionChanged()
		{
			CInvoiceData Selected = CurrentQuote;
			detailsLabel.Text = Selected == null ? "" : Resources.QUOTE + " " + Selected.InvoiceID + "   " + Formatting.CurrencyDecimalToString(Selected.TotalIncVAT);
			SelectionChanged?.Invoke(Selected != null, false, false, false, false, false);
		}
	}
}
