/*
 * Keeps CPaymentTerm objects in an untyped ArrayList and moves them between a plain list, "Term"
 * child elements of an XML element, and the data access layer. Each load clears the collection
 * first, so a load replaces the contents rather than appending. Default fills the collection with
 * a fixed starting set.
 */
using System.Collections;
using System.Collections.Generic;
using PelviMexUtilities;

namespace DalnoTra
{
    public class CPaymentTerms : ArrayList
    {
        //---------------------------------------------------------------------------------------------
        public bool LoadFromData(List<CPaymentTerm> PaymentTerms)
        {
            // Clearing first means a null list leaves the collection empty, and the method still
            // returns true.
            Clear();

            if (PaymentTerms != null)
            {
                foreach (CPaymentTerm PaymentTerm in PaymentTerms)
                {
                    Add(PaymentTerm);
                }
            }

            return true;
        }
        //---------------------------------------------------------------------------------------------
        public bool LoadFromData(CSimpleXmlElement Element)
        {
            Clear();
            for (int i = 0; i < Element.NumberOfElements("Term"); i++)
            {
                CPaymentTerm PaymentTerm = new CPaymentTerm();
                // A term that fails to load ends the loop and returns false, but the terms read
                // before it stay in the collection.
                if (!PaymentTerm.LoadFromData(Element.GetSimpleXmlElement("Term", i)))
                    return false;
                Add(PaymentTerm);
            }
            return true;
        }
        //---------------------------------------------------------------------------------------------
        public bool AddToData(CSimpleXmlElement Element)
        {
            CSimpleXmlElement el;

            // The foreach casts every item to CPaymentTerm, so any other object added to this
            // ArrayList makes this throw an InvalidCastException.
            foreach (CPaymentTerm PaymentTerm in this)
            {
                el = Element.AddChildElement("Term");
                PaymentTerm.AddToData(el);
            }
            return true;
        }
        //---------------------------------------------------------------------------------------------
        public void DeleteAllTerms(CDataAccess DataAccess)
        {
            // Stored terms are deleted before memory is cleared, so an exception here leaves the
            // in-memory list unchanged.
            DataAccess.DeleteAllPaymentTerms();
            Clear();
        }
        //---------------------------------------------------------------------------------------------
        public bool AddToData(CDataAccess DataAccess)
        {
            foreach (CPaymentTerm PaymentTerm in this)
            {
                // The ID is reset on the live object, so the terms in memory keep -1 after they
                // are saved.
                PaymentTerm.ID = -1;
                DataAccess.Save(PaymentTerm);
            }

            return true;
        }
        //---------------------------------------------------------------------------------------------
        public void Default()
        {
            CPaymentTerm newObject;

            Clear();

            // The first entry has the value 0 and the text "Cash Terms"; the next four entries,
            // 30, 60, 90 and 120, have empty text.
            newObject = new CPaymentTerm(0, "Cash Terms");
            Add(newObject);
            newObject = new CPaymentTerm(30, "");
            Add(newObject);
            newObject = new CPaymentTerm(60, "");
            Add(newObject);
            newObject = new CPaymentTerm(90, "");
            Add(newObject);
            newObject = new CPaymentTerm(120, "");
            Add(newObject);
        }
        //---------------------------------------------------------------------------------------------
    }
}
