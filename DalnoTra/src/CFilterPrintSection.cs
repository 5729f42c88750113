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
         *      CFilterPrintSection::CFilterPrintSection
         *      ----------------------------------------
         *      One line each for the customer, the dates and (when asked) the paid filter,
         *      as CExcelReportWriter.WriteReportFilter writes them.
         */
        public CFilterPrintSection(CInvoiceReportFilter Filter, bool IncludePaidFilter, System.Drawing.Color Colour)
        {
            string Customer = Filter.AnyCustomer ? Properties.Resources.ANY_CUSTOMER_FILTER_VALUE : Filter.SpecificCustomer;
            bool AllDates = Filter.DateCriterion == CInvoiceReportFilter.T_DATE_SPECIFIER.AllDates;

            PageObjects = new ArrayList();
            AddLine(Properties.Resources.CUSTOMER, Customer, Colour);
            AddLine(Properties.Resources.FROM_DATE, AllDates ? Properties.Resources.ALL_DATES_INCLUDED : Filter.FromDate.ToShortDateString(), Colour);
            AddLine(Properties.Resources.TO_DATE, AllDates ? Properties.Resources.ALL_DATES_INCLUDED : Filter.ToDate.ToShortDateString(), Colour);
            if (IncludePaidFilter)
            {
                string Paid = "";
                switch (Filter.PaidFilter)
                {
                    case CInvoiceReportFilter.T_PAID_FILTER.All: Paid = Properties.Resources.PAID_AND_UNPAID_INVOICES_INCLUDED; break;
                    case CInvoiceReportFilter.T_PAID_FILTER.PaidOnly: Paid = Properties.Resources.PAID_INVOICES_ONLY; break;
                    case CInvoiceReportFilter.T_PAID_FILTER.UnPaidOnly: Paid = Properties.Resources.UNPAID_INVOICES_INCLUDED; break;
                }
                AddLine(Properties.Resources.FILTER_PAID, Paid, Colour);
            }
        }

        private void AddLine(string Title, string Value, System.Drawing.Color Colour)
        {
            PageObjects.Add(new CPrintLine(new[] { Title, Value }, new[] { 150, 617 }, 2, Colour, System.Drawing.Color.White));
        }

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
