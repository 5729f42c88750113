/*
 * Builds a spreadsheet report, in the constructor alone, that lists invoices and credit notes, or
 * quotes, grouped under each sales person key in ReportData. It writes a page header and footer, a
 * date and title block, the report filter, and one row of column titles. Then, for each group, it
 * writes one row per document and a totals row of sum formulas. The cells that the totals add up
 * are gathered in CExcelCells collections as the rows are written. When the company is VAT
 * registered, each row shows subtotal, tax and total; otherwise it shows one total amount.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using DalnoTraUtilities;

namespace DalnoTra
{
  public class CSalesPersonSalesExcel
  {
    /// <summary>
    /// All output is written while the object is built. ForQuotes leaves out the item type column,
    /// which shifts every later column one place to the left.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public CSalesPersonSalesExcel(bool ForQuotes, string ReportTitle, CDataAccess DataAccess, CInvoiceReportFilter ReportFilter, CSalesPersonReportData ReportData, CExcelReportWriter Writer)
    {
      int Row;
      int Col;
      decimal Subtotal;
      decimal TotalIncVAT;
      CExcelCells.CCell SubtotalCell;
      CExcelCells.CCell VATCell;
      CExcelCells SubtotalCells;
      CExcelCells VATCells;
      CExcelCells TotalCells;

      Writer.SetHeader(DataAccess.CompanyData.Name);
      Writer.SetFooter();

      // Row 1 holds the date and row 2 the title. Row 3 is left blank, and the filter starts on
      // row 4. WriteReportFilter returns the row to continue from, and one more blank row follows
      // it.
      Row = 1;
      Writer.WriteCell(Row, 2, Properties.Resources.DATE, Writer.HeaderFieldTitleStyle);
      Writer.WriteCell(Row, 3, DateTime.Today.ToShortDateString());
      Row++;
      Writer.WriteCell(Row, 2, Properties.Resources.TITLE, Writer.HeaderFieldTitleStyle);
      Writer.WriteCell(Row, 3, ReportTitle + " " + Properties.Resources.FOR + " " + DataAccess.CompanyData.Name);
      Row++;
      Row++;
      Row = Writer.WriteReportFilter(Row, 2, ReportFilter, !ForQuotes);
      Row++;

      if (DataAccess.CompanyData.VATRegistered)
      {
        // Columns start at 2, so column 1 stays empty. For invoices the columns are type 2, number
        // 3, date 4, customer 5, subtotal 6, tax 7 and total 8. For quotes they are number 2
        // through total 7. The hard-coded totals columns further down rely on this layout.
        Col = 2;
        if (!ForQuotes)
        {
          Writer.WriteCell(Row, Col, Properties.Resources.REPORT_ITEM_TYPE_TITLE, Writer.ColTitleStyle);
          Col++;
        }
        Writer.WriteCell(Row, Col, Properties.Resources.REPORT_NUM_TITLE, Writer.ColTitleStyle);
        Col++;
        Writer.WriteCell(Row, Col, Properties.Resources.REPORT_DATE_TITLE, Writer.ColTitleStyle);
        Col++;
        Writer.WriteCell(Row, Col, Properties.Resources.REPORT_CUSTOMER_NAME_TITLE, Writer.ColTitleStyle);
        Col++;
        Writer.WriteCell(Row, Col, Properties.Resources.REPORT_SUBTOTAL_TITLE, Writer.ColTitleStyle);
        Col++;
        Writer.WriteCell(Row, Col, DataAccess.ControlData.TaxName, Writer.ColTitleStyle);
        Col++;
        Writer.WriteCell(Row, Col, Properties.Resources.REPORT_TOTAL_TITLE, Writer.ColTitleStyle);
        Row++;

        foreach (string CurrentAssignedSalesPerson in ReportData.Keys)
        {
          // New collections for each sales person make each totals row add up only that person's
          // rows.
          SubtotalCells = new CExcelCells();
          VATCells = new CExcelCells();
          TotalCells = new CExcelCells();
          Writer.WriteCell(Row, 2, CurrentAssignedSalesPerson, Writer.CustomerNameTitleStyle);
          Row++;
          List<CInvoiceData> CurrentDataList;
          // The key comes from ReportData.Keys, so the lookup finds its list.
          ReportData.TryGetValue(CurrentAssignedSalesPerson, out CurrentDataList);
          foreach (CInvoiceData CurrentData in CurrentDataList)
          {
            Col = 2;
            if (!ForQuotes)
            {
              if (CurrentData.IsCreditNote)
                Writer.WriteCell(Row, Col, Properties.Resources.REPORT_CREDIT_NOTE_TYPE);
              else
                Writer.WriteCell(Row, Col, Properties.Resources.REPORT_INVOICE_TYPE);
              Col++;
            }
            Writer.WriteCell(Row, Col, CurrentData.InvoiceID);
            Col++;
            Writer.WriteDateCell(Row, Col, CurrentData.Date);
            Col++;
            Writer.WriteCell(Row, Col, CurrentData.CustomerData.CompanyName);
            Col++;
            // Tax is not stored, so it is derived as TotalIncVAT minus Total. For example, 120
            // minus 100 writes 20.
            Subtotal = CurrentData.Total;
            TotalIncVAT = CurrentData.TotalIncVAT;
            Writer.WriteNumberCell(Row, Col, Subtotal);
            SubtotalCell = new CExcelCells.CCell(Row, Col);
            SubtotalCells.AddCell(Row, Col);
            Col++;
            Writer.WriteNumberCell(Row, Col, TotalIncVAT - Subtotal);
            VATCell = new CExcelCells.CCell(Row, Col);
            VATCells.AddCell(Row, Col);
            Col++;
            // The total is a formula that adds the tax and subtotal cells of the same row. With
            // the example above it gives 20 + 100 = 120, and it updates if either cell is edited.
            Writer.WriteCellFormula(Row, Col, "=" + VATCell.ExcelCell + "+" + SubtotalCell.ExcelCell, Writer.NumberStyle);
            TotalCells.AddCell(Row, Col);
            Col++;
            Row++;
          }
          // The sum formulas go in columns 5 to 7 for quotes and 6 to 8 otherwise, matching the
          // shifted layout. Each formula is built from the range text of the cells collected for
          // this group.
          if (ForQuotes)
          {
            Writer.SetCellStyle(Row, 2, 4, Writer.TotalStyle);
            Writer.WriteCellFormula(Row, 5, "=" + SubtotalCells.SummedCellsRange, Writer.TotalStyle);
            Writer.WriteCellFormula(Row, 6, "=" + VATCells.SummedCellsRange, Writer.TotalStyle);
            Writer.WriteCellFormula(Row, 7, "=" + TotalCells.SummedCellsRange, Writer.TotalStyle);
          }
          else
          {
            Writer.SetCellStyle(Row, 2, 5, Writer.TotalStyle);
            Writer.WriteCellFormula(Row, 6, "=" + SubtotalCells.SummedCellsRange, Writer.TotalStyle);
            Writer.WriteCellFormula(Row, 7, "=" + VATCells.SummedCellsRange, Writer.TotalStyle);
            Writer.WriteCellFormula(Row, 8, "=" + TotalCells.SummedCellsRange, Writer.TotalStyle);
          }
          // Two increments leave a blank row before the next sales person's heading.
          Row++;
          Row++;
        }
      }
      else
      {
        // Without VAT there is only one amount column. It sits in column 5 for quotes and column 6
        // otherwise.
        Col = 2;
        if (!ForQuotes)
        {
          Writer.WriteCell(Row, Col, Properties.Resources.REPORT_ITEM_TYPE_TITLE, Writer.ColTitleStyle);
          Col++;
        }
        Writer.WriteCell(Row, Col, Properties.Resources.REPORT_NUM_TITLE, Writer.ColTitleStyle);
        Col++;
        Writer.WriteCell(Row, Col, Properties.Resources.REPORT_DATE_TITLE, Writer.ColTitleStyle);
        Col++;
        Writer.WriteCell(Row, Col, Properties.Resources.REPORT_CUSTOMER_NAME_TITLE, Writer.ColTitleStyle);
        Col++;
        Writer.WriteCell(Row, Col, Properties.Resources.REPORT_TOTAL_TITLE, Writer.ColTitleStyle);
        Col++;
        Row++;

        foreach (string Key in ReportData.Keys)
        {
          TotalCells = new CExcelCells();
          Writer.WriteCell(Row, 2, Key, Writer.CustomerNameTitleStyle);
          Row++;
          List<CInvoiceData> KeyReportData;
          ReportData.TryGetValue(Key, out KeyReportData);
          foreach (CInvoiceData KeyReportInvoiceData in KeyReportData)
          {
            Col = 2;
            if (!ForQuotes)
            {
              if (KeyReportInvoiceData.IsCreditNote)
                Writer.WriteCell(Row, Col, Properties.Resources.REPORT_CREDIT_NOTE_TYPE);
              else
                Writer.WriteCell(Row, Col, Properties.Resources.REPORT_INVOICE_TYPE);
              Col++;
            }
            Writer.WriteCell(Row, Col, KeyReportInvoiceData.InvoiceID);
            Col++;
            Writer.WriteDateCell(Row, Col, KeyReportInvoiceData.Date);
            Col++;
            Writer.WriteCell(Row, Col, KeyReportInvoiceData.CustomerData.CompanyName);
            Col++;
            // Only TotalIncVAT is shown, and its cell is kept so the group sum can include it.
            Writer.WriteNumberCell(Row, Col, KeyReportInvoiceData.TotalIncVAT);
            TotalCells.AddCell(Row, Col);
            Col++;
            Row++;
          }
          // The sum goes in the same column as the amounts above it. The label columns to its left
          // take the total style.
          if (ForQuotes)
          {
            Writer.SetCellStyle(Row, 2, 4, Writer.TotalStyle);
            Writer.WriteCellFormula(Row, 5, "=" + TotalCells.SummedCellsRange, Writer.TotalStyle);
          }
          else
          {
            Writer.SetCellStyle(Row, 2, 5, Writer.TotalStyle);
            Writer.WriteCellFormula(Row, 6, "=" + TotalCells.SummedCellsRange, Writer.TotalStyle);
          }
          // This leaves a blank row between groups, as in the VAT layout.
          Row++;
          Row++;
        }
      }
    }
  }
}
