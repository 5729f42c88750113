using System.Drawing;
using PelviMexUtilities;

namespace TalsaRia
{
    /// <summary>
    /// Left, centre or right placement of text or a column in its region; Left unless loaded.
    /// </summary>
    public class CHorizontalJustification : CAttributeBase
    {
        private T_HORIZONTAL_JUSTIFICATION m_Justification = T_HORIZONTAL_JUSTIFICATION.Left;

        public CHorizontalJustification(CParentForm ParentForm)
            : base(ParentForm, "HorizontalJustification")
        {
        }

        public T_HORIZONTAL_JUSTIFICATION Justification
        {
            get { return m_Justification; }
            set { m_Justification = value; }
        }

        public override void Reset()
        {
            m_Justification = T_HORIZONTAL_JUSTIFICATION.Left;
        }

        public override void LoadData(CSimpleXmlElement Parent)
        {
            LoadData(Parent, T_HORIZONTAL_JUSTIFICATION.Left);
        }

        /// <summary>
        /// Default is taken when the element is missing, e.g. Centre for page numbers.
        /// </summary>
        public void LoadData(CSimpleXmlElement Parent, T_HORIZONTAL_JUSTIFICATION Default)
        {
            m_Justification = ParseEnum(LoadValue(Parent, ""), Default);
        }

        public override void SaveData(CSimpleXmlElement Parent)
        {
            SaveValue(Parent, m_Justification.ToString());
        }
    }

    /// <summary>
    /// Top, centre or bottom placement of text in its region; Top unless loaded.
    /// </summary>
    public class CVerticalJustification : CAttributeBase
    {
        private T_VERTICAL_JUSTIFICATION m_Justification = T_VERTICAL_JUSTIFICATION.Top;

        public CVerticalJustification(CParentForm ParentForm)
            : base(ParentForm, "VerticalJustification")
        {
        }

        public T_VERTICAL_JUSTIFICATION Justification
        {
            get { return m_Justification; }
            set { m_Justification = value; }
        }

        public override void Reset()
        {
            m_Justification = T_VERTICAL_JUSTIFICATION.Top;
        }

        public override void LoadData(CSimpleXmlElement Parent)
        {
            m_Justification = ParseEnum(LoadValue(Parent, ""), T_VERTICAL_JUSTIFICATION.Top);
        }

        public override void SaveData(CSimpleXmlElement Parent)
        {
            SaveValue(Parent, m_Justification.ToString());
        }
    }

    /// <summary>
    /// Clockwise turn of the object's contents in degrees: 0, 90, 180 or 270.
    /// </summary>
    public class CRotation : CAttributeBase
    {
        private int m_Angle = 0;

        public CRotation(CParentForm ParentForm)
            : base(ParentForm, "Rotation")
        {
        }

        public int Angle
        {
            get { return m_Angle; }
            set { m_Angle = value; }
        }

        public override void Reset()
        {
            m_Angle = 0;
        }

        public override void LoadData(CSimpleXmlElement Parent)
        {
            m_Angle = (Parent == null) ? 0 : Parent.GetElementAsInt(ElementName, 0);
        }

        public override void SaveData(CSimpleXmlElement Parent)
        {
            SaveValue(Parent, m_Angle.ToString());
        }
    }

    /// <summary>
    /// Colour of text; black unless loaded.
    /// </summary>
    public class CForeColor : CAttributeBase
    {
        private Color m_Color = Color.Black;

        public CForeColor(CParentForm ParentForm)
            : this(ParentForm, "ForeColor")
        {
        }

        protected CForeColor(CParentForm ParentForm, string ElementName)
            : base(ParentForm, ElementName)
        {
        }

        public Color Color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }

        public override void Reset()
        {
            m_Color = Color.Black;
        }

        public override void LoadData(CSimpleXmlElement Parent)
        {
            m_Color = ColorFromString(LoadValue(Parent, ""), Color.Black);
        }

        public override void SaveData(CSimpleXmlElement Parent)
        {
            SaveValue(Parent, ColorToString(m_Color));
        }
    }

    /// <summary>
    /// Top-left corner of a region, relative to the form; stored as X and Y.
    /// </summary>
    public class CPosition : CAttributeBase
    {
        private PointF m_Position = new PointF(0, 0);

        public CPosition(CParentForm ParentForm)
            : base(ParentForm, "Position")
        {
        }

        public PointF Position
        {
            get { return m_Position; }
            set { m_Position = value; }
        }

        public override void Reset()
        {
            m_Position = new PointF(0, 0);
        }

        public override void LoadData(CSimpleXmlElement Parent)
        {
            Reset();
            CSimpleXmlElement MyData = (Parent == null) ? null : Parent.GetSimpleXmlElement(ElementName);
            if (MyData != null)
            {
                m_Position = new PointF((float)MyData.GetElementAsDouble("X", 0),
                    (float)MyData.GetElementAsDouble("Y", 0));
            }
        }

        public override void SaveData(CSimpleXmlElement Parent)
        {
            if (Parent != null)
            {
                CSimpleXmlElement MyParent = NewElement(Parent);
                MyParent.AddChildElement("X", CNumericGlobalization.DoubleToBritishString(m_Position.X));
                MyParent.AddChildElement("Y", CNumericGlobalization.DoubleToBritishString(m_Position.Y));
            }
        }
    }
}
