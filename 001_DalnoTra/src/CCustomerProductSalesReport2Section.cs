using System;
using System.Collections;
using System.Drawing;

namespace DalnoTra
{
    public class CCustomerProductSalesReport2Section:CDataPrinter.CPrintSection
    {
        Color mSectionColor;
        ArrayList mColumnHeaderElements;

        public override void SizeData(ref int Y, CDataPrinter.CDeviceContext dc, ref int PageNumber)
        {
            SizeDataMultipleElements(mColumnHeaderElements, ref Y, dc, ref PageNumber);
        }

        public override void Print(ref int Y, CDataPrinter.CDeviceContext dc, ref int PageNumber, ref Object ContinueAt)
        {
            
                // Headers are printed from the same list that SizeData measured. ContinueAt lets
                // printing resume on the next page.
                this.PrintMultipleElements(mColumnHeaderElements, ref Y, dc, ref PageNumber, ref ContinueAt);  
        }
    }
}
