/*
 * Displays a horizontal line as a form object with no border sides and a transparent fill. It is
 * stored as a child XML element of whatever parent it is saved into. LoadData first restores those
 * two region defaults and then reads the base object's data; SaveData replaces any earlier element
 * of the same name.
 */
using PelviMexUtilities;
using System.Drawing;

namespace TalsaRia
{
	// ===================================================================================
	// CHorizontalLine - class for the display of a horizontal line
	// ===================================================================================
	public class CHorizontalLine : CFormObject
	{
		// -----------------------------------------------------------------
		// Constructor
		public CHorizontalLine(CParentForm ParentForm) : base(ParentForm, "HorizontalLine")
		{
			// The constructor and Reset set the same two region defaults, so a new object and one
			// that is reset before loading start out alike.
			Region.BorderStyle.BorderSides.Sides = CAttributeBase.T_BORDER_SIDES.None;
			Region.BorderStyle.FillColor.Color = Color.Transparent;
		}

		// -------------------------------------------------------------------
		public override void Reset()
		{
			base.Reset();

			Region.BorderStyle.BorderSides.Sides = CAttributeBase.T_BORDER_SIDES.None;
			Region.BorderStyle.FillColor.Color = Color.Transparent;
		}

		// -------------------------------------------------------------------
		public override void LoadData(CSimpleXmlElement Parent)
		{
			// Reset runs before the null check, so a null Parent leaves the defaults in place
			// instead of values from an earlier load.
			Reset();
			if (Parent != null)
			{
				CSimpleXmlElement Element = Parent;

				base.LoadData(Element);
			}
		}

		// -------------------------------------------------------------------
		public override void SaveData(CSimpleXmlElement Parent)
		{
			if (Parent != null)
			{
                // Any existing element with this name is deleted and a new one appended, so saving
                // into the same parent several times keeps a single copy.
                CSimpleXmlElement Element = Parent.GetSimpleXmlElement(this.ElementName);
                if (Element != null)
                    Parent.DeleteElement(Element);
                
                Element = Parent.AddChildElement(this.ElementName);

				base.SaveData(Element);

			}
		}
	}
}
