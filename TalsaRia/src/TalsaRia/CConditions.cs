using PelviMexUtilities;

namespace TalsaRia
{
    // The conditions a form object carries (see CFormObject). Each is stored as its own element
    // inside the object's element; an unloaded condition is Always, so the object always shows.

    /// <summary>
    /// Shows the object on every page, or only on the first, last or the other pages.
    /// </summary>
    public class CPageCondition : CAttributeBase
    {
        public enum T_PAGE_CONDITION
        {
            Always,
            FirstPage,
            NotFirstPage,
            LastPage,
            NotLastPage
        };

        private T_PAGE_CONDITION m_Condition = T_PAGE_CONDITION.Always;

        public CPageCondition(CParentForm ParentForm)
            : base(ParentForm, "PageCondition")
        {
        }

        public T_PAGE_CONDITION Condition
        {
            get { return m_Condition; }
            set { m_Condition = value; }
        }

        public override void Reset()
        {
            m_Condition = T_PAGE_CONDITION.Always;
        }

        public override void LoadData(CSimpleXmlElement Parent)
        {
            m_Condition = ParseEnum(LoadValue(Parent, ""), T_PAGE_CONDITION.Always);
        }

        public override void SaveData(CSimpleXmlElement Parent)
        {
            SaveValue(Parent, m_Condition.ToString());
        }
    }

    /// <summary>
    /// Shows the object always, or only when the named value (a value-server name) is empty or
    /// not empty.
    /// </summary>
    public class CValueCondition : CAttributeBase
    {
        public enum T_VALUE_CONDITION
        {
            Always,
            ValueNotEmpty,
            ValueEmpty
        };

        private T_VALUE_CONDITION m_Condition = T_VALUE_CONDITION.Always;
        private string m_Name = "";

        public CValueCondition(CParentForm ParentForm)
            : base(ParentForm, "ValueCondition")
        {
        }

        public T_VALUE_CONDITION Condition
        {
            get { return m_Condition; }
            set { m_Condition = value; }
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public override void Reset()
        {
            m_Condition = T_VALUE_CONDITION.Always;
            m_Name = "";
        }

        public override void LoadData(CSimpleXmlElement Parent)
        {
            Reset();
            CSimpleXmlElement MyData = (Parent == null) ? null : Parent.GetSimpleXmlElement(ElementName);
            if (MyData != null)
            {
                m_Condition = ParseEnum(MyData.GetElement("Condition", ""), T_VALUE_CONDITION.Always);
                m_Name = MyData.GetElement("Name", "");
            }
        }

        public override void SaveData(CSimpleXmlElement Parent)
        {
            if (Parent != null)
            {
                CSimpleXmlElement MyParent = NewElement(Parent);
                MyParent.AddChildElement("Condition", m_Condition.ToString());
                MyParent.AddChildElement("Name", m_Name);
            }
        }
    }

    /// <summary>
    /// Moves the object down by Offset (up when negative) when its value condition holds.
    /// </summary>
    public class COffsetCondition : CAttributeBase
    {
        private CValueCondition m_Condition;
        private float m_Offset = 0.0f;

        public COffsetCondition(CParentForm ParentForm)
            : base(ParentForm, "OffsetCondition")
        {
            m_Condition = new CValueCondition(ParentForm);
        }

        public CValueCondition Condition
        {
            get { return m_Condition; }
        }

        public float Offset
        {
            get { return m_Offset; }
            set { m_Offset = value; }
        }

        public override void Reset()
        {
            m_Condition.Reset();
            m_Offset = 0.0f;
        }

        public override void LoadData(CSimpleXmlElement Parent)
        {
            Reset();
            CSimpleXmlElement MyData = (Parent == null) ? null : Parent.GetSimpleXmlElement(ElementName);
            if (MyData != null)
            {
                m_Condition.LoadData(MyData);
                m_Offset = (float)MyData.GetElementAsDouble("Offset", 0.0d);
            }
        }

        public override void SaveData(CSimpleXmlElement Parent)
        {
            if (Parent != null)
            {
                CSimpleXmlElement MyParent = NewElement(Parent);
                m_Condition.SaveData(MyParent);
                MyParent.AddChildElement("Offset", CNumericGlobalization.DoubleToBritishString(m_Offset));
            }
        }
    }

    /// <summary>
    /// Shows the object always, or only on documents that are paid, or not paid, in full.
    /// </summary>
    public class CPaidCondition : CAttributeBase
    {
        public enum T_PAID_CONDITION
        {
            Always,
            Paid,
            NotPaid
        };

        private T_PAID_CONDITION m_Condition = T_PAID_CONDITION.Always;

        public CPaidCondition(CParentForm ParentForm)
            : base(ParentForm, "PaidCondition")
        {
        }

        public T_PAID_CONDITION Condition
        {
            get { return m_Condition; }
            set { m_Condition = value; }
        }

        public override void Reset()
        {
            m_Condition = T_PAID_CONDITION.Always;
        }

        public override void LoadData(CSimpleXmlElement Parent)
        {
            m_Condition = ParseEnum(LoadValue(Parent, ""), T_PAID_CONDITION.Always);
        }

        public override void SaveData(CSimpleXmlElement Parent)
        {
            SaveValue(Parent, m_Condition.ToString());
        }
    }
}
