/*
 * Displays a picture chosen by name and is laid out like the image value, but it is stored under
 * the PictureValue element name. Its name lives in a PictureName element. Each instance owns its
 * rotation and horizontal justification, and resets, loads and saves them together with the base
 * object's data. LoadData reads from the element it is given, while SaveData writes into a new
 * child of the parent.
 */
using PelviMexUtilities;

namespace TalsaRia
{
	// ===================================================================================
	// CPictureValue - class for the display of a named picture
	// ===================================================================================
	public class CPictureValue : CFormObject
	{
		private string m_ImageName = "";		// ImageName

		private CHorizontalJustification m_HorizontalJustification;
		private CRotation m_Rotation;

		/// <summary>
		/// The parameter and property are called ImageValueName, yet the value is read from and
		/// written to the PictureName element.
		/// </summary>
		public CPictureValue(CParentForm ParentForm, string ImageValueName) : base(ParentForm, "PictureValue")
		{
			m_ImageName = ImageValueName;
			m_Rotation = new CRotation(ParentForm);
			m_HorizontalJustification = new CHorizontalJustification(ParentForm);
		}

		public	CHorizontalJustification		HorizontalJustification				{get{return m_HorizontalJustification;}}
		public	CRotation						Rotation							{get{return m_Rotation;}}
		public string							ImageValueName						{get{return m_ImageName;}
			                                                                        set{m_ImageName = value;}}

		// -------------------------------------------------------------------
		public override void Reset()
		{
			base.Reset();

			m_Rotation.Reset();
			m_HorizontalJustification.Reset();
		}

		// -------------------------------------------------------------------
		public override void LoadData(CSimpleXmlElement Parent)
		{
			// Reset does not clear m_ImageName, so a null Parent keeps the current name while the
			// other settings go back to their defaults.
			Reset();
			if (Parent != null)
			{
				CSimpleXmlElement Element = Parent;

				base.LoadData(Element);
				m_Rotation.LoadData(Element);
				// A missing PictureName element gives an empty name.
				m_ImageName = Element.GetElement(ElementNameString.PictureName, "");
				m_HorizontalJustification.LoadData(Element);
			}
		}

		// -------------------------------------------------------------------
		public override void SaveData(CSimpleXmlElement Parent)
		{
			if (Parent != null)
			{
				// Deleting the existing element first means repeated saves leave a single
				// PictureValue element under the parent.
				CSimpleXmlElement Element = Parent.GetSimpleXmlElement(this.ElementName);
				if (Element != null)
					Parent.DeleteElement(Element);

				Element = Parent.AddChildElement(this.ElementName);

				base.SaveData(Element);
				Element.AddChildElement(ElementNameString.PictureName, m_ImageName);
				m_Rotation.SaveData(Element);
				m_HorizontalJustification.SaveData(Element);

			}
		}
	}
}
