/*
 * Displays the page number as text, with its own horizontal justification and a font built from a
 * size relative to the default. LoadData resets the object, then reads the base data,
 * justification, font and value name from the element passed in. SaveData replaces the named child
 * element of the parent and writes the same parts in the same order. Only the value name is a
 * plain string; the other two parts load and save themselves.
 */
using PelviMexUtilities;
using System.Drawing;

namespace TalsaRia
{
	// ===================================================================================
	// CPageNumberValue - class for the display of the page number value
	// ===================================================================================
	public class CPageNumberValue : CFormObject
	{
		private	string								m_TextValueName = "";		// TextValueName

		private	CHorizontalJustification			m_HorizontalJustification;
		
		private	CFont								m_Font;

		// -------------------------------------------------------------------
		// Constructor
		public CPageNumberValue(CParentForm ParentForm, float FontSizeOverDefault, string TextValueName) : base(ParentForm, "PageNumberValue")
		{
			m_HorizontalJustification = new CHorizontalJustification(ParentForm);
			// FontSizeOverDefault is passed to CFont unchanged, and the default that CFont resets
			// to comes from there.
			m_Font = new CFont(ParentForm, FontSizeOverDefault);
			m_TextValueName = TextValueName;
		}

		public	CHorizontalJustification	HorizontalJustification		{get{return m_HorizontalJustification;}}
		public	CFont Font													{get{return m_Font;}}
		public string TextValueName 										{get{return m_TextValueName;}
			                                                                set{m_TextValueName = value;}}
       
		// -------------------------------------------------------------------
		public override void Reset()
		{
			base.Reset();

			m_HorizontalJustification.Reset();
			m_Font.Reset();
		}

		// -------------------------------------------------------------------
		public override void LoadData(CSimpleXmlElement Parent)
		{
			// Reset does not touch m_TextValueName, so a null Parent keeps the name given to the
			// constructor or read by an earlier load.
			Reset();
			if (Parent != null)
			{
				CSimpleXmlElement Element = Parent;

				base.LoadData(Element);
				m_HorizontalJustification.LoadData(Element);
				m_Font.LoadData(Element);
				// The name is read from the TextValueValue element, the same element CTextValue
				// uses for its value name. A missing element gives an empty string.
				m_TextValueName = Element.GetElement(ElementNameString.TextValueValue, "");
			}
		}

		// -------------------------------------------------------------------
		public override void SaveData(CSimpleXmlElement Parent)
		{
			if (Parent != null)
			{
				// The old element is deleted before a new one is added, so repeated saves keep one
				// copy under the parent.
				CSimpleXmlElement Element = Parent.GetSimpleXmlElement(this.ElementName);
				if (Element != null)
					Parent.DeleteElement(Element);

				Element = Parent.AddChildElement(this.ElementName);

				base.SaveData(Element);
				m_HorizontalJustification.SaveData(Element);
				m_Font.SaveData(Element);
				Element.AddChildElement(ElementNameString.TextValueValue, m_TextValueName);
			}
		}
	}
}
