using System;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using SliQListView;
using DalnoTra.Properties;
using System.Runtime.CompilerServices;

namespace DalnoTra
{
    public partial class CQuoteListView
    {
        private CDataAccess DataAccess;
        private SimpleDataListView List;
        private CInvoiceReportFilter DataFilter;
        private BackgroundWorker Worker = null;
        private CInvoiceData S_SelectInvoice;

        #region MATCH_FILTER

        /// <summary>
        /// True if the field is at least as long as the search string and contains it
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool FieldMatchesSearch(CInvoiceReportFilter Filter, string Field)
        {
            // Field is lower-cased but SearchString is not, so a search string containing capitals
            // never matches here. The length test only skips fields too short to contain the
            // search string.
            return (Field.Length >= Filter.SearchString.Length) && Field.ToLower().Contains(Filter.SearchString);
        }

        public static bool InvoiceMatchesFilter(CInvoiceData Invoice, CInvoiceReportFilter Filter)
        {
            bool Result = true;
            bool ContainsStr = false;

            if (Filter!=null)
            {
                // Only the invoices of a specific customer are wanted
                if (!Filter.AnyCustomer)
                {
                    // An invoice with no customer data is kept even when a specific customer is
                    // wanted; only a named customer that differs rejects it.
                    if ((Invoice.CustomerData != null) && (Invoice.CustomerData.CompanyName != Filter.SpecificCustomer))
                    {
                        Result = false;
                    }
                }

                if (Filter.SearchString != "") 
                {
                    // The invoice ID is tested first, and the customer fields, addresses and sales
                    // person only when it fails. Those other fields are reached only when
                    // CustomerData is not null, so an invoice without a customer can match on its
                    // ID alone.
                    ContainsStr = FieldMatchesSearch(Filter, Invoice.InvoiceID);
                    if (!ContainsStr)
                    {
                        if (Invoice.CustomerData != null)
                        {
                            ContainsStr = FieldMatchesSearch(Filter, Invoice.CustomerData.CompanyName);
                            if (!ContainsStr)
                            {
                                ContainsStr = FieldMatchesSearch(Filter, Invoice.CustomerData.ContactName);
                            }
                            if (!ContainsStr)
                            {
                                ContainsStr = FieldMatchesSearch(Filter, Invoice.CustomerData.EmailAddress);
                            }
                            if (!ContainsStr)
                            {
                                ContainsStr = FieldMatchesSearch(Filter, Invoice.BillTo);
                            }
                            if (!ContainsStr)
                            {
                                ContainsStr = FieldMatchesSearch(Filter, Invoice.ShipTo);
                            }
                            if (!ContainsStr)
                            {
                                ContainsStr = FieldMatchesSearch(Filter, Invoice.SalesPerson);
                            }
                        }
                    }
                    if (!ContainsStr)
                    {
                        Result = false;
                    }
                }
                // The date test is skipped once Result is false, and both bounds are inclusive.
                // With FromDate 1 March and ToDate 31 March, a quote dated 31 March passes and one
                // dated 1 April fails.
                if (Result && (Filter.DateCriterion != CInvoiceReportFilter.T_DATE_SPECIFIER.AllDates))
                {
                    if (Invoice.Date < Filter.FromDate)
                    {
                        Result = false;
                    }
                    else if (Invoice.Date > Filter.ToDate)
                    {
                        Result = false;
                    }
                }
                // At most one of the three paid filters applies, since PaidFilter holds one value.
                // None of them is skipped when Result is already false, but they can only clear
                // it, never set it again.
                if ((Filter.PaidFilter == CInvoiceReportFilter.T_PAID_FILTER.PaidOnly) && (!Invoice.PaidinFull))
                {
                    Result = false;
                }
                if (Filter.PaidFilter == CInvoiceReportFilter.T_PAID_FILTER.OverdueOnly)
                {
                    // Credit notes are always dropped under OverdueOnly, whatever their OverDue
                    // flag says.
                    if (Invoice.IsCreditNote || (!Invoice.OverDue))
                    {
                        Result = false;
                    }
                }
                if ((Filter.PaidFilter == CInvoiceReportFilter.T_PAID_FILTER.UnPaidOnly) && (Invoice.PaidinFull))
                {
                    Result = false;
                }
            }
            // A null filter keeps every invoice.
            return Result;
        }

        #endregion

        #region CONSTRUCTOR

        /// <summary>Puts every field back to its starting value.</summary>
        private void ClearInit()
        {
            DataAccess = null;
            List = null;
            DataFilter = null;
            Worker = null;
            S_SelectInvoice = null;
        }

        public CQuoteListView(CDataAccess DataAccess, SimpleDataListView List)
        {
            // ClearInit runs before the fields are assigned, so anything it sets on List or
            // DataAccess is overwritten here.
            ClearInit();
            this.List = List;
            this.DataAccess = DataAccess;
        }

        #endregion

        #region ASYNC_REFILL_INVOICE_LIST

        /// <summary>
        /// Cancel any current ASync ReFills 
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CancelASyncReFill()
        {
            if (Worker != null)
            {
                // CancelAsync only sets CancellationPending; the old DoWork may still be running.
                // Unhooking RunWorkerCompleted first means its late result never reaches the list,
                // so it cannot overwrite a newer refill.
                Worker.CancelAsync();
                Worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(mWorker_RunWorkerCompleted);
                Worker.DoWork -= new DoWorkEventHandler(mWorker_DoWork);
                // Dropping the reference lets ASyncReFillInvoiceList start a fresh worker; the
                // cancelled one is left to finish on its own.
                Worker = null;
            }

        }

        /// <summary>
        /// Called when the  Worker has complteded the refill, this updates the invoice list view with the results from the list refill
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            CInvoiceData Invoice;

            // Nothing to show if the fill has been cancelled or has failed
            if (e.Cancelled)
            {
                return;
            }
            if (e.Error != null)
            {
                return;
            }
            if (e.Result == null)
            {
                return;
            }
            // Anything that is not an ArrayList is ignored, and the list is left as it was.
            if (!(e.Result is ArrayList))
            {
                return;
            }

            // First get the Result list that has been returned from the background thread
            ArrayList SortedList = e.Result as ArrayList;
            int SelectIndex = 0;
            // The option is read when the refill completes, not when it started. The row width has
            // to agree with the columns built by FillInvoiceList, and the NumColumns check below
            // stops if it does not.
            bool ShowSalesPerson = DataAccess.SliQInvoicingOptions.ShowSalesPersonInQuoteList;

            // Clear all items before we update/refresh the list
            List.BeginUpdate();
            List.ClearRows();

            // Now go through each invoice
            foreach (object o in SortedList)
            {
                Invoice = (CInvoiceData)o;
                string CompanyName = "";
                if (Invoice.CustomerData != null)
                {
                    CompanyName = Invoice.CustomerData.CompanyName;
                }

                // Now built the rest of the list
                string[] Item;
                // New we need to check if the user can see sales person info
                if (ShowSalesPerson)
                {
                    Item = new string[6];
                }
                else
                {
                    Item = new string[5];
                }
                Item[0] = Invoice.InvoiceID;
                Item[1] = Invoice.Date.ToShortDateString();
                Item[2] = CompanyName;
                Item[3] = Formatting.CurrencyDecimalToString(Invoice.TotalIncVAT);

                // And the sales person
                if (ShowSalesPerson)
                {
                    Item[4] = Invoice.SalesPerson;
                    Item[5] = "";
                }
                else
                {
                    Item[4] = "";
                }

                // Compares by reference, so only the very object passed to ASyncReFillInvoiceList
                // is selected. List.Count before AddRow is the index the new row will get.
                if (Invoice == S_SelectInvoice)
                {
                    SelectIndex = List.Count;
                }

                // The row doesn't fit the columns of the list
                if (Item.Length > List.NumColumns)
                {
                    // Stops at the first row that is too wide for the columns, so every later
                    // quote is left out as well, not only this one.
                    break;
                }

                // Now finally, add the item to the list view
                try
                {
                    List.AddRow(Invoice.Sent, Item.Length - 1, Item, Invoice);
                }
                catch (Exception)
                {
                    // Can't add the item - duplicate ?
                    break;
                }
            }
            List.EndUpdate();

            try
            {
                // SelectIndex stays 0 when the wanted quote is absent, so the first row is
                // selected. An empty list can make this throw, and the exception is swallowed.
                List.SelectedIndex = SelectIndex;
            }
            catch (Exception)
            {
                // Do nothing, the selection can't be set
            }
        }

        /// <summary>
        /// This looks at each invoice and collects those that match the filter, it is done with a background
        /// thread.  The matching invoices are returned in reverse order as the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void mWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker ThisWorker = (BackgroundWorker)sender;

            // Create an array on interesting info that will be needed when building the list
            ArrayList SortedList = new ArrayList();
            // This runs on the pool thread and reads DataAccess and DataFilter directly; the
            // argument passed to RunWorkerAsync is not used. If those fields change while the
            // worker runs, this pass sees the new values.
            CInvoiceDataList InvoiceList = (CInvoiceDataList)DataAccess.QuoteDataList;
            ArrayList ItemList = (ArrayList)(InvoiceList.TheInvoices);

            CInvoiceData InInvoice;

            foreach (object o in ItemList)
            {
                InInvoice = (CInvoiceData)o;

                // Cancellation is checked once per invoice. A cancelled pass still sets e.Result
                // to the partial list, but RunWorkerCompleted ignores it because e.Cancelled is
                // true.
                if (ThisWorker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }
                if (InvoiceMatchesFilter(InInvoice, DataFilter))
                {
                    // Inserting at 0 reverses the stored order, so the newest entries come first,
                    // as in the synchronous fills. It shifts the whole list each time, so a pass
                    // over n matches costs O(n²).
                    SortedList.Insert(0, InInvoice);
                }
            }
            e.Result=SortedList;
        }

        /// <summary>
        /// This method uses an ASync background thread to refill the quote invoice list, and select just the one 
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ASyncReFillInvoiceList(CDataAccess DataAccess, CInvoiceData SelectInvoice, CInvoiceReportFilter ReportFilter)
        {
            this.DataAccess = DataAccess;      // Need to have our data access set
            this.S_SelectInvoice = SelectInvoice;  // Need to know which invoice to select
            DataFilter = ReportFilter;         // Also need to have access to the filter to work with

            // First cancel any current worker threads that are doing the same thing
            if (Worker != null)
            {
                // Only one worker is kept. Its completion handler is unhooked so that only this
                // newest request can fill the list.
                CancelASyncReFill();
            }

            Worker = new BackgroundWorker();
            Worker.WorkerSupportsCancellation = true;
            Worker.DoWork += new DoWorkEventHandler(mWorker_DoWork);
            Worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(mWorker_RunWorkerCompleted);

            // DataFilter is passed as the argument, but DoWork reads the field instead.
            Worker.RunWorkerAsync(DataFilter);
        }

        #endregion

        #region NORMAL_REFILL_INVOICE_LIST

        /// <summary>
        /// This uses the DataFilter left by the last refill call and does not take a new filter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReFillQuoteList(CDataAccess DataAccess, CInvoiceData SelectInvoice)
        {
            this.DataAccess = DataAccess;

            // Clear all items before we update/refresh the list
            List.ClearRows();

            CInvoiceDataList InvoiceList = (CInvoiceDataList)this.DataAccess.QuoteDataList;

            if (InvoiceList != null)
            {
                int SelectIndex = 0;
                bool AdminCanSeeSalesPerson = DataAccess.SliQInvoicingOptions.ShowSalesPersonInQuoteList;

                List.BeginUpdate();

                // Now go through each invoice
                for (int index = InvoiceList.NumberOfInvoices-1; index >= 0; index--)
                {
                    CInvoiceData Invoice = (CInvoiceData)InvoiceList.InvoiceAtIndex(index);

                    // Only add the invoice to the list if it MATCHES the current filter    
                    if (InvoiceMatchesFilter(Invoice, DataFilter))
                    {
                        // First get the customer name
                        string CompanyName = "";
                        if (Invoice.CustomerData != null)
                        {
                            CompanyName = Invoice.CustomerData.CompanyName;
                        }

                        // Now built the rest of the list
                        string[] Item;

                        // New we need to check if the user can see sales person info
                        if (AdminCanSeeSalesPerson)
                        {
                            Item = new string[6];
                        }
                        else
                        {
                            Item = new string[5];
                        }
                        
                        Item[0] = Invoice.InvoiceID;
                        Item[1] = Invoice.Date.ToShortDateString();
                        Item[2] = CompanyName;
                        Item[3] = Formatting.CurrencyDecimalToString(Invoice.TotalIncVAT);

                        // And the sales person
                        if (AdminCanSeeSalesPerson)
                        {
                            Item[4] = Invoice.SalesPerson;
                            Item[5] = "";
                        }
                        else
                        {
                            Item[4] = "";
                        }

                        if (Invoice == SelectInvoice)
                        {
                            // List.Count before AddRow is the index the new row will get, so
                            // quotes hidden by the filter are not counted.
                            SelectIndex = List.Count;
                        }

                        // Now finally, add the item to the list view
                        List.AddRow(Invoice.Sent, Item.Length-1, Item, Invoice);
                    }
                }
                List.EndUpdate();
                List.SelectedIndex = SelectIndex;
            }
        }

        /// <summary>
        /// Finds all invoices that match the current filter and fills out the invoice list with the data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FillInvoiceList(CDataAccess DataAccess, CInvoiceData SelectInvoice, CInvoiceReportFilter ReportFilter)
        {
            bool AdminCanSeeSalesPerson;

            string[] NormalColHeadings;

            GLColumn.T_SORT_COMPARE_KIND[] SortTypes;

            // The columns are rebuilt here, so this method sets the row width that the other fill
            // and update methods must match. Each of them reads ShowSalesPersonInQuoteList again
            // for that.
            List.Clear();

            AdminCanSeeSalesPerson = DataAccess.SliQInvoicingOptions.ShowSalesPersonInQuoteList;

            // Set up the column configuration depending on the options
            // New we need to check if the user can see sales person info
            if (AdminCanSeeSalesPerson)
            {
                NormalColHeadings = new string[6];
                NormalColHeadings[0] = Resources.INVOICE_NUMBER_COLUMN;
                NormalColHeadings[1] = Resources.INVOICE_DATE_COLUMN;
                NormalColHeadings[2] = Resources.INVOICE_CUSTOMER_NAME_COLUMN;
                NormalColHeadings[3] = Resources.INVOICE_TOTAL_COLUMN;
                NormalColHeadings[4] = Resources.SALES_PERSON;
                NormalColHeadings[5] = Resources.SENT;
                SortTypes = new GLColumn.T_SORT_COMPARE_KIND[6];
            }
            else
            {
                NormalColHeadings = new string[5];
                NormalColHeadings[0] = Resources.INVOICE_NUMBER_COLUMN;
                NormalColHeadings[1] = Resources.INVOICE_DATE_COLUMN;
                NormalColHeadings[2] = Resources.INVOICE_CUSTOMER_NAME_COLUMN;
                NormalColHeadings[3] = Resources.INVOICE_TOTAL_COLUMN;
                NormalColHeadings[4] = Resources.SENT;
                SortTypes = new GLColumn.T_SORT_COMPARE_KIND[5];
            }
            // Slots 2 and the last ones are left at the enum's default sort kind.
            SortTypes[0] = GLColumn.T_SORT_COMPARE_KIND.NumericIgnoreCurrency;
            SortTypes[1] = GLColumn.T_SORT_COMPARE_KIND.SqlDateFormat;
            SortTypes[3] = GLColumn.T_SORT_COMPARE_KIND.NumericIgnoreCurrency;

            List.AddColumns(NormalColHeadings, SortTypes);

            // This reads the DataAccess field, not the parameter. If the two differ, columns are
            // set up from the parameter's options but the rows come from the field.
            CInvoiceDataList InvoiceList = (CInvoiceDataList)this.DataAccess.QuoteDataList;

            if (InvoiceList !=null)
            {
                int SelectIndex = 0;
                string[] Item;

                List.BeginUpdate();

                if (AdminCanSeeSalesPerson)
                {
                    // One array is reused for every row. It works only if AddRow copies the
                    // strings rather than keeping the array.
                    Item = new string[6];
                }
                else
                {
                    Item = new string[5];
                }

                // Now go through each invoice
                for (int index = InvoiceList.NumberOfInvoices - 1; index >= 0; index--)
                {
                    CInvoiceData Invoice = (CInvoiceData)InvoiceList.InvoiceAtIndex(index);

                    // Only add the invoice to the list if it MATCHES the current filter    
                    if (InvoiceMatchesFilter(Invoice, DataFilter))
                    {
                        string CompanyName = "";
                        if (Invoice.CustomerData != null)
                        {
                            CompanyName = Invoice.CustomerData.CompanyName;
                        }

                        Item[0] = Invoice.InvoiceID;
                        Item[1] = Invoice.Date.ToShortDateString();
                        Item[2] = CompanyName;
                        Item[3] = Formatting.CurrencyDecimalToString(Invoice.TotalIncVAT);

                        // And the sales person
                        if (AdminCanSeeSalesPerson)
                        {
                            Item[4] = Invoice.SalesPerson;
                            Item[5] = "";
                        }
                        else
                        {
                            Item[4] = "";
                        }

                        if (Invoice == SelectInvoice)
                        {
                            SelectIndex = List.Count;
                        }

                        List.AddRow(Invoice.Sent, Item.Length - 1, Item, Invoice);
                    }
                }
                List.EndUpdate();
                List.SelectedIndex = SelectIndex;
            }
        }

        /// <summary>
        /// Sets the data access and filter to use, then fills out the invoice list again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReFillInvoiceList(CDataAccess DataAccess, CInvoiceData SelectInvoice, CInvoiceReportFilter Filter)
        {
            this.DataAccess = DataAccess;
            // The field must be set before FillInvoiceList, which reads the field rather than its
            // Filter argument.
            DataFilter = Filter;
            FillInvoiceList(DataAccess, SelectInvoice, Filter);
        }

        #endregion

        /// <summary>
        /// This just updates a specific invoice in the list
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateInvoiceList(CInvoiceData Data)
        {
            string CompanyName;
            string[] Item;
            bool AdminCanSeeSalesPerson;

            if (Data.CustomerData != null)
            {
                CompanyName = Data.CustomerData.CompanyName;
            }else
            {
                CompanyName = "";
            }

            AdminCanSeeSalesPerson = DataAccess.SliQInvoicingOptions.ShowSalesPersonInQuoteList;

            if (AdminCanSeeSalesPerson)
            {
                Item = new string[6];
            }
            else
            {
                Item = new string[5];
            }

            Item[0] = Data.InvoiceID;
            Item[1] = Data.Date.ToShortDateString();
            Item[2] = CompanyName;
            Item[3] = Formatting.CurrencyDecimalToString(Data.TotalIncVAT);
            if (AdminCanSeeSalesPerson)
            {
                Item[4] = Data.SalesPerson;
                Item[5] = "";
            }
            else
            {
                Item[4] = "";
            }

            // Set it into the list
            List.UpdateRow(Data.Sent, Item.Length - 1, Item, Data);
            List.Refresh();
        }

        /// <summary>
        /// Clears the displayed list
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TidyUp()
        {
            List.Clear();
        }

    }
}
