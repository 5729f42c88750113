/*
 * Holds the print font family and size, and reads and writes them as child elements of a simple
 * XML element. The constructor sets Tahoma at size 8, and LoadFromData then overwrites these
 * values when an element is given.
 */
using PelviMexUtilities;

namespace DalnoTra
{
    public class CPrintOptions
    {
        public const int mMinFontSize = 4;
        public const int mMaxFontSize = 16;

        #region Public Properties

        public string FontFamily { get; set; }
        public int FontSize { get; set; }
        
        #endregion

        #region Public Functions

        /// <summary>
        /// A null element leaves the current values as they are. A missing FontSize reads as 7.
        /// </summary>
        public void LoadFromData(CSimpleXmlElement Element)
        {
            if (Element != null)
            {
                FontFamily = (string)Element.GetElement("FontFamily");

                FontSize = Element.GetElementAsInt("FontSize", 7);

                // Any size outside 4 to 16 falls back to 7, so 20 becomes 7. The limits 4 and 16
                // themselves are kept.
                if (FontSize < mMinFontSize)
                {
                    FontSize = 7;
                }
                else if (FontSize > mMaxFontSize)
                {
                    FontSize = 7;
                }

            }

        }

        public void AddToData(CSimpleXmlElement Element)
        {
            // The element names match the ones LoadFromData reads, so the output can be loaded
            // back.
            Element.AddChildElement("FontFamily", FontFamily);
            Element.AddChildElement("FontSize", FontSize.ToString());
        }

        public void Default()
        {
            FontFamily = "Tahoma";
            FontSize = 8;
        }
        #endregion

        #region Constructors
        public CPrintOptions()
        {
            Default();
            FontFamily = "Tahoma";
        }
        #endregion
    }
}
