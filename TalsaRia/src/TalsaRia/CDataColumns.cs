/*
 * Holds the layout settings for a block of data columns on a form: data and header fonts, header
 * border and fill, header height, a bound value name, per-column entries, and heading entries that
 * pair a standard heading text with optional custom text. Settings round-trip through a simple XML
 * element. LoadData resets everything, then reads child elements. SaveData removes any existing
 * element named ElementName and writes a fresh one. Column widths can also be set or read as plain
 * float lists.
 */
using System;
using System.Collections.Generic;

using PelviMexUtilities;

namespace TalsaRia
{
  public class CDataColumns : CFormObject
  {
    private CFont m_DataFont;
    private CFont m_HeaderFont;
    private string m_ValueName = "";
    private float m_HeaderHeight = 10.0f;
    private CBorderAndFillStyle m_HeaderBorderStyle;
    private bool m_UseDefaultSettings = true;
    /// <summary>
    /// Reset never clears this list, so headings added by EnsureStandardHeadingPresent survive a
    /// Reset; only LoadData empties and refills it.
    /// </summary>
    private List<CColumnHeading> m_Headings = new List<CColumnHeading>();
    private List<CDataColumn> m_Columns = new List<CDataColumn>();

    public CDataColumns(CParentForm ParentForm, string ValueName)
      : base(ParentForm, "DataColumns")
    {
      m_DataFont = new CFont(ParentForm, 0f);
      m_HeaderFont = new CFont(ParentForm, 0f);
      m_HeaderBorderStyle = new CBorderAndFillStyle(ParentForm);
      m_ValueName = ValueName;
      m_HeaderHeight = 10;
    }

    /// <summary>
    /// Replaces all columns, each rebuilt as a new CDataColumn with only Width set. For example,
    /// {20, 35.5} gives two columns with those widths in that order. An empty list leaves no
    /// columns, which makes ColumnsAreDefault true.
    /// </summary>
    public void SetColWidths(List<float> Widths)
    {
      if (m_Columns == null)
      {
        m_Columns = new List<CDataColumn>();
      }
      m_Columns.Clear();
      foreach (float f in Widths)
      {
        CDataColumn x = new CDataColumn();
        x.Width = f;
        m_Columns.Add(x);
      }
    }

    public List<float> GetColWidths()
    {
      // Widths come back in column order, so passing this list to SetColWidths rebuilds the same
      // widths.
      List<float> lstWidth = new List<float>();
      foreach (CDataColumn d in m_Columns)
      {
        lstWidth.Add(d.Width);
      }
      return lstWidth;
    }

    public bool ColumnsAreDefault
    {
      get
      {
        return (m_Columns == null) || (m_Columns.Count == 0);
      }
    }

    public bool UseDefaultSettings
    {
      get
      {
        return false;
      }
      set
      {
        m_UseDefaultSettings = value;
      }
    }

    public float HeaderHeight
    {
      get
      {
        return m_HeaderHeight;
      }
      set
      {
        m_HeaderHeight = value;
      }
    }

    public List<CDataColumn> Columns
    {
      get
      {
        return m_Columns;
      }
    }

    public List<CColumnHeading> Headings
    {
      get
      {
        return m_Headings;
      }
    }

    /// <summary>
    /// Matching is an exact, case-sensitive Equals on the standard text, and only the first match
    /// counts. If that entry has Custom "", or nothing matches, the input comes back unchanged; for
    /// example, Standard "Qty" with Custom "" returns "Qty".
    /// </summary>
    public string HeadingValue(string StdHeading)
    {
      foreach (var c in m_Headings)
      {
        if (c.Standard.Equals(StdHeading))
        {
          if (c.Custom != "")
          {
            return c.Custom;
          }
          break;
        }
      }
      return StdHeading;
    }

    /// <summary>
    /// Repeated calls with the same text only re-flag the first matching entry, so they never add a
    /// duplicate heading.
    /// </summary>
    public void EnsureStandardHeadingPresent(string Heading)
    {
      foreach (var c in m_Headings)
      {
        if (c.Standard.Equals(Heading))
        {
          c.InUseInTemplate = true;
          return;
        }
      }
      CColumnHeading newHeading = new CColumnHeading();
      newHeading.Standard = Heading;
      newHeading.InUseInTemplate = true;
      m_Headings.Add(newHeading);
    }

    public CBorderAndFillStyle HeaderBorderStyle
    {
      get
      {
        return m_HeaderBorderStyle;
      }
    }

    public string ValueName
    {
      get
      {
        return m_ValueName;
      }
      set
      {
        m_ValueName = value;
      }
    }

    public CFont DataFont
    {
      get
      {
        return m_DataFont;
      }
    }

    public CFont HeaderFont
    {
      get
      {
        return m_HeaderFont;
      }
    }

    /// <summary>
    /// Headings, ValueName, HeaderHeight and m_UseDefaultSettings keep their values here.
    /// </summary>
    public override void Reset()
    {
      base.Reset();
      m_DataFont.Reset();
      m_HeaderFont.Reset();
      m_HeaderBorderStyle.Reset();
      m_Columns.Clear();
    }

    public override void LoadData(CSimpleXmlElement Parent)
    {
      // Columns are appended below rather than replaced, so Reset must run first or a second load
      // would double them.
      Reset();
      if (Parent != null)
      {
        CSimpleXmlElement parent = Parent;
        base.LoadData(parent);
        CSimpleXmlElement data = parent.GetSimpleXmlElement("DataFont");
        if (data != null)
        {
          m_DataFont.LoadData(data);
        }
        CSimpleXmlElement headerFontTag = parent.GetSimpleXmlElement("HeaderFont");
        if (headerFontTag != null)
        {
          m_HeaderFont.LoadData(headerFontTag);
        }
        m_ValueName = parent.GetElement("ValueName", "");
        // The border style is read from this element itself rather than from a child element,
        // which matches how SaveData writes it.
        m_HeaderBorderStyle.LoadData(parent);
        // A missing HeaderHeight falls back to 10. A missing UseDefaultSettings falls back to 1,
        // which reads as true.
        m_HeaderHeight = (float)parent.GetElementAsDouble("HeaderHeight", 10);
        m_UseDefaultSettings = (parent.GetElementAsInt("UseDefaultSettings", 1) == 1);
        List<CSimpleXmlElement> columnTags = Parent.GetSimpleXmlElements("DataColumn");
        if (columnTags != null)
        {
          foreach (CSimpleXmlElement i in columnTags)
          {
            CDataColumn nextColumn = new CDataColumn();
            nextColumn.LoadData(i);
            m_Columns.Add(nextColumn);
          }
        }
        // Load the headings
        m_Headings.Clear();
        // Each Header element becomes one heading entry, in document order.
        List<CSimpleXmlElement> nextH = Parent.GetSimpleXmlElements("Header");
        if (nextH != null)
        {
          foreach (CSimpleXmlElement i in nextH)
          {
            CColumnHeading newHeading = new CColumnHeading();
            newHeading.LoadData(i);
            m_Headings.Add(newHeading);
          }
        }
      }
    }

    public override void SaveData(CSimpleXmlElement Parent)
    {
      if (Parent != null)
      {
        // Deleting the old element first keeps repeated saves from leaving two copies under
        // Parent.
        CSimpleXmlElement parent2 = Parent.GetSimpleXmlElement(ElementName);
        if (parent2 != null)
        {
          Parent.DeleteElement(parent2);
        }
        parent2 = Parent.AddChildElement(ElementName);
        base.SaveData(parent2);
        m_DataFont.SaveData(parent2.AddChildElement("DataFont"));
        m_HeaderFont.SaveData(parent2.AddChildElement("HeaderFont"));
        m_HeaderBorderStyle.SaveData(parent2);
        // The height is written with the library's British number format rather than the current
        // culture, so LoadData can parse it back as a double.
        CSimpleXmlElement headerHt = parent2.AddChildElement("HeaderHeight", CNumericGlobalization.DoubleToBritishString((double)m_HeaderHeight));
        CSimpleXmlElement valBind = parent2.AddChildElement("ValueName", m_ValueName);
        // Written as "1" or "0" to match the == 1 test in LoadData.
        parent2.AddChildElement("UseDefaultSettings", (m_UseDefaultSettings) ? "1" : "0");
        if (m_Columns != null)
        {
          foreach (CDataColumn c in m_Columns)
          {
            // Each column and each heading gets its own child tag in list order, and LoadData
            // reads them back in that same order.
            CSimpleXmlElement colTag = parent2.AddChildElement("DataColumn");
            if (colTag != null)
            {
              c.SaveData(colTag);
            }
          }
        }
        // Save the headings
        if (m_Headings != null)
        {
          foreach (CColumnHeading h in m_Headings)
          {
            CSimpleXmlElement hTag = parent2.AddChildElement("Header");
            if (hTag != null)
            {
              h.SaveData(hTag);
            }
          }
        }
      }
    }
  }
}
