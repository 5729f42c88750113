/*
 * Models a payment term as a day count plus an optional message, loaded from and saved to XML
 * elements and DataRows. ToString builds the display text, and both Equals overloads compare Term
 * and that text.
 */
using System;
using System.Text;
using ElneZo;
using SliQUtilities;
using System.Data;

namespace DalnoTra
{
  public class CPaymentTerm : InterfaceData
  {
    int m_TheTerm;
    string m_Message;
    int m_ID;

    public int ID
     {
      get { return m_ID; }
      set { m_ID = value; }
     }

    public int Term
    {
      get { return m_TheTerm; }
      set { m_TheTerm = value; }
    }
    public string Message
    {
      get { return m_Message; }
      set
      {
        if (value != null)
        {
          m_Message = value.Trim();
        }
        else
        {
          m_Message = "";
        }
      }
    }

    #region Constructors
    public CPaymentTerm()
    {
      m_Message = "";
      m_TheTerm = 0;
    }
    /// <summary>
    /// A negative term is clamped to 0, e.g. -5 becomes 0, which ToString shows as the on-receipt
    /// text. Message is stored as passed, untrimmed and possibly null.
    /// </summary>
    public CPaymentTerm(int TheTerm, string Message)
    {
      if (TheTerm < 0)
      {
        m_TheTerm = 0;
        
      }
      else
      {
        m_TheTerm = TheTerm;
      }
      m_Message = Message;      
    }
    #endregion
    #region regular methods
        
    /// <summary>
    /// With no message, a term of 0 gives TERM_ON_RECEIPT, and 30 gives "30 " followed by
    /// TERM_DAYS.
    /// </summary>
    public override string ToString()
    {
      if (m_Message == null || m_Message == "")
      {
        if (m_TheTerm == 0) return Properties.Resources.TERM_ON_RECEIPT;
        return m_TheTerm.ToString() + " " + Properties.Resources.TERM_DAYS;
      }
      return m_Message;
    }
    
    /// <summary>
    /// Two terms of 30 days with empty messages print the same text, so they compare equal.
    /// </summary>
    public override bool Equals(object obj)
    {
      if (obj == null) return false;
      CPaymentTerm pt = obj as CPaymentTerm;
      if (pt == null)
      {
        return false;
      }
      else
      {
        int num = Term;
        if (num.Equals(pt.Term))
        {
          return ToString().Equals(pt.ToString());
        }
      }
      return false;
    }
    public bool Equals(CPaymentTerm p)
    {
      if (p == null) return false;
      int num = Term;
      if (num.Equals(p.Term))
      {
        return ToString().Equals(p.ToString());
      }
      return false;
    }

    /// <summary>
    /// Missing children default to 0 and "". The message is assigned to the field directly, so it
    /// skips the setter's trimming.
    /// </summary>
    public bool LoadFromData(SliQUtilities.CSimpleXmlElement Element)
    {
      m_TheTerm = Element.GetElementAsInt("Term", 0);
      m_Message = (string)Element.GetElement("Message", "");
      return true;
    }
    public bool AddToData(SliQUtilities.CSimpleXmlElement Element)
    {
      Element.AddChildElement("Term", m_TheTerm.ToString());
      Element.AddChildElement("Message", m_Message);
      return true;      
    }
    #endregion

    #region Database methods
    public bool GetFromRow(DataRow Row)
    {
      ID = DataGetterSetters.GetInt32("ID", Row);
      m_TheTerm = DataGetterSetters.GetInt32("Days", Row);
      // This goes through the Message property, so the value is trimmed and null becomes "".
      Message = (string)DataGetterSetters.GetString("Message", Row);
      return true;
    }

    /// <summary>
    /// Only Days and Message are written here. ID is read by GetFromRow or set through SetID.
    /// </summary>
    public bool AddToRow(DataRow Row)
    {
      Row["Days"] = m_TheTerm;
      Row["Message"] = m_Message;
      return true;
    }

    public void SetID(int TheID)
    {
      ID = TheID;
    }
    public int GetID()
    {
      return ID;
    }
    #endregion
  }
}
