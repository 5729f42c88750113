using System;
using CDataPrinter;
using System.Collections;
using System.Windows.Forms;

namespace DalnoTra
{
    /*
     *      Definition of CFilterPrintSection
     *      =================================
     *
     *      CFilterPrintSection is a derived class from class CPrintSection.
     *      It provides report sections containing the query filter supplied by
     *      the user.
     */
    public class CFilterPrintSection : CPrintSection
    {
        /*
         *      Table of page objects
         *      ---------------------
         */
        ArrayList PageObjects;

        /*
         *      Methods of CFilterPrintSection
         *      ==============================
         */

        /*
         *      CFilterPrintSection::SizeData
         *      -----------------------------
         */
        public override void SizeData(ref int Y, CDeviceContext dc, ref int PageNumber)
        {
            /*
             *      Pass the page objects on to SizeDataMultipleElements
             */
            SizeDataMultipleElements(PageObjects, ref Y, dc, ref PageNumber);
        }
        /*
         *      CFilterPrintSection::Print
         *      --------------------------
         */
        public override void Print(ref int Y, CDeviceContext dc, ref int PageNumber, ref Object ContinueAt)
        {
            /*
             *      Pass the page objects on to PrintMultipleElements
             */
            PrintMultipleElements(PageObjects, ref Y, dc, ref PageNumber, ref ContinueAt);
        }
    }
}
