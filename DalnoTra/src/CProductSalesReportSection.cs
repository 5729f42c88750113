using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using DalnoTra.Properties;

namespace DalnoTra
{
    /// <summary>
    /// Printable product sales report: per product (sales, then discounts) the quantity, value,
    /// share of the total and average price, then the total, as CProductSalesExcel writes it.
    /// </summary>
    public class CProductSalesReportSection : CDataPrinter.CPrintSection
    {
        private ArrayList mElements = new ArrayList();

        public CProductSalesReportSection(bool Display, CDataAccess DataAccess, CInvoiceReportFilter ReportFilter, CProductReportData ReportData, Color Colour)
        {
            int[] Widths = { 287, 120, 120, 120, 120 };
            decimal Total = 0;
            int Row = 0;

            foreach (CProductReportItem Item in ReportData.Sales.Values)
                Total += Item.Value;
            foreach (CProductReportItem Item in ReportData.Discounts.Values)
                Total += Item.Value;

            CReportLayout.AddTitle(mElements, DataAccess, Resources.PRODUCT_SALES_REPORT, ReportFilter, true, ForeColor);
            CReportLayout.AddHeadings(mElements, new[] { Resources.REPORT_PRODUCT_NAME_TITLE, Resources.REPORT_QUANTITY_TITLE, Resources.REPORT_VALUE_TITLE,
                Resources.REPORT_PERCENT_SALES_TITLE, Resources.REPORT_AVERAGE_PRICE }, Widths, 1, ForeColor);
            foreach (SortedDictionary<string, CProductReportItem> Items in new[] { ReportData.Sales, ReportData.Discounts })
                foreach (KeyValuePair<string, CProductReportItem> Item in Items)
                    CReportLayout.AddRow(mElements, ref Row, new[] { Item.Key == "" ? Resources.UNNAMED_PRODUCT : Item.Key,
                        CReportLayout.Amount(Item.Value.Quantity), CReportLayout.Amount(Item.Value.Value),
                        Total == 0 ? "" : CReportLayout.Amount(Item.Value.Value * 100 / Total),
                        Item.Value.Quantity == 0 ? "" : CReportLayout.Amount(Item.Value.Value / Item.Value.Quantity) }, Widths, 1, ForeColor, Colour);
            CReportLayout.AddTotal(mElements, new[] { "", "", CReportLayout.Amount(Total), "", "" }, Widths, 1, ForeColor);
        }

        public override void SizeData(ref int Y, CDataPrinter.CDeviceContext dc, ref int PageNumber)
        {
            SizeDataMultipleElements(mElements, ref Y, dc, ref PageNumber);
        }

        public override void Print(ref int Y, CDataPrinter.CDeviceContext dc, ref int PageNumber, ref object ContinueAt)
        {
            PrintMultipleElements(mElements, ref Y, dc, ref PageNumber, ref ContinueAt);
        }
    }
}
