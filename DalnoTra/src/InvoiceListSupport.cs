using System;
using System.Windows.Forms;
using DalnoTra.Properties;

namespace DalnoTra
{
	/// <summary>The program's name as the invoice page shows it in window titles.</summary>
	public static class SliQ
	{
		public const string VISIBLE_APP_NAME = "DalnoTra";
	}

	/// <summary>What every page control does on creation: the shared font, set up once.</summary>
	public static class CFormSupport
	{
		private static System.Drawing.Font StandardFont;

		public static void Initialise()
		{
			if (StandardFont == null)
				StandardFont = new System.Drawing.Font("Tahoma", 8.25F);
		}

		public static void Register(Control Control) => Control.Font = StandardFont;
	}

	/// <summary>The paid filter the invoice list used last, for its caption.</summary>
	public static class LastUsed
	{
		public static CInvoiceReportFilter.T_PAID_FILTER sg_LastInvoiceReportType = CInvoiceReportFilter.T_PAID_FILTER.All;
	}

	/// <summary>The date format the invoice list shows its filter dates in.</summary>
	public static class GlobalInstances
	{
		public static class SliQOptions
		{
			public static string DateFormat => System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
		}
	}

	public static class CFieldCodingUtilities
	{
		public static string DecodeDateFromField(DateTime Date, string Format) => Date.ToString(Format);
	}

	/// <summary>The parts of the invoice list's caption: which invoices, the search text, the dates.</summary>
	public static class Reports
	{
		public static string NumberOfInvoices(CInvoiceReportFilter.T_PAID_FILTER Kind)
		{
			switch (Kind)
			{
				case CInvoiceReportFilter.T_PAID_FILTER.PaidOnly: return Resources.PAID_INVOICES_ONLY;
				case CInvoiceReportFilter.T_PAID_FILTER.UnPaidOnly: return Resources.UNPAID_INVOICES_INCLUDED;
				case CInvoiceReportFilter.T_PAID_FILTER.OverdueOnly: return Resources.OVERDUE;
				default: return Resources.PAID_AND_UNPAID_INVOICES_INCLUDED;
			}
		}

		public static string SearchString(CInvoiceReportFilter Filter) => Filter.SearchString == "" ? "" : " \"" + Filter.SearchString + "\"";

		public static string InvoiceReportTitle(CInvoiceReportFilter Filter) =>
			Filter.DateCriterion == CInvoiceReportFilter.T_DATE_SPECIFIER.AllDates ? "" : " " + Filter.FromDate.ToShortDateString() + " - " + Filter.ToDate.ToShortDateString();
	}

	/// <summary>Cut, copy, paste, delete and select all on the text box that raised the menu click.</summary>
	public static class ClipboardUtilities
	{
		private static TextBoxBase Box(object Sender) => (Sender as ToolStripItem)?.Owner is ContextMenuStrip Menu ? Menu.SourceControl as TextBoxBase : Sender as TextBoxBase;
		public static void CutSelectionToClipboard(object Sender) => Box(Sender)?.Cut();
		public static void CopySelectionToClipboard(object Sender) => Box(Sender)?.Copy();
		public static void DeleteSelection(object Sender) { if (Box(Sender) != null) Box(Sender).SelectedText = ""; }
		public static void SelectAll(object Sender) => Box(Sender)?.SelectAll();

		public static bool PasteClipboardToSelection(object Sender)
		{
			if (Box(Sender) == null || !Clipboard.ContainsText())
				return false;
			Box(Sender).Paste();
			return true;
		}
	}

	/// <summary>Opens a help topic in the browser.</summary>
	public class CHelp
	{
		public static string HelpURL = "help.html";
		public string Topic { get; set; }

		public void ShowHelp(string Location, string Anchor)
		{
			System.Diagnostics.Process.Start(Location.Trim() + (Topic != null && Topic != "" ? "#" + Topic : Anchor));
		}
	}
}
