using System.Collections;
using System.Drawing;

namespace DalnoTra
{
    /// <summary>
    /// Print section whose elements are sized and printed as one group, so sizing and printing walk
    /// the same list in the same order.
    /// </summary>
    public class CInvoiceSalesMonthReportSection : DalnoTra.CDataPrinter.CPrintSection
    {
        //************************************************************************
        private ArrayList m_PrintElements = new ArrayList();

        //************************************************************************
        private Color m_TotalColor = Color.White;

        //************************************************************************
        public override void SizeData(ref int Y, DalnoTra.CDataPrinter.CDeviceContext dc, ref int PageNumber)
        {
            // Sizing and printing must both use m_PrintElements, or the measured height will not
            // match what gets printed.
            SizeDataMultipleElements(m_PrintElements, ref Y, dc, ref PageNumber);
        }

        //************************************************************************
        public override void Print(ref int Y, DalnoTra.CDataPrinter.CDeviceContext dc, ref int PageNumber, ref object ContinueAt)
        {
            PrintMultipleElements(m_PrintElements, ref Y, dc, ref PageNumber, ref ContinueAt);
        }
    }
}
