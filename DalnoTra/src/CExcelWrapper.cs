namespace DalnoTra
{
using System;
using FlexCel.Core;
using FlexCel.XlsAdapter;

/// <summary>
/// Writes a workbook through FlexCel: a new workbook, or an existing one with a sheet added, then
/// header and footer, cells with styles, formulas and column widths on the active sheet. Rows and
/// columns count from 1.
/// </summary>
public class CExcelWrapper
{
    public enum T_STATUS
    {
        Success,
        Failed
    }

    protected XlsFile mBook;

    public void NewWorkBook()
    {
        mBook = new XlsFile(true);
        mBook.NewFile(1);
    }

    public T_STATUS LoadWorkBook(string FileName)
    {
        try
        {
            mBook = new XlsFile(true);
            mBook.Open(FileName);
            return T_STATUS.Success;
        }
        catch (Exception)
        {
            return T_STATUS.Failed;
        }
    }

    /// <summary>
    /// Adds a sheet at the end and makes it the one written to. Fails when no workbook was made or
    /// loaded.
    /// </summary>
    public T_STATUS AddSheet()
    {
        try
        {
            mBook.AddSheet();
            mBook.ActiveSheet = mBook.SheetCount;
            return T_STATUS.Success;
        }
        catch (Exception)
        {
            return T_STATUS.Failed;
        }
    }

    public T_STATUS Save(string FileName)
    {
        try
        {
            mBook.Save(FileName);
            return T_STATUS.Success;
        }
        catch (Exception)
        {
            return T_STATUS.Failed;
        }
    }

    /// <summary>Text in Excel's header codes, e.g. "&amp;C&amp;B" + name for a bold centred name.</summary>
    public void SetHeader(string Header)
    {
        mBook.PageHeader = Header;
    }

    public void SetFooter(string Footer)
    {
        mBook.PageFooter = Footer;
    }

    /// <summary>Value is a string or a number.</summary>
    public void WriteCell(int Row, int Col, object Value)
    {
        mBook.SetCellValue(Row, Col, Value);
    }

    public void WriteCell(int Row, int Col, object Value, CCellStyle Style)
    {
        mBook.SetCellValue(Row, Col, Value, Format(Style));
    }

    /// <summary>
    /// Formula starts with "=". A sum over an empty cell list is a bare "=": the cell then gets
    /// only the style.
    /// </summary>
    public void WriteCellFormula(int Row, int Col, string Formula, CCellStyle Style)
    {
        if (Formula == "=")
        {
            SetCellStyle(Row, Col, Style);
            return;
        }
        mBook.SetCellValue(Row, Col, new TFormula(Formula), Format(Style));
    }

    public void SetCellStyle(int Row, int Col, CCellStyle Style)
    {
        mBook.SetCellFormat(Row, Col, Format(Style));
    }

    public void SetCellStyle(int Row, int ColFrom, int ColTo, CCellStyle Style)
    {
        mBook.SetCellFormat(Row, ColFrom, Row, ColTo, Format(Style));
    }

    /// <summary>Fits the column to its contents and multiplies the width by Factor.</summary>
    public void AutoSizeColumn(int Col, float Factor)
    {
        mBook.AutofitCol(Col, Col, Factor);
    }

    private int Format(CCellStyle Style)
    {
        TFlxFormat Fmt = mBook.GetDefaultFormat;

        if (Style.Bold)
            Fmt.Font.Style = TFlxFontStyles.Bold;
        Fmt.Font.Size20 = Fmt.Font.Size20 + Style.FontSizeIncrease * 20;
        Fmt.Format = Style.NumberFormat;
        if (Style.RightAligned)
            Fmt.HAlignment = THFlxAlignment.right;
        if (Style.TopBorder)
            Fmt.Borders.Top.Style = TFlxBorderStyle.Thin;
        if (Style.BottomBorder)
            Fmt.Borders.Bottom.Style = TFlxBorderStyle.Thin;
        return mBook.AddFormat(Fmt);
    }
}
}
