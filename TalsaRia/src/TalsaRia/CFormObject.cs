/*
 * Abstract base for objects placed on a form. Each object has a name, a region giving its area and
 * border/fill style, and four conditions (page, value, offset, paid). Subclasses pass their own
 * XML element name to the base and create that element in their SaveData. The methods here read
 * and write directly inside the element they are given and do not create one of their own. Reset,
 * LoadData and SaveData handle the region and the four conditions in the same order.
 */
namespace TalsaRia
{
    public abstract class CFormObject : CAttributeBase
    {
        // name of this
        private string m_ObjectName = "";

        private CRegion m_Region;

        // Conditions
        private CPageCondition m_PageCondition;
        private CValueCondition m_ValueCondition;
        private COffsetCondition m_OffsetCondition;
        private CPaidCondition m_PaidCondition;

        public CFormObject(CParentForm ParentForm, string ParentElement)
            : base(ParentForm, ParentElement)
        {
            m_Region = new CRegion(ParentForm);
            m_PageCondition = new CPageCondition(ParentForm);
            m_ValueCondition = new CValueCondition(ParentForm);
            m_OffsetCondition = new COffsetCondition(ParentForm);
            m_PaidCondition = new CPaidCondition(ParentForm);
        }

        public CRegion Region
        {
            get
            {
                return m_Region;
            }
            set
            {
                m_Region = value;
            }
        }

        public string ObjectName
        {
            get
            {
                return m_ObjectName;
            }
            set
            {
                m_ObjectName = value;
            }
        }


        public CPageCondition PageCondition
        {
            get
            {
                return m_PageCondition;
            }
            set
            {
                m_PageCondition = value;
            }
        }

        public COffsetCondition OffsetCondition
        {
            get
            {
                return m_OffsetCondition;
            }
            set
            {
                m_OffsetCondition = value;
            }
        }

        public CPaidCondition PaidCondition
        {
            get
            {
                return m_PaidCondition;
            }
            set
            {
                m_PaidCondition = value;
            }
        }

        public CValueCondition ValueCondition
        {
            get
            {
                return m_ValueCondition;
            }
            set
            {
                m_ValueCondition = value;
            }
        }

        /// <summary>
        /// ObjectName is left alone here; LoadData sets it.
        /// </summary>
        public override void Reset()
        {
            m_Region.Reset();
            m_PageCondition.Reset();
            m_ValueCondition.Reset();
            m_OffsetCondition.Reset();
            m_PaidCondition.Reset();
        }

        public override void LoadData(PelviMexUtilities.CSimpleXmlElement Parent)
        {
            // Reset is virtual, so a subclass's Reset also runs here and restores any defaults it
            // sets before the region and conditions are read.
            Reset();

            if (Parent != null)
            {
                // A missing name reads as an empty string.
                ObjectName = Parent.GetElement("ObjectName", "");

                m_Region.LoadData(Parent);
                m_PageCondition.LoadData(Parent);
                m_ValueCondition.LoadData(Parent);
                m_OffsetCondition.LoadData(Parent);
                m_PaidCondition.LoadData(Parent);
            }
            else
            {
                // With no data, the name is cleared along with the reset of the other attributes.
                ObjectName = "";
            }
        }

        public override void SaveData(PelviMexUtilities.CSimpleXmlElement Parent)
        {
            if (Parent != null)
            {
                // ObjectName is appended to Parent without removing an earlier one, so Parent
                // should be a freshly created element, as CLabel and CVerticalLine supply.
                PelviMexUtilities.CSimpleXmlElement MyParent =
                    Parent.AddChildElement("ObjectName",ObjectName);

                m_Region.SaveData(Parent);
                m_PageCondition.SaveData(Parent);
                m_ValueCondition.SaveData(Parent);
                m_OffsetCondition.SaveData(Parent);
                m_PaidCondition.SaveData(Parent);
            }
        }
    }
}
