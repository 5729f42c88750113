using System;
using System.Collections;
using System.Drawing;
using DalnoTra.Properties;

// A namespace CSalesPersonSalesExcel names in a using line; nothing in it is used.
namespace DalnoTraUtilities { }

namespace DalnoTra
{
    /// <summary>
    /// The lines every report section is made of, in the layout of the Excel reports: a title
    /// block, the filter, column titles, rows shaded alternately in the report colour, and bold
    /// total lines. Widths are in hundredths of an inch of a 767 wide printable area.
    /// </summary>
    internal static class CReportLayout
    {
        public static string Amount(decimal Value)
        {
            return (string)j.ao.kzg(Value);
        }

        public static string ItemType(CInvoiceData Invoice)
        {
            return Invoice.IsCreditNote ? Resources.REPORT_CREDIT_NOTE_TYPE : Resources.REPORT_INVOICE_TYPE;
        }

        /// <summary>Report title, company name and today's date, then the filter when one is given.</summary>
        public static void AddTitle(ArrayList Elements, CDataAccess DataAccess, string Title, CInvoiceReportFilter Filter, bool IncludePaidFilter, Color Fore)
        {
            int[] Width = { 767 };
            Elements.Add(new CPrintLine(new[] { Title }, Width, 1, Fore, Color.White, true, 1.6f));
            Elements.Add(new CPrintLine(new[] { DataAccess.CompanyData.Name }, Width, 1, Fore, Color.White, true, 1.2f));
            Elements.Add(new CPrintLine(new[] { Resources.DATE + ": " + DateTime.Today.ToShortDateString() }, Width, 1, Fore, Color.White));
            if (Filter != null)
                Elements.Add(new CFilterPrintSection(Filter, IncludePaidFilter, Fore));
            Elements.Add(new CPrintLine(new[] { "" }, Width, 1, Fore, Color.White));
        }

        public static void AddHeadings(ArrayList Elements, string[] Titles, int[] Widths, int RightFrom, Color Fore)
        {
            Elements.Add(new CPrintLine(Titles, Widths, RightFrom, Fore, Color.White, true, 1f, false, true));
        }

        /// <summary>A data row; every second row (counted by Row) gets the report colour behind it.</summary>
        public static void AddRow(ArrayList Elements, ref int Row, string[] Texts, int[] Widths, int RightFrom, Color Fore, Color Back)
        {
            Elements.Add(new CPrintLine(Texts, Widths, RightFrom, Fore, Row % 2 == 1 ? Back : Color.White));
            Row++;
        }

        public static void AddGroupTitle(ArrayList Elements, string Title, Color Fore)
        {
            Elements.Add(new CPrintLine(new[] { Title }, new[] { 767 }, 1, Fore, Color.White, true, 1.1f));
        }

        public static void AddTotal(ArrayList Elements, string[] Texts, int[] Widths, int RightFrom, Color Fore)
        {
            Elements.Add(new CPrintLine(Texts, Widths, RightFrom, Fore, Color.White, true, 1f, true));
            Elements.Add(new CPrintLine(new[] { "" }, new[] { 767 }, 1, Fore, Color.White));
        }
    }
}
