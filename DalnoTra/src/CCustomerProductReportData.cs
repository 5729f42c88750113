/*
 * Builds a customer-by-product summary of filtered invoices, keeping sales lines and discount
 * lines in separate nested dictionaries. The constructor loads invoices through CInvoiceReportData
 * and adds every invoice total to TotalSalesValue. For each invoice with a customer and items,
 * each non-subtotal line is valued and classified as a sale or a discount. Its quantity and value
 * are then added into a bucket keyed by company name and then item code.
 */
namespace DalnoTra;

using System.Collections.Generic;
using System.Runtime.CompilerServices;

  public partial class CCustomerProductReportData
  {
    private decimal totalSalesValue;
    /// <summary>
    /// The outer key is the customer's company name and the inner key is the product's item code;
    /// discounts uses the same shape.
    /// </summary>
    private SortedDictionary<string, SortedDictionary<string, CCustomerProductReportItem>> sales;
    private SortedDictionary<string, SortedDictionary<string, CCustomerProductReportItem>> discounts;

    public SortedDictionary<string, SortedDictionary<string, CCustomerProductReportItem>> Sales =>
      sales;

    public SortedDictionary<string, SortedDictionary<string, CCustomerProductReportItem>> Discounts =>
      discounts;

    public decimal TotalSalesValue =>
      totalSalesValue;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public CCustomerProductReportData(CDataAccess DataAccess, CInvoiceReportFilter Filter)
    {
      totalSalesValue = 0.0M;
      sales = new SortedDictionary<string, SortedDictionary<string, CCustomerProductReportItem>>();
      discounts = new SortedDictionary<string, SortedDictionary<string, CCustomerProductReportItem>>();
      InitializeReport(this);
      CInvoiceReportData reportData = new CInvoiceReportData(DataAccess, Filter);
      foreach (CInvoiceData invoice in reportData)
      {
        // Taken for every invoice, before the customer and items check, so invoices skipped below
        // still count toward the total.
        totalSalesValue += invoice.Total;
        decimal lineTotal1 = 0.0M;
        decimal lineValue = 0.0M;
        decimal lineTotal2 = 0.0M;
        decimal lineTotal3 = 0.0M;
        decimal lineTotal4 = 0.0M;
        if (invoice.CustomerData != null && invoice.Items != null)
        {
          foreach (CInvoiceItem item in invoice.Items)
          {
            string productID = item.ProductID;
            bool isDiscount = false;
            ProductData product = DataAccess.ProductList.ProductWithID(productID);
            string itemCode;
            if (product != null)
            {
              itemCode = product.ItemCode;
              isDiscount = product.ItemKind == ProductData.T_ITEM_KIND.Discount;
            }
            else
            {
              // Lines whose product is not found all share the empty item code, so they merge into
              // one entry per customer.
              itemCode = "";
            }

            // The line's value comes back through the lineValue ref argument; only that result is
            // used below.
            item.Totals(invoice.TaxInclusivePrices, lineValue, ref lineValue, ref lineTotal4, ref lineTotal1, ref lineTotal2, ref lineTotal3);
            if (item.IsSubTotal)
              continue;

            // For credit notes the value is negated, so a line of 10 is recorded as -10 in sales,
            // while a line of -5 becomes 5 and is moved to discounts.
            if (invoice.IsCreditNote)
            {
              lineValue = -lineValue;
              if (lineValue > 0.0M)
                isDiscount = true;
            }
            else if (lineValue < 0.0M)
            {
              isDiscount = true;
            }

            string companyName = invoice.CustomerData.CompanyName;
            SortedDictionary<string, CCustomerProductReportItem> customerItems;
            if (!isDiscount)
            {
              if (!sales.TryGetValue(companyName, out customerItems))
              {
                customerItems = new SortedDictionary<string, CCustomerProductReportItem>();
                sales.Add(companyName, customerItems);
              }
            }
            else
            {
              if (!discounts.TryGetValue(companyName, out customerItems))
              {
                customerItems = new SortedDictionary<string, CCustomerProductReportItem>();
                discounts.Add(companyName, customerItems);
              }
            }

            CCustomerProductReportItem reportItem;
            // Entries are matched by item code, so the ProductID kept is the one from the first
            // line seen for that code.
            if (!customerItems.TryGetValue(itemCode, out reportItem))
            {
              reportItem = new CCustomerProductReportItem();
              reportItem.ProductID = productID;
              reportItem.ProductName = itemCode;
              reportItem.Quantity = reportItem.Quantity + item.Quantity;
              reportItem.Value = reportItem.Value + lineValue;
              customerItems.Add(itemCode, reportItem);
            }
            else
            {
              reportItem.Quantity = reportItem.Quantity + item.Quantity;
              reportItem.Value = reportItem.Value + lineValue;
            }
          }
        }
      }
      reportData.Clear();
    }
  }
