/*
 * Writes a customer and product report into an Excel sheet through the given writer, all from the
 * constructor. It first writes a header block with today's date, a title and the report filter. It
 * then writes two sections with the same layout, one for sales figures and one for discount
 * figures. Each customer gets a name row, one row per product with quantity, value and an
 * average-price formula, and then a total row. A single running Row counter is passed to every
 * write so that each block lands below the previous one.
 */
using System;
using System.Collections.Generic;

using SliQUtilities;

namespace DalnoTra
{
  public class CCustomerProductSales2Excel
  {
    public CCustomerProductSales2Excel(CDataAccess DataAccess, CInvoiceReportFilter ReportFilter, CCustomerProductReportData ReportData, CExcelReportWriter Writer)
    {
      Writer.SetHeader(DataAccess.CompanyData.Name);

      Writer.SetFooter();

      // draw the report
      int Row = 1;

      Writer.WriteCell(Row, 2, Properties.Resources.DATE, Writer.HeaderFieldTitleStyle);

      Writer.WriteCell(Row, 3, DateTime.Today.ToShortDateString(), Writer.HeaderFieldValueStyle);

      Row++;

      Writer.WriteCell(Row, 2, Properties.Resources.TITLE, Writer.HeaderFieldTitleStyle);

      Writer.WriteCell(Row, 3, Properties.Resources.CUSTOMER_PRODUCT_SALES_2_REPORT + " " + Properties.Resources.FOR + " " + DataAccess.CompanyData.Name, Writer.HeaderFieldValueStyle);

      Row++;

      Row++;

      // WriteReportFilter returns the row to continue from, so the layout adapts to however many
      // filter lines it writes.
      Row = Writer.WriteReportFilter(Row, 2, ReportFilter, true);

      Row++;

      Writer.WriteCell(Row, 2, Properties.Resources.SALES_FIGURES, Writer.Header2Style);

      Row++;

      Writer.WriteCell(Row, 2, Properties.Resources.REPORT_PRODUCT_NAME_TITLE, Writer.ColTitleStyle);

      Writer.WriteCell(Row, 3, Properties.Resources.REPORT_QUANTITY_TITLE, Writer.ColTitleStyle);

      Writer.WriteCell(Row, 4, Properties.Resources.REPORT_VALUE_TITLE, Writer.ColTitleStyle);

      Writer.WriteCell(Row, 5, Properties.Resources.REPORT_AVERAGE_PRICE, Writer.ColTitleStyle);

      Row++;

      foreach (string CustomerName in ReportData.Sales.Keys)
      {
        // Holds only this customer's value cells, so the total formula below sums just their rows;
        // a new instance per customer keeps the totals separate.
        CExcelCells SummedRows = new CExcelCells();

        Writer.WriteCell(Row, 2, CustomerName, Writer.CustomerNameTitleStyle);

        Row++;

        SortedDictionary<string, CCustomerProductReportItem> CustomerProduct;

        // The key comes from the dictionary being enumerated, so this lookup finds an entry.
        ReportData.Sales.TryGetValue(CustomerName, out CustomerProduct);

        // The inner map is a SortedDictionary, so products appear in key order.
        foreach (string ItemName in CustomerProduct.Keys)
        {
          CCustomerProductReportItem Item;

          CustomerProduct.TryGetValue(ItemName, out Item);

          int ColNum = 2;

          string ItemTitle;

          // A product with an empty name gets a resource label rather than a blank cell.
          if (ItemName == "")
          {
            ItemTitle = Properties.Resources.UNNAMED_PRODUCT;
          }
          else
          {
            ItemTitle = ItemName;
          }

          Writer.WriteCell(Row, ColNum, ItemTitle);

          ColNum++;

          Writer.WriteNumberCell(Row, ColNum, Item.Quantity);

          ColNum++;

          Writer.WriteNumberCell(Row, ColNum, Item.Value);

          // ColNum is 4 here, the value column, which is the column the total row sums.
          SummedRows.AddCell(Row, ColNum);

          ColNum++;

          // Excel computes the average price as the value in column 4 divided by the quantity in
          // column 3 of the same row; those fixed columns must match where the two numbers were
          // written above.
          Writer.WriteCellFormula(Row, ColNum, "=(" + new CExcelCells.CCell(Row, 4).ExcelCell + "/" + new CExcelCells.CCell(Row, 3).ExcelCell + ")", Writer.NumberStyle);

          Row++;
        }

        // Styles columns 2 to 5 of the total row, then puts the sum formula in column 4, under the
        // values.
        Writer.SetCellStyle(Row, 2, 5, Writer.TotalStyle);

        Writer.WriteCellFormula(Row, 4, "=" + SummedRows.SummedCellsRange, Writer.TotalStyle);

        Row++;

        // Leaves one blank row between customers.
        Row++;
      }

      Row++;

      Row++;

      Writer.WriteCell(Row, 2, Properties.Resources.DISCOUNT_FIGURES, Writer.Header2Style);

      Row++;

      Writer.WriteCell(Row, 2, Properties.Resources.REPORT_PRODUCT_NAME_TITLE, Writer.ColTitleStyle);

      Writer.WriteCell(Row, 3, Properties.Resources.REPORT_QUANTITY_TITLE, Writer.ColTitleStyle);

      Writer.WriteCell(Row, 4, Properties.Resources.REPORT_VALUE_TITLE, Writer.ColTitleStyle);

      Writer.WriteCell(Row, 5, Properties.Resources.REPORT_AVERAGE_PRICE, Writer.ColTitleStyle);

      Row++;

      // Repeats the sales layout for discounts, with its own per-customer totals.
      foreach (string CustomerName in ReportData.Discounts.Keys)
      {
        CExcelCells SummedRows = new CExcelCells();

        Writer.WriteCell(Row, 2, CustomerName, Writer.CustomerNameTitleStyle);

        Row++;

        SortedDictionary<string, CCustomerProductReportItem> CustomerProduct;

        ReportData.Discounts.TryGetValue(CustomerName, out CustomerProduct);

        foreach (string ItemName in CustomerProduct.Keys)
        {
          CCustomerProductReportItem Item;

          CustomerProduct.TryGetValue(ItemName, out Item);

          int ColNum = 2;

          string ItemTitle;

          if (ItemName == "")
          {
            ItemTitle = Properties.Resources.UNNAMED_PRODUCT;
          }
          else
          {
            ItemTitle = ItemName;
          }

          Writer.WriteCell(Row, ColNum, ItemTitle);

          ColNum++;

          Writer.WriteNumberCell(Row, ColNum, Item.Quantity);

          ColNum++;

          Writer.WriteNumberCell(Row, ColNum, Item.Value);

          SummedRows.AddCell(Row, ColNum);

          ColNum++;

          Writer.WriteCellFormula(Row, ColNum, "=(" + new CExcelCells.CCell(Row, 4).ExcelCell + "/" + new CExcelCells.CCell(Row, 3).ExcelCell + ")", Writer.NumberStyle);

          Row++;
        }

        Writer.SetCellStyle(Row, 2, 5, Writer.TotalStyle);

        Writer.WriteCellFormula(Row, 4, "=" + SummedRows.SummedCellsRange, Writer.TotalStyle);

        Row++;

        Row++;
      }

      // Sizes column 2 to its contents, scaled by 1.05, since it holds the customer and product
      // names.
      Writer.AutoSizeColumn(2, 1.05F);
    }
  }
}
