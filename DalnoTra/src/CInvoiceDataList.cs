/*
 * Keeps invoice or quote records in an ArrayList in the order they were added or loaded, alongside
 * a sorted dictionary that indexes the same records by their unique ID. The loading methods fill
 * the list and then rebuild the index so each record carries an ID not shared with another.
 * AddInvoice, RemoveInvoice, Delete and RemoveAll keep the list and the index in step. Records
 * round-trip through an XML element together with a stored initial number. New invoice numbers
 * follow the highest numeric invoice ID, and recurring records can produce dated copies that are
 * numbered and saved when added. Previous/next navigation walks the list order and clamps at its
 * ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SliQUtilities;

namespace DalnoTra
{
	/// <summary>
	/// Summary description for CInvoiceDataList.
	/// </summary>
	public partial class CInvoiceDataList : IDisposable
	{
        /// <summary>
        /// List order drives navigation, LastInvoice, InvoiceAtIndex and XML output. TheInvoices
        /// exposes this same object, so records added through it get no entry in FAllInvoices.
        /// </summary>
        private ArrayList FTheInvoices;
        /// <summary>
        /// Maps UniqueID to record. UniqueInvoiceGUID and InvoiceWithUniqueID consult only this
        /// index, not the list.
        /// </summary>
        private SortedDictionary<string, CInvoiceData> FAllInvoices;
        /// <summary>
        /// Stored one below what the InitialNumber property reports, and written to XML in this
        /// stored form.
        /// </summary>
        private int FInitialNumber;
        /// <summary>
        /// Static, so it is shared by all instances; it is created on the first SortIntoDateOrder
        /// call and reused afterwards.
        /// </summary>
        private static Comparison<CInvoiceData> FDateComparison;

        /// <summary>
        /// Sorts the caller's list by ascending Date, in place. The sort runs only when the guard
        /// call returns true and the list is not null; otherwise the list is left as it is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SortInvoicesByDate(
            List<CInvoiceData> InvoicesToSort)
        {
            if (t.bl.ysr(1700) && (InvoicesToSort != null))
            {
                // Builds a separate sorted list by insertion and copies it back at the end, so the
                // input is never changed partway through.
                List<CInvoiceData> LSortedInvoices;
                LSortedInvoices = new List<CInvoiceData>();

                foreach (CInvoiceData LInvoice in InvoicesToSort)
                {
                    if (LSortedInvoices.Count == 0)
                    {
                        LSortedInvoices.Add(LInvoice);
                    }
                    else
                    {
                        // Fast path: a date strictly later than the current last element is
                        // appended. An equal date falls through to the backward scan.
                        if (LInvoice.Date.CompareTo(
                            LSortedInvoices[LSortedInvoices.Count - 1].Date) > 0)
                        {
                            LSortedInvoices.Add(LInvoice);
                        }
                        else
                        {
                            bool LDone;
                            int i;
                            LDone = false;

                            // Scans back to the first element with an earlier date and inserts
                            // after it. Equal dates therefore end up in reverse input order: with
                            // [5, 7a], a new 7b fails against 7a, passes against 5, and is
                            // inserted at index 1, giving [5, 7b, 7a].
                            for (i = LSortedInvoices.Count - 1;
                                i >= 0; i--)
                            {
                                if (LInvoice.Date.CompareTo(
                                    LSortedInvoices[i].Date) > 0)
                                {
                                    LSortedInvoices.Insert(i + 1, LInvoice);
                                    LDone = true;
                                    break;
                                }
                            }

                            // Nothing earlier was found, so this date is the earliest so far and
                            // goes to the front.
                            if (!LDone)
                            {
                                LSortedInvoices.Insert(0, LInvoice);
                            }
                        }
                    }
                }

                // Clear and AddRange reuse the caller's list object, so every reference to that
                // list sees the sorted order.
                InvoicesToSort.Clear();

                InvoicesToSort.AddRange(LSortedInvoices);
            }
        }



		#region Properties

        public ArrayList TheInvoices
        {
            // Returns the live list rather than a copy.
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get 
            { 
                return FTheInvoices; 
            }
        }



		#endregion Properties

        #region Public Methods

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RemoveInvoice(CInvoiceData Invoice)
        {
            // A null argument is ignored. Any exception from either removal is discarded, and the
            // caller gets no result.
            if (Invoice != null)
            {
                try
                {
                    // ArrayList.Remove removes the first element equal to Invoice and does nothing
                    // if there is none. The index entry is then looked up by the record's current
                    // UniqueID.
                    FTheInvoices.Remove(Invoice);
                    if (FAllInvoices.ContainsKey(Invoice.UniqueID))
                        FAllInvoices.Remove(Invoice.UniqueID);
                }
                catch (Exception)
                {
                }
            }
        }


        /// <summary>
        /// Empties both the list and the index. The records themselves are untouched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RemoveAll()
        {
            try
            {
                FTheInvoices.Clear();
                FAllInvoices.Clear();
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Rebuilds the index from the list. The rebuild happens only when the guard call returns
        /// true; otherwise the index keeps its previous entries.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitAllInvoicesList()
        {
            if (t.bl.ysr(1704))
            {
                // Cleared first so that IDs of records no longer in the list cannot block or
                // collide with the ones re-added below.
                FAllInvoices.Clear();

                foreach (CInvoiceData LInvoice in FTheInvoices)
                {
                    // A record with an empty ID is given a fresh GUID before it is indexed.
                    if (LInvoice.UniqueID == "")
                    {
                        LInvoice.SetUniqueID(UniqueInvoiceGUID());
                    }
                    // When two loaded records share an ID, the first one keeps it and each later
                    // one is given a fresh GUID, so the Add below never meets a duplicate key.
                    while (FAllInvoices.ContainsKey(LInvoice.UniqueID))
                    {
                        LInvoice.SetUniqueID(UniqueInvoiceGUID());
                    }
                    FAllInvoices.Add(LInvoice.UniqueID, LInvoice);
                }
            }
        }


        /// <summary>
        /// Returns a new list, empty when Customer is null. It holds every credit note with a
        /// non-zero Outstanding amount (positive or negative) for which ForCustomer returns true,
        /// in list order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ArrayList UnAllocatedCreditNotesForCustomer(
            CCustomerData Customer)
        {
            ArrayList CreditNotes = new ArrayList();

            if (Customer != null)
            {
                foreach (CInvoiceData Invoice in FTheInvoices)
                {
                    if (Invoice.IsCreditNote)
                    {
                        if (Invoice.Outstanding != 0.0M)
                        {
                            if (Invoice.ForCustomer(Customer))
                                CreditNotes.Add(Invoice);
                        }
                    }
                }
            }

            return CreditNotes;
        }


        /// <summary>
        /// Generates GUID strings until one is not already a key in FAllInvoices.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string UniqueInvoiceGUID()
        {
            string RetVal;
            Guid MyGuid;

            RetVal = null;
            // RetVal starts as null so the loop body runs at least once.
            while ((RetVal == null) ||
                FAllInvoices.ContainsKey(RetVal))
            {
                MyGuid = System.Guid.NewGuid();
                RetVal = MyGuid.ToString();
            }

            return RetVal;
        }


        /// <summary>
        /// Returns null when no record is indexed under UniqueID. SortedDictionary.TryGetValue
        /// throws on a null key, so callers must pass a non-null string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CInvoiceData InvoiceWithUniqueID(string UniqueID)
        {
            CInvoiceData RetVal;

            if (!FAllInvoices.TryGetValue(UniqueID, out RetVal))
            {
                RetVal = null;
            }
            return RetVal;
        }


        /// <summary>
        /// For each record in FromInvoices whose UniqueID matches a record here, copies the
        /// incoming record, including its payments, into the existing one. Unmatched incoming
        /// records are not added, and records here with no incoming match are left unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OverwriteInvoicesFromList(
            CInvoiceDataList FromInvoices)
        {
            if (FromInvoices != null)
            {
                for (int i = 0; i < FromInvoices.NumberOfInvoices; i++)
                {
                    CInvoiceData LInvoice;
                    LInvoice = (CInvoiceData)FromInvoices.InvoiceAtIndex(i);
                    CInvoiceData LExistingInvoice;
                    LExistingInvoice = InvoiceWithUniqueID(LInvoice.UniqueID);
                    if (LExistingInvoice != null)
                        LInvoice.CopyIntoWithPayments(LExistingInvoice);
                }
            }
        }


        /// <summary>
        /// Replaces the list with records read from the Invoice children of Element, then reads the
        /// stored initial number. It returns true in every case.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool LoadFromData(
            CSimpleXmlElement Element,
            CDataAccess DataAccess,
			bool AreQuotes)
        {
            List<CSimpleXmlElement> TheInvoices;
            // The list is cleared at once, but the index is rebuilt only when GetSimpleXmlElements
            // returns a list.
            FTheInvoices.Clear();
            TheInvoices = Element.GetSimpleXmlElements("Invoice");

            if (TheInvoices != null)
            {
                foreach (CSimpleXmlElement InvoiceElement in TheInvoices)
                {
                    CInvoiceData Invoice;
                    // Each record is created with the shared AreQuotes flag and DataAccess before
                    // it reads its own element.
                    Invoice = new CInvoiceData(DataAccess, AreQuotes);
                    Invoice.LoadFromData(InvoiceElement, DataAccess);
                    FTheInvoices.Add(Invoice);
                }

                InitAllInvoicesList();
            }

            // Read whether or not any invoices were found. A missing value defaults to 0, which
            // the InitialNumber property then reports as 1.
            FInitialNumber = Element.GetElementAsInt(
                "InitialNumber", 0);

            return true;
        }


        /// <summary>
        /// Replaces the list with already-built records, attaching DataAccess and marking each
        /// record as not a quote. The records are the caller's objects, not copies.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool LoadInvoicesFromData(
            List<CInvoiceData> Invoices,
            CDataAccess DataAccess)
        {
            FTheInvoices.Clear();

            if (Invoices != null)
            {
                foreach (CInvoiceData Invoice in Invoices)
                {
                    Invoice.DataAccess = DataAccess;
                    Invoice.IsQuote = false;
                    FTheInvoices.Add(Invoice);
                }

                InitAllInvoicesList();
            }

            return true;
        }


        /// <summary>
        /// Same as LoadInvoicesFromData, except that each record is marked as a quote. It returns
        /// true in every case.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool LoadQuotesFromData(
            List<CInvoiceData> Invoices,
            CDataAccess DataAccess)
        {
            FTheInvoices.Clear();

            if (Invoices != null)
            {
                foreach (CInvoiceData Invoice in Invoices)
                {
                    Invoice.DataAccess = DataAccess;
                    Invoice.IsQuote = true;
                    FTheInvoices.Add(Invoice);
                }

                InitAllInvoicesList();
            }

            return true;
        }

        
        /// <summary>
        /// The getter adds one and the setter subtracts one: setting 100 stores 99, AddToData
        /// writes "99", LoadFromData reads back 99, and the getter then reports 100 again.
        /// </summary>
        public int InitialNumber
        {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get 
            { 
                return FInitialNumber + 1; 
            }
            
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set 
            { 
                FInitialNumber = (value - 1); 
            }
        }


        /// <summary>
        /// Writes one Invoice child per record in list order, followed by the stored initial
        /// number, which is the form LoadFromData reads back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool AddToData(
            CSimpleXmlElement Element)
        {
            foreach (CInvoiceData Invoice in FTheInvoices)
            {
                CSimpleXmlElement ChildElement;
                ChildElement = Element.AddChildElement(
                    "Invoice");
                Invoice.AddToData(ChildElement);
            }

            Element.AddChildElement(
                "InitialNumber",
                FInitialNumber.ToString());

            return true;
        }


        /// <summary>
        /// Writes only recurring records and no InitialNumber element, so this output carries none
        /// of the numbering state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool AddRecurringInvoicesToData(CSimpleXmlElement Element)
        {
            foreach (CInvoiceData Invoice in FTheInvoices)
            {
                if (Invoice.IsRecurring)
                {
                    CSimpleXmlElement ChildElement;
                    ChildElement = Element.AddChildElement(
                        "Invoice");
                    Invoice.AddToData(ChildElement);
                }
            }

            return true;
        }


        public int NumberOfInvoices
        {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get 
            { 
                return FTheInvoices.Count; 
            }
        }


        /// <summary>
        /// Finds another record whose InvoiceID matches ID without regard to case. Invoice itself
        /// is skipped, so a record being edited does not clash with its own ID. The first match is
        /// returned, or null when there is none.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CInvoiceData ExistsWithInvoiceID(
            CInvoiceData Invoice, string ID)
        {
            CInvoiceData ExistingInvoice;

            foreach (CInvoiceData TheInvoice in FTheInvoices)
            {
                if (Invoice != TheInvoice)
                {
                    if (TheInvoice.InvoiceID.ToLower()
                        == ID.ToLower())
                    {
                        ExistingInvoice = TheInvoice;
                        return ExistingInvoice;
                    }
                }
            }

            return null;
        }


        /// <summary>
        /// Returns one above the highest InvoiceID that parses as an int, and 1 when none parse.
        /// For example, IDs "3", "7" and "A12" give 8. The InitialNumber argument, which shadows
        /// the property, is used only when the list is empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int NextFreeID(
            int InitialNumber)
        {
            int Counter;
            int TempID;

            Counter = 1;
            if (NumberOfInvoices != 0)
            {
                TempID = 0;
                foreach (CInvoiceData Invoice in FTheInvoices)
                {
                    if (int.TryParse(Invoice.InvoiceID, out TempID))
                    {
                        if (TempID >= Counter)
                        {
                            Counter = TempID + 1;
                        }
                    }
                }
            }
            else
            {
                Counter = InitialNumber;
            }

            return Counter;
        }


        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool AddInvoice(CInvoiceData Data)
        {
            // Assigns fresh GUIDs until the ID is neither blank (whitespace counts as blank) nor
            // already indexed, so the index Add below meets no duplicate. The method returns true
            // even if an exception is discarded in the try block.
            while ((Data.UniqueID.Trim() == "") || 
                FAllInvoices.ContainsKey(Data.UniqueID))
            {
                Data.SetUniqueID(UniqueInvoiceGUID());
            }

            try
            {
                FTheInvoices.Add(Data);
                FAllInvoices.Add(Data.UniqueID, Data);
            }
            catch (Exception)
            {
            }

            return true;
        }


        /// <summary>
        /// Returns null for an index at or past the end. A negative index is not checked, so
        /// callers must pass one that is zero or greater.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CInvoiceData InvoiceAtIndex(
            int Index)
        {
            if (Index >= NumberOfInvoices)
            {
                return null;
            }

            return (CInvoiceData)FTheInvoices[Index];
        }


        /// <summary>
        /// Matches on the customer's UniqueID and skips records without CustomerData. Customer must
        /// not be null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool InvoiceExistsForCustomer(
            CCustomerData Customer)
        {
            foreach (CInvoiceData LInvoice in FTheInvoices)
            {
                if (LInvoice.CustomerData != null)
                {
                    if (LInvoice.CustomerData.UniqueID == Customer.UniqueID)
                    {
                        return true;
                    }
                }
            }

            return false;
        }


        /// <summary>
        /// Linear scan using == against each record. It returns true on the first match.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool InvoiceExists(
            CInvoiceData TheInvoice)
        {
            foreach (CInvoiceData LInvoice in FTheInvoices)
            {
                if (LInvoice == TheInvoice)
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Copies the template, then overrides the copied fields: a new invoice ID, a new GUID (set
        /// after CopyInto so the template's ID is not kept), today's date, no recurring details so
        /// the copy does not recur itself, a RefUniqueID pointing back to the template, and no
        /// payments. The copy is not added to this list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private CInvoiceData InternalRaiseRecurringInvoice(
            CInvoiceData InvoiceToRecur,
            int InvoiceID,
            CDataAccess DataAccess)
        {
            CInvoiceData NewInvoice;

            NewInvoice = new CInvoiceData(DataAccess, false);
            InvoiceToRecur.CopyInto(NewInvoice);
            NewInvoice.InvoiceID = InvoiceID.ToString();
            NewInvoice.SetUniqueID(UniqueInvoiceGUID());
            NewInvoice.Date = System.DateTime.Today;
            NewInvoice.RecurringDetails = null;
            NewInvoice.RefUniqueID = InvoiceToRecur.UniqueID;
            NewInvoice.Payments.Clear();

            return NewInvoice;
        }


        /// <summary>
        /// Sorts the caller's list in place by ascending Date, using the shared comparison and
        /// CSortRoutines.InsertionSort.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SortIntoDateOrder(
            List<CInvoiceData> Invoices)
        {
            List<CInvoiceData> LInvoices = Invoices;

            if (FDateComparison == null)
            {
                FDateComparison = delegate(CInvoiceData i1, CInvoiceData i2)
                {
                    return i1.Date.CompareTo(i2.Date);
                };
            }

            CSortRoutines.InsertionSort<CInvoiceData>(LInvoices, FDateComparison);
        }


        /// <summary>
        /// For each record that references another by RefUniqueID, reloads the referenced record
        /// through DataAccess. References not found here, and records whose ID is -1 (the value
        /// AddNewInvoices treats as not yet saved), are skipped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ReloadReferencedInvoices(
            CDataAccess DataAccess,
            List<CInvoiceData> InvoiceList)
        {
            if (InvoiceList != null)
            {
                foreach (CInvoiceData Invoice in InvoiceList)
                {
                    if (Invoice.RefUniqueID != "")
                    {
                        CInvoiceData RefInvoice;
                        RefInvoice = InvoiceWithUniqueID(Invoice.RefUniqueID);
                        if ((RefInvoice != null) && (RefInvoice.ID != -1))
                        {
                            DataAccess.ReloadInvoice(RefInvoice);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Like ReloadReferencedInvoices, but it calls UpdateAllItems and then saves each
        /// referenced record that is found, with no ID check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SaveReferencedInvoices(
            CDataAccess DataAccess,
            List<CInvoiceData> InvoiceList)
        {
            if (InvoiceList != null)
            {
                foreach (CInvoiceData Invoice in InvoiceList)
                {
                    if (Invoice.RefUniqueID != "")
                    {
                        CInvoiceData RefInvoice;
                        RefInvoice = InvoiceWithUniqueID(Invoice.RefUniqueID);
                        if (RefInvoice != null)
                        {
                            RefInvoice.UpdateAllItems();
                            DataAccess.SaveInvoice(RefInvoice);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// For each recurring template, asks its RecurringDetails for the dates due up to CheckDate
        /// and raises one copy per date. The copies all carry InvoiceID 1 and are not added to this
        /// list; AddNewInvoices renumbers them when they are added.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<CInvoiceData> RaiseAutoInvoices(
            System.DateTime CheckDate,
            CDataAccess DataAccess)
        {
            List<CInvoiceData> RaisedInvoices;
            RaisedInvoices = new List<CInvoiceData>();

            foreach (CInvoiceData Invoice in FTheInvoices)
            {
                if (Invoice.IsRecurring)
                {
                    int NumberOfInvoices;
                    List<DateTime> DueDates;
                    // Besides the dates, this call also gives NumberOfInvoices, a local that
                    // shadows the NumberOfInvoices property and is stored on the template below.
                    DueDates = Invoice.RecurringDetails.DueDates(
                        CheckDate,
                        out NumberOfInvoices);
                    if (DueDates != null)
                    {
                        if (DueDates.Count > 0)
                        {
                            foreach (System.DateTime InvoiceDate in DueDates)
                            {
                                CInvoiceData NewInvoice;
                                NewInvoice = InternalRaiseRecurringInvoice(
                                    Invoice,
                                    1,
                                    DataAccess);
                                // Replaces the today's date set by InternalRaiseRecurringInvoice
                                // with the due date.
                                NewInvoice.Date = InvoiceDate;
                                NewInvoice.Sent = false;
                                RaisedInvoices.Add(NewInvoice);
                            }

                            Invoice.RecurringDetails.NumberOfInvoicesRaised = 
                                NumberOfInvoices;

                            // When the required count has been reached, NextDate stays on the last
                            // raised date; otherwise it moves to the date that RecurringDetails
                            // gives after that one.
                            if (Invoice.RecurringDetails.NumberOfRequiredInvoicesAlreadyRaised(
                                NumberOfInvoices))
                                Invoice.RecurringDetails.NextDate = DueDates[DueDates.Count - 1];
                            else
                                Invoice.RecurringDetails.NextDate = 
                                    Invoice.RecurringDetails.DateAfter(
                                        DueDates[DueDates.Count - 1]);
                        }
                    }
                }
            }

            // Copies from all templates are merged into one list and sorted by date.
            SortIntoDateOrder(RaisedInvoices);
            return RaisedInvoices;
        }


        /// <summary>
        /// Sums the due counts that each recurring template reports for CheckDate. Nothing is
        /// raised and no template is changed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int NumberOfAutoInvoicesToBeRaised(
            System.DateTime CheckDate)
        {
            int Number;
            Number = 0;

            foreach (CInvoiceData Invoice in FTheInvoices)
            {
                if (Invoice.IsRecurring)
                {
                    Number += Invoice.RecurringDetails.NumberOfDueAutoInvoices(
                        CheckDate);
                }
            }

            return Number;
        }


        /// <summary>
        /// Numbers the records consecutively from a single NextFreeID call and adds each one. For
        /// example, if the highest existing ID is "41", three records become 42, 43 and 44,
        /// replacing any InvoiceID they already had. Records whose ID is -1 are saved as invoices
        /// or as quotes depending on AreInvoices, which is independent of each record's IsQuote
        /// flag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddNewInvoices(
            List<CInvoiceData> Invoices,
            CDataAccess DataAccess,
            int InitialNumber,
            bool AreInvoices)
            {
            int Counter;
            Counter = NextFreeID(InitialNumber);

            foreach (CInvoiceData LInvoice in Invoices)
            {
                LInvoice.InvoiceID = Counter.ToString();
                // AddInvoice may replace the record's UniqueID if it is blank or already indexed.
                AddInvoice(LInvoice);
                Counter++;
                if (LInvoice.ID == -1)
                {
                    if (AreInvoices)
                    {
                        LInvoice.SaveInvoice(DataAccess);
                    }
                    else
                    {
                        LInvoice.SaveQuote(DataAccess);
                    }
                }
            }
        }


        /// <summary>
        /// Returns the last record in list order, which is not necessarily the one with the latest
        /// date. It returns null when the list is empty.
        /// </summary>
        public CInvoiceData LastInvoice
        {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get 
            {
                if (NumberOfInvoices == 0)
                {
                    return null;
                }

                return (CInvoiceData)FTheInvoices[NumberOfInvoices - 1]; 
            }
        }


        /// <summary>
        /// Removes Invoice and deletes its payments, then returns the record to show next. For [A,
        /// B, C], deleting B returns A; deleting A returns B, the new first record; deleting the
        /// only record returns null. If Invoice is not in the list, nothing is removed and the last
        /// record is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CInvoiceData Delete(
            CDataAccess DataAccess,
            CInvoiceData Invoice)
        {
            CInvoiceData TheFoundInvoice;
            TheFoundInvoice = null;

            int TheIndex;
            TheIndex = -1;

            int Counter;
            Counter = 0;

            foreach (CInvoiceData InvoiceInList in FTheInvoices)
            {
                if (InvoiceInList == Invoice)
                {
                    TheIndex = Counter;
                    break;
                }

                // Tracks the element just before the match, which becomes the return value.
                TheFoundInvoice = InvoiceInList;
                Counter++;
            }

            if (TheIndex != -1)
            {
                FTheInvoices.RemoveAt(TheIndex);
                if (FAllInvoices.ContainsKey(Invoice.UniqueID))
                    FAllInvoices.Remove(Invoice.UniqueID);

                // Payments are deleted through DataAccess only after the record has left both
                // collections.
                Invoice.DeleteAllPayments(DataAccess);
            }

            if ((TheFoundInvoice == null) && (NumberOfInvoices != 0))
            {
                TheFoundInvoice = (CInvoiceData)FTheInvoices[0];
            }

            return TheFoundInvoice;
        }


        /// <summary>
        /// Returns the record before Invoice, clamped to the first record. For the first record, or
        /// one not in the list (index -1 becomes -2), it returns the first record. It returns null
        /// when the list is empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CInvoiceData PreviousInvoice(
            CInvoiceData Invoice)
        {
            CInvoiceData TheFoundInvoice;
            TheFoundInvoice = null;

            int TheIndex;
            TheIndex = -1;

            int Counter;
            Counter = 0;

            foreach (CInvoiceData InvoiceInList in FTheInvoices)
            {
                if (InvoiceInList == Invoice)
                {
                    TheIndex = Counter;
                    break;
                }

                Counter++;
            }

            TheIndex--;

            if ((TheIndex >= 0) && (TheIndex < NumberOfInvoices))
            {
                TheFoundInvoice = InvoiceAtIndex(TheIndex);
            }
            else if (NumberOfInvoices != 0)
            {
                TheFoundInvoice = InvoiceAtIndex(0);
            }

            return TheFoundInvoice;
        }


        /// <summary>
        /// Returns the record after Invoice, clamped to the last record. A record not in the list
        /// leaves the index at -1, which becomes 0, so the first record is returned. It returns
        /// null when the list is empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CInvoiceData NextInvoice(
            CInvoiceData Invoice)
        {
            CInvoiceData TheFoundInvoice;
            TheFoundInvoice = null;

            int TheIndex;
            TheIndex = -1;

            int Counter;
            Counter = 0;

            foreach (CInvoiceData InvoiceInList in FTheInvoices)
            {
                if (InvoiceInList == Invoice)
                {
                    TheIndex = Counter;
                    break;
                }

                Counter++;
            }

            TheIndex++;

            if ((TheIndex >= 0) && (TheIndex < NumberOfInvoices))
            {
                TheFoundInvoice = InvoiceAtIndex(TheIndex);
            }
            else if (NumberOfInvoices != 0)
            {
                TheFoundInvoice = InvoiceAtIndex(NumberOfInvoices - 1);
            }

            return TheFoundInvoice;
        }


        /// <summary>
        /// Clears both collections. The records themselves are not disposed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            FTheInvoices.Clear();
            FAllInvoices.Clear();
        }


        #endregion Public Methods


        #region Constructor/Destructor

        /// <summary>
        /// Partial hook called at the end of the constructor, after both collections exist.
        /// </summary>
        partial void qlz(CInvoiceDataList List);


        /// <summary>
        /// Both collections must be created here, because every member dereferences them without a
        /// null check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CInvoiceDataList()
        {
            u.bt.yvq();
            FTheInvoices = new ArrayList();
            FAllInvoices = new SortedDictionary<string, CInvoiceData>();
            qlz(this);
        }


        #endregion Constructor/Destructor

        // The names the main window's pieces (DalnoTraForm.DocumentOutput, .Email, .InvoiceCommands, .ButtonHandlers) use.
        public int Count => NumberOfInvoices;
        /// <summary>
        /// Same value as Count and NumberOfInvoices.
        /// </summary>
        public int InvoiceCount => NumberOfInvoices;
        /// <summary>
        /// Returns null past the end, as InvoiceAtIndex does.
        /// </summary>
        public CInvoiceData this[int Index] => InvoiceAtIndex(Index);
        public CInvoiceData GetDataAt(int Index) => InvoiceAtIndex(Index);
        public CInvoiceData GetLastItem() => LastInvoice;
        /// <summary>
        /// Returns true in every case, since AddInvoice does.
        /// </summary>
        public bool Add(CInvoiceData Data) => AddInvoice(Data);
        /// <summary>
        /// Unlike the one-argument RemoveInvoice, this overload deletes the record's payments and
        /// returns the neighbouring record to show.
        /// </summary>
        public CInvoiceData RemoveInvoice(CDataAccess DataAccess, CInvoiceData Invoice) => Delete(DataAccess, Invoice);
        /// <summary>
        /// Identical to the DataAccess overload of RemoveInvoice.
        /// </summary>
        public CInvoiceData EraseInvoice(CDataAccess DataAccess, CInvoiceData Invoice) => Delete(DataAccess, Invoice);
        public int GetNextInvoiceNumber(int InitialNumber) => NextFreeID(InitialNumber);
        /// <summary>
        /// Passes the InitialNumber property (stored value plus one), so an empty list with a
        /// stored 0 yields "1".
        /// </summary>
        public string NextInvoiceID => NextFreeID(InitialNumber).ToString();
    }
}
