/*
 * An ArrayList of CVATRate objects that loads from XML elements or a list, writes back to XML or
 * to a data store, and picks a default rate. Loading from XML stops at the first rate that fails
 * to load. Equality compares counts, then rates position by position.
 */
using System;
using System.Collections.Generic;
using System.Collections;

// ReSharper disable once CheckNamespace
namespace DalnoTra
{
    public class CVATRates : ArrayList
    {
        public bool LoadFromData(SliQUtilities.CSimpleXmlElement Element)
        {
            // Clearing happens before parsing, so a failure leaves only the rates read before it.
            Clear();
            for (var i = 0; i < Element.NumberOfElements("VATRate"); i++)
            {
                var VATRate = new CVATRate();
                if (!VATRate.LoadFromData(Element.GetSimpleXmlElement("VATRate", i))) return false;
                Add(VATRate);
            }
            return true;
        }
        public bool LoadFromData(List<CVATRate> VATRates)
        {
            // A null list keeps the current contents and still reports success.
            if (VATRates != null)
            {
                Clear();
                foreach (var VATRate in VATRates) Add(VATRate);
            }
            return true;
        }
        public CVATRate DefaultVATRate(CDataAccess DataAccess)
        {
            // An empty list or missing company data gives a fresh default CVATRate.
            if (Count == 0 || DataAccess == null || DataAccess.CompanyData == null)
            {
                return new CVATRate();
            }
            // A VAT-registered company gets a new rate with the last entry's value, others the
            // first; for rates [0, 20] that is 20 or 0.
            var VATRate = DataAccess.CompanyData.VATRegistered ? new CVATRate() { VATRateValue = ((CVATRate)this[Count - 1]).VATRateValue } : new CVATRate() { VATRateValue = ((CVATRate)this[0]).VATRateValue };
            return VATRate;
        }
        public bool AddToData(SliQUtilities.CSimpleXmlElement Element)
        {
            foreach (CVATRate VATRate in this)
            {
                SliQUtilities.CSimpleXmlElement element = (SliQUtilities.CSimpleXmlElement)Element.AddChildElement("VATRate");
                VATRate.AddToData(element);
            }
            return true;
        }
        public void DeleteAllRates(CDataAccess DataAccess)
        {
            // The store is emptied before the in-memory list.
            DataAccess.DeleteAllVATRates();
            Clear();
        }

        public bool AddToData(CDataAccess DataAccess)
        {
            foreach (CVATRate VATRate in this)
            {
                // Each rate's ID in this list is overwritten with -1 before it is saved.
                VATRate.ID = -1;
                DataAccess.Save(VATRate);
            }
            return true;
        }

        public override bool Equals(object obj)
        {
            CVATRates p = obj as CVATRates;
            if ((object)p == null) return false;
            if (p.Count != Count) return false;
            // The same rates in another order compare unequal.
            for (int i = 0; i < Count; i++)
            {
                if(!((CVATRate)this[i]).Equals((CVATRate)p[i])) return false;
            }
            return true;
        }

        public bool Equals(CVATRates p)
        {
            if ((object)p == null) return false;
            if (p.Count != Count) return false;
            for (int i = 0; i < Count; i++)
            {
                if (!((CVATRate)this[i]).Equals((CVATRate)p[i])) return false;
            }
            return true;
        }
    }
}
