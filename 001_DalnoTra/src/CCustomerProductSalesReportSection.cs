using System;
using System.Drawing;
using CDataPrinter;
using System.Collections;
using System.Windows.Forms;

namespace DalnoTra
{
    /*
     *      CCustomerProductSalesReportSection
     *      ==================================
     *
     *      This is the section for product sales report for a customer.
     */
    public class CCustomerProductSalesReportSection : CPrintSection
    {
        /*
         *      Table of data values
         *      --------------------
         */
        Color SectionColour;
        /// <summary>
        /// The same list feeds both SizeDataMultipleElements and PrintMultipleElements, so its
        /// elements and their order must stay unchanged between sizing and printing, or the page
        /// breaks worked out when sizing will not match the pages actually printed.
        /// </summary>
        ArrayList DataValues;

        /*
         *      CCustomerProductSalesReportSection::SizeData
         *      --------------------------------------------
         */
        public override void SizeData(ref int Y, CDeviceContext dc, ref int PageNumber)
        {
            /*
             *      Pass the data values on to SizeDataMultipleElements
             */
            SizeDataMultipleElements(DataValues, ref Y, dc, ref PageNumber);
        }
        /*
         *      CCustomerProductSalesReportSection::Print
         *      -----------------------------------------
         */
        public override void Print(ref int Y, CDeviceContext dc, ref int PageNumber, ref Object ContinueAt)
        {
            /*
             *      Pass the data values on to PrintMultipleElements
             */
            PrintMultipleElements(DataValues, ref Y, dc, ref PageNumber, ref ContinueAt);
        }
   }
}
