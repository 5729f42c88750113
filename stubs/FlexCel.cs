// Stand-in for TMS FlexCel (FlexCel.Core, FlexCel.XlsAdapter; FlexCel.Report, FlexCel.Render and
// FlexCel.Pdf appear only in using lines). An XlsFile-style workbook that hands on to ClosedXML:
// cell values and formulas, cell formats, page header and footer codes, column auto-fit, opening
// an existing workbook, adding a sheet and saving. Files are written as xlsx whatever their name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using ClosedXML.Excel;

// The code names these namespaces but uses nothing in them; a namespace needs a type to exist.
namespace FlexCel.Report { internal class Namespace { } }
namespace FlexCel.Render { internal class Namespace { } }
namespace FlexCel.Pdf { internal class Namespace { } }

namespace FlexCel.Core
{
	[Flags]
	public enum TFlxFontStyles { None = 0, Bold = 1 }

	public enum THFlxAlignment { general, right }

	public enum TFlxBorderStyle { None, Thin }

	public class TFlxFont
	{
		public string Name;
		public int Size20;
		public TFlxFontStyles Style;
	}

	public class TFlxOneBorder
	{
		public TFlxBorderStyle Style;
	}

	public class TFlxBorders
	{
		public TFlxOneBorder Top = new TFlxOneBorder();
		public TFlxOneBorder Bottom = new TFlxOneBorder();
	}

	public class TFlxFormat
	{
		public TFlxFont Font = new TFlxFont();
		public string Format = "";
		public THFlxAlignment HAlignment;
		public TFlxBorders Borders = new TFlxBorders();
	}

	public class TFormula
	{
		public string Text;

		public TFormula(string aText)
		{
			Text = aText;
		}
	}
}

namespace FlexCel.XlsAdapter
{
	using FlexCel.Core;

	public class XlsFile
	{
		private XLWorkbook mWorkbook;
		private MemoryStream mSource;
		private List<TFlxFormat> mFormats = new List<TFlxFormat>();

		public bool AllowOverwritingFiles;
		public int ActiveSheet;

		public XlsFile(bool aAllowOverwritingFiles)
		{
			AllowOverwritingFiles = aAllowOverwritingFiles;
		}

		public int SheetCount
		{
			get { return mWorkbook.Worksheets.Count; }
		}

		private IXLWorksheet Sheet
		{
			get { return mWorkbook.Worksheet(ActiveSheet); }
		}

		public void NewFile(int aSheetCount)
		{
			mWorkbook = new XLWorkbook();
			mFormats.Clear();
			for (int i = 1; i <= aSheetCount; i++)
				mWorkbook.AddWorksheet("Sheet" + i);
			ActiveSheet = 1;
		}

		// The file is kept in memory: ClosedXML copies its source when saving, and the save may go
		// to the same file.
		public void Open(string FileName)
		{
			mSource = new MemoryStream(File.ReadAllBytes(FileName));
			mWorkbook = new XLWorkbook(mSource);
			mFormats.Clear();
			ActiveSheet = 1;
		}

		public void AddSheet()
		{
			int n = SheetCount + 1;
			while (mWorkbook.Worksheets.Contains("Sheet" + n))
				n++;
			mWorkbook.AddWorksheet("Sheet" + n);
		}

		public void Save(string FileName)
		{
			if (File.Exists(FileName) && !AllowOverwritingFiles)
				throw new IOException("File " + FileName + " already exists.");
			using (FileStream Stream = new FileStream(FileName, FileMode.Create))
				mWorkbook.SaveAs(Stream);
		}

		/// <summary>The format of a new cell: the workbook's font, general alignment, no borders.</summary>
		public TFlxFormat GetDefaultFormat
		{
			get
			{
				TFlxFormat Fmt = new TFlxFormat();
				Fmt.Font.Name = mWorkbook.Style.Font.FontName;
				Fmt.Font.Size20 = (int)Math.Round(mWorkbook.Style.Font.FontSize * 20);
				return Fmt;
			}
		}

		/// <summary>Returns the XF index to hand to SetCellValue and SetCellFormat.</summary>
		public int AddFormat(TFlxFormat Fmt)
		{
			mFormats.Add(Fmt);
			return mFormats.Count - 1;
		}

		public void SetCellValue(int Row, int Col, object Value)
		{
			IXLCell Cell = Sheet.Cell(Row, Col);
			TFormula Formula = Value as TFormula;
			if (Formula != null)
				Cell.FormulaA1 = Formula.Text.StartsWith("=") ? Formula.Text.Substring(1) : Formula.Text;
			else if (Value is string)
				Cell.SetValue((string)Value); // text stays text, as the caller wrote it
			else
				Cell.Value = Value;
		}

		public void SetCellValue(int Row, int Col, object Value, int XF)
		{
			SetCellValue(Row, Col, Value);
			SetCellFormat(Row, Col, XF);
		}

		public void SetCellFormat(int Row, int Col, int XF)
		{
			SetCellFormat(Row, Col, Row, Col, XF);
		}

		public void SetCellFormat(int Row1, int Col1, int Row2, int Col2, int XF)
		{
			TFlxFormat Fmt = mFormats[XF];
			IXLStyle Style = Sheet.Range(Row1, Col1, Row2, Col2).Style;
			Style.Font.FontName = Fmt.Font.Name;
			Style.Font.FontSize = Fmt.Font.Size20 / 20.0;
			Style.Font.Bold = (Fmt.Font.Style & TFlxFontStyles.Bold) != 0;
			if (Fmt.Format != "")
				Style.NumberFormat.Format = Fmt.Format;
			else
				Style.NumberFormat.NumberFormatId = 0;
			Style.Alignment.Horizontal = Fmt.HAlignment == THFlxAlignment.right ? XLAlignmentHorizontalValues.Right : XLAlignmentHorizontalValues.General;
			Style.Border.TopBorder = Fmt.Borders.Top.Style == TFlxBorderStyle.Thin ? XLBorderStyleValues.Thin : XLBorderStyleValues.None;
			Style.Border.BottomBorder = Fmt.Borders.Bottom.Style == TFlxBorderStyle.Thin ? XLBorderStyleValues.Thin : XLBorderStyleValues.None;
		}

		/// <summary>Header and footer in Excel's codes: &amp;L, &amp;C, &amp;R start the sections.</summary>
		public string PageHeader
		{
			set { SetSections(Sheet.PageSetup.Header, value); }
		}

		public string PageFooter
		{
			set { SetSections(Sheet.PageSetup.Footer, value); }
		}

		private static void SetSections(IXLHeaderFooter HeaderFooter, string Text)
		{
			IXLHFItem Item = HeaderFooter.Center;
			HeaderFooter.Left.Clear();
			HeaderFooter.Center.Clear();
			HeaderFooter.Right.Clear();
			// A section code is &L, &C or &R not preceded by another &, which would make it a literal &.
			foreach (string Part in Regex.Split(Text, "(?<!&)(?=&[LCR])"))
			{
				if (Part.StartsWith("&L") || Part.StartsWith("&C") || Part.StartsWith("&R"))
				{
					Item = Part[1] == 'L' ? HeaderFooter.Left : Part[1] == 'C' ? HeaderFooter.Center : HeaderFooter.Right;
					if (Part.Length > 2)
						Item.AddText(Part.Substring(2));
				}
				else if (Part != "")
				{
					Item.AddText(Part);
				}
			}
		}

		/// <summary>Fits the columns to their contents, then multiplies the widths by Adjustment.</summary>
		public void AutofitCol(int Col1, int Col2, double Adjustment)
		{
			for (int Col = Col1; Col <= Col2; Col++)
			{
				IXLColumn Column = Sheet.Column(Col);
				Column.AdjustToContents();
				Column.Width = Column.Width * Adjustment;
			}
		}
	}
}
