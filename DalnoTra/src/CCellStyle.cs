namespace DalnoTra
{
/// <summary>
/// How CExcelWrapper formats a cell. Anything not set keeps the workbook's default: its font and
/// size, general number format and alignment, and no borders.
/// </summary>
public class CCellStyle
{
    public bool Bold { get; set; }

    /// <summary>Points added to the workbook's default font size.</summary>
    public int FontSizeIncrease { get; set; }

    /// <summary>An Excel number format such as "#,##0.00"; empty for general.</summary>
    public string NumberFormat { get; set; } = "";

    public bool RightAligned { get; set; }

    public bool TopBorder { get; set; }

    public bool BottomBorder { get; set; }
}
}
