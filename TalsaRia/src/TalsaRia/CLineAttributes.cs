using System.Drawing;
using System.Drawing.Drawing2D;
using PelviMexUtilities;

namespace TalsaRia
{
    // The parts of a line, each stored as one element inside the LineStyle element (see
    // CLineStyle). Unloaded lines are solid, black, one unit thick and without caps.

    public class CDashStyle : CAttributeBase
    {
        private DashStyle m_DashStyle = DashStyle.Solid;

        public CDashStyle(CParentForm ParentForm)
            : base(ParentForm, "DashStyle")
        {
        }

        public DashStyle DashStyle
        {
            get { return m_DashStyle; }
            set { m_DashStyle = value; }
        }

        public override void Reset()
        {
            m_DashStyle = DashStyle.Solid;
        }

        public override void LoadData(CSimpleXmlElement Parent)
        {
            m_DashStyle = ParseEnum(LoadValue(Parent, ""), DashStyle.Solid);
        }

        public override void SaveData(CSimpleXmlElement Parent)
        {
            SaveValue(Parent, m_DashStyle.ToString());
        }
    }

    /// <summary>
    /// Colour of a line: a foreground colour stored under its own element name.
    /// </summary>
    public class CLineColor : CForeColor
    {
        public CLineColor(CParentForm ParentForm)
            : base(ParentForm, "LineColor")
        {
        }
    }

    public class CLineThickness : CAttributeBase
    {
        private float m_Thickness = 1.0f;

        public CLineThickness(CParentForm ParentForm)
            : base(ParentForm, "LineThickness")
        {
        }

        public float Thickness
        {
            get { return m_Thickness; }
            set { m_Thickness = value; }
        }

        public override void Reset()
        {
            m_Thickness = 1.0f;
        }

        public override void LoadData(CSimpleXmlElement Parent)
        {
            m_Thickness = (Parent == null) ? 1.0f : (float)Parent.GetElementAsDouble(ElementName, 1.0d);
        }

        public override void SaveData(CSimpleXmlElement Parent)
        {
            SaveValue(Parent, CNumericGlobalization.DoubleToBritishString(m_Thickness));
        }
    }

    public class CStartCap : CAttributeBase
    {
        private LineCap m_LineCap = LineCap.Flat;

        public CStartCap(CParentForm ParentForm)
            : base(ParentForm, "StartCap")
        {
        }

        public LineCap LineCap
        {
            get { return m_LineCap; }
            set { m_LineCap = value; }
        }

        public override void Reset()
        {
            m_LineCap = LineCap.Flat;
        }

        public override void LoadData(CSimpleXmlElement Parent)
        {
            m_LineCap = ParseEnum(LoadValue(Parent, ""), LineCap.Flat);
        }

        public override void SaveData(CSimpleXmlElement Parent)
        {
            SaveValue(Parent, m_LineCap.ToString());
        }
    }

    public class CEndCap : CAttributeBase
    {
        private LineCap m_LineCap = LineCap.Flat;

        public CEndCap(CParentForm ParentForm)
            : base(ParentForm, "EndCap")
        {
        }

        public LineCap LineCap
        {
            get { return m_LineCap; }
            set { m_LineCap = value; }
        }

        public override void Reset()
        {
            m_LineCap = LineCap.Flat;
        }

        public override void LoadData(CSimpleXmlElement Parent)
        {
            m_LineCap = ParseEnum(LoadValue(Parent, ""), LineCap.Flat);
        }

        public override void SaveData(CSimpleXmlElement Parent)
        {
            SaveValue(Parent, m_LineCap.ToString());
        }
    }
}
