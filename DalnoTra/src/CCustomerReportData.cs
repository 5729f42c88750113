using System.Collections.Generic;

namespace DalnoTra
{
  /// <summary>
  /// Maps each customer's company name to the customer's invoices that pass the filter, sorted by
  /// name, for the customer reports (sales by customer, unpaid and overdue invoices).
  /// </summary>
  public class CCustomerReportData : SortedDictionary<string, List<CInvoiceData>>
  {
    public CCustomerReportData( CDataAccess DataAccess, CInvoiceReportFilter Filter)
    {
      CInvoiceReportData InvoiceReportData = new CInvoiceReportData( DataAccess, Filter);

      foreach ( CInvoiceData Invoice in InvoiceReportData)
      {
        // An invoice with no customer is listed under an empty name.
        string Name = Invoice.CustomerData != null ? Invoice.CustomerData.CompanyName : "";
        List<CInvoiceData> Invoices;
        if ( !this.TryGetValue( Name, out Invoices))
        {
          Invoices = new List<CInvoiceData>();
          this.Add( Name, Invoices);
        }

        Invoices.Add( Invoice);
      }

      InvoiceReportData.Clear();
    }
  }
}
