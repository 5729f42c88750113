using System.Collections.Generic;

namespace DalnoTra
{
    //
    // This class holds the summary information for a product used in the product report
    //
    public class CProductReportItem
    {
        public CProductReportItem(
                    )
        {
            ProductName = "";
            ProductID = "";

            Quantity = 0.0m;
            Value = 0.0m;
        }

        public string ProductName;
        public string ProductID;

        public decimal Quantity;
        public decimal Value;
    }

    //
    // Class represents report data for the quantity of products used on sales invoices
    //
    public class CProductReportData
    {
        //
        // Constructor - Read in a list of 
        // sales invoices and calculate product summary information.  Calculate
        // the total value of sales during the interval as well
        //
        public CProductReportData(
                                CDataAccess DataAccess, 
                                CInvoiceReportFilter Filter
                                )
        {
            mTotalSalesValue = 0.0m;

            SalesIndex = new SortedDictionary<string, CProductReportItem>();
            DiscountIndex = new SortedDictionary<string, CProductReportItem>();

            CInvoiceReportData Invoices = new CInvoiceReportData( DataAccess, Filter );

            string ProductIndex = "";
            bool DiscountAdjustFlag = false;

            foreach( CInvoiceData Invoice in Invoices )
            {
		        //
		        // Collect the billed total for this invoice
		        //
		        mTotalSalesValue += Invoice.Total;
		
		        decimal SubTotal = 0.0m;
		        decimal SalesItemTotal = 0.0m;
		        decimal Tax = 0.0m;
		        decimal TaxItem = 0.0m;
		        decimal Discount = 0.0m;

		        CProductReportItem Item = new CProductReportItem();

		        if( (Invoice.CustomerData != null) && (Invoice.Items != null) )
		        {
			        foreach( CInvoiceItem LineItem in Invoice.Items )
			        {
				        // The product ID recorded on the summary item is overwritten by each line,
				        // so a code shared by several IDs keeps the last one seen.
				        string ProductID = (string)LineItem.ProductID;

				        // Reset per line so a flag from the previous line never carries over to a
				        // missing product.
				        DiscountAdjustFlag = false;

				        ProductData Product = DataAccess.ProductList.ProductWithID( ProductID );

				        if( Product != null )
				        {
					        ProductIndex = (string)Product.ItemCode;

					        //
					        // Test if this is an adjustment made with a discount item
					        //
					        DiscountAdjustFlag = (Product.ItemKind == ProductData.T_ITEM_KIND.Discount);
				        }
				        else
				        {
					        // Line items whose product is missing from the product list all share
					        // the empty-string key and are summed together.
					        ProductIndex = "";
				        }

				        // SalesItemTotal is passed both by value and by ref, so Totals receives
				        // the running total and overwrites it; the subtotal check comes after so
				        // subtotal lines still update the running figures.
				        LineItem.Totals( Invoice.TaxInclusivePrices, SalesItemTotal, ref SalesItemTotal, ref Discount, ref SubTotal, ref Tax, ref TaxItem );

				        if( LineItem.IsSubTotal == true )
					        continue;

				        //
				        // Negative amounts are treated as discount adjustments
				        //
				        if( Invoice.IsCreditNote == true )
				        {
					        // Credit note lines are sign-flipped so they reduce the summary; a
					        // flipped value that is still positive came from a negative line and
					        // is filed as a discount adjustment.
					        SalesItemTotal = -SalesItemTotal;

					        if( SalesItemTotal > 0.0m )
						        DiscountAdjustFlag = true;
				        }
				        else if( SalesItemTotal < 0.0m )
				        {
					        DiscountAdjustFlag = true;
				        }

				        if( DiscountAdjustFlag == false )
				        {
					        //
					        // Don't accumulate products associated with discount adjustments.  These are handled separetly
					        //
					        if( SalesIndex.TryGetValue( ProductIndex, out Item ) == false )
					        {
						        Item = new CProductReportItem();
						        SalesIndex.Add( ProductIndex, Item );
					        }
				        }
				        else
				        {
					        if( DiscountIndex.TryGetValue( ProductIndex, out Item ) == false )
					        {
						        Item = new CProductReportItem();
						        DiscountIndex.Add( ProductIndex, Item );
					        }
				        }

				        Item.ProductID = ProductID;
				        // The dictionary key and ProductName are both the item code, not the
				        // product's display name.
				        Item.ProductName = ProductIndex;

				        //
				        // Add quantity to summary
				        //
				        Item.Quantity += LineItem.Quantity;

				        Item.Value += SalesItemTotal;
			        }
		        }
            }

            // The invoice list is only needed while building the summaries.
            Invoices.Clear();
        }

        //
        // Properties
        //		
        public SortedDictionary<string, CProductReportItem> Sales { get { return SalesIndex; } }
        public SortedDictionary<string, CProductReportItem> Discounts { get { return DiscountIndex; } }
        public decimal TotalSalesValue { get { return mTotalSalesValue; } }

        //
        // Private data
        //
        private decimal mTotalSalesValue;
    private SortedDictionary<string, CProductReportItem> SalesIndex;
    private SortedDictionary<string, CProductReportItem> DiscountIndex;

    }
}
