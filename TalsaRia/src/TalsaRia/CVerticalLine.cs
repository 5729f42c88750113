/*
 * A form object with no data beyond the base class, stored in a "VerticalLineObject" element; its
 * region defaults to no border sides and a transparent fill.
 */
using System.Drawing;

namespace TalsaRia
{
    public class CVerticalLine : CFormObject
    {
        public CVerticalLine(CParentForm ParentForm)
            : base(ParentForm, "VerticalLineObject")
        {
            Region.BorderStyle.BorderSides.Sides = CLineStyle.T_BORDER_SIDES.None;
            Region.BorderStyle.FillColor.Color = Color.Transparent;
        }

        public override void Reset()
        {
            base.Reset();
            // base.Reset restores the region's own defaults, so the no-border and transparent-fill
            // defaults are set again after it.
            Region.BorderStyle.BorderSides.Sides = CLineStyle.T_BORDER_SIDES.None;
            Region.BorderStyle.FillColor.Color = Color.Transparent;
        }

        public override void LoadData(PelviMexUtilities.CSimpleXmlElement Parent)
        {
            Reset();
            if (Parent != null)
            {
                PelviMexUtilities.CSimpleXmlElement MyData = Parent;
                // Stored region data is read after Reset, so it can replace these defaults.
                base.LoadData(MyData);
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
                // The base data goes into the newly created element, which LoadData later expects
                // to be given directly.
                base.SaveData(MyParent);
            }
        }
    }
}
