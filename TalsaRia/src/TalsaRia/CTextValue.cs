/*
 * Displays a named value as text with an optional label. It owns horizontal and vertical
 * justification, a font and a rotation. The two strings are stored as plain child elements, while
 * each of the four attribute objects resets, loads and saves itself against the same XML element.
 * LoadData reads from the element it is given; SaveData writes into a new child of the given
 * parent after removing any old one with the same name.
 */
using PelviMexUtilities;

namespace TalsaRia
{
    // ===================================================================================
    // CTextValue - class for the display of the specified value
    // ===================================================================================
    public class CTextValue : CFormObject
    {
        private string m_TextValueName = "";		// TextValueName

        private string m_Label = "";		// label

        private CHorizontalJustification m_HorizontalJustification;

		private CVerticalJustification m_VerticalJustification;

		private CFont m_Font;

		private CRotation m_Rotation;

        // -------------------------------------------------------------------
        // Constructor
        public CTextValue(CParentForm ParentForm, float FontSizeOverDefault, string TextValueName) : base(ParentForm, "TextValue")
        {
            m_HorizontalJustification = new CHorizontalJustification(ParentForm);
            m_VerticalJustification = new CVerticalJustification(ParentForm);
            // FontSizeOverDefault goes to CFont unchanged, so the font's default size is decided
            // there.
            m_Font = new CFont(ParentForm, FontSizeOverDefault);
            m_Rotation = new CRotation(ParentForm);
            m_TextValueName = TextValueName;
            // The label always starts empty; only the value name comes from the caller.
            m_Label = "";
        }

        public	CRotation		Rotation			{get{return m_Rotation;}}

		public	CHorizontalJustification	HorizontalJustification		{get{return m_HorizontalJustification;}}

		public	CVerticalJustification		VerticalJustification		{get{return m_VerticalJustification;}}
		
		public	CFont Font													{get{return m_Font;}}

		public string TextValueName 										{get{return m_TextValueName;}
			                                                                set{m_TextValueName = value;}}
        public string Label													{get{return m_Label;}
			                                                                set{m_Label = value;}}

		// -------------------------------------------------------------------
		public override void Reset()
		{
			base.Reset();

			m_HorizontalJustification.Reset();
			m_VerticalJustification.Reset();
			m_Font.Reset();
			m_Rotation.Reset();
			// Reset clears the label but not the value name, so after a reset the object still
			// refers to the same value.
			m_Label = "";
		}

		// -------------------------------------------------------------------
		public override void LoadData(CSimpleXmlElement Parent)
		{
			// With a null Parent, the label ends up empty and the value name is unchanged.
			Reset();
			if (Parent != null)
			{
				CSimpleXmlElement Element = Parent;

				base.LoadData(Element);
				m_HorizontalJustification.LoadData(Element);
				m_VerticalJustification.LoadData(Element);
				m_Font.LoadData(Element);
				m_Rotation.LoadData(Element);
				// The value name shares the TextValueValue element with CPageNumberValue. Both
				// strings fall back to empty when their elements are absent.
				m_TextValueName = Element.GetElement(ElementNameString.TextValueValue, "");
				m_Label = Element.GetElement(ElementNameString.Label, "");
			}
		}

		// -------------------------------------------------------------------
		public override void SaveData(CSimpleXmlElement Parent)
		{
			if (Parent != null)
			{
                // Removing the old element first keeps repeated saves from stacking several
                // TextValue elements under one parent.
                CSimpleXmlElement Element = Parent.GetSimpleXmlElement(this.ElementName);
                if (Element != null)
                    Parent.DeleteElement(Element);
                
                Element = Parent.AddChildElement(this.ElementName);

				base.SaveData(Element);
				m_HorizontalJustification.SaveData(Element);
				m_VerticalJustification.SaveData(Element);
				m_Font.SaveData(Element);
				m_Rotation.SaveData(Element);
				// Each string is written as its own child element under the names LoadData reads,
				// after the four attribute objects have saved themselves.
				Element.AddChildElement(ElementNameString.TextValueValue, m_TextValueName);
				Element.AddChildElement(ElementNameString.Label, m_Label);

			}
		}
	}
}
