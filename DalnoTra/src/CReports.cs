/*
 * Two report helpers live here. CExcelReportWriter adds fixed cell styles, typed cell writers,
 * page header and footer codes and a filter summary block on top of CExcelWrapper.
 * CCustomerSalesSummaryReportSection builds its whole customer sales summary once, in its
 * constructor, as a list of layout elements. Its sizing and printing overrides then pass that same
 * list to the base section's multi-element helpers. WriteReportFilter returns the next free row,
 * so a caller can go on writing rows below the filter block.
 */
namespace DalnoTra
{
using System;
using System.Collections;
using System.Drawing;
using FlexCel.Core;
using FlexCel.Report;

public class CExcelReportWriter : CExcelWrapper
{
    /// <summary>
    /// The constructor builds each style once, and the getters below return these fields.
    /// </summary>
    private CCellStyle mHeader1Style, mHeader2Style, mColTitleStyle, mCustomerNameTitleStyle, mHeaderFieldTitleStyle, mHeaderFieldValueStyle, mTotalTitleStyle, mTotalStyle, mNumberStyle, mDateStyle;

    public CExcelReportWriter()
    {
        mHeader1Style = new CCellStyle { Bold = true, FontSizeIncrease = 4 };
        mHeader2Style = new CCellStyle { Bold = true, FontSizeIncrease = 2 };
        mColTitleStyle = new CCellStyle { Bold = true, BottomBorder = true };
        mCustomerNameTitleStyle = new CCellStyle { Bold = true };
        mHeaderFieldTitleStyle = new CCellStyle { Bold = true };
        mHeaderFieldValueStyle = new CCellStyle();
        mTotalTitleStyle = new CCellStyle { Bold = true };
        // The format "#,##0.00" gives thousands separators and two decimals, so 1234.5 shows as
        // 1,234.50.
        mTotalStyle = new CCellStyle { Bold = true, TopBorder = true, NumberFormat = "#,##0.00", RightAligned = true };
        mNumberStyle = new CCellStyle { NumberFormat = "#,##0.00", RightAligned = true };
        mDateStyle = new CCellStyle { RightAligned = true };
    }

    public CCellStyle Header1Style
    {
        get { return this.mHeader1Style; }
    }

    public CCellStyle Header2Style
    {
        get { return this.mHeader2Style; }
    }

    public CCellStyle ColTitleStyle
    {
        get { return this.mColTitleStyle; }
    }

    public CCellStyle CustomerNameTitleStyle
    {
        get { return this.mCustomerNameTitleStyle; }
    }

    public CCellStyle HeaderFieldTitleStyle
    {
        get { return this.mHeaderFieldTitleStyle; }
    }

    public CCellStyle HeaderFieldValueStyle
    {
        get { return this.mHeaderFieldValueStyle; }
    }

    public CCellStyle TotalTitleStyle
    {
        get { return this.mTotalTitleStyle; }
    }

    public CCellStyle TotalStyle
    {
        get { return this.mTotalStyle; }
    }

    public CCellStyle NumberStyle
    {
        get { return this.mNumberStyle; }
    }

    public CCellStyle DateStyle
    {
        get { return this.mDateStyle; }
    }

    public void SetFooter()
    {
        // These are Excel header and footer codes: date and time on the left, and "Page n of m" on
        // the right.
        SetFooter("&L&D &T&RPage &P of &N");
    }

    public void SetHeader(string Company)
    {
        TFlxFormat Fmt;
        int Size;

        Fmt = this.mBook.GetDefaultFormat;
        // Size20 holds the font size in twentieths of a point, and integer division drops any
        // fraction. For example, 210 gives 10, plus 2 makes a 12-point header.
        Size = Fmt.Font.Size20 / 20 + 2;

        // This builds "&C&12&B" followed by the company name: centred, at the computed size, in
        // bold.
        base.SetHeader("&C&" + Size.ToString() + "&B" + Company);
    }

    public void WriteTotalCell(int Row, int Col, decimal Value)
    {
        WriteCell(Row, Col, Value);
        SetCellStyle(Row, Col, TotalStyle);
    }

    public void WriteNumberCell(int Row, int Col, decimal Value)
    {
        WriteCell(Row, Col, Value);
        SetCellStyle(Row, Col, NumberStyle);
    }

    public void WriteDateCell(int Row, int Col, DateTime Value)
    {
        // The date is stored as short-date text in the current culture, not as an Excel date
        // value. Right alignment lines it up with the numbers.
        WriteCell(Row, Col, Value.ToShortDateString());
        SetCellStyle(Row, Col, DateStyle);
    }

    /// <summary>
    /// Writes label/value pairs down the sheet, starting at Row. Starting at row 5 with the paid
    /// filter included, the rows are customer 5, from 6, to 7, paid 8, and the method returns 9.
    /// Without the paid filter it returns 8.
    /// </summary>
    public int WriteReportFilter(int Row, int Col, CInvoiceReportFilter ReportFilter, bool IncludePaidFilter)
    {
        WriteCell(Row, Col, Properties.Resources.CUSTOMER, HeaderFieldTitleStyle);
        if (ReportFilter.AnyCustomer)
            WriteCell(Row, Col + 1, Properties.Resources.ANY_CUSTOMER_FILTER_VALUE);
        else
            WriteCell(Row, Col + 1, ReportFilter.SpecificCustomer);
        Row = Row + 1;

        // Both branches write the from and to lines, so the row count stays the same whether or
        // not a date range is set.
        if (ReportFilter.DateCriterion != CInvoiceReportFilter.T_DATE_SPECIFIER.AllDates)
        {
            WriteCell(Row, Col, Properties.Resources.FROM_DATE, HeaderFieldTitleStyle);
            WriteCell(Row, Col + 1, ReportFilter.FromDate.ToShortDateString());
            Row = Row + 1;
            WriteCell(Row, Col, Properties.Resources.TO_DATE, HeaderFieldTitleStyle);
            WriteCell(Row, Col + 1, ReportFilter.ToDate.ToShortDateString());
        }
        else
        {
            WriteCell(Row, Col, Properties.Resources.FROM_DATE, HeaderFieldTitleStyle);
            WriteCell(Row, Col + 1, Properties.Resources.ALL_DATES_INCLUDED);
            Row = Row + 1;
            WriteCell(Row, Col, Properties.Resources.TO_DATE, HeaderFieldTitleStyle);
            WriteCell(Row, Col + 1, Properties.Resources.ALL_DATES_INCLUDED);
        }
        Row = Row + 1;

        if (IncludePaidFilter)
        {
            WriteCell(Row, Col, Properties.Resources.FILTER_PAID, HeaderFieldTitleStyle);
            // A PaidFilter value not listed here leaves the value cell empty, but the row still
            // advances.
            switch (ReportFilter.PaidFilter)
            {
            case CInvoiceReportFilter.T_PAID_FILTER.All:
                WriteCell(Row, Col + 1, Properties.Resources.PAID_AND_UNPAID_INVOICES_INCLUDED);
                break;
            case CInvoiceReportFilter.T_PAID_FILTER.PaidOnly:
                WriteCell(Row, Col + 1, Properties.Resources.PAID_INVOICES_ONLY);
                break;
            case CInvoiceReportFilter.T_PAID_FILTER.UnPaidOnly:
                WriteCell(Row, Col + 1, Properties.Resources.UNPAID_INVOICES_INCLUDED);
                break;
            }
            Row = Row + 1;
        }

        return Row;
    }
}

public class CCustomerSalesSummaryReportSection : CDataPrinter.CPrintSection
{
    private Color mColour;
    private ArrayList mElements;

    /// <summary>One line per customer: sales total and share of all sales, then the total.</summary>
    public CCustomerSalesSummaryReportSection(bool Display, CDataAccess DataAccess, CInvoiceReportFilter Filter, CCustomerReportData ReportData, Color Colour)
    {
        // These are the column widths for the name, amount and percentage columns, passed to every
        // heading, row and total call.
        int[] Widths = { 447, 160, 160 };
        decimal AllTotal = 0;
        int Row = 0;
        System.Collections.Generic.Dictionary<string, decimal> Totals = new System.Collections.Generic.Dictionary<string, decimal>();

        mColour = Colour;
        mElements = new ArrayList();
        // The first pass totals each customer's invoices and the grand total. The percentages in
        // the second pass need the grand total before any row is laid out.
        foreach (string Customer in ReportData.Keys)
        {
            decimal Total = 0;
            foreach (CInvoiceData Sale in ReportData[Customer])
                Total += Sale.Total;
            Totals[Customer] = Total;
            AllTotal += Total;
        }

        CReportLayout.AddTitle(mElements, DataAccess, Properties.Resources.SALES_BY_CUSTOMER_SUMMARY_REPORT, Filter, true, ForeColor);
        // VAT-registered companies get the net-total heading in the amount column.
        CReportLayout.AddHeadings(mElements, new[] { Properties.Resources.REPORT_CUSTOMER_NAME_TITLE,
            DataAccess.CompanyData.VATRegistered ? Properties.Resources.REPORT_NET_TOTAL_TITLE : Properties.Resources.REPORT_TOTAL_TITLE,
            Properties.Resources.REPORT_PERCENT_SALES_TITLE }, Widths, 1, ForeColor);
        // Each row's share is 100 × customer total ÷ grand total. For example, totals of 300 and
        // 100 give 75.00 and 25.00. When the grand total is 0, the share is left blank so no
        // division by zero happens.
        foreach (string Customer in ReportData.Keys)
            CReportLayout.AddRow(mElements, ref Row, new[] { Customer, CReportLayout.Amount(Totals[Customer]),
                AllTotal == 0 ? "" : CReportLayout.Amount(100 * Totals[Customer] / AllTotal) }, Widths, 1, ForeColor, mColour);
        // The total line fills only the amount column, with the grand total.
        CReportLayout.AddTotal(mElements, new[] { "", CReportLayout.Amount(AllTotal), "" }, Widths, 1, ForeColor);
    }

    public override void SizeData(ref int Y, CDataPrinter.CDeviceContext dc, ref int PageNumber)
    {
        // Sizing works on the element list built in the constructor, so it reflects the data as it
        // was at construction time.
        SizeDataMultipleElements(mElements, ref Y, dc, ref PageNumber);
    }

    public override void Print(ref int Y, CDataPrinter.CDeviceContext dc, ref int PageNumber, ref object ContinueAt)
    {
        // ContinueAt is passed by reference to the base helper, which is where printing resumes
        // across page breaks.
        PrintMultipleElements(mElements, ref Y, dc, ref PageNumber, ref ContinueAt);
    }
}
}
