using System;


namespace DalnoTra
{
    /// <summary>
    /// Produces an Excel based report for the 'Product Sales' analysis option. The report is formula based, i.e. it is not static values 
    /// entered into the spreadsheet, and this allows the user to update it, e.g. correct data entry mistakes, without having to recreate it.
    /// </summary>
    public class CProductSalesExcel
    {
        /// <summary>
        /// Writes the product sales report into the given writer.
        /// </summary>
        /// <param name="DataAccess">CDataAccess instance.</param>
        /// <param name="ReportFilter">CInvoiceReportFilter instance.</param>
        /// <param name="ReportData">CProductReportData instance containing the 'Sales' and 'Discounts' dictionaries.</param>
        /// <param name="Writer">CExcelReportWriter instance.</param>
        public CProductSalesExcel(CDataAccess DataAccess, CInvoiceReportFilter ReportFilter, 
                                  CProductReportData ReportData, CExcelReportWriter Writer)
        {
            Writer.SetHeader(DataAccess.CompanyData.Name);
            Writer.SetFooter();

            int Row = 1;

            Writer.WriteCell(Row, 2, DalnoTra.Properties.Resources.DATE, Writer.HeaderFieldTitleStyle);
            Writer.WriteCell(Row, 3, DateTime.Today.ToShortDateString(), Writer.HeaderFieldValueStyle);
            ++Row;
            Writer.WriteCell(Row, 2, DalnoTra.Properties.Resources.TITLE, Writer.HeaderFieldTitleStyle);
            Writer.WriteCell(Row, 3, DalnoTra.Properties.Resources.PRODUCT_SALES_REPORT + " " + DalnoTra.Properties.Resources.FOR + " " + DataAccess.CompanyData.Name,
                             Writer.HeaderFieldValueStyle);
            ++Row;
            // This leaves a blank row between the title and the filter block.
            ++Row;
            // WriteReportFilter returns the next free row, so the layout below shifts with the
            // number of filter lines.
            Row = Writer.WriteReportFilter(Row, 2, ReportFilter, true);
            ++Row;

            CExcelCells InvoiceSalesCells = new CExcelCells(); // value cells that are summed into the total row

            // column titles
            Writer.WriteCell(Row, 2, DalnoTra.Properties.Resources.REPORT_PRODUCT_NAME_TITLE, Writer.ColTitleStyle);
            Writer.WriteCell(Row, 3, DalnoTra.Properties.Resources.REPORT_QUANTITY_TITLE, Writer.ColTitleStyle);
            Writer.WriteCell(Row, 4, DalnoTra.Properties.Resources.REPORT_VALUE_TITLE, Writer.ColTitleStyle);
            Writer.WriteCell(Row, 5, DalnoTra.Properties.Resources.REPORT_PERCENT_SALES_TITLE, Writer.ColTitleStyle);
            Writer.WriteCell(Row, 6, DalnoTra.Properties.Resources.REPORT_AVERAGE_PRICE, Writer.ColTitleStyle);
            ++Row;

            int FirstItemRow = Row;
            // LastItemRow starts one below FirstItemRow so that an empty report leaves an empty
            // range for the percentage loop.
            int LastItemRow = FirstItemRow - 1;

            // product sales
            foreach (string ProductName in ReportData.Sales.Keys)
            {
                int Col = 2;
                CProductReportItem SumProductReportItem;
                ReportData.Sales.TryGetValue(ProductName, out SumProductReportItem); // the key comes from the dictionary itself so this always succeeds
                if (ProductName == "") // blank product names are shown as 'Unnamed Product'
                {
                    Writer.WriteCell(Row, Col, DalnoTra.Properties.Resources.UNNAMED_PRODUCT);
                }
                else
                {
                    Writer.WriteCell(Row, Col, ProductName);
                }
                ++Col;
                Writer.WriteNumberCell(Row, Col, SumProductReportItem.Quantity);
                CExcelCells.CCell QuantityCell = new CExcelCells.CCell(Row, Col);
                ++Col;
                Writer.WriteNumberCell(Row, Col, SumProductReportItem.Value);
                CExcelCells.CCell ValueCell = new CExcelCells.CCell(Row, Col);
                // Only value cells go into the sum, so the total row holds no quantity or average
                // total.
                InvoiceSalesCells.AddCell(Row, Col);
                ++Col; // percentage column is written once the total row is known
                ++Col;
                // Average price is value divided by quantity, as a formula so that it follows
                // edits to either cell. For example, a value of 50 and a quantity of 4 gives 12.5.
                // A zero quantity makes this cell show the spreadsheet's division error.
                Writer.WriteCellFormula(Row, Col, "=" + ValueCell.ExcelCell + " / " + QuantityCell.ExcelCell, 
                                        Writer.NumberStyle);
                LastItemRow = Row;
                ++Row;
            }

            // product discounts
            foreach (string DiscountName in ReportData.Discounts.Keys)
            {
                int Col = 2;
                CProductReportItem ProductReportItem;
                ReportData.Discounts.TryGetValue(DiscountName, out ProductReportItem); // the key comes from the dictionary itself so this always succeeds
                if (DiscountName == "") // blank discount names are shown as 'Unnamed Product'
                {
                    Writer.WriteCell(Row, Col, DalnoTra.Properties.Resources.UNNAMED_PRODUCT);
                }
                else
                {
                    Writer.WriteCell(Row, Col, DiscountName);
                }
                ++Col;
                Writer.WriteNumberCell(Row, Col, ProductReportItem.Quantity);
                CExcelCells.CCell QuantityCell = new CExcelCells.CCell(Row, Col);
                ++Col;
                Writer.WriteNumberCell(Row, Col, ProductReportItem.Value);
                CExcelCells.CCell ValueCell = new CExcelCells.CCell(Row, Col);
                // Discount values are summed into the same total as sales, so any discount values
                // recorded here change the total and every share.
                InvoiceSalesCells.AddCell(Row, Col);
                ++Col; // percentage column is written once the total row is known
                ++Col;
                Writer.WriteCellFormula(Row, Col, "=" + ValueCell.ExcelCell + " / " + QuantityCell.ExcelCell, 
                                        Writer.NumberStyle);
                LastItemRow = Row;
                ++Row;
            }

            // final total row
            Writer.SetCellStyle(Row, 2, 6, Writer.TotalStyle);
            // The total sums every value cell collected above, covering both sales and discount
            // rows. Edits to any item's value therefore flow into the total and every percentage.
            Writer.WriteCellFormula(Row, 4, "=" + InvoiceSalesCells.SummedCellsRange, Writer.TotalStyle);
            // The percentage formulas below point at this cell, so it must be column 4 of the
            // total row.
            CExcelCells.CCell TotalCell = new CExcelCells.CCell(Row, 4);

            // Column 2 is autosized after all names are written so that its width fits the longest
            // item name, with a 5% margin.
            Writer.AutoSizeColumn(2, 1.05f);

            // now that the totals row is known write the percentage of total sales for each item
            for (int Q = FirstItemRow; Q <= LastItemRow; ++Q)
            {
                CExcelCells.CCell ItemValueCell = new CExcelCells.CCell(Q, 4);
                // Each share is the item's value over the single total cell, times 100. For
                // example, 250 out of a total of 1000 gives 25. If the total is zero, the
                // spreadsheet shows its own division error in every percentage cell.
                Writer.WriteCellFormula(Q, 5, "=((" + ItemValueCell.ExcelCell + " * 100.0) / " + TotalCell.ExcelCell + ")", 
                                        Writer.NumberStyle);
            }
        }
    }


    /// <summary>
    /// Printable section of the 'customer sales' printed analysis
    /// </summary>
    public class CCustomerSalesReportSection : CDataPrinter.CPrintSection
    {
        #region Private data members

        private System.Drawing.Color FMyColour; // text colour for the section

        private System.Collections.ArrayList FPrintSections; // sections to print within this area of the report

        #endregion

        /// <summary>
        /// Per customer each document with its net, tax and total (or only its total when the
        /// company is not registered for tax) and a subtotal per customer, as CCustomerSalesExcel.
        /// </summary>
        public CCustomerSalesReportSection(bool Display, CDataAccess DataAccess, CInvoiceReportFilter ReportFilter, CCustomerReportData ReportData, System.Drawing.Color Colour)
        {
            bool VAT = DataAccess.CompanyData.VATRegistered;
            int[] Widths = VAT ? new[] { 110, 90, 110, 150, 150, 157 } : new[] { 110, 90, 110, 457 };
            int Row = 0;

            FMyColour = Colour;
            FPrintSections = new System.Collections.ArrayList();
            CReportLayout.AddTitle(FPrintSections, DataAccess, DalnoTra.Properties.Resources.SALES_BY_CUSTOMER_REPORT, ReportFilter, true, ForeColor);
            CReportLayout.AddHeadings(FPrintSections, VAT
                ? new[] { DalnoTra.Properties.Resources.REPORT_ITEM_TYPE_TITLE, DalnoTra.Properties.Resources.REPORT_NUM_TITLE, DalnoTra.Properties.Resources.REPORT_DATE_TITLE,
                          DalnoTra.Properties.Resources.REPORT_SUBTOTAL_TITLE, DataAccess.ControlData.TaxName, DalnoTra.Properties.Resources.REPORT_TOTAL_TITLE }
                : new[] { DalnoTra.Properties.Resources.REPORT_ITEM_TYPE_TITLE, DalnoTra.Properties.Resources.REPORT_NUM_TITLE, DalnoTra.Properties.Resources.REPORT_DATE_TITLE,
                          DalnoTra.Properties.Resources.REPORT_TOTAL_TITLE }, Widths, 3, ForeColor);

            foreach (string CustomerName in ReportData.Keys)
            {
                decimal Sub = 0, Total = 0;
                CReportLayout.AddGroupTitle(FPrintSections, CustomerName, ForeColor);
                foreach (CInvoiceData Invoice in ReportData[CustomerName])
                {
                    string[] Start = { CReportLayout.ItemType(Invoice), Invoice.InvoiceID.ToString(), Invoice.Date.ToShortDateString() };
                    CReportLayout.AddRow(FPrintSections, ref Row, VAT
                        ? new[] { Start[0], Start[1], Start[2], CReportLayout.Amount(Invoice.Total), CReportLayout.Amount(Invoice.TotalIncVAT - Invoice.Total), CReportLayout.Amount(Invoice.TotalIncVAT) }
                        : new[] { Start[0], Start[1], Start[2], CReportLayout.Amount(Invoice.TotalIncVAT) }, Widths, 3, ForeColor, FMyColour);
                    Sub += Invoice.Total;
                    Total += Invoice.TotalIncVAT;
                }
                CReportLayout.AddTotal(FPrintSections, VAT
                    ? new[] { "", "", "", CReportLayout.Amount(Sub), CReportLayout.Amount(Total - Sub), CReportLayout.Amount(Total) }
                    : new[] { "", "", "", CReportLayout.Amount(Total) }, Widths, 3, ForeColor);
            }
        }

        /// <summary>
        /// Computes space required for page layout. See CDataPrinter.CPrintSection in ElneZo for this 
        /// method's description.
        /// </summary>
        /// <param name="Y">As in CDataPrinter.CPrintSection.</param>
        /// <param name="dc">As in CDataPrinter.CPrintSection.</param>
        /// <param name="PageNumber">As in CDataPrinter.CPrintSection.</param>
        public override void SizeData(ref int Y, CDataPrinter.CDeviceContext dc, ref int PageNumber)
        {
            // Sizing delegates to each contained section in list order, which must match the order
            // used by Print.
            SizeDataMultipleElements(FPrintSections, ref Y, dc, ref PageNumber);
            return;
        }

        /// <summary>
        /// Prints the customer sales report section. See CDataPrinter.CPrintSection in ElneZo for details.
        /// </summary>
        /// <param name="Y">As in CDataPrinter.CPrintSection.</param>
        /// <param name="dc">As in CDataPrinter.CPrintSection.</param>
        /// <param name="PageNumber">As in CDataPrinter.CPrintSection.</param>
        /// <param name="ContinueAt">As in CDataPrinter.CPrintSection.</param>
        public override void Print(ref int Y, CDataPrinter.CDeviceContext dc, ref int PageNumber, ref object ContinueAt)
        {
            // ContinueAt is passed through so that printing can resume part way through the
            // contained sections on the next page.
            PrintMultipleElements(FPrintSections, ref Y, dc, ref PageNumber, ref ContinueAt);
            return;
        }
    }
}
