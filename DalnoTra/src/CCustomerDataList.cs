/*
 * Keeps a set of customer records indexed two ways: a SortedList keyed by upper-cased company
 * name, which fixes the name order every index, enumeration and export uses, and a dictionary
 * keyed by each record's UniqueID. Every insertion goes through CustomerAdd, which refuses a
 * record whose name or UniqueID is already present, so both indexes stay in step. Delete is the
 * only single-record removal, and it removes from both. The load methods clear both indexes before
 * rebuilding them, while AddToData writes the records back out as XML child elements in name
 * order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SliQUtilities;

namespace DalnoTra 
{
    public partial class CCustomerDataList: IDisposable
    {
        /// <summary>
        /// Keys are company names upper-cased in CustomerAdd, so name lookups ignore case and
        /// "Acme" and "ACME" count as the same customer.
        /// </summary>
        private SortedList    SortedCustomers;
        /// <summary>
        /// Holds the same records as SortedCustomers, keyed by UniqueID for CustomerWithID and for
        /// the ID checks in UniqueCustomerID and CustomerAdd.
        /// </summary>
        private SortedDictionary<string, CCustomerData> uIDCustomers;
 
        /// <summary>
        /// Counts the records CustomerAdd has refused as duplicates; nothing here resets or reads
        /// it.
        /// </summary>
        private int    Ref;

//============================================================================================================================
// CONSTRUCTION / DESTRUCTION
//============================================================================================================================
        
        public CCustomerDataList()
        {
          // The 100 is only an initial capacity, and the list grows past it as needed.
          SortedCustomers = new SortedList(100);
          uIDCustomers = new SortedDictionary<string, CCustomerData>();

          Register(this);
        }
        
//============================================================================================================================
// UNIQUE ID HANDLING
//============================================================================================================================

        partial void Register(CCustomerDataList List);

        public string UniqueCustomerID()
        {
          string      UniqueID;
          Guid        NewGuid;

          // Draws new GUID strings until one is not already a key, so a UniqueID loaded from data
          // can never be handed out twice.
          do
          {
            NewGuid = System.Guid.NewGuid();  
            UniqueID = (NewGuid).ToString();
          }
          while(uIDCustomers.ContainsKey(UniqueID));

          return UniqueID;
        }
//============================================================================================================================
// RECORD ACCESS FUNCTIONS
//============================================================================================================================
        public CCustomerData CustomerWithID(string ID)
        {
          CCustomerData   Data;

          if (uIDCustomers.TryGetValue(ID, out Data))
          {
            return Data;  
          }
          return null;
        }

        /// <summary>
        /// Returns the record that follows the deleted one in name order, or null when the deleted
        /// record was last or was not found. With customers A, B and C, deleting B returns C and
        /// deleting C returns null.
        /// </summary>
        public CCustomerData Delete(CCustomerData Customer)
        {
          CCustomerData   Data;
          CCustomerData   Item;
          IEnumerator     Enumerator;
          int  Index;
          int  NewIndex;
          bool WillDelete;

          Data  = null;
          WillDelete   = false;
          NewIndex     = -1;

          Enumerator = SortedCustomers.Values.GetEnumerator();
          for(Index = 0; Enumerator.MoveNext(); Index++)
          {
            Item = (CCustomerData)Enumerator.Current;
            if (WillDelete)
            {
              Data = Item;
              break;
            }
            // Matches by reference, so an equal but separate CCustomerData object is not found and
            // nothing is removed.
            if (Item == Customer)
            {
              NewIndex   = Index;
              WillDelete = true;
            }
          } 
 
          // Removal waits until the enumeration has finished, because changing the SortedList
          // while enumerating it would invalidate the enumerator.
          if (WillDelete)
          {
            SortedCustomers.RemoveAt(NewIndex);    
            uIDCustomers.Remove(Customer.UniqueID);
          }
          return Data;
        }

//============================================================================================================================
// LOAD AND ADD TO DATA
//============================================================================================================================
        public bool LoadFromData(CSimpleXmlElement Element, bool CreateNewUniqueID)
        {
          List<CSimpleXmlElement>    Elements;
          CCustomerData              Data;
          CSimpleXmlElement          E;

          // Both indexes are cleared before the null check, so a null element leaves the list
          // empty.
          SortedCustomers.Clear();
          uIDCustomers.Clear();
 
          if (Element != null)
          {
            Elements = Element.GetSimpleXmlElements("Customer");
            if (Elements != null)
            {
              foreach (var x in Elements)
              {
                E       = x;

                Data = new CCustomerData();    
                Data.LoadFromData(E);  

                // When this is false, the UniqueID read from the element is kept, and a record
                // whose ID repeats an earlier one is dropped by CustomerAdd.
                if (CreateNewUniqueID)
                {
                  Data.SetUniqueID(this.UniqueCustomerID());
                }

                // A refused duplicate is skipped without notice, and the method still returns
                // true.
                CustomerAdd(Data);
              }
            }  
          }  

          return true;
        }

//============================================================================================================================
// LOAD AND ADD TO DATA
//============================================================================================================================
        public bool LoadFromDataAssignUniqueID(CSimpleXmlElement Element)
        {
          List<CSimpleXmlElement>    Elements;
          CCustomerData              Data;
          CSimpleXmlElement          E;

          SortedCustomers.Clear();
          uIDCustomers.Clear();

          if (Element != null)
          {
            Elements = Element.GetSimpleXmlElements("Customer");
            if (Elements != null)
            {
              foreach (var x in Elements)
              {
                E       = x;

                Data = new CCustomerData();    
                Data.LoadFromData(E);

                // Every loaded record gets a new ID, so only a company-name repeat can cause
                // CustomerAdd to drop one.
                Data.SetUniqueID(this.UniqueCustomerID());

                CustomerAdd(Data);
              }
            }  
          }  

          return true;
        }

//============================================================================================================================
// ADD TO XML DATA
//============================================================================================================================
        public bool AddToData(CSimpleXmlElement Element)
        {
          CCustomerData         Data;
          CSimpleXmlElement     CustomerElement;
          IEnumerator           Enumerator;

          // Element must not be null. The format marker is written before all Customer children.
          Element.AddChildElement("Format", "1");

          // Records are written in name order, one Customer child each, and each record fills in
          // its own element.
          Enumerator = SortedCustomers.Values.GetEnumerator();
          while(Enumerator.MoveNext())
          {
            Data            = (CCustomerData)Enumerator.Current;
            CustomerElement = (CSimpleXmlElement)Element.AddChildElement("Customer");
            Data.AddToData(CustomerElement);
          }

          return true;
        }

        public int NumberOfCustomers
        {
          get
          {
            return SortedCustomers.Count;
          }
        }

        // The names the XML import and export (DalnoTraForm.ExportImport) use; a customer's tag is its name.
        public int Count => NumberOfCustomers;
        /// <summary>
        /// These members give the same operations under other names; the index follows company-name
        /// order.
        /// </summary>
        public CCustomerData this[int Index] => CustomerAtIndex(Index);
        public CCustomerData GetDataAt(int Index) => CustomerAtIndex(Index);
        public CCustomerData GetCustomerAt(int Index) => CustomerAtIndex(Index);
        public bool SaveToXml(CSimpleXmlElement Element) => AddToData(Element);
        public bool LoadFromXml(CSimpleXmlElement Element, bool CreateNewUniqueID) => LoadFromData(Element, CreateNewUniqueID);
        public T_UPDATE_STATUS Add(CCustomerData Data) => AddCustomer(Data);
        /// <summary>
        /// Returns one more than the highest Data.ID, or 1 when the list is empty; for IDs 3 and 7
        /// it gives 8.
        /// </summary>
        public int GetNextNewID() => uIDCustomers.Values.Select(Data => Data.ID).DefaultIfEmpty(0).Max() + 1;
        /// <summary>
        /// Scans in name order and returns the first record whose tag matches Tag regardless of
        /// case, or null.
        /// </summary>
        public CCustomerData GetCustomerByTag(string Tag)
        {
          foreach (CCustomerData Data in SortedCustomers.Values)
          {
            if (Data.GetTag().ToUpper().Equals(Tag.ToUpper()))
              return Data;
          }
          return null;
        }
 
//============================================================================================================================
// DATA ACCESS
//============================================================================================================================

        public bool CustomerExists(string Name)
        {
          string    UpperCaseName;

          UpperCaseName = Name.ToUpper();

          // SortedList.Contains tests keys, so this is a case-insensitive name test against the
          // upper-cased keys.
          return SortedCustomers.Contains(UpperCaseName);
        }

//============================================================================================================================
// ADD CUSTOMER
//============================================================================================================================
        public T_UPDATE_STATUS AddCustomer( CCustomerData Data)
        {
          // Only a company-name clash is reported as a status; the return value comes from the
          // name check alone.
          if (CustomerExists((string)(Data.CompanyName)))
          {
            return T_UPDATE_STATUS.CustomerWithSameNameExistsAlready;   
          }

          CustomerAdd(Data);

          return T_UPDATE_STATUS.Ok;
        }

//============================================================================================================================
// DATA ACCESS
//============================================================================================================================
        
        public CCustomerData CustomerAtIndex(int Index)
        {
          // An index at or past the count shows a message box and returns null instead of
          // throwing.
          if (Index >= NumberOfCustomers)
          {
            MessageBox.Show("Customer Index too large");
            return (null);
          }
          return (CCustomerData)(SortedCustomers.GetByIndex(Index));
        }

        /// <summary>
        /// Refuses the record when either its UniqueID or its upper-cased company name is already
        /// present, and adds it to both indexes only when neither is. UniqueID must not be null,
        /// because SortedDictionary throws on a null key.
        /// </summary>
        private bool CustomerAdd( CCustomerData Data)
        {
          string        CompanyNameUpperCase;
          bool          IDExists;
          bool          NameExists;

          CompanyNameUpperCase = Data.CompanyName.ToUpper();
          IDExists   = false;
          NameExists = false;

          if (uIDCustomers.ContainsKey(Data.UniqueID))
          {
            IDExists = true;
          }

          if (SortedCustomers.Contains(CompanyNameUpperCase))
          {
            NameExists = true;
          }

          if (IDExists || NameExists)
          {
            Ref++;
            return false;
          }

          SortedCustomers.Add(CompanyNameUpperCase, Data);
          uIDCustomers.Add(Data.UniqueID, Data);
          // Each successful add, including every record added during a load, sets the statement
          // date to today.
          Data.StatementDate = DateTime.Today;

          return true;
        }

//============================================================================================================================
// LOAD WITH DATA
//============================================================================================================================

        public bool LoadFromData(List<CCustomerData> Customers)
        {
          // Records are added as given, keeping their UniqueIDs, and duplicates by name or ID are
          // dropped.
          SortedCustomers.Clear();
          uIDCustomers.Clear();
          if (Customers != null)
          {
            foreach (var x in Customers)
            {
              CustomerAdd(x);
            }
          }  
          return true;
        }

//============================================================================================================================
// GET CUSTOMER REOCRD WITH NAME
//============================================================================================================================
        public CCustomerData CustomerRecord(string CompanyName)
        {
          string        Name;
          CCustomerData Data;
          IEnumerator   E;

          // Compares upper-cased names record by record in name order and returns the first match,
          // or null when none matches.
          Name = CompanyName.ToUpper();

          E = SortedCustomers.Values.GetEnumerator();
          while(E.MoveNext())
          {
            Data = (CCustomerData)E.Current;
            if (!Data.CompanyName.ToUpper().Equals(Name))
            {
              continue;
            }
            return Data; 
          }
          return null;
        }

//============================================================================================================================
// TOOLS
//============================================================================================================================
        public bool CustomerNameClash(CCustomerData Customer, string Name)
        {
          string        CompanyNameUpperCase;
          IEnumerator   E;
          CCustomerData Data;
          bool          Clash;

          CompanyNameUpperCase = Name.ToUpper();

          Clash       = false;

          E = SortedCustomers.Values.GetEnumerator();
          while(E.MoveNext())
          {
            Data = (CCustomerData)E.Current;

            if (Data.CompanyName.ToUpper().Equals(CompanyNameUpperCase))
            {
              // A match counts only when it is a different object, so a customer renamed to its
              // own name in other case, such as "acme" for "Acme", is not a clash.
              if (Data != Customer)
              {
                Clash = true;
                break;
              }
            }
          }  

          return Clash;
        }

//============================================================================================================================
// TOOLS
//============================================================================================================================
        public bool CustomerIDClash(CCustomerData Customer, string ID)
        {
          string        CompanyIDUpperCase;
          IEnumerator   E;
          CCustomerData Data;
          bool          Clash;

          CompanyIDUpperCase = ID.ToUpper();

          Clash       = false;

          E = SortedCustomers.Values.GetEnumerator();
          while(E.MoveNext())
          {
            Data = (CCustomerData)E.Current;

            // Compares AccountNumber values regardless of case and ignores Customer itself, the
            // same way CustomerNameClash treats names.
            if (Data.AccountNumber.ToUpper().Equals(CompanyIDUpperCase))
            {
              if (Data != Customer)
              {
                Clash = true;
                break;
              }  
            }
          }

          return Clash;
        }

  /// <summary>
  /// Empties both indexes so they no longer refer to any record; the records themselves are not
  /// disposed.
  /// </summary>
  public void Dispose()
  {
    SortedCustomers.Clear();

    uIDCustomers.Clear();
  }
		
    
        /// <summary>
        /// Returned by AddCustomer and Add to tell success apart from a refused name duplicate.
        /// </summary>
        public enum T_UPDATE_STATUS
        { 
          Ok, 
          CustomerWithSameNameExistsAlready 
        }
	}
}
