/*
 * Describes an object's area on the form: a position, a width and height, and a border and fill
 * style, stored in a "Region" element. Rectangle combines the position and size into one
 * RectangleF, and WillBeSeen passes on the style's visibility test.
 */
using System.Drawing;

namespace TalsaRia
{
    public class CRegion : CAttributeBase
    {
        private CBorderAndFillStyle m_BorderStyle;
        private CPosition m_Position;
        /// <summary>
        /// Width and height start at 100 and fall back to 100 when absent from loaded data.
        /// </summary>
        private float m_Width = 100.0f;
        private float m_Height = 100.0f;

        public CRegion(CParentForm ParentForm)
            : base(ParentForm, "Region")
        {
            m_BorderStyle = new CBorderAndFillStyle(ParentForm);
            m_Position = new CPosition(ParentForm);
        }

        public bool WillBeSeen
        {
            get
            {
                return m_BorderStyle.WillBeSeen;
            }
        }

        public CBorderAndFillStyle BorderStyle
        {
            get
            {
                return m_BorderStyle;
            }
        }

        public float Width
        {
            get
            {
                return m_Width;
            }
            set
            {
                m_Width = value;
            }
        }

        public float Height
        {
            get
            {
                return m_Height;
            }
            set
            {
                m_Height = value;
            }
        }

        public PointF Position
        {
            get
            {
                return m_Position.Position;
            }
            set
            {
                m_Position.Position = value;
            }
        }

        /// <summary>
        /// Builds the rectangle from the current position and size; for example, position (10, 20)
        /// with width 100 and height 50 gives a rectangle spanning x 10 to 110 and y 20 to 70.
        /// </summary>
        public RectangleF Rectangle
        {
            get
            {
                PointF Position = this.Position;
                return (new RectangleF(Position.X, Position.Y,
                                    this.Width, this.Height));
            }
        }

        /// <summary>
        /// Width and height are not touched here; only LoadData changes them, and only when a
        /// "Region" element exists.
        /// </summary>
        public override void Reset()
        {
            m_BorderStyle.Reset();
            m_Position.Reset();
        }

        public override void LoadData(PelviMexUtilities.CSimpleXmlElement Parent)
        {
            // Reset runs first so the border style and position start from their reset state even
            // when the element is missing.
            Reset();

            if (Parent != null)
            {
                PelviMexUtilities.CSimpleXmlElement MyData = Parent.GetSimpleXmlElement(ElementName);

                if (MyData != null)
                {
                    m_BorderStyle.LoadData(MyData);
                    m_Position.LoadData(MyData);
                    m_Width = (float)MyData.GetElementAsDouble("Width", 100);
                    m_Height = (float)MyData.GetElementAsDouble("Height", 100);
     
                }
            }
        }

        public override void SaveData(PelviMexUtilities.CSimpleXmlElement Parent)
        {
            if (Parent != null)
            {
                PelviMexUtilities.CSimpleXmlElement MyParent =
                    Parent.GetSimpleXmlElement(ElementName);

                // Deleting the old element first leaves one "Region" child per save.
                if (MyParent != null)
                {
                    bool Status = Parent.DeleteElement(MyParent);
                }

                MyParent = Parent.AddChildElement(ElementName);
 
                m_BorderStyle.SaveData(MyParent);
                m_Position.SaveData(MyParent);

                // The size is written after the style and position, as "Width" and "Height"
                // children, the names LoadData reads.
                PelviMexUtilities.CSimpleXmlElement MyChild =
                    MyParent.AddChildElement("Width",
                    PelviMexUtilities.CNumericGlobalization.DoubleToBritishString(m_Width));

                MyChild =
                    MyParent.AddChildElement("Height",
                    PelviMexUtilities.CNumericGlobalization.DoubleToBritishString(m_Height));
 
                   
            }
        }
    }
}
