/*
 * Describes column layouts on a form. CColumns is a form object holding a font, a value name, and
 * one width and one horizontal justification per column. CDataColumn holds a single column's data
 * name, heading and width, and CColumnHeading holds a standard and a custom heading with an in-use
 * flag. All three read from the element they are handed and write child elements back, but only
 * CColumns replaces its own named element on save. CheckColumnWidths keeps the width list the same
 * length as the column count and every width at least 8.
 */
using PelviMexUtilities;
using System;
using System.Collections.Generic;

namespace TalsaRia
{

    // ===================================================================================
    // CDataColumn - class that describes the attributes of individual 
    // 			     columns (Columns).
    // ===================================================================================
    public class CDataColumn
    {
        /// <summary>
        /// The default of 1 stays in place when the stored width is missing or fails to parse.
        /// </summary>
        private float m_Width = 1.0f;		// Width
			
        private string m_DataName = "";		// DataName
			
        private string m_Heading = "";		// Heading

		public float Width		{get{return m_Width;}
			                        set{m_Width = value;}}
		public string DataName	{get{return m_DataName;}
			                        set{m_DataName = value;}}
		public string Heading	{get{return m_Heading;}
			                        set{m_Heading = value;}}

		// -------------------------------------------------------------------
		public void LoadData(CSimpleXmlElement Parent)
		{
			if (Parent != null)
			{
				m_DataName = Parent.GetElement(ElementNameString.DataName, "");
                string StringValue;
                // Any exception while reading or converting the width is swallowed, leaving
                // m_Width at its previous value; the heading is still read afterwards.
                try
				{
					StringValue = Parent.GetElement(ElementNameString.WidthValue, "");
					// Loading and saving both use CNumericGlobalization's British conversions, so
					// a saved width is read back through the same format.
					float WidthValueCopy = (float)CNumericGlobalization.BritishStringToDouble(StringValue);
					m_Width = WidthValueCopy;
				}
				catch (Exception)
				{
				}
				m_Heading = Parent.GetElement(ElementNameString.Heading, "");
			}
		}

		// -------------------------------------------------------------------
		public void SaveData(CSimpleXmlElement Parent)
		{
			if (Parent != null)
			{
				// Fields are written directly under Parent. No wrapping element is created and
				// existing children are left in place, so the caller decides where each column's
				// data goes.
				CSimpleXmlElement Element = Parent.AddChildElement(ElementNameString.DataName, m_DataName);
				Element = Parent.AddChildElement(ElementNameString.Heading, m_Heading);
				Element = Parent.AddChildElement(ElementNameString.WidthValue, CNumericGlobalization.DoubleToBritishString(m_Width));
			}
		}
	}

	// ===================================================================================
	// CColumns - class that with CDataColumn, associates the columns
	// 					 with their attribute classes.
	// ===================================================================================
	public class CColumns : CFormObject
	{
		private CFont m_Font;

		private string m_ValueName = "";							// ValueName
		
		private List<float> m_ColumnWidths = new List<float>();		// ColumnWidths

        private List<CHorizontalJustification> m_ColumnJustification;		// ColumnJustification

        /// <summary>
        /// Column count; CheckColumnWidths raises it to at least 1.
        /// </summary>
        private int m_NumberOfColumns = 1;								// NumberOfColumns

		// -------------------------------------------------------------------
		// Constructor

		public CColumns(CParentForm ParentForm, int NumColumns, string ValueName) : base(ParentForm, "Columns")
		{
			m_Font = new CFont(ParentForm, 0.0f);
			m_NumberOfColumns = NumColumns;
			m_ValueName = ValueName;
			m_ColumnWidths = new List<float>();
			m_ColumnJustification = new List<CHorizontalJustification>();
			// CheckColumnWidths runs before the justification loop and can lift a count below 1 up
			// to 1, so the loop always adds at least one entry. The widths come out equal: with a
			// region width of 120 and 3 columns each is 40, and with a width of 12 each would be 4
			// but is raised to 8.
			CheckColumnWidths();
			// Add a default justification of the first column set to left, and others set to right
			for (int Index=0; Index<m_NumberOfColumns; Index++)
			{
				if (Index == 0)
				{
					CHorizontalJustification NewJustification = new CHorizontalJustification(ParentForm);
					NewJustification.Justification = CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Left;
					m_ColumnJustification.Add(NewJustification);
				}
				else
				{
					CHorizontalJustification NewJustification = new CHorizontalJustification(ParentForm);
					NewJustification.Justification = CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Right;
					m_ColumnJustification.Add(NewJustification);
				}
			}
		}

		// -------------------------------------------------------------------
		public CHorizontalJustification	Justification(int Column)
		{
			// Column must not be negative. An index past the end returns a new default
			// justification that is not stored, so changes made to it are not kept.
			if (Column < m_ColumnJustification.Count)
				return m_ColumnJustification[Column];
			return new CHorizontalJustification(ParentForm);
		}

		/// <summary>
		/// Returns the live list, so callers can edit widths in place. CheckColumnWidths may
		/// replace the list object, after which an older reference no longer follows it.
		/// </summary>
		public List<float>		ColWidths		{get{return m_ColumnWidths;}}

		public string			ValueName		{get{return m_ValueName;}
			                                        set{m_ValueName = value;}}

		// -------------------------------------------------------------------
		public bool CheckColumnWidths()
		{
			// Returns true when anything changed, whether the list was rebuilt or a width was
			// raised.
			bool Result = false;
			float MinWidth = 8.0f;
	
			if (m_NumberOfColumns < 1)
				m_NumberOfColumns = 1;
			// A count mismatch throws away every stored width, not just the missing ones. For
			// example, 3 columns with 2 loaded widths gives three widths of Region.Width / 3.
			if (m_ColumnWidths.Count != m_NumberOfColumns)
			{
				m_ColumnWidths = new List<float>();
                float ColumnWidth = (this.Region.Width / this.m_NumberOfColumns);
                for (int Index=0; Index<m_NumberOfColumns; Index++)
				{
					m_ColumnWidths.Add(ColumnWidth);
				}
								
				Result = true;
			}
			
			// Widths below 8 are raised to 8; a loaded 5.5, for instance, becomes 8 and sets
			// Result to true.
			for (int Index=0; Index<m_ColumnWidths.Count; Index++)
			{
				if (m_ColumnWidths[Index] < MinWidth)
				{
					m_ColumnWidths[Index] = MinWidth;
					Result = true;
				}
			}
			return Result;
		}

		// -------------------------------------------------------------------
		public CFont Font {get{return m_Font;}}

		// -------------------------------------------------------------------
		public override void Reset()
		{
			// Reset leaves the value name, widths and justifications as they are; LoadData clears
			// the two lists itself.
			base.Reset();
			m_Font.Reset();
		}

		// -------------------------------------------------------------------
		public override void LoadData(PelviMexUtilities.CSimpleXmlElement Parent)
		{
			Reset();
			if (Parent != null)
			{
				CSimpleXmlElement Element = Parent;

				base.LoadData(Element);
				m_Font.LoadData(Element);
				m_ValueName = Element.GetElement(ElementNameString.ValueName, "");

				m_ColumnWidths.Clear();
				m_ColumnJustification.Clear();
				string StringValue;
				// The column count is the number of column elements present. With none,
				// CheckColumnWidths makes it 1, with one width equal to the full region width and
				// no justification entry, so Justification(0) returns a fresh default.
				m_NumberOfColumns = Element.NumberOfElements(ElementNameString.ColumnElement);
				for (int Index=0; Index<m_NumberOfColumns; Index++)
				{
					CSimpleXmlElement ColumnElement = Element.GetSimpleXmlElement(ElementNameString.ColumnElement, Index);
					// A width that fails to parse is skipped, leaving fewer widths than columns.
					// The CheckColumnWidths call after the loop then rebuilds all widths equally,
					// while the justification for every column is still kept.
					StringValue = ColumnElement.GetElement(ElementNameString.Width, "");

                    try
					{
						float WidthValue = (float)CNumericGlobalization.BritishStringToDouble(StringValue);
						m_ColumnWidths.Add(WidthValue);
					}
					catch (Exception)
					{
					}

                    CHorizontalJustification NewJustification = new CHorizontalJustification(ParentForm);
                    NewJustification.LoadData(ColumnElement);
					m_ColumnJustification.Add(NewJustification);
				}
				var Result = CheckColumnWidths();

			}
		}

		// -------------------------------------------------------------------
		public override void SaveData(CSimpleXmlElement Parent)
		{
			if (Parent != null)
			{
                CSimpleXmlElement Element = Parent.GetSimpleXmlElement(this.ElementName);
                if (Element != null)
                    Parent.DeleteElement(Element);
                
                Element = Parent.AddChildElement(this.ElementName);

				base.SaveData(Element);
				m_Font.SaveData(Element);
				Element.AddChildElement(ElementNameString.ValueName, m_ValueName);

				// One column element is written per width. A justification is saved only if one
				// exists at that index; a column without one loads back as a fresh default
				// CHorizontalJustification.
				for (int Index=0; Index<m_ColumnWidths.Count; Index++)
				{
					CSimpleXmlElement ColumnElement = Element.AddChildElement(ElementNameString.ColumnElement);
					if (ColumnElement != null)
					{
						ColumnElement.AddChildElement(ElementNameString.Width, CNumericGlobalization.DoubleToBritishString(m_ColumnWidths[Index]));
                        if (Index < m_ColumnJustification.Count)
                            m_ColumnJustification[Index].SaveData(ColumnElement);
                    }
                }

            }
        }
	}

	// ===================================================================================
	// CColumnHeading - class that describes the attributes of a standard column
	// 			heading (e.g. the heading for column one in an item list).
	// ===================================================================================
	public class CColumnHeading
	{
		private bool m_InUseInTemplate = false;			// InUseInTemplate

		private string m_Standard = "";			// Standard

		private string m_Custom = "";			// Custom

		public bool InUseInTemplate	{get{return m_InUseInTemplate;}
										set{m_InUseInTemplate = value;}}
		public string Standard		{get{return m_Standard;}
										set{m_Standard = value;}}
		public string Custom		{get{return m_Custom;}
										set{m_Custom = value;}}

		// -------------------------------------------------------------------
		public void LoadData(CSimpleXmlElement Parent)
		{
			if (Parent != null)
			{
				m_Standard = Parent.GetElement(ElementNameString.StandardElement, "");
				m_Custom = Parent.GetElement(ElementNameString.CustomElement, "");
				// Only the exact text "Yes" counts as in use. A missing element defaults to "No",
				// and any other text, such as "yes", gives false.
				m_InUseInTemplate = Parent.GetElement(ElementNameString.InUse, "No") == "Yes";
			}
		}

		// -------------------------------------------------------------------
		public void SaveData(CSimpleXmlElement Parent)
		{
			if (Parent != null)
			{
				// The flag is written back as "Yes" or "No" so LoadData reads the same value. As
				// with CDataColumn, the fields go straight under Parent without removing earlier
				// ones.
				Parent.AddChildElement(ElementNameString.StandardElement, Standard);
				CSimpleXmlElement Element = Parent.AddChildElement(ElementNameString.CustomElement, m_Custom);
				Parent.AddChildElement(ElementNameString.InUse, m_InUseInTemplate ? "Yes" : "No");
			}
		}
	}
}
