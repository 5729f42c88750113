using System.Collections;
using System.Drawing;
using CDataPrinter;
using DalnoTra.Properties;

namespace DalnoTra
{
    //#########################################################################
    public class CSalesPersonSalesReportSection : CPrintSection
    {
        private Color lForeColour = Color.White;
        private bool lIsGrouped = false;
        /// <summary>
        /// Starts empty, never null.
        /// </summary>
        private ArrayList lElements = new ArrayList();
        //---------------------------------------------------------------------------
        public override void SizeData(ref int Y, CDeviceContext dc, ref int PageNumber)
        {
            // Sizing walks the same lElements list that Print later walks, so both passes see the
            // same rows in the same order; Y and PageNumber advance by reference.
            SizeDataMultipleElements(lElements, ref Y, dc, ref PageNumber);
        }
        //---------------------------------------------------------------------------
        public override void Print(ref int Y, CDeviceContext dc, ref int PageNumber, ref object ContinueAt)
        {
            // ContinueAt carries the resume point across page breaks.
            PrintMultipleElements(lElements, ref Y, dc, ref PageNumber, ref ContinueAt);
        }
        //---------------------------------------------------------------------------
    }
}
