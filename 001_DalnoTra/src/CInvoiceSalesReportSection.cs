using System;
using System.Collections;
using CDataPrinter;
using System.Drawing;

namespace DalnoTra
{
    /// <summary>
    /// Print section for the sales report. The whole element list is built once in the constructor,
    /// so the report reflects the company settings and invoice list as they stood when the section
    /// was created.
    /// </summary>
    public class CInvoiceSalesReportSection : CPrintSection
    {
        /// <summary>
        /// Elements in the order they are sized and printed. Both SizeData and Print walk this same
        /// list, so they always agree on layout.
        /// </summary>
        private ArrayList mFields;
        private Color mColour = Color.Black;

        #region Print Section Methods

        public override void SizeData(ref int Y, CDeviceContext dc, ref int PageNumber)
        {
            SizeDataMultipleElements(mFields, ref Y, dc, ref PageNumber);
        }

        public override void Print(ref int Y, CDeviceContext dc, ref int PageNumber, ref object ContinueAt)
        {
            PrintMultipleElements(mFields, ref Y, dc, ref PageNumber, ref ContinueAt);
        }

        #endregion

        #region Constructors

        public CInvoiceSalesReportSection()
        {
            mFields = new ArrayList();

            mFields.Add(new HSpace(5));
            VSpace lVSpace = new VSpace(5);

            // Only this first spacer raises NewLine. The spacers added later have no handler
            // attached.
            lVSpace.NewLine += new VSpace.NewLineEventHandler(NewLine);
            mFields.Add(lVSpace);

            TextBoldElement lT1 = new TextBoldElement(CDataAccess.CompanyData, Properties.Resources.CP_REPORT, "SALES_BY_INVOICE_REPORT", Properties.Resources.SALES_BY_INVOICE_REPORT, 16, mColour);
            mFields.Add(lT1);
            
            mFields.Add(new VSpace(10));
            
            
            // Headings
            
            if (CDataAccess.CompanyData.VATRegistered)
            {
                ListItemElement lH1 = new ListItemElement(CDataAccess.CompanyData, Properties.Resources.CP_REPORT, "REPORT_ITEM_TYPE_TITLE", Properties.Resources.REPORT_ITEM_TYPE_TITLE, 100, mColour);

                ListItemElement lH2 = new ListItemElement(CDataAccess.CompanyData, Properties.Resources.CP_REPORT, "REPORT_NUM_TITLE", Properties.Resources.REPORT_NUM_TITLE, 40, mColour);

                ListItemElement lH3 = new ListItemElement(CDataAccess.CompanyData, Properties.Resources.CP_REPORT, "REPORT_DATE_TITLE", Properties.Resources.REPORT_DATE_TITLE, 100, mColour);

                ListItemElement lH4 = new ListItemElement(CDataAccess.CompanyData, Properties.Resources.CP_REPORT, "REPORT_NAME_TITLE", Properties.Resources.REPORT_NAME_TITLE, 240, mColour);

                ListItemElement lH5 = new ListItemElement(CDataAccess.CompanyData, Properties.Resources.CP_REPORT, "REPORT_SUBTOTAL_TITLE", Properties.Resources.REPORT_SUBTOTAL_TITLE, 100, mColour);

                ListItemElement lH6 = new ListItemElement(CDataAccess.CompanyData, Properties.Resources.CP_REPORT, "REPORT_TAX_TITLE", CDataAccess.ControlData.TaxName, 120, mColour, HorizontalAlignment.Right);

                ListItemElement lH7 = new ListItemElement(CDataAccess.CompanyData, Properties.Resources.CP_REPORT, "REPORT_TOTAL_TITLE", Properties.Resources.REPORT_TOTAL_TITLE, 120, mColour, HorizontalAlignment.Right);

                mFields.Add(lH1);
                mFields.Add(lH2);
                mFields.Add(lH3);
                mFields.Add(lH4);
                mFields.Add(lH5);
                mFields.Add(lH6);
                mFields.Add(lH7);

            }
            else
            {
                ListItemElement lH1 = new ListItemElement(CDataAccess.CompanyData, Properties.Resources.CP_REPORT, "REPORT_ITEM_TYPE_TITLE", Properties.Resources.REPORT_ITEM_TYPE_TITLE, 100, mColour);

                ListItemElement lH2 = new ListItemElement(CDataAccess.CompanyData, Properties.Resources.CP_REPORT, "REPORT_NUM_TITLE", Properties.Resources.REPORT_NUM_TITLE, 40, mColour);

                ListItemElement lH3 = new ListItemElement(CDataAccess.CompanyData, Properties.Resources.CP_REPORT, "REPORT_DATE_TITLE", Properties.Resources.REPORT_DATE_TITLE, 100, mColour);

                ListItemElement lH4 = new ListItemElement(CDataAccess.CompanyData, Properties.Resources.CP_REPORT, "REPORT_NAME_TITLE", Properties.Resources.REPORT_NAME_TITLE, 240, mColour);

                // Without a tax column, the subtotal heading is widened to 120 and right-aligned
                // to match the total column.
                ListItemElement lH5 = new ListItemElement(CDataAccess.CompanyData, Properties.Resources.CP_REPORT, "REPORT_SUBTOTAL_TITLE",  Properties.Resources.REPORT_SUBTOTAL_TITLE, 120, mColour, HorizontalAlignment.Right);

                ListItemElement lH6 = new ListItemElement(CDataAccess.CompanyData, Properties.Resources.CP_REPORT, "REPORT_TOTAL_TITLE", Properties.Resources.REPORT_TOTAL_TITLE, 120, mColour, HorizontalAlignment.Right);

                mFields.Add(lH1);
                mFields.Add(lH2);
                mFields.Add(lH3);
                mFields.Add(lH4);
                mFields.Add(lH5);
                mFields.Add(lH6);
            }

            mFields.Add(new VSpace(1));
            mFields.Add(new LineElement(CDataAccess.CompanyData, Properties.Resources.CP_REPORT, "REPORT_LINE", Color.Black, 2));
            mFields.Add(new VSpace(1));

            
            // Now list all the invoices within the date range

            foreach (CInvoiceData lInvoiceData in CInvoiceDataDB.SLDBInvoiceDataListCollection)
            {
                // The whole row is a single tab-separated string placed in one list item. Column
                // alignment depends on the tab counts below, not on the heading widths.
                string lInvoiceLable;

                // Type

                if (lInvoiceData.IsCreditNote)
                {
                    lInvoiceLable = Properties.Resources.REPORT_CREDIT_NOTE_TYPE;
                }
                else
                {
                    lInvoiceLable = Properties.Resources.REPORT_INVOICE_TYPE;
                }

                // Number

                lInvoiceLable += lInvoiceData.InvoiceID;
                
                // These tab counts step the text across to the next heading column. If a heading
                // width changes, the tabs must change with it.
                lInvoiceLable += "\t\t\t\t";

                // Date

                lInvoiceLable += lInvoiceData.Date.ToShortDateString();

                lInvoiceLable += "\t\t";

                // Customer

                lInvoiceLable += lInvoiceData.CustomerData.CompanyName;

                lInvoiceLable += "\t\t\t\t\t\t\t";

                // Amount + Tax


                if (CDataAccess.CompanyData.VATRegistered)
                {
                    lInvoiceLable += (lInvoiceData.Total).ToString(CUtilities.Currency(), CUtilities.Culture());

                    lInvoiceLable += "\t\t";

                    // Tax is taken as the VAT-inclusive total minus the net total. For example,
                    // 120.00 inclusive and 100.00 net shows 20.00.
                    lInvoiceLable += (lInvoiceData.TotalIncVAT - lInvoiceData.Total).ToString(CUtilities.Currency(), CUtilities.Culture());

                    lInvoiceLable += "\t\t";

                    lInvoiceLable += lInvoiceData.TotalIncVAT.ToString(CUtilities.Currency(), CUtilities.Culture());

                    // This row is bound to the customer's data, while the non-registered row uses
                    // the company data, and the two use different widths (100 and 40).
                    ListItemElement lH7 = new ListItemElement(lInvoiceData.CustomerData, Properties.Resources.CP_REPORT,"", lInvoiceLable, 100, mColour);

                    mFields.Add(lH7);

                }
                else
                {
                    lInvoiceLable += lInvoiceData.Total.ToString(CUtilities.Currency(), CUtilities.Culture());

                    ListItemElement lH7 = new ListItemElement(CDataAccess.CompanyData, Properties.Resources.CP_REPORT, "", lInvoiceLable, 40, mColour);

                    mFields.Add(lH7);

                }
            }
            // Total

            mFields.Add(new VSpace(1));
            mFields.Add(new LineElement(CDataAccess.CompanyData, Properties.Resources.CP_REPORT, "REPORT_LINE", Color.Black, 2));
            mFields.Add(new VSpace(1));

            // The grand total comes from the collection-level InvoiceTotal, not from summing the
            // rows here. The currency symbol is added in front of the formatted amount.
            string lTotal = Properties.Resources.REPORT_TOTAL_TITLE;

            lTotal += CDataAccess.ControlData.CurrencySymbol;

            lTotal += CInvoiceDataDB.InvoiceTotal.ToString(CUtilities.Currency(), CUtilities.Culture());

            ListItemElement lHFinal = new ListItemElement(CDataAccess.CompanyData, Properties.Resources.CP_REPORT, "REPORT_TOTAL", lTotal, 120, mColour);

            mFields.Add(lHFinal);

            // Totals

            if (CDataAccess.CompanyData.VATRegistered)
            {

                string lTotalVAT = Properties.Resources.REPORT_TOTAL_VAT_TITLE;

                lTotalVAT += CDataAccess.CompanyData.Tax1;

                lTotalVAT += CInvoiceDataDB.TotalVATAmount.ToString(CUtilities.Currency(), CUtilities.Culture());


                ListItemElement lHFinalVAT = new ListItemElement(CDataAccess.CompanyData, Properties.Resources.CP_REPORT, "REPORT_VAT_TOTAL", lTotalVAT, 120, mColour);

                mFields.Add(lHFinalVAT);
            }
            
            // End Document
            
            VSpace lVSpace2 = new VSpace(10);

            mFields.Add(lVSpace2);

            ListItemElement lPF = new ListItemElement(CDataAccess.CompanyData, Properties.Resources.CP_REPORT, "REPORT_END", "* * *", 120, mColour, HorizontalAlignment.Center);

            mFields.Add(lPF);
        }

        
        
        #endregion 
    }
}
