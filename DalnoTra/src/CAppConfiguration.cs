using System.Xml;
using SliQUtilities;

namespace DalnoTra
{
	/// <summary>
	/// The "AppConfig" section of a version 1 file, kept as it was read so that CDataAccess.SaveTo
	/// writes it back unchanged.
	/// </summary>
	public class CAppConfiguration
	{
		private CSimpleXmlElement mElement;

		public bool LoadFromData(CSimpleXmlElement Element)
		{
			mElement = Element;
			return true;
		}

		public bool AddToData(CSimpleXmlElement Element)
		{
			if (mElement != null && mElement.mNode != Element.mNode)
			{
				foreach (XmlNode Child in mElement.mNode.ChildNodes)
					Element.mNode.AppendChild(Element.mNode.OwnerDocument.ImportNode(Child, true));
			}
			return true;
		}
	}
}
