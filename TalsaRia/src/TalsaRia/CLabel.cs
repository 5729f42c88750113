/*
 * A form object that shows a text string with horizontal and vertical justification, a font and a
 * rotation, in addition to the name, region and conditions of the base class. Its data sits in a
 * "LabelObject" element that holds both the base data and the label's own.
 */
namespace TalsaRia
{
    public class CLabel : CFormObject
    {
        private CHorizontalJustification m_HorizontalJustification;
        private CVerticalJustification m_VerticalJustification;

        private CFont m_Font;
        private CRotation m_Rotation;

        private string m_Text = "";

        public CLabel(CParentForm ParentForm,
            float FontSizeOverDefault, string Text)
            : base(ParentForm, "LabelObject")
        {
            m_HorizontalJustification = new CHorizontalJustification(ParentForm);
            m_VerticalJustification = new CVerticalJustification(ParentForm);

            // The font uses FontSizeOverDefault as its size offset from the form font;
            // CFont.LoadData later replaces that offset with the stored one.
            m_Font = new CFont(ParentForm ,FontSizeOverDefault);
            m_Rotation = new CRotation(ParentForm);
            m_Text = Text;
        }

        public CHorizontalJustification HorizontalJustification
        {
            get
            {
                return m_HorizontalJustification;
            }
        }

        public CVerticalJustification VerticalJustification
        {
            get
            {
                return m_VerticalJustification;
            }
        }

        public CRotation Rotation
        {
            get
            {
                return m_Rotation;
            }
        }

        public CFont Font
        {
            get
            {
                return m_Font;
            }
        }

        public string Text
        {
            get
            {
                return m_Text;
            }
            set
            {
                m_Text = value;
            }
        }

        public override void Reset()
        {
            // base.Reset resets the region and conditions, and the label's own parts follow.
            base.Reset();
            m_HorizontalJustification.Reset();
            m_VerticalJustification.Reset();
            m_Font.Reset();
            m_Rotation.Reset();
        }

        public override void LoadData(PelviMexUtilities.CSimpleXmlElement Parent)
        {
            // CFormObject.LoadData calls Reset again through the virtual call, so these parts are
            // reset twice before reading; the outcome is the same.
            Reset();

            if (Parent != null)
            {
                // The given element is read directly, so callers pass the "LabelObject" element
                // itself, the element SaveData creates under its parent.
                PelviMexUtilities.CSimpleXmlElement MyData = Parent;
                base.LoadData(MyData);
                
                m_HorizontalJustification.LoadData(MyData);
                m_VerticalJustification.LoadData(MyData);
                m_Font.LoadData(MyData);
                m_Rotation.LoadData(MyData);
               
                // Missing text becomes an empty string and replaces the text given to the
                // constructor.
                Text = MyData.GetElement("Text", "");
            }
        }

        public override void SaveData(PelviMexUtilities.CSimpleXmlElement Parent)
        {
            if (Parent != null)
            {
                PelviMexUtilities.CSimpleXmlElement MyParent =
                    Parent.GetSimpleXmlElement(ElementName);

                if (MyParent != null)
                {
                    Parent.DeleteElement(MyParent);
                }

                // The base data and the label's parts are all written into this new element,
                // matching what LoadData reads.
                MyParent = Parent.AddChildElement(ElementName);
                base.SaveData(MyParent);

                m_HorizontalJustification.SaveData(MyParent);
                m_VerticalJustification.SaveData(MyParent);
                m_Font.SaveData(MyParent);
                m_Rotation.SaveData(MyParent);

                PelviMexUtilities.CSimpleXmlElement MyChild =
                    MyParent.AddChildElement("Text", m_Text);
            }
        }
    }
}
