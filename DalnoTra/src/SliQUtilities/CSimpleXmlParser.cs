using System.Xml;

namespace SliQUtilities
{
    /// <summary>
    /// Reads an XML file into CSimpleXmlElement objects.
    /// </summary>
    public class CSimpleXmlParser
    {
        // The root element of the file, or null when the file is not well-formed XML.
        public static CSimpleXmlElement ParseXMLFile(string FileName)
        {
            try
            {
                return CSimpleXmlElement.Load(FileName);
            }
            catch (XmlException)
            {
                return null;
            }
        }
    }
}
