/*
 * Describes how a line is drawn: dash style, color, thickness and the caps at its start and end,
 * stored in a "LineStyle" element. The five attributes are handled together in Reset, LoadData and
 * SaveData. CBorderAndFillStyle.WillBeSeen checks the line color to decide whether a border is
 * visible.
 */
namespace TalsaRia
{
    public class CLineStyle : CAttributeBase
    {
        private CDashStyle m_DashStyle;
        private CLineColor m_LineColor;
        private CLineThickness m_LineThickness;
        private CEndCap m_EndCap;
        private CStartCap m_StartCap;

        public CLineStyle(CParentForm ParentForm)
            : base(ParentForm, "LineStyle")
        {
            m_DashStyle = new CDashStyle(ParentForm);
            m_StartCap = new CStartCap(ParentForm);
            m_EndCap = new CEndCap(ParentForm);
            m_LineColor = new CLineColor(ParentForm);
            m_LineThickness = new CLineThickness(ParentForm);
        }

        public CDashStyle DashStyle
        {
            get
            {
                return m_DashStyle;
            }
            set
            {
                m_DashStyle = value;
            }
        }

        public CEndCap EndCap
        {
            get
            {
                return m_EndCap;
            }
            set
            {
                m_EndCap = value;
            }
        }

        public CStartCap StartCap
        {
            get
            {
                return m_StartCap;
            }
            set
            {
                m_StartCap = value;
            }
        }

        public CLineColor LineColor
        {
            get
            {
                return m_LineColor;
            }
            set
            {
                m_LineColor = value;
            }
        }

        public CLineThickness LineThickness
        {
            get
            {
                return m_LineThickness;
            }
            set
            {
                m_LineThickness = value;
            }
        }

        /// <summary>
        /// Resets all five attributes; LoadData relies on the caller having done this.
        /// </summary>
        public override void Reset()
        {
            m_DashStyle.Reset();
            m_LineColor.Reset();
            m_LineThickness.Reset();
            m_StartCap.Reset();
            m_EndCap.Reset();
        }

        /// <summary>
        /// No Reset happens here. When the "LineStyle" element is absent the attributes keep their
        /// current values, so a caller that wants defaults resets first, as
        /// CBorderAndFillStyle.LoadData does.
        /// </summary>
        public override void LoadData(PelviMexUtilities.CSimpleXmlElement Parent)
        {

            if (Parent != null)
            {
                // Each attribute reads from this child element, the same one SaveData writes.
                PelviMexUtilities.CSimpleXmlElement MyData = Parent.GetSimpleXmlElement(ElementName);

                if (MyData != null)
                {
                    m_DashStyle.LoadData(MyData);
                    m_LineColor.LoadData(MyData);
                    m_LineThickness.LoadData(MyData);
                    m_StartCap.LoadData(MyData);
                    m_EndCap.LoadData(MyData);
                }
            }
        }

        public override void SaveData(PelviMexUtilities.CSimpleXmlElement Parent)
        {
            if (Parent != null)
            {
                PelviMexUtilities.CSimpleXmlElement MyParent =
                    Parent.GetSimpleXmlElement(ElementName);

                // The old element is deleted before a new one is added, so repeated saves leave
                // one "LineStyle" child.
                if (MyParent != null)
                {
                    bool Status = Parent.DeleteElement(MyParent);
                }

                MyParent = Parent.AddChildElement(ElementName);
                
                // The attributes are written only when the new element was created.
                if (MyParent != null)
                {
                    m_DashStyle.SaveData(MyParent);
                    m_LineColor.SaveData(MyParent);
                    m_LineThickness.SaveData(MyParent);
                    m_StartCap.SaveData(MyParent);
                    m_EndCap.SaveData(MyParent);
                }
            }
        }
    }
}
