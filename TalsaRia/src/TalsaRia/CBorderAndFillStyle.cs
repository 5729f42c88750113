/*
 * Groups an area's border settings (line style, corner radius, sides, rounded sides, top/bottom)
 * and fill settings (color, orientation), and stores them together as one "BorderStyle" XML
 * element. Reset, LoadData and SaveData each pass through all seven child attributes, so a new
 * child must be added to the constructor and to all three methods. LoadData resets all seven
 * before reading. SaveData replaces any existing element instead of adding a second one.
 * WillBeSeen uses the fill and border colors to decide whether drawing the area would show
 * anything.
 */
using System.Drawing;

namespace TalsaRia
{
    public class CBorderAndFillStyle : CAttributeBase
    {
        // Border details
        private CLineStyle m_LineStyle;
        private CRoundRadius m_RoundRadius;
        private CBorderSide m_BorderSides;
        private CTopBottom m_TopBottom;
        private CRoundBorderSide m_RoundBorderSide;

        // Fill details
        private CFillColor m_FillColor;
        private CFillOrientation m_FillOrientation;

        public CBorderAndFillStyle(CParentForm ParentForm)
            : base(ParentForm, "BorderStyle")
        {
            m_RoundRadius = new CRoundRadius(ParentForm);
            m_LineStyle = new CLineStyle(ParentForm);
            m_BorderSides = new CBorderSide(ParentForm);
            m_RoundBorderSide = new CRoundBorderSide(ParentForm);
            m_FillColor = new CFillColor(ParentForm);
            m_TopBottom = new CTopBottom(ParentForm);
            m_FillOrientation = new CFillOrientation(ParentForm);
        }

        /// <summary>
        /// True when drawing would show something. While the form scheme is in use it is always
        /// true. Otherwise a fill that is neither transparent nor white is enough, and failing
        /// that, a border with at least one side whose line color is neither white nor transparent.
        /// Example: a white fill with all sides drawn in black gives true, while a white fill with
        /// sides None gives false whatever the line color.
        /// </summary>
        public bool WillBeSeen
        {
            get
            {
                if (!m_FillColor.UseFormScheme)
                {
                    if (m_FillColor.Color != Color.Transparent &&
                        m_FillColor.Color != Color.White)
                    {
                        return true;
                    }

                    if (m_BorderSides.Sides != CLineStyle.T_BORDER_SIDES.None)
                    {
                        if (m_LineStyle.LineColor.Color != Color.White &&
                            m_LineStyle.LineColor.Color != Color.Transparent)
                        {
                            return true;
                        }
                    }

                    return false;
                }

                return true;
            }
        }

        public CLineStyle LineStyle
        {
            get
            {
                return m_LineStyle;
            }
        }

        public CRoundRadius RoundRadius
        {
            get
            {
                return m_RoundRadius;
            }
            set
            {
                m_RoundRadius = value;
            }
        }

        public CRoundBorderSide RoundBorderSide
        {
            get
            {
                return m_RoundBorderSide;
            }
            set
            {
                m_RoundBorderSide = value;
            }
        }

        public CFillOrientation FillOrientation
        {
            get
            {
                return m_FillOrientation;
            }
            set
            {
                m_FillOrientation = value;
            }
        }

        public CFillColor FillColor
        {
            get
            {
                return m_FillColor;
            }
            set
            {
                m_FillColor = value;
            }
        }

        public CBorderSide BorderSides
        {
            get
            {
                return m_BorderSides;
            }
            set
            {
                m_BorderSides = value;
            }
        }

        public CTopBottom TopBottom
        {
            get
            {
                return m_TopBottom;
            }
            set
            {
                m_TopBottom = value;
            }
        }

        /// <summary>
        /// Resets all seven child attributes; LoadData calls this first so that data from an
        /// earlier load does not carry over.
        /// </summary>
        public override void Reset()
        {
            m_RoundRadius.Reset();
            m_LineStyle.Reset();
            m_BorderSides.Reset();
            m_FillColor.Reset();
            m_RoundBorderSide.Reset();
            m_FillOrientation.Reset();
            m_TopBottom.Reset();
        }

        public override void LoadData(PelviMexUtilities.CSimpleXmlElement Parent)
        {
            // Reset runs first, so a child whose data is absent starts from its reset state rather
            // than from an earlier value.
            Reset();

            if (Parent != null)
            {
                // Every child reads from this one "BorderStyle" element rather than from Parent,
                // which matches the element SaveData builds.
                PelviMexUtilities.CSimpleXmlElement XmlKids = Parent.GetSimpleXmlElement(ElementName);

                m_RoundRadius.LoadData(XmlKids);
                m_LineStyle.LoadData(XmlKids);
                m_BorderSides.LoadData(XmlKids);
                m_FillColor.LoadData(XmlKids);
                m_RoundBorderSide.LoadData(XmlKids);
                m_FillOrientation.LoadData(XmlKids);
                m_TopBottom.LoadData(XmlKids);
            }
        }

        public override void SaveData(PelviMexUtilities.CSimpleXmlElement Parent)
        {
            if (Parent != null)
            {
                PelviMexUtilities.CSimpleXmlElement MyParent =
                    Parent.GetSimpleXmlElement(ElementName);

                // Removing the old element before adding a new one keeps a single "BorderStyle"
                // child under Parent, however often SaveData runs.
                if (MyParent != null)
                {
                    bool Status = Parent.DeleteElement(MyParent);
                }

                MyParent = Parent.AddChildElement(ElementName);
 
                m_RoundRadius.SaveData(MyParent);
                m_LineStyle.SaveData(MyParent);
                m_BorderSides.SaveData(MyParent);
                m_FillColor.SaveData(MyParent);
                m_RoundBorderSide.SaveData(MyParent);
                m_FillOrientation.SaveData(MyParent);
                m_TopBottom.SaveData(MyParent);
            }
        }
    }
}
