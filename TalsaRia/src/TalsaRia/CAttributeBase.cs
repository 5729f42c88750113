using System;
using System.Drawing;
using PelviMexUtilities;

namespace TalsaRia
{
    /// <summary>
    /// Base for every part of a template that loads and saves itself. Each part knows the form it
    /// belongs to (null for parts that stand alone, such as the page-number justification in
    /// CTemplateOptions) and the name of the element it is stored under.
    /// </summary>
    public abstract class CAttributeBase
    {
        public enum T_HORIZONTAL_JUSTIFICATION
        {
            Left,
            Centre,
            Right
        };

        public enum T_VERTICAL_JUSTIFICATION
        {
            Top,
            Centre,
            Bottom
        };

        public enum T_BORDER_SIDES
        {
            None,
            All
        };

        public enum T_TOP_BOTTOM_SETTING
        {
            All,
            TopBottom
        };

        private CParentForm m_ParentForm;
        private string m_ElementName;

        public CAttributeBase(CParentForm ParentForm, string ElementName)
        {
            m_ParentForm = ParentForm;
            m_ElementName = ElementName;
        }

        public CParentForm ParentForm
        {
            get
            {
                return m_ParentForm;
            }
        }

        public string ElementName
        {
            get
            {
                return m_ElementName;
            }
        }

        public abstract void Reset();

        public abstract void LoadData(CSimpleXmlElement Parent);

        public abstract void SaveData(CSimpleXmlElement Parent);

        /// <summary>
        /// Reads the text FontStyleToString writes, e.g. "Bold, Italic"; an unknown text gives
        /// Regular.
        /// </summary>
        public static FontStyle GetFontStyle(string Style)
        {
            return ParseEnum(Style, FontStyle.Regular);
        }

        public static string FontStyleToString(FontStyle Style)
        {
            return Style.ToString();
        }

        /// <summary>
        /// Enum values are stored by name; an empty or unknown name gives the default.
        /// </summary>
        protected static T ParseEnum<T>(string Text, T Default) where T : struct
        {
            T Value;
            if (Text != null && Enum.TryParse(Text.Trim(), true, out Value))
            {
                return Value;
            }
            return Default;
        }

        /// <summary>
        /// Named colours are stored by name and others as their ARGB number, so "White" and
        /// "-65536" both read back.
        /// </summary>
        public static string ColorToString(Color Value)
        {
            return Value.IsNamedColor ? Value.Name : Value.ToArgb().ToString();
        }

        public static Color ColorFromString(string Text, Color Default)
        {
            int Argb;
            if (Text == null || Text.Trim() == "")
            {
                return Default;
            }
            if (int.TryParse(Text, out Argb))
            {
                return Color.FromArgb(Argb);
            }
            Color Named = Color.FromName(Text.Trim());
            return Named.IsKnownColor ? Named : Default;
        }

        /// <summary>
        /// Reads the text held in this part's own element under Parent.
        /// </summary>
        protected string LoadValue(CSimpleXmlElement Parent, string Default)
        {
            if (Parent == null)
            {
                return Default;
            }
            return Parent.GetElement(m_ElementName, Default);
        }

        /// <summary>
        /// Replaces this part's own element under Parent, so saving twice leaves one copy.
        /// </summary>
        protected void SaveValue(CSimpleXmlElement Parent, string Value)
        {
            if (Parent != null)
            {
                CSimpleXmlElement Old = Parent.GetSimpleXmlElement(m_ElementName);
                if (Old != null)
                {
                    Parent.DeleteElement(Old);
                }
                Parent.AddChildElement(m_ElementName, Value);
            }
        }

        /// <summary>
        /// Same as SaveValue for parts with several values: returns the new, empty element.
        /// </summary>
        protected CSimpleXmlElement NewElement(CSimpleXmlElement Parent)
        {
            CSimpleXmlElement Old = Parent.GetSimpleXmlElement(m_ElementName);
            if (Old != null)
            {
                Parent.DeleteElement(Old);
            }
            return Parent.AddChildElement(m_ElementName);
        }
    }
}
