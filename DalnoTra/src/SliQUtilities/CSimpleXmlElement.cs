using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace SliQUtilities
{
    /// <summary>
    /// One element of an XML file: its text value, its child elements and a Version attribute.
    /// TSelf is the element class under the name the caller uses (SliQUtilities or
    /// PelviMexUtilities), so the elements handed back have the caller's own type.
    /// </summary>
    public class CSimpleXmlElement<TSelf> where TSelf : CSimpleXmlElement<TSelf>, new()
    {
        internal XmlElement mNode;

        public CSimpleXmlElement()
        {
        }

        // A new element is the root of a document of its own.
        public CSimpleXmlElement(string Name)
        {
            XmlDocument Document = new XmlDocument();
            mNode = (XmlElement)Document.AppendChild(Document.CreateElement(Name));
        }

        internal static TSelf Wrap(XmlNode Node)
        {
            return (Node == null) ? null : new TSelf { mNode = (XmlElement)Node };
        }

        public static TSelf Load(string FileName)
        {
            XmlDocument Document = new XmlDocument();
            Document.Load(FileName);
            return Wrap(Document.DocumentElement);
        }

        // Writes the whole document the element belongs to, or the element alone.
        public bool SaveXMLToFile(string FileName, bool FromRoot)
        {
            XmlWriterSettings Settings = new XmlWriterSettings();
            Settings.Indent = true;
            using (XmlWriter Writer = XmlWriter.Create(FileName, Settings))
            {
                (FromRoot ? mNode.OwnerDocument : (XmlNode)mNode).WriteTo(Writer);
            }
            return true;
        }

        public bool Save(string FileName, bool FromRoot) { return SaveXMLToFile(FileName, FromRoot); }

        public string Version
        {
            get { return mNode.GetAttribute("Version"); }
            set { mNode.SetAttribute("Version", value); }
        }

        // Adds a child element, with a text value when one is given, and returns it.
        public TSelf AddChildElement(string Name, string Value = null)
        {
            XmlElement Child = mNode.OwnerDocument.CreateElement(Name);
            if (Value != null)
            {
                Child.InnerText = Value;
            }
            return Wrap(mNode.AppendChild(Child));
        }

        public TSelf Add(string Name) { return AddChildElement(Name); }

        public TSelf AddElement(string Name) { return AddChildElement(Name); }

        public TSelf AddTextElement(string Name, string Value) { return AddChildElement(Name, Value); }

        public List<TSelf> GetSimpleXmlElements(string Name)
        {
            List<TSelf> Elements = new List<TSelf>();
            foreach (XmlNode Node in mNode.ChildNodes)
            {
                if (Node is XmlElement && Node.Name == Name)
                {
                    Elements.Add(Wrap(Node));
                }
            }
            return Elements;
        }

        // The Index'th child element of that name, or null.
        public TSelf GetSimpleXmlElement(string Name, int Index = 0)
        {
            List<TSelf> Elements = GetSimpleXmlElements(Name);
            return (Index < Elements.Count) ? Elements[Index] : null;
        }

        public TSelf Get(string Name) { return GetSimpleXmlElement(Name); }

        public TSelf FindChild(string Name) { return GetSimpleXmlElement(Name); }

        public int NumberOfElements(string Name) { return GetSimpleXmlElements(Name).Count; }

        public TSelf FindElementNoCase(string Name)
        {
            foreach (XmlNode Node in mNode.ChildNodes)
            {
                if (Node is XmlElement && string.Equals(Node.Name, Name, StringComparison.OrdinalIgnoreCase))
                {
                    return Wrap(Node);
                }
            }
            return null;
        }

        public bool DeleteElement(TSelf Element)
        {
            return mNode.RemoveChild(Element.mNode) != null;
        }

        public bool RemoveElement(TSelf Element) { return DeleteElement(Element); }

        // The text of the first child element of that name, or Default when there is none.
        public string GetElement(string Name, string Default = "")
        {
            TSelf Child = GetSimpleXmlElement(Name);
            return (Child == null) ? Default : Child.mNode.InnerText;
        }

        // The child's text, the child being added with the default text when absent.
        public string FindOrCreateChild(string Name, string Default)
        {
            return (FindChild(Name) ?? AddChildElement(Name, Default)).mNode.InnerText;
        }

        public int GetElementAsInt(string Name, int Default)
        {
            int Value;
            return int.TryParse(GetElement(Name), NumberStyles.Integer, CultureInfo.InvariantCulture, out Value) ? Value : Default;
        }

        public decimal GetElementAsDecimal(string Name, decimal Default)
        {
            decimal Value;
            return decimal.TryParse(GetElement(Name), NumberStyles.Number, CultureInfo.InvariantCulture, out Value) ? Value : Default;
        }

        public double GetElementAsDouble(string Name, double Default)
        {
            double Value;
            return double.TryParse(GetElement(Name), NumberStyles.Float, CultureInfo.InvariantCulture, out Value) ? Value : Default;
        }
    }

    public class CSimpleXmlElement : CSimpleXmlElement<CSimpleXmlElement>
    {
        public CSimpleXmlElement()
        {
        }

        public CSimpleXmlElement(string Name) : base(Name)
        {
        }
    }
}

namespace PelviMexUtilities
{
    /// <summary>
    /// The same element under its other name. It converts to and from the SliQUtilities one,
    /// both sharing the one XML node.
    /// </summary>
    public class CSimpleXmlElement : SliQUtilities.CSimpleXmlElement<CSimpleXmlElement>
    {
        public CSimpleXmlElement()
        {
        }

        public CSimpleXmlElement(string Name) : base(Name)
        {
        }

        public static implicit operator SliQUtilities.CSimpleXmlElement(CSimpleXmlElement Element)
        {
            return SliQUtilities.CSimpleXmlElement.Wrap((Element == null) ? null : Element.mNode);
        }

        public static implicit operator CSimpleXmlElement(SliQUtilities.CSimpleXmlElement Element)
        {
            return Wrap((Element == null) ? null : Element.mNode);
        }
    }
}
