using System.Collections.Generic;
using System.Drawing;
using PelviMexUtilities;

namespace TalsaRia
{
    /// <summary>
    /// The template options a form carries in its own file, in the same form as the company's
    /// standard template options.
    /// </summary>
    public class CCustomTemplateOptions : CTemplateOptions
    {
    }

    /// <summary>
    /// One template: the page with its size, default font, options, colour schemes and the form
    /// objects placed on it. It is stored under a ParentForm element; the position on the page
    /// and the value server are set when the form is shown or printed and are not stored.
    /// </summary>
    public class CParentForm
    {
        private const string ElementName = "ParentForm";

        private string m_FileName = "";
        private PointF m_Position = new PointF(0, 0);
        private float m_Width = 710.0f;
        private float m_Height = 1050.0f;
        private CFont m_Font;
        private CValueServer m_ValueServer;
        private CCustomTemplateOptions m_CustomTemplateOptions = new CCustomTemplateOptions();
        private List<Color> m_ColorSchemes = new List<Color>();
        private int m_SelectedColorSchemeIndex = 0;
        private List<CFormObject> m_FormObjects = new List<CFormObject>();

        /// <summary>
        /// The form font has no form above it, so its name, size and style are set here to make
        /// them its own values (Arial 8 regular) and save with the form.
        /// </summary>
        public CParentForm()
        {
            m_Font = new CFont(null, 0.0f);
            m_Font.FontName = "Arial";
            m_Font.FontSize = 8.0f;
            m_Font.FontStyle = FontStyle.Regular;
            m_ColorSchemes.Add(Color.White);
        }

        /// <summary>
        /// The template's file name as selected, without its folder.
        /// </summary>
        public string FileName
        {
            get { return m_FileName; }
            set { m_FileName = value; }
        }

        public PointF Position
        {
            get { return m_Position; }
            set { m_Position = value; }
        }

        public float Width
        {
            get { return m_Width; }
            set { m_Width = value; }
        }

        public float Height
        {
            get { return m_Height; }
            set { m_Height = value; }
        }

        /// <summary>
        /// The default font; each object's font follows it until the object sets its own values.
        /// </summary>
        public CFont Font
        {
            get { return m_Font; }
        }

        public CValueServer ValueServer
        {
            get { return m_ValueServer; }
            set { m_ValueServer = value; }
        }

        public CCustomTemplateOptions CustomTemplateOptions
        {
            get { return m_CustomTemplateOptions; }
        }

        /// <summary>
        /// The scheme colours a region fill can follow (CFillColor.UseFormScheme). Never empty.
        /// </summary>
        public List<Color> ColorSchemes
        {
            get { return m_ColorSchemes; }
        }

        /// <summary>
        /// An index past the last scheme is ignored, so the selection always names a scheme.
        /// </summary>
        public int SelectedColorSchemeIndex
        {
            get { return m_SelectedColorSchemeIndex; }
            set
            {
                if (value >= 0 && value < m_ColorSchemes.Count)
                {
                    m_SelectedColorSchemeIndex = value;
                }
            }
        }

        /// <summary>
        /// The objects in drawing order; the live list, so changes are saved.
        /// </summary>
        public List<CFormObject> FormObjects
        {
            get { return m_FormObjects; }
        }

        /// <summary>
        /// Reads the ParentForm element under Parent. Objects are read in file order; an object
        /// element of a kind not listed here is skipped. A missing element leaves an empty A4
        /// page.
        /// </summary>
        public void LoadData(CSimpleXmlElement Parent)
        {
            m_FormObjects.Clear();
            CSimpleXmlElement MyData = (Parent == null) ? null : Parent.GetSimpleXmlElement(ElementName);
            if (MyData == null)
            {
                return;
            }

            m_Width = (float)MyData.GetElementAsDouble("Width", 710);
            m_Height = (float)MyData.GetElementAsDouble("Height", 1050);
            m_Font.LoadData(MyData);
            m_CustomTemplateOptions = new CCustomTemplateOptions();
            CSimpleXmlElement Options = MyData.GetSimpleXmlElement("CustomTemplateOptions");
            if (Options != null)
            {
                m_CustomTemplateOptions.LoadFromData(Options);
            }

            m_ColorSchemes.Clear();
            CSimpleXmlElement Schemes = MyData.GetSimpleXmlElement("ColorSchemes");
            if (Schemes != null)
            {
                foreach (CSimpleXmlElement Scheme in Schemes.GetSimpleXmlElements("ColorScheme") ?? new List<CSimpleXmlElement>())
                {
                    m_ColorSchemes.Add(CAttributeBase.ColorFromString(Scheme.GetElement("Color", ""), Color.White));
                }
            }
            if (m_ColorSchemes.Count == 0)
            {
                m_ColorSchemes.Add(Color.White);
            }
            m_SelectedColorSchemeIndex = 0;

            CSimpleXmlElement Objects = MyData.GetSimpleXmlElement("FormObjects");
            if (Objects != null)
            {
                foreach (CSimpleXmlElement ObjectElement in Objects.GetSimpleXmlElements("FormObject") ?? new List<CSimpleXmlElement>())
                {
                    LoadFormObject(ObjectElement);
                }
            }
        }

        private void LoadFormObject(CSimpleXmlElement ObjectElement)
        {
            CFormObject[] Kinds = new CFormObject[] {
                new CLabel(this, 0.0f, ""), new CTextValue(this, 0.0f, ""), new CImageValue(this, ""),
                new CPictureValue(this, ""), new CPageNumberValue(this, 0.0f, ""), new CHorizontalLine(this),
                new CVerticalLine(this), new CColumns(this, 1, ""), new CDataColumns(this, "") };

            foreach (CFormObject Kind in Kinds)
            {
                CSimpleXmlElement Element = ObjectElement.GetSimpleXmlElement(Kind.ElementName);
                if (Element != null)
                {
                    Kind.LoadData(Element);
                    m_FormObjects.Add(Kind);
                    return;
                }
            }
        }

        /// <summary>
        /// Replaces the ParentForm element under Parent. Each object gets a FormObject element of
        /// its own, because an object's SaveData replaces any element of its kind in its container.
        /// </summary>
        public void SaveData(CSimpleXmlElement Parent)
        {
            if (Parent == null)
            {
                return;
            }
            CSimpleXmlElement MyParent = Parent.GetSimpleXmlElement(ElementName);
            if (MyParent != null)
            {
                Parent.DeleteElement(MyParent);
            }
            MyParent = Parent.AddChildElement(ElementName);

            MyParent.AddChildElement("Width", CNumericGlobalization.DoubleToBritishString(m_Width));
            MyParent.AddChildElement("Height", CNumericGlobalization.DoubleToBritishString(m_Height));
            m_Font.SaveData(MyParent);
            m_CustomTemplateOptions.AddToData(MyParent.AddChildElement("CustomTemplateOptions"));

            CSimpleXmlElement Schemes = MyParent.AddChildElement("ColorSchemes");
            foreach (Color Scheme in m_ColorSchemes)
            {
                Schemes.AddChildElement("ColorScheme").AddChildElement("Color", CAttributeBase.ColorToString(Scheme));
            }

            CSimpleXmlElement Objects = MyParent.AddChildElement("FormObjects");
            foreach (CFormObject FormObject in m_FormObjects)
            {
                FormObject.SaveData(Objects.AddChildElement("FormObject"));
            }
        }
    }
}
