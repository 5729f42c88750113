/*
 * Groups the invoices that pass a report filter by sales person, with the names kept in sorted
 * order and each list holding that person's invoices in filter order.
 */
using System.Collections.Generic;

namespace DalnoTra
{
  public class CSalesPersonReportData : SortedDictionary<string, List<CInvoiceData>>
  {
    public CSalesPersonReportData( CInvoiceDataList Invoices, CDataAccess DataAccess, CInvoiceReportFilter Filter)
    {
      CInvoiceReportData InvoiceReportData = new CInvoiceReportData( Invoices, Filter);

      foreach ( CInvoiceData Invoice in InvoiceReportData)
      {
        List<CInvoiceData> Totals;
        if ( !this.TryGetValue( Invoice.SalesPerson, out Totals))
        {
          Totals = new List<CInvoiceData>();
          this.Add( Invoice.SalesPerson, Totals);
        }

        Totals.Add( Invoice);
      }

      // The intermediate filtered list is emptied once every invoice has been placed in a group.
      InvoiceReportData.Clear();
    }
  }
}
