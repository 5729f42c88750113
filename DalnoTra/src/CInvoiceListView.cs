/*
 * Fills and updates a multi-column list control with the invoices and credit notes that pass a
 * report filter, one row per invoice: type text, number, date, customer company name, total,
 * status text, an optional sales person and a trailing empty cell. FillInvoiceList rebuilds the
 * columns as well as the rows. ReFillInvoiceList rebuilds only the rows. ASyncReFillInvoiceList
 * filters on a BackgroundWorker and builds the rows in its completion handler. All three list the
 * last stored invoice first, use InvoiceMatchesFilter to decide which invoices appear, and choose
 * status text and colour the same way, with void overriding both. The data access object and the
 * filter live in fields shared by the fills, UpdateInvoiceList and the worker, and the cell count
 * of each row depends on the sales person option, which FillInvoiceList also uses to build the
 * columns.
 */
using System;
using System.Collections;
using ElneZo;
using SliQListView;  //Needed to include SimpleDataListView class...
using DalnoTra.Properties;
using Color = System.Drawing.Color;
using BackgroundWorker = System.ComponentModel.BackgroundWorker;
using DoWorkEventArgs = System.ComponentModel.DoWorkEventArgs;
using RunWorkerCompletedEventArgs = System.ComponentModel.RunWorkerCompletedEventArgs;

namespace DalnoTra
{
    /// <summary>
    /// Holds no rows itself; each row lives in mList with its CInvoiceData passed to AddRow, and
    /// the wrappers near the end read that object back through TagforIndex and SelectedTag.
    /// </summary>
    public class CInvoiceListView
    {
        /// <summary>
        /// Source of the invoice store and the display options; set by the constructor and replaced
        /// by every fill call, so UpdateInvoiceList and the worker use whichever store the last
        /// fill was given.
        /// </summary>
        private CDataAccess mDataAccess;
        private SimpleDataListView mList;
        /// <summary>
        /// Filter of the last fill; mWorker_DoWork reads this field, not its argument, once per
        /// invoice, so a synchronous fill that replaces it while a worker runs changes the filter
        /// partway through the scan.
        /// </summary>
        private CInvoiceReportFilter mFilter;
        /// <summary>
        /// Current background refill, or null when none has started or the last one was cancelled.
        /// </summary>
        private BackgroundWorker mWorker;
        /// <summary>
        /// Invoice to select after an async refill; only ASyncReFillInvoiceList sets it, while the
        /// synchronous fills take their own SelectInvoice argument.
        /// </summary>
        private CInvoiceData mSelectInvoice;


        /// <summary>
        /// Keeps the matching invoices in store order, unlike mWorker_DoWork, which builds the same
        /// set reversed; with a null mFilter every invoice is kept.
        /// </summary>
        private ArrayList GetFilteredInvoiceList()
        {
            ArrayList mFilteredInvoices = new ArrayList();
            ArrayList GetList = (ArrayList)((CInvoiceDataList)mDataAccess.InvoiceDataList).TheInvoices;

            foreach (CInvoiceData TestInvoice in GetList)
            {
                if (InvoiceMatchesFilter(TestInvoice, mFilter))
                    mFilteredInvoices.Add(TestInvoice);
            }

            return mFilteredInvoices;
        }

        public void CancelASyncReFill()
        {
            if (mWorker != null)
            {
                // Removing the completion handler before asking to cancel means a worker that
                // finishes anyway can no longer write its rows into mList, so a stale result
                // cannot overwrite a newer fill.
                mWorker.RunWorkerCompleted -= mWorker_RunWorkerCompleted;
                // CancelAsync only raises CancellationPending; the DoWork loop checks it once per
                // invoice, so the old scan stops at its next check rather than at once.
                mWorker.CancelAsync();
                mWorker.DoWork -= mWorker_DoWork;
                // Dropping the reference lets the next ASyncReFillInvoiceList start a fresh worker
                // even while the old DoWork body is still finishing.
                mWorker = null;
            }
        }

        /// <summary>
        /// Runs after the worker finishes; when the scan was cancelled, threw, or left no
        /// ArrayList, nothing is touched and the list keeps its previous rows.
        /// </summary>
        private void mWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled == false)
            {
                if (e.Error == null)
                {
                    if (e.Result is ArrayList)
                    {
                        ArrayList FilteredInvoices = e.Result as ArrayList;
                        // Stays 0 when mSelectInvoice is not among the results, so the first row
                        // is selected in that case.
                        int ThisSelectedIndex = 0;
                        string mUnPaidTxt = Resources.NO;
                        string mPaidTxt = Resources.YES;

                        mList.BeginUpdate();
                        // ClearRows keeps the columns that FillInvoiceList built; with no columns
                        // the NumColumns check below stops the loop before any row is added.
                        mList.ClearRows();
                        CSliQInvoicingOptions OptionsData = (CSliQInvoicingOptions)mDataAccess.SliQInvoicingOptions;

                        foreach (CInvoiceData Invoice in FilteredInvoices)
                        {
                            string DataString2 = Resources.YES;
                            string DataString;
                            Color RowBackgroundColor = Color.White;
                            // Credit notes get their status from whether anything is outstanding;
                            // other invoices are checked for paid, then overdue, then unpaid. The
                            // void check after this overrides both text and colour, so a void
                            // overdue invoice shows Resources.VOID in InvoiceVoidColor.
                            if (Invoice.IsCreditNote)
                            {
                                // Decimal equality ignores scale, so 0.00M counts as allocated,
                                // while any non-zero amount, positive or negative, shows as credit
                                // available.
                                if (Invoice.Outstanding == 0.0M)
                                {
                                    DataString2 = Resources.CREDIT_NOTE_CREDIT_ALLOCATED;
                                    RowBackgroundColor = OptionsData.CreditNoteAllocatedColor;
                                }
                                else
                                {
                                    DataString2 = Resources.CREDIT_NOTE_CREDIT_AVAILABLE;
                                    RowBackgroundColor = OptionsData.CreditNoteUnAllocatedColor;
                                }

                                // Both branches take the type text from GetInvoiceTypeText, which
                                // also appends the void marker, so a void row is marked in column
                                // 0 as well as in the status column.
                                DataString = GetInvoiceTypeText(Invoice);
                            }
                            else
                            {
                                DataString = GetInvoiceTypeText(Invoice);
                                if (Invoice.PaidinFull)
                                {
                                    DataString2 = mPaidTxt;
                                    RowBackgroundColor = OptionsData.InvoicePaidColor;
                                }
                                else if (Invoice.OverDue)
                                {
                                    RowBackgroundColor = OptionsData.InvoiceOverDueColor;
                                    DataString2 = Resources.OVERDUE;
                                }
                                else
                                {
                                    DataString2 = mUnPaidTxt;
                                    RowBackgroundColor = OptionsData.InvoiceUnPaidColor;
                                }
                            }

                            if (Invoice.Void)
                            {
                                DataString2 = Resources.VOID;
                                RowBackgroundColor = OptionsData.InvoiceVoidColor;
                            }

                            // Despite its name this holds the customer's company name for column
                            // 3; the invoice's own SalesPerson goes in column 6 when that column
                            // is shown.
                            string SalesPerson = "";
                            if (Invoice.CustomerData != null)
                            {
                                SalesPerson = Invoice.CustomerData.CompanyName;
                            }

                            string[] RowData;

                            // With the option on, a row has eight cells with the sales person in
                            // column 6; with it off, seven. In both cases the last cell is empty.
                            if (((CSliQInvoicingOptions)mDataAccess.SliQInvoicingOptions).ShowSalesPersonInInvoiceList)
                            {
                                RowData = new[] { DataString, Invoice.InvoiceID, Invoice.Date.ToShortDateString(), SalesPerson, FormatAmount(Invoice.TotalIncVAT), DataString2, Invoice.SalesPerson, "" };
                            }
                            else
                            {
                                RowData = new[] { DataString, Invoice.InvoiceID, Invoice.Date.ToShortDateString(), SalesPerson, FormatAmount(Invoice.TotalIncVAT), DataString2, "" };
                            }

                            // Read before AddRow, so mList.Count is the index the row is about to
                            // get; with three rows already added, the selected invoice lands at
                            // index 3.
                            if (Invoice == mSelectInvoice)
                                ThisSelectedIndex = mList.Count;
                            // Ends the whole fill, not just this row, when a row has more cells
                            // than the list has columns, for example eight cells against seven
                            // columns built before the option was switched on. The rows already
                            // added stay.
                            if (RowData.Length > mList.NumColumns)
                                break;
                            try
                            {
                                // RowData.Length - 1 is the index of the trailing empty cell, 6 or
                                // 7 depending on the option.
                                mList.AddRow(Invoice.Sent, RowData.Length - 1, RowData, Invoice, RowBackgroundColor, 5);
                            }
                            catch
                            {
                                // A row that AddRow rejects ends the loop; EndUpdate below still
                                // runs, so the rows added so far remain.
                                break;
                            }
                        }

                        mList.EndUpdate();

                        try
                        {
                            // Any exception from setting the selection is discarded, so a
                            // selection the list refuses, for example on an empty result, does not
                            // stop the handler.
                            mList.SelectedIndex = ThisSelectedIndex;
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Reads the whole invoice store and mFilter, touches no control, and hands the matching
        /// invoices to the completion handler through e.Result.
        /// </summary>
        public void mWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker Worker;
            ArrayList GetList;

            Worker = (BackgroundWorker)sender;
            ArrayList mFilteredInvoices = new ArrayList();
            // The cast requires TheInvoices to be an ArrayList, and its elements are cast to
            // CInvoiceData as the loop takes them.
            GetList = (ArrayList)((CInvoiceDataList)mDataAccess.InvoiceDataList).TheInvoices;

            foreach (CInvoiceData TestInvoice in GetList)
            {
                // Setting e.Cancel marks the run as cancelled, which makes the completion handler
                // skip the fill even if it is still subscribed.
                if (Worker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }

                // Inserting at the front reverses store order to match the synchronous fills,
                // which walk from the last index down; stored A, B, C that all match give C, B, A.
                if (InvoiceMatchesFilter(TestInvoice, mFilter))
                    mFilteredInvoices.Insert(0, TestInvoice);
            }

            e.Result = mFilteredInvoices;
        }

        /// <summary>
        /// Cancels any running refill first, then stores the arguments in fields before starting,
        /// because DoWork and the completion handler read the fields rather than the argument given
        /// to RunWorkerAsync.
        /// </summary>
        public void ASyncReFillInvoiceList(CDataAccess DataAccess, CInvoiceData SelectInvoice, CInvoiceReportFilter ReportFilter)
        {
            CancelASyncReFill();
            mWorker = new BackgroundWorker();
            // Without this, CancelAsync in CancelASyncReFill would throw instead of setting
            // CancellationPending.
            mWorker.WorkerSupportsCancellation = true;
            mWorker.DoWork += mWorker_DoWork;
            mWorker.RunWorkerCompleted += mWorker_RunWorkerCompleted;
            mDataAccess = DataAccess;
            mSelectInvoice = SelectInvoice;
            mFilter = ReportFilter;
            // The worker is started last, after both handlers are attached and the fields are set,
            // so DoWork and the completion handler see the values this call supplied.
            mWorker.RunWorkerAsync(mFilter);
        }

        /// <summary>
        /// The list gets no columns here; FillInvoiceList must run before any refill can add rows
        /// that line up with columns.
        /// </summary>
        public CInvoiceListView(CDataAccess DataAccess, SimpleDataListView List)
        {
            mDataAccess = DataAccess;
            mList = List;
        }

        /// <summary>
        /// The length test rejects a field shorter than the search string before any lowercasing.
        /// The field text is then lowercased with the current culture and searched for SearchString
        /// as given; "INV-0042" becomes "inv-0042", which contains "0042".
        /// </summary>
        private static bool SearchTextMatches(CInvoiceReportFilter Filter, string Text)
        {
            return Text.Length >= Filter.SearchString.Length && Text.ToLower().Contains(Filter.SearchString);
        }



        /// <summary>
        /// The tests run in order: customer, search text, dates, then paid state. Once one test has
        /// failed, the tests after the search are skipped. A null filter lets every invoice
        /// through.
        /// </summary>
        public static bool InvoiceMatchesFilter(CInvoiceData Invoice, CInvoiceReportFilter Filter)
        {
            bool InvoiceMatchesFilter;
            bool MatchesFilter;

            if (Filter == null)
                return true;

            InvoiceMatchesFilter = true;

            // Invoices without customer data pass the specific-customer test, and the company name
            // must equal SpecificCustomer exactly, case included.
            if (Filter.AnyCustomer == false && Invoice.CustomerData != null)
            {
                if (Invoice.CustomerData.CompanyName != Filter.SpecificCustomer)
                    InvoiceMatchesFilter = false;
            }

            // The invoice number is always tried. The customer, address, reference and sales
            // person fields are tried only when CustomerData is set, so an invoice without a
            // customer can match only on its number.
            if (Filter.SearchString != "")
            {
                MatchesFilter = SearchTextMatches(Filter, Invoice.InvoiceID);
                if (MatchesFilter == false && Invoice.CustomerData != null)
                {
                    MatchesFilter = SearchTextMatches(Filter, Invoice.CustomerData.CompanyName);
                    if (MatchesFilter == false)
                        MatchesFilter = SearchTextMatches(Filter, Invoice.CustomerData.ContactName);
                    if (MatchesFilter == false)
                        MatchesFilter = SearchTextMatches(Filter, Invoice.CustomerData.EmailAddress);
                    if (MatchesFilter == false)
                        MatchesFilter = SearchTextMatches(Filter, Invoice.BillTo);
                    if (MatchesFilter == false)
                        MatchesFilter = SearchTextMatches(Filter, Invoice.ShipTo);
                    if (MatchesFilter == false)
                        MatchesFilter = SearchTextMatches(Filter, Invoice.RefOrder);
                    if (MatchesFilter == false)
                        MatchesFilter = SearchTextMatches(Filter, Invoice.RefQuote);
                    if (MatchesFilter == false)
                        MatchesFilter = SearchTextMatches(Filter, Invoice.SalesPerson);
                }

                if (MatchesFilter == false)
                    InvoiceMatchesFilter = false;
            }

            if (InvoiceMatchesFilter)
            {
                // Any criterion other than AllDates applies the FromDate to ToDate range,
                // inclusive at both ends and comparing full DateTime values, so an invoice dated
                // exactly ToDate still passes.
                if (Filter.DateCriterion != CInvoiceReportFilter.T_DATE_SPECIFIER.AllDates)
                {
                    if (Invoice.Date < Filter.FromDate)
                    {
                        InvoiceMatchesFilter = false;
                    }
                    else if (Invoice.Date > Filter.ToDate)
                    {
                        InvoiceMatchesFilter = false;
                    }
                }
            }

            if (InvoiceMatchesFilter)
            {
                // PaidFilter holds one value, so at most one of the three paid tests applies; any
                // other value leaves the invoice in.
                if (Filter.PaidFilter == CInvoiceReportFilter.T_PAID_FILTER.PaidOnly)
                {
                    if (Invoice.PaidinFull == false)
                        InvoiceMatchesFilter = false;
                }
            }

            if (InvoiceMatchesFilter)
            {
                if (Filter.PaidFilter == CInvoiceReportFilter.T_PAID_FILTER.OverdueOnly)
                {
                    // Credit notes never pass the overdue-only filter, whatever their OverDue flag
                    // says.
                    if (Invoice.IsCreditNote)
                        InvoiceMatchesFilter = false;
                    else if (Invoice.OverDue == false)
                        InvoiceMatchesFilter = false;
                }
            }

            if (InvoiceMatchesFilter)
            {
                if (Filter.PaidFilter == CInvoiceReportFilter.T_PAID_FILTER.UnPaidOnly)
                {
                    if (Invoice.PaidinFull)
                        InvoiceMatchesFilter = false;
                }
            }

            return InvoiceMatchesFilter;
        }

        /// <summary>
        /// Rebuilds the rows on the calling thread and keeps the existing columns. A running async
        /// refill is not cancelled, so its completion handler can still replace these rows later.
        /// </summary>
        public void ReFillInvoiceList(CDataAccess DataAccess, CInvoiceData SelectInvoice, CInvoiceReportFilter Filter)
        {
            CInvoiceDataList InvoiceData;
            bool ShowSalesPerson;
            int ThisSelectedIndex = 0;
            CSliQInvoicingOptions OptionsData;
            int Count;
            int I;
            CInvoiceData Invoice;
            string ExtraInfo;
            string ExtraInfo2;
            string SalesPerson;
            string InvoiceUnPaidTxt;
            string InvoicePaidTxt;
            Color RowBackgroundColor;
            string[] RowData;
            mDataAccess = DataAccess;
            mFilter = Filter;
            // Cleared before the null check, so a store with no invoice list leaves the list empty
            // with no selection set.
            mList.ClearRows();
            InvoiceData = (CInvoiceDataList)mDataAccess.InvoiceDataList;

            if (InvoiceData != null)
            {
                InvoiceUnPaidTxt = Resources.NO;
                InvoicePaidTxt = Resources.YES;
                mList.BeginUpdate();
                OptionsData = (CSliQInvoicingOptions)mDataAccess.SliQInvoicingOptions;
                ShowSalesPerson = OptionsData.ShowSalesPersonInInvoiceList;

                // With no invoices Count is -1 and the loop never runs, but SelectedIndex is still
                // set to 0 below.
                Count = InvoiceData.NumberOfInvoices - 1;
                for (I = Count; I >= 0; I -= 1)
                {
                    Invoice = (CInvoiceData)InvoiceData.InvoiceAtIndex(I);
                    if (InvoiceMatchesFilter(Invoice, mFilter))
                    {
                        ExtraInfo2 = Resources.YES;
                        RowBackgroundColor = Color.White;

                        if (Invoice.IsCreditNote)
                        {
                            if (Invoice.Outstanding == 0.0M)
                            {
                                ExtraInfo2 = Resources.CREDIT_NOTE_CREDIT_ALLOCATED;
                                RowBackgroundColor = OptionsData.CreditNoteAllocatedColor;
                            }
                            else
                            {
                                ExtraInfo2 = Resources.CREDIT_NOTE_CREDIT_AVAILABLE;
                                RowBackgroundColor = OptionsData.CreditNoteUnAllocatedColor;
                            }

                            ExtraInfo = GetInvoiceTypeText(Invoice);
                        }
                        else
                        {
                            ExtraInfo = GetInvoiceTypeText(Invoice);
                            if (Invoice.PaidinFull)
                            {
                                ExtraInfo2 = InvoicePaidTxt;
                                RowBackgroundColor = OptionsData.InvoicePaidColor;
                            }
                            else if (Invoice.OverDue)
                            {
                                RowBackgroundColor = OptionsData.InvoiceOverDueColor;
                                ExtraInfo2 = Resources.OVERDUE;
                            }
                            else
                            {
                                ExtraInfo2 = InvoiceUnPaidTxt;
                                RowBackgroundColor = OptionsData.InvoiceUnPaidColor;
                            }
                        }

                        if (Invoice.Void)
                        {
                            RowBackgroundColor = OptionsData.InvoiceVoidColor;
                            ExtraInfo2 = Resources.VOID;
                        }

                        SalesPerson = "";
                        if (Invoice.CustomerData != null)
                            SalesPerson = Invoice.CustomerData.CompanyName;

                        if (ShowSalesPerson)
                        {
                            RowData = new[] { ExtraInfo, Invoice.InvoiceID, Invoice.Date.ToShortDateString(), SalesPerson, FormatAmount(Invoice.TotalIncVAT), ExtraInfo2, Invoice.SalesPerson, "" };
                        }
                        else
                        {
                            RowData = new[] { ExtraInfo, Invoice.InvoiceID, Invoice.Date.ToShortDateString(), SalesPerson, FormatAmount(Invoice.TotalIncVAT), ExtraInfo2, "" };
                        }

                        // Compared by reference, so only the same object is selected, not an equal
                        // copy.
                        if (Invoice == SelectInvoice)
                            ThisSelectedIndex = mList.Count;

                        // Unlike the async handler, there is no column-count check or exception
                        // guard here, so a row that does not fit throws out of this method.
                        mList.AddRow(Invoice.Sent, RowData.Length - 1, RowData, Invoice, RowBackgroundColor, 5);
                    }
                }

                mList.EndUpdate();
                mList.SelectedIndex = ThisSelectedIndex;
            }
        }

        /// <summary>
        /// Clears the list including its columns, then builds seven or eight columns to match the
        /// sales person option before adding rows. Run this after the option changes, because the
        /// refills keep the old columns.
        /// </summary>
        public void FillInvoiceList(CDataAccess DataAccess, CInvoiceData SelectInvoice, CInvoiceReportFilter Filter)
        {
            bool ShowSalesPerson;
            string[] ColNames;
            SliQListView.GLColumn.T_SORT_COMPARE_KIND[] ColTypes;
            mDataAccess = DataAccess;
            mFilter = Filter;
            mList.Clear();
            ShowSalesPerson = ((CSliQInvoicingOptions)mDataAccess.SliQInvoicingOptions).ShowSalesPersonInInvoiceList;

            if (ShowSalesPerson)
            {
                ColNames = new[] { Resources.TYPE_COLUMN, Resources.INVOICE_NUMBER_COLUMN, Resources.INVOICE_DATE_COLUMN, Resources.INVOICE_CUSTOMER_NAME_COLUMN, Resources.INVOICE_TOTAL_COLUMN, Resources.PAID_COLUMN, Resources.SALES_PERSON, Resources.SENT };
                // Sort kinds line up with the cells: the invoice number and total columns sort as
                // numbers, the date column sorts as a date, and every other column sorts as a
                // string.
                ColTypes = new[] { SliQListView.GLColumn.T_SORT_COMPARE_KIND.CPTR_SORT_AsString, SliQListView.GLColumn.T_SORT_COMPARE_KIND.CPTR_SORT_AsNumber, SliQListView.GLColumn.T_SORT_COMPARE_KIND.CPTR_SORT_AsDate, SliQListView.GLColumn.T_SORT_COMPARE_KIND.CPTR_SORT_AsString, SliQListView.GLColumn.T_SORT_COMPARE_KIND.CPTR_SORT_AsNumber, SliQListView.GLColumn.T_SORT_COMPARE_KIND.CPTR_SORT_AsString, SliQListView.GLColumn.T_SORT_COMPARE_KIND.CPTR_SORT_AsString, SliQListView.GLColumn.T_SORT_COMPARE_KIND.CPTR_SORT_AsString };
            }
            else
            {
                ColNames = new[] { Resources.TYPE_COLUMN, Resources.INVOICE_NUMBER_COLUMN, Resources.INVOICE_DATE_COLUMN, Resources.INVOICE_CUSTOMER_NAME_COLUMN, Resources.INVOICE_TOTAL_COLUMN, Resources.PAID_COLUMN, Resources.SENT };
                ColTypes = new[] { SliQListView.GLColumn.T_SORT_COMPARE_KIND.CPTR_SORT_AsString, SliQListView.GLColumn.T_SORT_COMPARE_KIND.CPTR_SORT_AsNumber, SliQListView.GLColumn.T_SORT_COMPARE_KIND.CPTR_SORT_AsDate, SliQListView.GLColumn.T_SORT_COMPARE_KIND.CPTR_SORT_AsString, SliQListView.GLColumn.T_SORT_COMPARE_KIND.CPTR_SORT_AsNumber, SliQListView.GLColumn.T_SORT_COMPARE_KIND.CPTR_SORT_AsString, SliQListView.GLColumn.T_SORT_COMPARE_KIND.CPTR_SORT_AsString };
            }

            mList.AddColumns(ColNames, ColTypes);

            CInvoiceDataList InvoiceData = (CInvoiceDataList)mDataAccess.InvoiceDataList;
            if (InvoiceData != null)
            {
                int ThisSelectedIndex = 0;
                mList.BeginUpdate();

                string[] RowData;
                // One array is filled for every row, with its length fixed here by the option so
                // that it matches the columns just built.
                if (ShowSalesPerson)
                    RowData = new string[8];
                else
                    RowData = new string[7];

                string ExtraInfo = "";
                string InvoiceUnPaidTxt = Resources.NO;
                string InvoicePaidTxt = Resources.YES;
                CSliQInvoicingOptions OptionsData = (CSliQInvoicingOptions)mDataAccess.SliQInvoicingOptions;
                int RowCount = 0;
                int LastRec = InvoiceData.NumberOfInvoices - 1;

                for (int I = LastRec; I >= 0; I -= 1)
                {
                    CInvoiceData Invoice = (CInvoiceData)InvoiceData.InvoiceAtIndex(I);
                    Color RowBackgroundColor = Color.White;
                    if (InvoiceMatchesFilter(Invoice, mFilter))
                    {
                        // Here ExtraInfo2 holds the type text for column 0 and ExtraInfo the
                        // status text for column 5, the reverse of the names in the other row
                        // builders.
                        string ExtraInfo2;

                        if (Invoice.IsCreditNote)
                        {
                            if (Invoice.Outstanding == 0.0M)
                            {
                                RowBackgroundColor = OptionsData.CreditNoteAllocatedColor;
                                ExtraInfo = Resources.CREDIT_NOTE_CREDIT_ALLOCATED;
                            }
                            else
                            {
                                RowBackgroundColor = OptionsData.CreditNoteUnAllocatedColor;
                                ExtraInfo = Resources.CREDIT_NOTE_CREDIT_AVAILABLE;
                            }

                            ExtraInfo2 = GetInvoiceTypeText(Invoice);
                        }
                        else
                        {
                            ExtraInfo2 = GetInvoiceTypeText(Invoice);
                            if (Invoice.PaidinFull)
                            {
                                RowBackgroundColor = OptionsData.InvoicePaidColor;
                                ExtraInfo = InvoicePaidTxt;
                            }
                            else if (Invoice.OverDue)
                            {
                                RowBackgroundColor = OptionsData.InvoiceOverDueColor;
                                ExtraInfo = Resources.OVERDUE;
                            }
                            else
                            {
                                RowBackgroundColor = OptionsData.InvoiceUnPaidColor;
                                ExtraInfo = InvoiceUnPaidTxt;
                            }
                        }

                        if (Invoice.Void)
                        {
                            RowBackgroundColor = OptionsData.InvoiceVoidColor;
                            ExtraInfo = Resources.VOID;
                        }

                        string CustomerName = "";
                        if (Invoice.CustomerData != null)
                            CustomerName = Invoice.CustomerData.CompanyName;

                        RowData[0] = ExtraInfo2;
                        RowData[1] = Invoice.InvoiceID;
                        RowData[2] = Invoice.Date.ToShortDateString();
                        RowData[3] = CustomerName;
                        RowData[4] = FormatAmount(Invoice.TotalIncVAT);
                        RowData[5] = ExtraInfo;
                        if (ShowSalesPerson)
                        {
                            RowData[6] = Invoice.SalesPerson;
                            RowData[7] = "";
                        }
                        else
                        {
                            RowData[6] = "";
                        }

                        // RowCount counts only rows added since the Clear above, so it equals the
                        // index the new row will take.
                        if (Invoice == SelectInvoice)
                            ThisSelectedIndex = RowCount;

                        RowCount++;
                        mList.AddRow(Invoice.Sent, RowData.Length - 1, RowData, Invoice, RowBackgroundColor, 5);
                    }
                }

                mList.EndUpdate();
                mList.SelectedIndex = ThisSelectedIndex;
            }
        }

        /// <summary>
        /// Builds the column 0 text. Credit notes and invoices get their own label, the recurring
        /// label is added only to invoices, and the void label is added to either, each joined by a
        /// single space; a void recurring invoice gives INVOICE_TYPE, RECURRING_INVOICE_TYPE and
        /// VOID_TYPE in that order.
        /// </summary>
        private string GetInvoiceTypeText(CInvoiceData Invoice)
        {
            string DataString;


            DataString = "";
            if (Invoice.IsCreditNote)
            {
                DataString = Resources.CREDIT_NOTE_TYPE;
            }
            else
            {
                DataString = Resources.INVOICE_TYPE;
                if (Invoice.IsRecurring)
                {
                    DataString = DataString + " " + Resources.RECURRING_INVOICE_TYPE;
                }
            }

            if (Invoice.Void)
            {
                DataString = DataString + " " + Resources.VOID_TYPE;
            }

            return DataString;
        }


        /// <summary>
        /// Recomputes one row exactly as the fills do and passes it to mList.UpdateRow together
        /// with the invoice. The filter is not applied, so an edited invoice that no longer matches
        /// keeps its row.
        /// </summary>
        public void UpdateInvoiceList(CInvoiceData Data)
        {
            string ExtraInfo, ExtraInfo2, SalesPerson;
            string InvoiceUnPaidTxt, InvoicePaidTxt;
            CSliQInvoicingOptions OptionsData;
            Color RowBackgroundColor;
            bool ShowSalesPerson;
            string[] DataRow;

            ExtraInfo2 = Resources.YES;
            InvoiceUnPaidTxt = Resources.NO;
            InvoicePaidTxt = Resources.YES;
            OptionsData = (CSliQInvoicingOptions)mDataAccess.SliQInvoicingOptions;
            RowBackgroundColor = Color.White;

            if (Data.IsCreditNote)
            {
                if (Data.Outstanding == 0.0M)
                {
                    RowBackgroundColor = OptionsData.CreditNoteAllocatedColor;
                    ExtraInfo2 = Resources.CREDIT_NOTE_CREDIT_ALLOCATED;
                }
                else
                {
                    RowBackgroundColor = OptionsData.CreditNoteUnAllocatedColor;
                    ExtraInfo2 = Resources.CREDIT_NOTE_CREDIT_AVAILABLE;
                }

                ExtraInfo = GetInvoiceTypeText(Data);
            }
            else
            {
                ExtraInfo = GetInvoiceTypeText(Data);
                if (Data.PaidinFull)
                {
                    RowBackgroundColor = OptionsData.InvoicePaidColor;
                    ExtraInfo2 = InvoicePaidTxt;
                }
                else if (Data.OverDue)
                {
                    RowBackgroundColor = OptionsData.InvoiceOverDueColor;
                    ExtraInfo2 = Resources.OVERDUE;
                }
                else
                {
                    RowBackgroundColor = OptionsData.InvoiceUnPaidColor;
                    ExtraInfo2 = InvoiceUnPaidTxt;
                }
            }

            if (Data.Void)
            {
                RowBackgroundColor = OptionsData.InvoiceVoidColor;
                ExtraInfo2 = Resources.VOID;
            }

            SalesPerson = "";
            if (Data.CustomerData != null)
            {
                SalesPerson = Data.CustomerData.CompanyName;
            }

            // The option is read again here, so the cell count matches the columns only if
            // FillInvoiceList ran after the option last changed.
            ShowSalesPerson = ((CSliQInvoicingOptions)mDataAccess.SliQInvoicingOptions).ShowSalesPersonInInvoiceList;
            if (ShowSalesPerson)
            {
                DataRow = new[] { ExtraInfo, Data.InvoiceID, Data.Date.ToShortDateString(), SalesPerson, FormatAmount(Data.TotalIncVAT), ExtraInfo2, Data.SalesPerson, "" };
            }
            else
            {
                DataRow = new[] { ExtraInfo, Data.InvoiceID, Data.Date.ToShortDateString(), SalesPerson, FormatAmount(Data.TotalIncVAT), ExtraInfo2, "" };
            }

            mList.UpdateRow(Data.Sent, DataRow.Length - 1, DataRow, Data, RowBackgroundColor, 5);
            // Repaints the list after the single row change, since no BeginUpdate and EndUpdate
            // bracket this update.
            mList.Refresh();
        }

        public void TidyUp()
        {
            // FillInvoiceList follows Clear with AddColumns, so after this only a full fill, not a
            // refill, gives the list columns again.
            mList.Clear();
        }

        // The summary control's names for the fills above.
        public void Fill(CDataAccess DataAccess, CInvoiceData SelectInvoice, CInvoiceReportFilter Filter) => FillInvoiceList(DataAccess, SelectInvoice, Filter);
        public void LoadInvoices(CDataAccess DataAccess, CInvoiceData SelectInvoice, CInvoiceReportFilter Filter) => FillInvoiceList(DataAccess, SelectInvoice, Filter);
        /// <summary>
        /// Refill and ReloadInvoices keep the columns; Fill and LoadInvoices rebuild them.
        /// </summary>
        public void Refill(CDataAccess DataAccess, CInvoiceData SelectInvoice, CInvoiceReportFilter Filter) => ReFillInvoiceList(DataAccess, SelectInvoice, Filter);
        public void ReloadInvoices(CDataAccess DataAccess, CInvoiceData SelectInvoice, CInvoiceReportFilter Filter) => ReFillInvoiceList(DataAccess, SelectInvoice, Filter);
        public void UpdateInvoice(CInvoiceData Data) => UpdateInvoiceList(Data);
        /// <summary>
        /// Index must name an existing row whose object is a CInvoiceData, or the cast throws
        /// before any update.
        /// </summary>
        public void RefreshObject(int Index) => UpdateInvoiceList((CInvoiceData)mList.TagforIndex(Index));
        /// <summary>
        /// Linear scan comparing by reference; returns -1 when the invoice has no row, for example
        /// when the filter left it out.
        /// </summary>
        public int GetObjectIndex(CInvoiceData Data) { for (int I = 0; I < mList.Count; I++) if (mList.TagforIndex(I) == Data) return I; return -1; }
        /// <summary>
        /// The cast requires the selected row's object to be a CInvoiceData.
        /// </summary>
        public CInvoiceData SelectedObject => (CInvoiceData)mList.SelectedTag;
        public CInvoiceData VisibleInvoice { set { mList.SelectItemWithTag(value); } }
        /// <summary>
        /// Updates only invoices that already have a row, so a null or filtered-out invoice is
        /// ignored.
        /// </summary>
        public void SetInvoice(CInvoiceData Data) { if (Data != null && GetObjectIndex(Data) != -1) UpdateInvoiceList(Data); }
        public void Invalidate() => mList.Invalidate();
        /// <summary>The list keeps the widths the user dragged until its columns are rebuilt; nothing is stored elsewhere.</summary>
        public void StoreColumnWidths() { }

        /// <summary>
        /// Every total cell, in all four row builders, goes through this one method, so a change
        /// here changes the total column everywhere.
        /// </summary>
        private static string FormatAmount(decimal Amount)
        {
            return (string)j.ao.kzg(Amount);
        }
    }
}
