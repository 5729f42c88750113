/*
 * Holds a text font whose name, size and style can each either follow the parent form's font or
 * override it, plus a foreground color. Each of the three has a flag: while the flag is clear and
 * a parent form exists, the getter returns the form's value, and once the flag is set the locally
 * stored value wins. LoadData sets a flag only when the XML holds a usable value, and SaveData
 * writes a value only when its flag is set. Inherited values are therefore not copied into saved
 * data and keep following the form's font. Reset clears the flags but keeps the stored values.
 */
using System.Drawing;

namespace TalsaRia
{
    public class CFont : CAttributeBase
    {
        /// <summary>
        /// Points added to the parent form's font size while the size is inherited.
        /// </summary>
        private float m_FontSizeOverDefault;
        private FontStyle m_FontStyle;
        /// <summary>
        /// These flags say whether the matching local value overrides the parent form's font; all
        /// start cleared, so a new font follows the form.
        /// </summary>
        private bool m_FontStyleUpdated = false;
        private bool m_FontNameUpdated = false;
        private bool m_FontSizeUpdated = false;
        private CForeColor m_ForeColor;
        /// <summary>
        /// Used only when the size is overridden or there is no parent form.
        /// </summary>
        private float m_fontSize = 8.0f;
        private string m_FontName = "Arial";

        public CFont(CParentForm ParentForm, float FontSizeOverDefault)
            : base(ParentForm, "Font")
        {
            m_FontSizeOverDefault = FontSizeOverDefault;
            m_ForeColor = new CForeColor(ParentForm);
        }
        public FontStyle FontStyle
        {
            get
            {
                if (m_FontStyleUpdated || ParentForm == null)
                {
                    return m_FontStyle;
                }
                return ParentForm.Font.FontStyle;
            }
            set
            {
                // Assigning the form's own style clears the override, so the font follows the form
                // again. Any other value, or any value when there is no parent form, is stored and
                // marks an override.
                if (ParentForm == null || ParentForm.Font.FontStyle != value)
                {
                    m_FontStyleUpdated = true;
                    m_FontStyle = value;
                }
                else
                {
                    m_FontStyleUpdated = false;
                }
            }
        }
 
        public CForeColor ForeColor
        {
            get
            {
                return m_ForeColor;
            }
        }

        public string FontName
        {
            get
            {
                if (m_FontNameUpdated || ParentForm == null)
                {
                    return m_FontName;
                }
                return ParentForm.Font.FontName;
            }
            set
            {
                if (ParentForm == null || ParentForm.Font.FontName != value)
                {
                    m_FontNameUpdated = true;
                    m_FontName = value;
                }
                else
                {
                    m_FontNameUpdated = false;
                }
            }
        }

        public float FontSize
        {
            get
            {
                if (m_FontSizeUpdated || (ParentForm == null))
                {
                    return m_fontSize;
                }
                // The inherited size is the form's size plus the offset; for example, a form size
                // of 8 and an offset of 2 give 10.
                return ParentForm.Font.FontSize + m_FontSizeOverDefault;
            }
            set
            {
                if (ParentForm == null || m_fontSize != value)
                {
                    m_FontSizeUpdated = true;
                    m_fontSize = value;
                }
                else
                {
                    m_FontSizeUpdated = false;
                }
            }
        }

        public override void LoadData(PelviMexUtilities.CSimpleXmlElement Parent)
        {
            m_ForeColor.Reset();
            m_FontNameUpdated = false;
            // The offset passed to the constructor is dropped here and replaced by the stored
            // value, which is 0 when absent.
            m_FontSizeOverDefault = 0.0f;
            m_FontStyleUpdated = false;
            m_FontSizeUpdated = false;

            if (Parent != null)
            {
                PelviMexUtilities.CSimpleXmlElement MyData = Parent.GetSimpleXmlElement(ElementName);

                if (MyData != null)
                {
                    m_FontName = MyData.GetElement("FontName", "");
                    // A missing FontSize yields -1, which the check below treats as no override,
                    // as it does any zero or negative size.
                    m_fontSize = (float)MyData.GetElementAsDouble("FontSize", -1.0d);
                    string FontStyle = MyData.GetElement("FontStyle", "");

                    m_ForeColor.LoadData(MyData);
                    m_FontSizeOverDefault = (float)MyData.GetElementAsDouble("FontSizeOverDefault", 0.0f);

                    // An empty or missing name leaves the name inherited.
                    if (m_FontName != "")
                    {
                        m_FontNameUpdated = true;    
                    }

                    if (m_fontSize > 0.0d)
                    {
                        m_FontSizeUpdated = true;
                    }

                    if (FontStyle != "")
                    {
                        m_FontStyle = GetFontStyle(FontStyle);
                        m_FontStyleUpdated = true;
                    }
                }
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

                MyParent = Parent.AddChildElement(ElementName);
                
                if (MyParent != null)
                {
                    // The offset is always written, unlike the three overridable values below.
                    PelviMexUtilities.CSimpleXmlElement MyChild =
                            MyParent.AddChildElement("FontSizeOverDefault",
                            PelviMexUtilities.CNumericGlobalization.DoubleToBritishString(m_FontSizeOverDefault));

                    if (m_FontNameUpdated)
                    {
                        MyChild =
                            MyParent.AddChildElement("FontName",
                            m_FontName);
                    }

                    if (m_FontSizeUpdated)
                    {
                        MyChild =
                            MyParent.AddChildElement("FontSize",
                            PelviMexUtilities.CNumericGlobalization.DoubleToBritishString(m_fontSize));
                    }
  
                    if (m_FontStyleUpdated)
                    {
                        MyChild =
                            MyParent.AddChildElement("FontStyle",
                            FontStyleToString(m_FontStyle));
                    }
                    m_ForeColor.SaveData(MyParent);
                }
            }
        }

        public void ResetFontName()
        {
            m_FontNameUpdated = false;
        }

        public override void Reset()
        {
            // Only the flags and the offset are cleared; the stored name, size and style remain
            // but go unused while a parent form exists.
            m_ForeColor.Reset();
            m_FontNameUpdated = false;
            m_FontSizeOverDefault = 0.0f;
            m_FontStyleUpdated = false;
            m_FontSizeUpdated = false;
        }
    }
}
