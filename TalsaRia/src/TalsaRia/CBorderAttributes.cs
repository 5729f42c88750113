using System.Drawing;
using PelviMexUtilities;

namespace TalsaRia
{
    // The parts of a region's border and fill, each stored inside the BorderStyle element (see
    // CBorderAndFillStyle). Unloaded regions have a full, square border and a white fill.

    /// <summary>
    /// Corner radius of the border; 0 gives square corners.
    /// </summary>
    public class CRoundRadius : CAttributeBase
    {
        private float m_Radius = 0.0f;

        public CRoundRadius(CParentForm ParentForm)
            : base(ParentForm, "RoundRadius")
        {
        }

        public float Radius
        {
            get { return m_Radius; }
            set { m_Radius = value; }
        }

        public override void Reset()
        {
            m_Radius = 0.0f;
        }

        public override void LoadData(CSimpleXmlElement Parent)
        {
            m_Radius = (Parent == null) ? 0.0f : (float)Parent.GetElementAsDouble(ElementName, 0.0d);
        }

        public override void SaveData(CSimpleXmlElement Parent)
        {
            SaveValue(Parent, CNumericGlobalization.DoubleToBritishString(m_Radius));
        }
    }

    /// <summary>
    /// Whether the border is drawn at all.
    /// </summary>
    public class CBorderSide : CAttributeBase
    {
        private T_BORDER_SIDES m_Sides = T_BORDER_SIDES.All;

        public CBorderSide(CParentForm ParentForm)
            : base(ParentForm, "BorderSides")
        {
        }

        public T_BORDER_SIDES Sides
        {
            get { return m_Sides; }
            set { m_Sides = value; }
        }

        public override void Reset()
        {
            m_Sides = T_BORDER_SIDES.All;
        }

        public override void LoadData(CSimpleXmlElement Parent)
        {
            m_Sides = ParseEnum(LoadValue(Parent, ""), T_BORDER_SIDES.All);
        }

        public override void SaveData(CSimpleXmlElement Parent)
        {
            SaveValue(Parent, m_Sides.ToString());
        }
    }

    /// <summary>
    /// A drawn border goes round all four sides, or along the top and bottom only.
    /// </summary>
    public class CTopBottom : CAttributeBase
    {
        private T_TOP_BOTTOM_SETTING m_Setting = T_TOP_BOTTOM_SETTING.All;

        public CTopBottom(CParentForm ParentForm)
            : base(ParentForm, "TopBottom")
        {
        }

        public T_TOP_BOTTOM_SETTING Setting
        {
            get { return m_Setting; }
            set { m_Setting = value; }
        }

        public override void Reset()
        {
            m_Setting = T_TOP_BOTTOM_SETTING.All;
        }

        public override void LoadData(CSimpleXmlElement Parent)
        {
            m_Setting = ParseEnum(LoadValue(Parent, ""), T_TOP_BOTTOM_SETTING.All);
        }

        public override void SaveData(CSimpleXmlElement Parent)
        {
            SaveValue(Parent, m_Setting.ToString());
        }
    }

    /// <summary>
    /// Which corners take the round radius.
    /// </summary>
    public class CRoundBorderSide : CAttributeBase
    {
        public enum T_ROUND_BORDER
        {
            All,
            TopOnly,
            BottomOnly,
            LeftOnly,
            RightOnly
        };

        private T_ROUND_BORDER m_RoundBorder = T_ROUND_BORDER.All;

        public CRoundBorderSide(CParentForm ParentForm)
            : base(ParentForm, "RoundBorderSide")
        {
        }

        public T_ROUND_BORDER RoundBorder
        {
            get { return m_RoundBorder; }
            set { m_RoundBorder = value; }
        }

        public override void Reset()
        {
            m_RoundBorder = T_ROUND_BORDER.All;
        }

        public override void LoadData(CSimpleXmlElement Parent)
        {
            m_RoundBorder = ParseEnum(LoadValue(Parent, ""), T_ROUND_BORDER.All);
        }

        public override void SaveData(CSimpleXmlElement Parent)
        {
            SaveValue(Parent, m_RoundBorder.ToString());
        }
    }

    /// <summary>
    /// Fill of a region: its own colour, or the form's selected colour scheme when UseFormScheme
    /// is set.
    /// </summary>
    public class CFillColor : CAttributeBase
    {
        private Color m_Color = Color.White;
        private bool m_UseFormScheme = false;

        public CFillColor(CParentForm ParentForm)
            : base(ParentForm, "FillColor")
        {
        }

        public Color Color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }

        public bool UseFormScheme
        {
            get { return m_UseFormScheme; }
            set { m_UseFormScheme = value; }
        }

        public override void Reset()
        {
            m_Color = Color.White;
            m_UseFormScheme = false;
        }

        public override void LoadData(CSimpleXmlElement Parent)
        {
            Reset();
            CSimpleXmlElement MyData = (Parent == null) ? null : Parent.GetSimpleXmlElement(ElementName);
            if (MyData != null)
            {
                m_Color = ColorFromString(MyData.GetElement("Color", ""), Color.White);
                m_UseFormScheme = (MyData.GetElementAsInt("UseFormScheme", 0) == 1);
            }
        }

        public override void SaveData(CSimpleXmlElement Parent)
        {
            if (Parent != null)
            {
                CSimpleXmlElement MyParent = NewElement(Parent);
                MyParent.AddChildElement("Color", ColorToString(m_Color));
                MyParent.AddChildElement("UseFormScheme", m_UseFormScheme ? "1" : "0");
            }
        }
    }

    /// <summary>
    /// How the fill is laid: one solid colour, or shaded across or down the region.
    /// </summary>
    public class CFillOrientation : CAttributeBase
    {
        public enum T_FILL_ORIENTATION
        {
            Solid,
            Horizontal,
            Vertical
        };

        private T_FILL_ORIENTATION m_Orientation = T_FILL_ORIENTATION.Solid;

        public CFillOrientation(CParentForm ParentForm)
            : base(ParentForm, "FillOrientation")
        {
        }

        public T_FILL_ORIENTATION Orientation
        {
            get { return m_Orientation; }
            set { m_Orientation = value; }
        }

        public override void Reset()
        {
            m_Orientation = T_FILL_ORIENTATION.Solid;
        }

        public override void LoadData(CSimpleXmlElement Parent)
        {
            m_Orientation = ParseEnum(LoadValue(Parent, ""), T_FILL_ORIENTATION.Solid);
        }

        public override void SaveData(CSimpleXmlElement Parent)
        {
            SaveValue(Parent, m_Orientation.ToString());
        }
    }
}
