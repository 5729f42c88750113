/*
 * Builds a product export worksheet from its constructor. Row 1 holds the titles, then each
 * product in DataAccess.ProductList gets a row with its item code, kind, price text and
 * description in columns 1 to 4, and columns 1 to 3 are auto-sized. Three static helpers measure
 * and write multi-line customer addresses, putting each line in its own column so that an address
 * takes a block of columns of fixed width.
 */
using System;

using SliQUtilities;

namespace DalnoTra
{
    /// <summary>
    /// The purpose of this class is to encapsulate the writing of a 
    /// Product Export Excel file - all the contents and formatting.
    /// </summary>
    public class CProductDataExport1Excel
    {
        /// <summary>
        /// Scans every customer and returns the largest number of lines any address splits into,
        /// with a floor of 1, and skips null split results. For example, addresses of 2, 4 and 3
        /// lines give 4.
        /// </summary>
        private static int MaxAddressLines(CDataAccess DataAccess)
        {
            int MaxLines = 1;
            for (Int32 Index = 0; Index < DataAccess.CustomerDataList.NumberOfCustomers; Index++)
            {
                string[] Lines = CSplitIntoLines.SplitIntoLines(DataAccess.CustomerDataList.CustomerAtIndex(Index).Address);
                if (Lines != null && Lines.Length > MaxLines)
                {
                    MaxLines = Lines.Length;
                }
            }
            return MaxLines;
        }

        /// <summary>
        /// Performs the same scan as MaxAddressLines but over delivery addresses, so the two
        /// address blocks can be sized separately.
        /// </summary>
        private static int MaxDeliveryAddressLines(CDataAccess DataAccess)
        {
            int MaxLines = 1;
            for (Int32 Index = 0; Index < DataAccess.CustomerDataList.NumberOfCustomers; Index++)
            {
                string[] Lines = CSplitIntoLines.SplitIntoLines(DataAccess.CustomerDataList.CustomerAtIndex(Index).DeliveryAddress);
                if (Lines != null && Lines.Length > MaxLines)
                {
                    MaxLines = Lines.Length;
                }
            }
            return MaxLines;
        }

        /// <summary>
        /// Writes each line of the address into consecutive columns on one row, starting at Col. It
        /// returns Col + MaxLines so that later fields line up across rows even when an address is
        /// shorter. For example, Col 5 and MaxLines 3 with a 2-line address fill columns 5 and 6
        /// and return 8. MaxLines must be at least the address's line count, or lines spill past
        /// the returned column.
        /// </summary>
        private static int WriteAddressLines(int MaxLines, int Row, int Col, CExcelWrapper Writer, string Address)
        {
            string[] Lines = CSplitIntoLines.SplitIntoLines(Address);
            if (Lines != null)
            {
                int LineCol = Col;
                foreach (string Line in Lines)
                {
                    Writer.WriteCell(Row, LineCol, Line);
                    LineCol++;
                }
            }
            return Col + MaxLines;
        }

        public CProductDataExport1Excel(CDataAccess DataAccess, CExcelReportWriter Writer)
        {
            int Row = 1;
            int Col = 0;
            Writer.SetHeader(DataAccess.CompanyData.Name + " " + Properties.Resources.EXCEL_PRODUCT_EXPORT);
            Writer.SetFooter();

            //Cell Header Row
            Col = 1;
            Writer.WriteCell(Row, Col, Properties.Resources.EXCEL_ITEM);
            Col++;
            Writer.WriteCell(Row, Col, Properties.Resources.EXCEL_ITEM_KIND);
            Col++;
            Writer.WriteCell(Row, Col, Properties.Resources.EXCEL_PRICE);
            Col++;
            Writer.WriteCell(Row, Col, Properties.Resources.EXCEL_DESCRIPTION);

            for (Int32 Index = 0, Count = DataAccess.ProductList.NumberOfProducts; Index < Count; Index++)
            {
                ProductData Product = DataAccess.ProductList.ProductAtIndex(Index);
                // Row starts at 1 for the titles, so the first product lands in row 2.
                Row = Row + 1;
                Col = 1;
                Writer.WriteCell(Row, Col, Product.ItemCode);
                Col = Col + 1;
                // Any item kind other than Discount is labelled Product.
                if (Product.ItemKind == ProductData.T_ITEM_KIND.Discount)
                {
                    Writer.WriteCell(Row, Col, "Discount");
                }
                else
                {
                    Writer.WriteCell(Row, Col, "Product");
                }
                Col = Col + 1;
                // The price goes in as its string form through WriteCell rather than as a number
                // cell.
                Writer.WriteCell(Row, Col, Product.PriceAsString);
                Col = Col + 1;
                Writer.WriteCell(Row, Col, Product.Description);
            }

            // Only columns 1 to 3 are auto-sized, all with the same 1.05 factor, so the
            // description column keeps its width.
            Writer.AutoSizeColumn(1, 1.05F);
            Writer.AutoSizeColumn(2, 1.05F);
            Writer.AutoSizeColumn(3, 1.05F);
        }
    }
}
