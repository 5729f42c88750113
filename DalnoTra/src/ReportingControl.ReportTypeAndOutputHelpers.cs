using System;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace DalnoTra
{
  public partial class ReportingControl : UserControl
  {
    /// <summary>
    /// Numbering starts at 0 and runs without gaps, so a member's position and its value always
    /// match; inserting a member shifts every later value.
    /// </summary>
    public enum T_REPORT_TYPE
    {
      UNPAID_CUSTOMER_INVOICES   = 0,
      OVERDUE_CUSTOMER_INVOICES  = 1, 
      SALES_BY_CUSTOMER_SUMMARY  = 2, 
      SALES_BY_CUSTOMER          = 3, 
      SALES_BY_INVOICE           = 4, 
      SALES_BY_MONTH             = 5, 
      PRODUCT_SALES              = 6, 
      /// <summary>
      /// Values 7 and 8 feed the same customer product data, stored per customer and then per
      /// product key.
      /// </summary>
      CUSTOMER_PRODUCT_SALES_1   = 7,         // report type for the 1-line per customer product report 
      CUSTOMER_PRODUCT_SALES_2   = 8,         // report type for the 2-line per customer product report    
      SALES_BY_SALESPERSON       = 9,
      QUOTES_BY_SALESPERSON      = 10,
      PAYMENT_SUMMARY            = 11,
      // Other names of type 0 in ReportingControl.Painting and .ExcelAndOptionEvents.
      UNPAID_INVOICES = UNPAID_CUSTOMER_INVOICES, OUTSTANDING_CUSTOMER_INVOICES = UNPAID_CUSTOMER_INVOICES,
    }

    /// <summary>
    /// Each argument is cast to its expected type, so passing any other type throws
    /// InvalidCastException instead of returning false.
    /// </summary>
    internal static bool CallSaveReportAsPdf(object sender, object reportPages, object dataAccess, object fileName)
    {
      return ((CReportSender)sender).SaveReportAsPDF((System.Collections.ArrayList)reportPages, (CDataAccess)dataAccess, (string)fileName);
    }

    internal static void CallNewWorkBook(object excel)
    {
      ((CExcelWrapper)excel).NewWorkBook();
    }

    internal static CExcelWrapper.T_STATUS CallLoadWorkBook(object excel, object fileName)
    {
      return ((CExcelWrapper)excel).LoadWorkBook((string)fileName);
    }

    internal static CExcelWrapper.T_STATUS CallAddSheet(object excel)
    {
      return ((CExcelWrapper)excel).AddSheet();
    }

    internal static CExcelWrapper.T_STATUS CallSaveWorkBook(object excel, object fileName)
    {
      return ((CExcelWrapper)excel).Save((string)fileName);
    }

    internal static void SetDialogColor(object dialog, Color color)
    {
      ((ColorDialog)dialog).Color = color;
    }

    /// <summary>
    /// Any CommonDialog subclass is accepted here, not only ColorDialog.
    /// </summary>
    internal static DialogResult ShowCommonDialog(object dialog)
    {
      return ((CommonDialog)dialog).ShowDialog();
    }

    internal static Color GetDialogColor(object dialog)
    {
      return ((ColorDialog)dialog).Color;
    }

    internal static void SetAlternateReportLineColor(object controlData, Color value)
    {
      ((CControlData)controlData).AlternateReportLineColor = value;
    }

    internal static DateTime GetToday()
    {
      return DateTime.Today;
    }

    /// <summary>
    /// The company's start date is returned as stored, with no comparison against today.
    /// </summary>
    internal static DateTime GetStartReportDate(object companyData)
    {
      return ((CCompanyData)companyData).StartReportDate;
    }

    internal static void ClearInvoiceList(object invoices)
    {
      ((List<CInvoiceData>)invoices).Clear();
    }

    /// <summary>
    /// Clearing removes every key and list reference from the dictionary; the invoice objects
    /// inside the lists themselves are left unchanged.
    /// </summary>
    internal static void ClearInvoiceDictionary(object invoicesByKey)
    {
      ((SortedDictionary<string, List<CInvoiceData>>)invoicesByKey).Clear();
    }

    internal static void ClearProductReportItems(object productItems)
    {
      ((SortedDictionary<string, CProductReportItem>)productItems).Clear();
    }

    internal static void ClearCustomerProductReportItems(object customerProductItems)
    {
      ((SortedDictionary<string, SortedDictionary<string, CCustomerProductReportItem>>)customerProductItems).Clear();
    }
  }


}
